namespace DynamicCompiler
{
    /// <summary>
    /// A variable of a pay formula: name and paraName are the code names, sign is how a stored
    /// expression writes it and Text how it is shown.
    /// </summary>
    public class Variable
    {
        public string type { get; set; }
        public string name { get; set; }
        public string paraName { get; set; }
        public string sign { get; set; }
        public string Text { get; set; }
        public object expression { get; set; }
    }
}
