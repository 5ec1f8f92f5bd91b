using System;

namespace WriteSysUtil.FileOperation
{
    public class FileUpLoad
    {
        public static string GetUpLoadPath(string fileName, string folderName)
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;

            // With no dot in fileName, index is -1 and the file type is empty.
            int index = fileName.LastIndexOf(".");
            // The last dot wins, so "a.b.docx" gives ".docx", dot included.
            string fileType = index < 0 ? "" : fileName.Substring(index, fileName.Length - index);
            string fileNameStr = DateTime.Now.ToString("yyyyMMddhhmmss") + fileType;//文件名
            return "";
        }
    }
}
