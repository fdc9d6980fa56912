/*
 * Declares, through CustomAttribute on properties, the columns a dynamic report can offer. Each
 * property carries a key, a text key, a source and flags for sums, counts and default selection.
 * GetTableAttributes gathers one class's attributes into a dictionary keyed by FieldKey. The
 * property values themselves are not read there; only the attributes are. RelationField either
 * names a path into Employee that Employee.GetValue can follow, or holds a statistic item code as
 * text. The statistic classes cover codes 1 to 15.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BelviFen.Entities.Report.Dynamic
{
    /// <summary>
    /// Describes one field a dynamic report can show: its column key, text key, the member or
    /// statistic item code it is read from, and how it is summed and counted in the footers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CustomAttribute : Attribute
    {
        /// <summary>
        /// The key under which GetTableAttributes stores the attribute. Keys must differ within one
        /// class, or a later property replaces the earlier entry.
        /// </summary>
        public string FieldKey { get; set; }
        /// <summary>
        /// The text key for the column. The statistic columns reuse their FieldKey here.
        /// </summary>
        public string TranslationName { get; set; }
        /// <summary>
        /// Holds either a member path such as "department.dept_name" or a statistic item code
        /// written as a string such as "1". It is left null on columns with no single source.
        /// </summary>
        public string RelationField { get; set; }
        /// <summary>
        /// The declared value type of the column, which can differ from the property's type. The
        /// SC_ columns declare int on string properties.
        /// </summary>
        public Type FieldType { get; set; }
        /// <summary>
        /// Defaults to the enum's zero value when the attribute doesn't set it. Only the SS_
        /// columns set it, to HourMinute.
        /// </summary>
        public SumValueType SType { get; set; }
        /// <summary>
        /// Defaults to the enum's zero value when not set. It is set to None on emp_pin, Greater on
        /// the SC_ columns, and Text on Sc_IsHoliday.
        /// </summary>
        public CountType CType { get; set; }
        /// <summary>
        /// Set only on emp_pin and Sc_IsHoliday.
        /// </summary>
        public bool Count { get; set; }
        /// <summary>
        /// Set on every SS_ and SC_ column and nowhere else.
        /// </summary>
        public bool Sum { get; set; }
        /// <summary>
        /// Set on emp_pin, emp_Name, dept_name, SI_Signs, Sc_Date, Sc_TimeTable, AI_CheckInfos,
        /// AI_CheckIn1 and AI_CheckOut1.
        /// </summary>
        public bool DefaultChecked { get; set; }
        /// <summary>
        /// Set only on emp_pin and Sc_Date, both of which also set DefaultChecked.
        /// </summary>
        public bool CheckStateFixed { get; set; }
    }

    public static class CustomTableHelper
    {
        /// <summary>The fields of a CustomTable* class by FieldKey, in declaration order.</summary>
        public static Dictionary<string, CustomAttribute> GetTableAttributes(Type type)
        {
            // Properties without a CustomAttribute are skipped. A type with none gives an empty
            // dictionary.
            Dictionary<string, CustomAttribute> ret = new Dictionary<string, CustomAttribute>();
            foreach (PropertyInfo pi in type.GetProperties())
            {
                // Reads the attribute of each property. Since AllowMultiple is not set in
                // AttributeUsage, each property can carry at most one.
                CustomAttribute ca = Attribute.GetCustomAttribute(pi, typeof(CustomAttribute)) as CustomAttribute;
                if (ca != null)
                    ret[ca.FieldKey] = ca;
            }
            return ret;
        }
    }

    /// <summary>
    /// Employee columns. Each RelationField is a path that Employee.GetValue follows, starting from
    /// the Employee object.
    /// </summary>
    public class CustomTableEmployeeInfo
    {
        /// <summary>
        /// The only column here with Count set, using CountType.None. Its check state is fixed and
        /// checked.
        /// </summary>
        [Custom(FieldKey = "emp_pin", TranslationName = "TipJobNumber", RelationField = "emp_pin", FieldType = typeof(string), Count = true, CType = CountType.None, DefaultChecked = true, CheckStateFixed = true)]
        public string emp_pin { get; set; }
        /// <summary>
        /// The path ends at EmployeeName.Fullname, so the column shows the first and last name
        /// joined and trimmed.
        /// </summary>
        [Custom(FieldKey = "emp_Name", TranslationName = "TipFullName", RelationField = "emp_Name.Fullname", FieldType = typeof(string), DefaultChecked = true)]
        public string emp_Name { get; set; }
        /// <summary>
        /// Follows department and then dept_name. An employee with no department gives DBNull on
        /// this path.
        /// </summary>
        [Custom(FieldKey = "dept_name", TranslationName = "TipDepartment", RelationField = "department.dept_name", FieldType = typeof(string), DefaultChecked = true)]
        public string dept_name { get; set; }
        /// <summary>
        /// A direct member with no flags set, so it is the one employee column not checked by
        /// default.
        /// </summary>
        [Custom(FieldKey = "emp_cardNumber", TranslationName = "TipCardNumber", RelationField = "emp_cardNumber", FieldType = typeof(string))]
        public string emp_cardNumber { get; set; }
    }

    /// <summary>Per employee: the sum of each statistic item (RelationField = item_code) over the period.</summary>
    public class CustomTableStatisticsSum
    {
        /// <summary>
        /// RelationField "1" is statistic item code 1 as text. SS_n pairs with code n for n from 1
        /// to 15, and all of them set SType HourMinute and Sum.
        /// </summary>
        [Custom(FieldKey = "SS_1", TranslationName = "SS_1", RelationField = "1", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_1 { get; set; }
        [Custom(FieldKey = "SS_2", TranslationName = "SS_2", RelationField = "2", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_2 { get; set; }
        [Custom(FieldKey = "SS_3", TranslationName = "SS_3", RelationField = "3", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_3 { get; set; }
        [Custom(FieldKey = "SS_4", TranslationName = "SS_4", RelationField = "4", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_4 { get; set; }
        [Custom(FieldKey = "SS_5", TranslationName = "SS_5", RelationField = "5", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_5 { get; set; }
        /// <summary>
        /// Same pattern as the other SS_ columns: it reads item code 6 and has only SType and Sum
        /// set.
        /// </summary>
        [Custom(FieldKey = "SS_6", TranslationName = "SS_6", RelationField = "6", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_6 { get; set; }
        [Custom(FieldKey = "SS_7", TranslationName = "SS_7", RelationField = "7", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_7 { get; set; }
        [Custom(FieldKey = "SS_8", TranslationName = "SS_8", RelationField = "8", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_8 { get; set; }
        [Custom(FieldKey = "SS_9", TranslationName = "SS_9", RelationField = "9", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_9 { get; set; }
        /// <summary>
        /// Item code 10. TranslationName repeats the FieldKey, like every SS_ column.
        /// </summary>
        [Custom(FieldKey = "SS_10", TranslationName = "SS_10", RelationField = "10", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_10 { get; set; }
        [Custom(FieldKey = "SS_11", TranslationName = "SS_11", RelationField = "11", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_11 { get; set; }
        [Custom(FieldKey = "SS_12", TranslationName = "SS_12", RelationField = "12", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_12 { get; set; }
        [Custom(FieldKey = "SS_13", TranslationName = "SS_13", RelationField = "13", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_13 { get; set; }
        [Custom(FieldKey = "SS_14", TranslationName = "SS_14", RelationField = "14", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_14 { get; set; }
        /// <summary>
        /// SS_15 is the last sum column, so an item code above 15 has no sum column in this class.
        /// </summary>
        [Custom(FieldKey = "SS_15", TranslationName = "SS_15", RelationField = "15", FieldType = typeof(string), SType = SumValueType.HourMinute, Sum = true)]
        public string SS_15 { get; set; }
    }

    /// <summary>Per employee: the number of days each statistic item has a result above zero.</summary>
    public class CustomTableStatisticsCount
    {
        /// <summary>
        /// Uses the same code numbering as the SS_ columns. CType Greater and FieldType int set
        /// these apart from the sums, and Sum is set on every SC_ column.
        /// </summary>
        [Custom(FieldKey = "SC_1", TranslationName = "SC_1", RelationField = "1", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_1 { get; set; }
        [Custom(FieldKey = "SC_2", TranslationName = "SC_2", RelationField = "2", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_2 { get; set; }
        [Custom(FieldKey = "SC_3", TranslationName = "SC_3", RelationField = "3", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_3 { get; set; }
        [Custom(FieldKey = "SC_4", TranslationName = "SC_4", RelationField = "4", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_4 { get; set; }
        [Custom(FieldKey = "SC_5", TranslationName = "SC_5", RelationField = "5", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_5 { get; set; }
        /// <summary>
        /// Item code 6, with the same flags as every SC_ column.
        /// </summary>
        [Custom(FieldKey = "SC_6", TranslationName = "SC_6", RelationField = "6", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_6 { get; set; }
        [Custom(FieldKey = "SC_7", TranslationName = "SC_7", RelationField = "7", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_7 { get; set; }
        [Custom(FieldKey = "SC_8", TranslationName = "SC_8", RelationField = "8", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_8 { get; set; }
        [Custom(FieldKey = "SC_9", TranslationName = "SC_9", RelationField = "9", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_9 { get; set; }
        /// <summary>
        /// Item code 10. Like the others, it is not checked by default.
        /// </summary>
        [Custom(FieldKey = "SC_10", TranslationName = "SC_10", RelationField = "10", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_10 { get; set; }
        [Custom(FieldKey = "SC_11", TranslationName = "SC_11", RelationField = "11", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_11 { get; set; }
        [Custom(FieldKey = "SC_12", TranslationName = "SC_12", RelationField = "12", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_12 { get; set; }
        [Custom(FieldKey = "SC_13", TranslationName = "SC_13", RelationField = "13", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_13 { get; set; }
        [Custom(FieldKey = "SC_14", TranslationName = "SC_14", RelationField = "14", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_14 { get; set; }
        /// <summary>
        /// SC_15 is the last count column, so codes above 15 have no count here.
        /// </summary>
        [Custom(FieldKey = "SC_15", TranslationName = "SC_15", RelationField = "15", FieldType = typeof(int), CType = CountType.Greater, Sum = true)]
        public string SC_15 { get; set; }
    }

    /// <summary>Per employee and day: each statistic item's result, the day's signs and its leave.</summary>
    public class CustomTableStatistics
    {
        /// <summary>
        /// SI_n reads item code n as a string for one employee and day. None of SI_1..SI_15 sets
        /// Sum, Count or DefaultChecked.
        /// </summary>
        [Custom(FieldKey = "SI_1", TranslationName = "SI_1", RelationField = "1", FieldType = typeof(string))]
        public string SI_1 { get; set; }
        [Custom(FieldKey = "SI_2", TranslationName = "SI_2", RelationField = "2", FieldType = typeof(string))]
        public string SI_2 { get; set; }
        [Custom(FieldKey = "SI_3", TranslationName = "SI_3", RelationField = "3", FieldType = typeof(string))]
        public string SI_3 { get; set; }
        [Custom(FieldKey = "SI_4", TranslationName = "SI_4", RelationField = "4", FieldType = typeof(string))]
        public string SI_4 { get; set; }
        [Custom(FieldKey = "SI_5", TranslationName = "SI_5", RelationField = "5", FieldType = typeof(string))]
        public string SI_5 { get; set; }
        /// <summary>
        /// Item code 6. It has the same bare flags as the other SI_ item columns.
        /// </summary>
        [Custom(FieldKey = "SI_6", TranslationName = "SI_6", RelationField = "6", FieldType = typeof(string))]
        public string SI_6 { get; set; }
        [Custom(FieldKey = "SI_7", TranslationName = "SI_7", RelationField = "7", FieldType = typeof(string))]
        public string SI_7 { get; set; }
        [Custom(FieldKey = "SI_8", TranslationName = "SI_8", RelationField = "8", FieldType = typeof(string))]
        public string SI_8 { get; set; }
        [Custom(FieldKey = "SI_9", TranslationName = "SI_9", RelationField = "9", FieldType = typeof(string))]
        public string SI_9 { get; set; }
        /// <summary>
        /// Item code 10. TranslationName repeats the FieldKey here as well.
        /// </summary>
        [Custom(FieldKey = "SI_10", TranslationName = "SI_10", RelationField = "10", FieldType = typeof(string))]
        public string SI_10 { get; set; }
        [Custom(FieldKey = "SI_11", TranslationName = "SI_11", RelationField = "11", FieldType = typeof(string))]
        public string SI_11 { get; set; }
        [Custom(FieldKey = "SI_12", TranslationName = "SI_12", RelationField = "12", FieldType = typeof(string))]
        public string SI_12 { get; set; }
        [Custom(FieldKey = "SI_13", TranslationName = "SI_13", RelationField = "13", FieldType = typeof(string))]
        public string SI_13 { get; set; }
        [Custom(FieldKey = "SI_14", TranslationName = "SI_14", RelationField = "14", FieldType = typeof(string))]
        public string SI_14 { get; set; }
        /// <summary>
        /// SI_15 is the last item column, so codes above 15 have no per-day column in this class.
        /// </summary>
        [Custom(FieldKey = "SI_15", TranslationName = "SI_15", RelationField = "15", FieldType = typeof(string))]
        public string SI_15 { get; set; }
        /// <summary>
        /// Has no RelationField, so it isn't tied to one item code. It is the only column in this
        /// class checked by default.
        /// </summary>
        [Custom(FieldKey = "SI_Signs", TranslationName = "SI_Signs", FieldType = typeof(string), DefaultChecked = true)]
        public string SI_Signs { get; set; }
        /// <summary>
        /// Has no RelationField and no flags, so it is not checked by default.
        /// </summary>
        [Custom(FieldKey = "SI_AnyLeave", TranslationName = "SI_AnyLeave", FieldType = typeof(string))]
        public string SI_AnyLeave { get; set; }
    }

    /// <summary>
    /// Per-date schedule columns, none of which has a RelationField.
    /// </summary>
    public class CustomTableScheduleInfo
    {
        /// <summary>
        /// Typed DateTime. Like emp_pin, it sets both DefaultChecked and CheckStateFixed.
        /// </summary>
        [Custom(FieldKey = "Sc_Date", TranslationName = "Sc_Date", FieldType = typeof(DateTime), DefaultChecked = true, CheckStateFixed = true)]
        public DateTime Sc_Date { get; set; }
        /// <summary>
        /// The only bool-typed column. It sets Count with CountType.Text and is not checked by
        /// default.
        /// </summary>
        [Custom(FieldKey = "Sc_IsHoliday", TranslationName = "Sc_IsHoliday", FieldType = typeof(bool), Count = true, CType = CountType.Text)]
        public bool Sc_IsHoliday { get; set; }
        /// <summary>
        /// Checked by default, while Sc_LeaveTime below is not.
        /// </summary>
        [Custom(FieldKey = "Sc_TimeTable", TranslationName = "Sc_TimeTable", FieldType = typeof(string), DefaultChecked = true)]
        public string Sc_TimeTable { get; set; }
        /// <summary>
        /// A string column with no flags set.
        /// </summary>
        [Custom(FieldKey = "Sc_LeaveTime", TranslationName = "Sc_LeaveTime", FieldType = typeof(string))]
        public string Sc_LeaveTime { get; set; }
    }

    /// <summary>
    /// Columns for up to two check-in and check-out pairs per day, plus their rounded times and
    /// work codes. Only pair 1's check-in and check-out are checked by default.
    /// </summary>
    public class CustomTablesAttendanceInfo
    {
        /// <summary>
        /// The only column in this class without a pair number. It is checked by default.
        /// </summary>
        [Custom(FieldKey = "AI_CheckInfos", TranslationName = "AI_CheckInfos", FieldType = typeof(string), DefaultChecked = true)]
        public string AI_CheckInfos { get; set; }
        [Custom(FieldKey = "AI_CheckIn1", TranslationName = "AI_CheckIn1", FieldType = typeof(string), DefaultChecked = true)]
        public string AI_CheckIn1 { get; set; }
        [Custom(FieldKey = "AI_CheckOut1", TranslationName = "AI_CheckOut1", FieldType = typeof(string), DefaultChecked = true)]
        public string AI_CheckOut1 { get; set; }
        /// <summary>
        /// Rounded times for pair 1 are not checked by default, unlike the raw check times above
        /// them.
        /// </summary>
        [Custom(FieldKey = "AI_RoundIn1", TranslationName = "AI_RoundIn1", FieldType = typeof(string))]
        public string AI_RoundIn1 { get; set; }
        [Custom(FieldKey = "AI_RoundOut1", TranslationName = "AI_RoundOut1", FieldType = typeof(string))]
        public string AI_RoundOut1 { get; set; }
        /// <summary>
        /// Work code of pair 1, typed string. No column in this class has a RelationField.
        /// </summary>
        [Custom(FieldKey = "AI_WorkCode1", TranslationName = "AI_WorkCode1", FieldType = typeof(string))]
        public string AI_WorkCode1 { get; set; }
        /// <summary>
        /// Pair 2 starts here. None of its five columns is checked by default.
        /// </summary>
        [Custom(FieldKey = "AI_CheckIn2", TranslationName = "AI_CheckIn2", FieldType = typeof(string))]
        public string AI_CheckIn2 { get; set; }
        [Custom(FieldKey = "AI_CheckOut2", TranslationName = "AI_CheckOut2", FieldType = typeof(string))]
        public string AI_CheckOut2 { get; set; }
        [Custom(FieldKey = "AI_RoundIn2", TranslationName = "AI_RoundIn2", FieldType = typeof(string))]
        public string AI_RoundIn2 { get; set; }
        [Custom(FieldKey = "AI_RoundOut2", TranslationName = "AI_RoundOut2", FieldType = typeof(string))]
        public string AI_RoundOut2 { get; set; }
        /// <summary>
        /// The last column of pair 2. No third pair is declared.
        /// </summary>
        [Custom(FieldKey = "AI_WorkCode2", TranslationName = "AI_WorkCode2", FieldType = typeof(string))]
        public string AI_WorkCode2 { get; set; }
    }
}
