/*
 * Appends error entries to a daily log file under the application's base directory, but only when
 * the IfDebug setting reads as true. The extension class lets a message string call the same
 * method directly.
 */
using System;
using System.IO;
   
namespace WriteSysUtil
{
    /// <summary>
    /// 写错误日志
    /// </summary>
    public class WriteSysLog
    {


        /// <summary>
        /// 显示错误
        /// </summary>
        public static void PrintLog(string errorMessage, string errorMethod, string errorClass)
        {
            // This lookup sits outside the try, so only folder and file failures are swallowed
            // below.
            string state = ReadUserData.GetXmlElementValue("localUser", "IfDebug");
            // The setting is trimmed and lower-cased first, so ' True ' enables logging, while
            // null or any other text writes nothing.
            if (state != null && state.Trim().ToLower()=="true")
            {
                try
                {
                    string dir = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log") + Path.DirectorySeparatorChar;   //指定文件夹，放在debug文件夹中
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);  //没有文件夹，则创建文件夹
                    }
                    // The file name holds the local date in yyyy-MM-dd form, so each day gets one
                    // file that every call appends to.
                    string dateTime = string.Format("{0:yyyy-MM-dd}", System.DateTime.Now);  //日志名字，以年月日创建/指定
                    String p_FileName = dir + "WriteError" + dateTime + ".log";
                    StreamWriter writer = new StreamWriter(p_FileName, true);
                    writer.BaseStream.Seek(0, SeekOrigin.End);

                    // Class Main, method Save and message x produce ---Main---Save---x---, which
                    // is written after the current time.
                    string separator = "---" + errorClass + "---" + errorMethod + "---" + errorMessage + "---";
                    writer.WriteLine("**********************************************************************");
                    writer.WriteLine("错误时间：" + System.DateTime.Now + separator);
                    writer.WriteLine("**********************************************************************");
                    writer.WriteLine(string.Empty);
                    writer.Flush();
                    writer.Close();
                }
                catch (Exception)
                {
                }
            }
        }

    }

    /// <summary>
    /// 在错误信息上直接写日志：e.Message.PrintLog(方法, 类)
    /// </summary>
    public static class WriteSysLogExtension
    {
        public static void PrintLog(this string errorMessage, string errorMethod, string errorClass)
        {
            WriteSysLog.PrintLog(errorMessage, errorMethod, errorClass);
        }
    }
}
