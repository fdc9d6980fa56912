namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>The period a card or dynamic report covers; None keeps the filter's dates.</summary>
    public enum DateType
    {
        None = -1,
        Custom = 0,
        Today = 1,
        Yesterday = 2,
        ThisWeek = 3,
        LastWeek = 4,
        ThisMonth = 5,
        LastMonth = 6,
        ThisYear = 7,
        LastYear = 8
    }

    public enum DynamicType
    {
        Table = 0,
        Card = 1
    }

    public enum SumValueType
    {
        Normal = 0,
        HourMinute = 1
    }

    public enum CountType
    {
        None = 0,
        Greater = 1,
        SumCount = 2,
        NotNull = 3,
        Text = 4
    }
}
