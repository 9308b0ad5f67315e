using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class ButtonEditorControl : XtraUserControl
    {
        class PlotPoint
        {
            public double X, Y;
            public int Index;

            public PlotPoint( double x, double y, int index )
            {
                this.X = x;
                this.Y = y;
                this.Index = index;
            }
        }

        [System.Serializable]
        private sealed class SortComparers
        {
            public static readonly ButtonEditorControl.SortComparers Instance = new ButtonEditorControl.SortComparers();
            public static System.Comparison<NamedValue> SampleOrder;
            public static System.Comparison<Rebar> AnnotationOrder;

            internal int CompareSamples( NamedValue first, NamedValue second )
            {
                // Arguments are swapped so the sort runs largest first; values 3, 9, 5 come out as
                // 9, 5, 3.
                return second.Value.CompareTo( first.Value );
            }

            internal int CompareAnnotations( Rebar first, Rebar second )
            {
                // Compares first against second, so items sort by this key smallest first.
                return first.c0b56d37ae7e41eecb46a9d063f2062fc.CompareTo( second.c0b56d37ae7e41eecb46a9d063f2062fc );
            }
        }
    }
}
