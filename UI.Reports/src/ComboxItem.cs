namespace UI.Reports
{
    /// <summary>
    /// A combo item: a number and the object shown for it (a text, a group...).
    /// </summary>
    public class ComboxItem
    {
        public ComboxItem(int value, object obj)
        {
            this.Value = value;
            this.@object = obj;
        }

        public int Value { get; set; }

        public object @object { get; set; }

        public string Description
        {
            get { return ToString(); }
        }

        public override string ToString()
        {
            return @object == null ? string.Empty : @object.ToString();
        }
    }
}
