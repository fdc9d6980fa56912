/*
 * Packs a single file into an in-memory tar.gz stream, extracts a tar.gz stream into a folder, and
 * unpacks zip archives. Zip extraction skips entries whose file name ends with a filtered suffix,
 * and entries whose resolved path would leave the target folder. IsInsideFolder checks each zip
 * entry before anything for it is created on disk. All methods are static and keep no state
 * between calls.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Tar;

namespace ServiceHelper
{
    public class GZipClass
    {

        /// <summary>
        /// Returns 0 on success and -1 when the file name is null or the file is absent. In both
        /// cases output is assigned a fresh MemoryStream, so on failure the caller gets an empty
        /// stream and still owns disposing it.
        /// </summary>
        public static int FileToTgzStream(String fileName, out Stream output)
        {
            output = new MemoryStream();
            if (fileName == null || !File.Exists(fileName))
            {
                return -1;
            }
            TarEntry entry = TarEntry.CreateEntryFromFile(fileName);
            GZipOutputStream gzipOutputStream = new GZipOutputStream(output);
            // 9 is SharpZipLib's highest deflate level, which trades speed for the smallest
            // output.
            gzipOutputStream.SetLevel(9);

            // Disposing the tar stream below also disposes this gzip stream, which writes the gzip
            // trailer. With ownership off, that step does not close the MemoryStream the caller is
            // handed.
            gzipOutputStream.IsStreamOwner = false;
            TarOutputStream tarOutputStream = new TarOutputStream(gzipOutputStream);
            tarOutputStream.PutNextEntry(entry);
            using (FileStream fileStream = File.OpenRead(fileName)) fileStream.CopyTo(tarOutputStream);
            tarOutputStream.CloseEntry();
            tarOutputStream.Dispose();
            // Rewinding lets the caller read the archive from its first byte without seeking
            // first.
            output.Position = 0;

            return 0;

        }
        public static void TgzStreamToFile(Stream input, String destDirectory)
        {
            // Gunzips the input on the fly and lets TarArchive write every entry under
            // destDirectory. The finally block closes both wrappers even when extraction throws.
            Stream gzipStream = new GZipInputStream(input);
            TarArchive tarArchive = TarArchive.CreateInputTarArchive(gzipStream);
            try
            {
                tarArchive.ExtractContents(destDirectory);
            }
            finally
            {
                tarArchive.Close();
                gzipStream.Close();
            }
        } // TgzStreamToFile
        /// <summary>
        /// 解压zip文件到filepath文件夹
        /// </summary>
        /// <param name="zipfilename">zip文件路径</param>
        /// <param name="filepath">解压到的文件夹路径</param>
        public static bool ZipDecompress(string zipfilename, string filepath, string[] filterEnd = null)
        {
            // Returns false without touching the disk for a blank archive path, a null target or a
            // missing archive. filepath is joined to entry names by plain concatenation, so it
            // needs a trailing separator to place entries inside the folder rather than beside it.
            if (string.IsNullOrWhiteSpace(zipfilename) || filepath == null || !File.Exists(zipfilename))
            {
                return false;
            }
            FileStream openFileStream = File.OpenRead(zipfilename);
            ZipInputStream zipInputStream = new ZipInputStream(openFileStream);
            // Declared outside the loop so the catch block can close a half-written output file.
            FileStream decompressStream = null;
            try
            {
                ZipEntry entry;
                string dirName = string.Empty;
                string fileName = string.Empty;
                while ((entry = zipInputStream.GetNextEntry()) != null)
                {
                    dirName = Path.GetDirectoryName(entry.Name);
                    fileName = Path.GetFileName(entry.Name);
                    if (filterEnd != null && filterEnd.Length > 0)
                    {
                        bool isFilter = false;
                        foreach (var item in filterEnd)
                        {
                            // Blank suffixes are skipped because every name ends with an empty
                            // string, so one blank suffix would otherwise filter out every entry.
                            if (string.IsNullOrWhiteSpace(item)) continue;
                            if (fileName.EndsWith(item))
                            {
                                isFilter = true;
                                break;
                            }
                        }
                        if (isFilter)
                        {
                            continue;
                        }
                    }
                    // Entries whose destination resolves outside filepath are skipped silently,
                    // and extraction goes on with the next entry.
                    if (!IsInsideFolder(filepath, entry.Name))
                    {
                        continue;
                    }
                    // Creates the entry's parent folder, and does nothing if it already exists. A
                    // pure directory entry has an empty fileName, so nothing more is written for
                    // it.
                    Directory.CreateDirectory(filepath + dirName);
                    if (fileName != string.Empty)
                    {
                        decompressStream = File.Create(filepath + entry.Name);
                        int size = 0;
                        byte[] buffer = new byte[2048];
                        while (true)
                        {
                            // Read returns 0 at the end of the current entry's data, which ends
                            // the copy; the next GetNextEntry then moves to the following entry.
                            size = zipInputStream.Read(buffer, 0, buffer.Length);
                            if (size > 0)
                            {
                                decompressStream.Write(buffer, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        decompressStream.Close();
                    }
                }
                zipInputStream.Close();
                openFileStream.Close();
                return true;
            }
            catch
            {
                // Any failure closes whatever is open and returns false; files already extracted
                // stay on disk.
                if (decompressStream != null) decompressStream.Close();
                zipInputStream.Close();
                openFileStream.Close();
                return false;
            }
        }
        /// <summary>
        /// A two-argument call binds to this overload rather than the one with the optional
        /// parameter, so by default entries ending in ".db" are skipped. Passing null explicitly to
        /// the other overload turns filtering off.
        /// </summary>
        public static bool ZipDecompress(string zipfilename, string filepath)
        {
            return ZipDecompress(zipfilename, filepath, new string[] { ".db" });
        }

        /// <summary>
        /// Resolves the folder and the entry's destination to absolute paths, and accepts the entry
        /// only if the destination starts with the folder plus a separator, ignoring case.
        /// Appending "x" before GetDirectoryName yields the folder itself when filepath ends with a
        /// separator. For example, "C:\out\" gives "C:\out\", and then "..\evil.txt" resolves to
        /// "C:\evil.txt" and is rejected.
        /// </summary>
        private static bool IsInsideFolder(string filepath, string entryName)
        {
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(filepath + "x")) ?? string.Empty;
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(filepath + entryName);
            return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
    }
}
