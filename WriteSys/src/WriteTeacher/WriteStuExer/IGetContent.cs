/*
 * Declares a one-method contract that turns two input strings into one string result.
 */
namespace WriteSys.WriteTeacher.WriteStuExer
{
    public interface IGetContent
    {
        string compareStr(string sourceContent,string targetContent);
    }
}
