using System;

namespace ConcreteDesign
{
    public partial class ConcreteReportControl : DevExpress.XtraEditors.XtraUserControl
    {
        [System.Serializable]
        private sealed class SortComparers
        {
            public static readonly ConcreteReportControl.SortComparers Instance = new ConcreteReportControl.SortComparers();

            public static Comparison<NamedValue> ItemComparison;

            public static Comparison<SortableRecord> RecordComparison;

            /// <summary>
            /// Arguments are swapped, so sorting with this puts larger values first.
            /// </summary>
            internal int CompareItemsByKey(NamedValue first, NamedValue second) => second.Value.CompareTo(first.Value);

            /// <summary>
            /// Same swap here: records sort from largest key to smallest.
            /// </summary>
            internal int CompareRecordsByKey(SortableRecord first, SortableRecord second) => second.Key.CompareTo(first.Key);
        }
    }
}
