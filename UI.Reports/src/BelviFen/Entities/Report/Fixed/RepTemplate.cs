namespace BelviFen.Entities.Report.Fixed
{
    public enum TemplateType
    {
        Embedded = 0,
        Customized = 1
    }

    /// <summary>
    /// A fixed report layout: embedded in the program (FileName "$rep_..."), or customized and
    /// stored in the database (ID).
    /// </summary>
    public class RepTemplate
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public byte[] Template { get; set; }
        public ReportDataSource DataSourceType { get; set; }
        public TemplateType TemplateType { get; set; }
        public string TemplateTypeDes { get; set; }
        public string FileName { get; set; }
    }
}
