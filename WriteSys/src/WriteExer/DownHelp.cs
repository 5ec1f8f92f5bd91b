/*
 * Downloads a file from the service into a local file on a background thread, in chunks. DownFile
 * records the local and remote paths and starts a BackgroundWorker. Its DoWork handler opens or
 * creates the local file and asks the service for the total size. It then requests and writes one
 * chunk at a time from the current local length onward, reporting percent done after each chunk.
 * Because the start offset is the existing file length, a partly written file is continued rather
 * than restarted.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Threading;

namespace WriteSys.WriteExer
{
    public class DownHelp
    {
        BackgroundWorker bgWorker;
        /// <summary>
        /// 保存的文件路径
        /// </summary>
        string _savefile;
        /// <summary>
        /// 文件资源路径
        /// </summary>
        string _path;
        /// <summary>
        /// 下载内容块大小
        /// </summary>
        long bufSize = 1024 * 100;
        /// <summary>
        /// 文件流起始位置
        /// </summary>
        long position = 0;
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public DownHelp()
        {
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        public void DownFile(string savefile, string path)
        {
            _savefile = savefile;
            _path = path;
            // A new worker is made on each call; its handler reads the paths stored in the fields
            // just above.
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerAsync();
        }
         private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            long startpos = 0;
            FileStream outstream = null;
            Exception outerr = null;
            try
            {
                if (File.Exists(_savefile))
                {
                    outstream = new FileStream(_savefile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                else
                {
                    outstream = new FileStream(_savefile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
            }
            catch (Exception ex)
            {
                outerr = ex;
            }
            outstream.Position = position;
            // Resume point: bytes already in the local file are not requested again.
            startpos = outstream.Length;
            long bufsize = bufSize;
            byte[] buffer = new byte[bufSize];
            long length = myWriteSysService.GetFileSize(_path);
            try
            {
                while (length > startpos)
                {
                    if (length - startpos > bufSize)
                        bufsize = bufSize;
                    else
                    {
                        // The last chunk shrinks to the bytes left, so the write never goes past
                        // the reported size.
                        bufsize = length - startpos;
                    }
                    WriteSysService.FileUploadMessage mess = myWriteSysService.GetFileUploadMessage(_path, (int)bufSize, startpos, bufsize);
                    outstream.Seek(startpos, SeekOrigin.Begin);
                    outstream.Write(mess.Data, 0, (int)bufsize);
                    // Percent after this chunk, e.g. 204,800 of 250,000 bytes gives 81, since the
                    // cast drops the fraction.
                    int i = (int)((startpos + bufsize) * 100.0 / length);
                    bgWorker.ReportProgress(i, startpos + bufsize);
                    // Cancellation is checked after the chunk is written, so that chunk is kept;
                    // returning still runs the finally block that closes the stream.
                    if (bgWorker.CancellationPending)
                        return;
                    startpos = startpos + bufsize;
                    Thread.Sleep(300);
                }
                Thread.Sleep(2000);
                // Raises the worker's cancellation flag once every chunk has been written and the
                // final pause is over.
                bgWorker.CancelAsync();
            }
            catch (Exception ex)
            {
                outerr = ex;
            }
            finally
            {
                if (outstream != null)
                {
                    outstream.Dispose();
                }
            }
        }
    }
}
