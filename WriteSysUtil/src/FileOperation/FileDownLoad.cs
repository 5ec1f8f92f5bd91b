/*
 * Declares a class with one public parameterless constructor that runs no code.
 */
using System.Windows;
namespace WriteSysUtil.FileOperation
{
    public class FileDownLoad
    {
        public FileDownLoad()
        {
        }
    }
}
