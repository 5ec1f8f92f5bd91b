using System;
using System.Configuration;
using System.IO;
using System.Linq;
using WriteSys.WriteSysService;

namespace WriteSysService
{
    /// <summary>
    /// The service's file store (exercise files, reference documents, voice comments, courseware). Files live
    /// under the folder appSettings "FileFolder" names, relative to the program folder. A stored file is named
    /// by its relative path in the Windows form the client keeps and joins to its own folder:
    /// "\" + FileFolder + "\" + category folders + "\" + file name.
    /// </summary>
    internal static class FileStore
    {
        private static string Folder { get { return ConfigurationManager.AppSettings["FileFolder"] ?? "UpFiles"; } }

        /// <summary>The full path of a relative path (under the program folder).</summary>
        internal static string FullPath(string relativePath)
        {
            string[] parts = relativePath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            return Path.GetFullPath(Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory }.Concat(parts).ToArray()));
        }

        /// <summary>
        /// Writes one chunk of an upload (Name, Length, Offset, Data) under the given folders; the first chunk
        /// (Offset 0) starts the file afresh. Answers with the Offset reached and, once the file is whole, its
        /// ServerPath and RelativePath.
        /// </summary>
        internal static FileUploadMessage Save(FileUploadMessage chunk, params string[] folders)
        {
            string name = chunk.Name.Split('\\', '/').Last();
            string relative = "\\" + string.Join("\\", new[] { Folder }.Concat(folders).Concat(new[] { name }));
            string full = FullPath(relative);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            byte[] data = chunk.Data ?? new byte[0];
            using (FileStream fs = new FileStream(full, chunk.Offset == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
            {
                fs.Position = chunk.Offset;
                fs.Write(data, 0, data.Length);
            }
            FileUploadMessage reply = new FileUploadMessage { Name = chunk.Name, Length = chunk.Length, Offset = chunk.Offset + data.Length };
            if (reply.Offset >= reply.Length) { reply.ServerPath = full; reply.RelativePath = relative; }
            return reply;
        }

        /// <summary>The length of a stored file, 0 when there is none.</summary>
        internal static long Size(string relativePath)
        {
            FileInfo file = new FileInfo(FullPath(relativePath));
            return file.Exists ? file.Length : 0;
        }

        /// <summary>Up to count bytes of a stored file from position on.</summary>
        internal static byte[] Read(string relativePath, long position, long count)
        {
            using (FileStream fs = File.OpenRead(FullPath(relativePath)))
            {
                byte[] data = new byte[Math.Max(0, Math.Min(count, fs.Length - position))];
                fs.Position = position;
                int read = 0;
                for (int n = 1; read < data.Length && n > 0; read += n) n = fs.Read(data, read, data.Length - read);
                return data;
            }
        }

        internal static void Delete(string relativePath)
        {
            string full = FullPath(relativePath);
            if (File.Exists(full)) File.Delete(full);
        }
    }
}
