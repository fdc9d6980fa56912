/*
 * Describes one file to be updated. The Set* methods take text values, converting Size with ToLong
 * and Decompress with ToBool(false), while VerNew and Location are stored as given.
 */
namespace ServiceHelper
{
    /// <summary>
    /// 更新文件信息
    /// </summary>
    public class FileInfo
    {
        public string FileName { get; set; }
        public string DownPath { get; set; }
        public string NewName { get; set; }
        public string MD5 { get; set; }
        public string Rename { get; set; }
        public string VerNew { get; set; }
        public long Size { get; set; }
        public bool Decompress { get; set; }
        public string Location { get; set; }

        public void SetVerNew(string value)
        {
            VerNew = value;
        }
        public void SetSize(string value)
        {
            // Size stays 0 until this method or the property setter runs.
            Size = value.ToLong();
        }
        public void SetDecompress(string value)
        {
            Decompress = value.ToBool(false);
        }
        public void SetLocation(string value)
        {
            Location = value;
        }
    }
}
