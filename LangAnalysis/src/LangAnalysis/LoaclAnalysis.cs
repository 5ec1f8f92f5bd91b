/*
 * Runs an external analysis tool over a piece of text through a hidden cmd.exe session and
 * collects the tool's result lines. ExecuteAnalysis and ExecuteAnalysisEx first clear the wwbtmp
 * folder under the application's base directory. They then write the text there as WWBInput.tmp,
 * broken into lines by space count, and call Shell, which picks a ctl*.exe from wwbbin by analysis
 * type and hands a command list to Cmd. Afterwards FileInfo or FileInfoEx selects the .tmp files
 * for that type, and the caller returns their non-blank lines. The clear, write, run, read order
 * matters because results are found only by file name in the folder, so files left from an earlier
 * run would otherwise be picked up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using WriteSysUtil;
using System.Text.RegularExpressions;

namespace LangAnalysis
{
    public class LoaclAnalysis
    {
        /// <summary>
        /// Feeds each string as one line to a single hidden cmd.exe, so a cd in an earlier line
        /// affects the lines after it. The whole standard output is then passed to
        /// WriteSysLog.PrintLog and returned.
        /// </summary>
        public static string Cmd(List<string> cmd) //world wide bridge界面产生的线程语句
        {
            // 输入用change directory的c：\>X:\ 不能成功,但可以运行，说明shell是拒绝这种写法的，所以使用first cmd
            Process p = new Process();//进程p
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息
            p.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
            p.StartInfo.RedirectStandardError = true;//重定向标准错误输出
            p.StartInfo.CreateNoWindow = true;//不显示程序窗口
            p.Start();//启动程序
            //向cmd窗口发送输入信息
            p.StandardInput.AutoFlush = true;
            for (int i = 0; i < cmd.Count; i++)
            {
                p.StandardInput.WriteLine(cmd[i].ToString());
            }
            // Without this line cmd keeps waiting for more input and ReadToEnd below never
            // returns.
            p.StandardInput.WriteLine("exit");
            // Output is read to the end before WaitForExit, so cmd can keep writing; waiting first
            // could stall once the output pipe fills.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();//等待程序执行完退出进程
            p.Close();

            WriteSysLog.PrintLog(output, "cmd", "cmd");

            return output;
        }

        /// <summary>
        /// Builds the command list for one analysis: switch to the drive of the base directory,
        /// enter its wwbtmp folder, then run the tool for typeStr with the base directory as its
        /// quoted argument. For Style with a base directory of D:\App\ the lines are cd D:, D:, cd
        /// "D:\App\wwbtmp" and "D:\App\wwbbin\ctlStyle.exe" "D:\App\\". An unknown typeStr adds no
        /// tool line, so only the directory changes run.
        /// </summary>
        private void Shell(string typeStr)
        {
            string path = string.Empty;
            string paths = string.Empty;
            path = AppDomain.CurrentDomain.BaseDirectory;
            // The first two characters give the drive, e.g. D: from D:\App\, which is then sent as
            // its own line to switch drives.
            string disk = path.Substring(0, 2);

            List<string> cmd = new List<string>();
            disk = disk ?? "";
            cmd.Add("cd " + disk);
            cmd.Add(disk);
            cmd.Add("cd \"" + path + "wwbtmp\"");

            switch (typeStr)
            {
                // Two type names share one tool; which output file is read is decided later by
                // FileInfo or FileInfoEx.
                case "AutoScoreDiversity":
                case "Diversity":
                    // Paths are quoted, and the argument's trailing backslash is doubled so it does
                    // not escape the closing quote.
                    paths = "\"" + path + "wwbbin\\ctlDiversity.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Vague":
                case "Abstract":
                    paths = "\"" + path + "wwbbin\\ctlVagueAbstract.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Style":
                    paths = "\"" + path + "wwbbin\\ctlStyle.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "ProseStyle":
                    paths = "\"" + path + "wwbbin\\ctlProseStyle.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Diction":
                    paths = "\"" + path + "wwbbin\\ctlDiction.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Check":
                    paths = "\"" + path + "wwbbin\\ctlCheck.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Negative":
                    paths = "\"" + path + "wwbbin\\ctlNegative.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Grammar":
                    paths = "\"" + path + "wwbbin\\ctlGrammar.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "ProbSent":
                    paths = "\"" + path + "wwbbin\\ctlProbSent.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "Punctuation":
                    paths = "\"" + path + "wwbbin\\ctlPunctuation.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                case "WMGrade":
                    paths = "\"" + path + "wwbbin\\ctlWMGrade.exe\" \"" + path + "\\\"";
                    cmd.Add(paths);
                    break;
                default:
                    break;
            }
            // The text returned by Cmd is not used here; results are read afterwards from files in
            // wwbtmp.
            Cmd(cmd);
        }
        /// <summary>
        /// 执行单词或句子分析
        /// </summary>
        /// <param name="sentContent">要分析句子</param>
        /// <param name="typeStr">分析类型</param>
        public List<string> ExecuteAnalysis(string sentContent, string typeStr)
        {
            // Same folder Shell changes into and that FileInfo scans afterwards.
            string strpath = AppDomain.CurrentDomain.BaseDirectory + "wwbtmp";

            // An existing folder is emptied rather than recreated, so result files of an earlier
            // run are not picked up again; failures inside DeleteDir are swallowed.
            if (!Directory.Exists(strpath))
            {
                Directory.CreateDirectory(strpath);
            }
            else
            {
                DeleteDir(strpath);
            }

            // Opened in append mode; because the folder was just emptied, the file normally starts
            // empty.
            StreamWriter swInput = new StreamWriter(strpath + "\\WWBInput.tmp", true);

            Regex re = new Regex(@" ");

            // Every single space is a match, so a run of several spaces counts several times.
            MatchCollection matches = re.Matches(sentContent);
            int spacesPerLine = 13;

            List<int> strIndex = new List<int>();
            // strIndex gets the positions of the 14th, 27th, 40th... spaces (match indices 13, 26,
            // ...) while such a space exists. With 30 spaces it holds the 14th and 27th.
            for (int i = 1; i * spacesPerLine < matches.Count; i++)
            {
                int j = i * spacesPerLine;
                Match match = matches[j];
                strIndex.Add(match.Index);
            }

            swInput.BaseStream.Seek(0, SeekOrigin.End);
            // With 13 or fewer spaces strIndex stays empty and the text goes out as one line.
            if (strIndex.Count == 0)
            {
                swInput.WriteLine(sentContent);
            }
            int strend = 0;
            string str = string.Empty;
            // Each chunk keeps its split space at the end; on reaching the last recorded position,
            // the rest of the text is written as one line. With 30 spaces, line one runs through
            // the 14th space and line two holds all the text after it, so the 27th-space position
            // only marks the end. With 14 to 26 spaces only one position is recorded, and the
            // whole text is written as one line.
            for (int i = 0; i < strIndex.Count; i++)
            {

                if (i == strIndex.Count - 1)
                {
                    str = sentContent.Substring(strend);
                    swInput.WriteLine(str);
                    break;
                }
                str = sentContent.Substring(strend, strIndex[i] + 1 - strend);
                swInput.WriteLine(str);
                strend = strIndex[i] + 1;
            }

            // Flushed and closed before Shell runs so the full input is on disk.
            swInput.Flush();
            swInput.Close();

            Shell(typeStr);

            // Files are read in the order Directory.GetFiles returns them. Blank lines are
            // dropped, but the kept lines are not trimmed.
            List<string> filelist = FileInfo(strpath, typeStr);
            string strR = string.Empty;
            List<string> list = new List<string>();
            foreach (var item in filelist)
            {
                StreamReader sr = new StreamReader(item);
                string tmpLine = "";
                while ((tmpLine = sr.ReadLine()) != null)
                {
                    if (tmpLine.Trim() != "")
                    {
                        list.Add(tmpLine);
                    }
                }
                sr.Close();
            }
            return list;
        }
        /// <summary>
        /// 获取文件名
        /// </summary>
        /// <param name="path">分析日志目录</param>
        /// <param name="typeStr">分析类型</param>
        /// <returns>文件名集合</returns>
        public List<string> FileInfo(string path, string typeStr)
        {
            // Returns full paths of files whose text after the first backslash contains the output
            // file name for typeStr. Because Contains also matches longer names, a name ending in
            // Analysis.tmp would match as well. An unknown type yields an empty list, so
            // ExecuteAnalysis then returns no lines.
            string[] arr = Directory.GetFiles(path);
            List<string> lst = new List<string>();
            switch (typeStr)
            {
                case "AutoScoreDiversity":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"Analysis.tmp")).ToList();
                    break;
                case "Diversity":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"DUniqCList.tmp")).ToList();
                    break;
                case "Vague":
                    lst = arr.Where(m => m.Substring(m.IndexOf("\\") + 1).Contains(@"Vvague.tmp")).ToList();
                    break;
                case "Abstract":
                    lst = arr.Where(m => m.Substring(m.IndexOf("\\") + 1).Contains(@"Aabst.tmp")).ToList();
                    break;
                case "Style":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"style3.tmp")).ToList();
                    break;
                case "ProseStyle":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"ProseStyleMainA.tmp")).ToList();
                    break;
                case "Diction":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"Sug1.tmp")).ToList();
                    break;
                case "Check":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"CCheck1.tmp")).ToList();
                    break;
                case "Negative":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"Nneg.tmp")).ToList();
                    break;
                case "Grammar":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"GRstyle2.tmp")).ToList();
                    break;
                // Style and ProbSent read the same style3.tmp.
                case "ProbSent":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"style3.tmp")).ToList();
                    break;
                case "Punctuation":
                    // Punctuation collects both of its output files.
                    lst = arr.Where(m => m.Substring(m.IndexOf("\\") + 1).Contains(@"PuncMain1.tmp")
                        || m.Substring(m.IndexOf("\\") + 1).Contains(@"Ppundiff.tmp")).ToList();
                    break;
                case "WMGrade":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"WMGrade.tmp")).ToList();
                    break;
                default:
                    break;
            }
            return lst;
        }
        /// <summary>
        /// 执行单词或句子AV分析
        /// </summary>
        /// <param name="sentContent">要分析句子</param>
        /// <param name="typeStr">分析类型</param>
        public List<string> ExecuteAnalysisEx(string sentContent, string typeStr)
        {
            // Same clear, write, run, read sequence as ExecuteAnalysis, but with a different way
            // of breaking the text into lines and with FileInfoEx choosing the result files.
            string strpath = AppDomain.CurrentDomain.BaseDirectory + "wwbtmp";

            if (!Directory.Exists(strpath))
            {
                Directory.CreateDirectory(strpath);
            }
            else
            {
                DeleteDir(strpath);
            }

            StreamWriter swInput = new StreamWriter(strpath + "\\WWBInput.tmp", true);

            Regex re = new Regex(@" ");
            int spacesPerLine = 13;

            List<int> strIndex = new List<int>();

            swInput.BaseStream.Seek(0, SeekOrigin.End);
            // Each pass cuts the text just before its 14th space and loops on the remainder, which
            // starts with that space, so that space counts again next time. With 30 spaces, line
            // one holds 13 spaces (14 words) and the rest has 17. Its next line is cut before its
            // own 14th space (leading space plus 12 more), and the last 4 spaces go out with the
            // tail, since 13 or fewer spaces end the loop.
            while (true)
            {
                MatchCollection matches = re.Matches(sentContent);
                if (matches.Count <= spacesPerLine)
                {
                    swInput.WriteLine(sentContent);
                    break;
                }
                string str = sentContent.Substring(0, matches[spacesPerLine].Index);
                string rest = sentContent.Substring(matches[spacesPerLine].Index);

                swInput.WriteLine(str);
                sentContent = rest;

            }

            swInput.Flush();
            swInput.Close();

            // The tool is chosen from the mapped name, but FileInfoEx below gets the original
            // typeStr. So ProseStyleEx runs ctlProseStyle.exe yet reads style3.tmp, while Word and
            // DiversityTheme run ctlDiversity.exe but read their own files.
            string typeStrNew = string.Empty;
            typeStrNew = typeStr;
            if (typeStr == "ProseStyleEx")
            {
                typeStrNew = "ProseStyle";
            }
            if (typeStr == "Word" || typeStr == "DiversityTheme")
            {
                typeStrNew = "Diversity";
            }
            Shell(typeStrNew);

            List<string> filelist = FileInfoEx(strpath, typeStr);
            string strR = string.Empty;
            List<string> list = new List<string>();
            foreach (var item in filelist)
            {
                StreamReader sr = new StreamReader(item);
                string tmpLine = "";
                while ((tmpLine = sr.ReadLine()) != null)
                {
                    if (tmpLine.Trim() != "")
                    {
                        list.Add(tmpLine);
                    }
                }
                sr.Close();
            }
            return list;
        }
        /// <summary>
        /// 执行单词或句子AV2分析时获取文件名
        /// </summary>
        /// <param name="path">文件目录</param>
        /// <param name="typeStr">分析类型</param>
        /// <returns></returns>
        public List<string> FileInfoEx(string path, string typeStr)
        {
            // Same name filter as FileInfo with a different table. AutoScoreDiversity, Diversity,
            // Vague and Abstract read Analysis.tmp, Negative reads Analysis.tmp or Nneg.tmp, and
            // Word, DiversityTheme and ProseStyleEx have entries of their own.
            string[] arr = Directory.GetFiles(path);
            List<string> lst = new List<string>();
            switch (typeStr)
            {
                case "AutoScoreDiversity":
                case "Diversity":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"Analysis.tmp")).ToList();
                    break;
                case "DiversityTheme":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"DDiversityMain.tmp")).ToList();
                    break;
                case "Word":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"davntfoo1.tmp")).ToList();
                    break;
                case "Vague":
                case "Abstract":
                    lst = arr.Where(m => m.Substring(m.IndexOf("\\") + 1).Contains(@"Analysis.tmp")).ToList();
                    break;
                case "Style":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"style3.tmp")).ToList();
                    break;
                case "ProseStyle":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"ProseStyleMainA.tmp")).ToList();
                    break;
                case "Diction":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"Sug1.tmp")).ToList();
                    break;
                case "Check":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"CCheck1.tmp")).ToList();
                    break;
                case "Negative":
                    lst = arr.Where(m => m.Substring(m.IndexOf("\\") + 1).Contains(@"Analysis.tmp") || m.Substring(m.IndexOf("\\") + 1).Contains(@"Nneg.tmp")).ToList();
                    break;
                case "Grammar":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"GRstyle2.tmp")).ToList();
                    break;
                case "ProbSent":
                case "ProseStyleEx":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"style3.tmp")).ToList();
                    break;
                case "Punctuation":
                    lst = arr.Where(m => m.Substring(m.IndexOf("\\") + 1).Contains(@"PuncMain1.tmp")
                        || m.Substring(m.IndexOf("\\") + 1).Contains(@"Ppundiff.tmp")).ToList();
                    break;
                case "WMGrade":
                    lst = arr.Where(p => p.Substring(p.IndexOf("\\") + 1).Contains(@"WMGrade.tmp")).ToList();
                    break;
                default:
                    break;
            }
            return lst;
        }

        /// <summary>
        /// 删除指定目录的文件
        /// </summary>
        /// <param name="strDir">目录的完整路径名</param>
        public void DeleteDir(string strDir)
        {
            // Empties strDir by deleting its subfolders recursively and then its files, leaving
            // the folder itself; a missing folder is ignored. Any exception ends the work
            // silently, so some files may remain while the caller carries on.
            try
            {
                strDir = strDir.Trim();
                if (Directory.Exists(strDir))//判断目录是否存在
                {
                    string[] strDirs = Directory.GetDirectories(strDir);//嵌套目录
                    string[] strFiles = Directory.GetFiles(strDir);  //目录文件
                    foreach (string strd in strDirs)
                    {
                        Directory.Delete(strd, true);
                    }
                    foreach (string strs in strFiles)
                    {
                        File.Delete(strs);
                    }
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
