/*
 * Holds a shared comparer whose CompareByKey sorts NamedValue items by Value in descending order,
 * plus a static field that can hold a Comparison delegate for that sort.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using EN1995Library;
using System;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class CaseEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        [Serializable]
        private sealed class ComparerCache
        {
            public static readonly CaseEditorControl.ComparerCache Instance = new CaseEditorControl.ComparerCache();

            public static Comparison<NamedValue> SortComparison;

            internal int CompareByKey(NamedValue first, NamedValue second)
            {
                // Swapped operands reverse the order: for 0.8 and 0.3, 0.3.CompareTo(0.8) is
                // negative, so 0.8 sorts first.
                return second.Value.CompareTo(first.Value);
            }
        }
    }
}
