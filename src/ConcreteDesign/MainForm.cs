using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
namespace ConcreteDesign
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Reads the editor's value, sets a hover hint showing the allowed range, and attaches a
        /// localized error when the value lies outside it. Both bounds are inclusive. The value is
        /// returned even when it is out of range. label must not be null, because its Length is
        /// read.
        /// </summary>
        public double ValidateRange(TextEdit editor, string label, double lower, double upper, bool clearErrors, ErrorType errorType)
        {
            if (clearErrors)
            {
                ErrorMessage = ErrorCaption = ErrorHint = "";
            }
            double value = ValidateRange(editor, clearErrors);

            // An upper equal to UpperBound means no upper limit, so only the minimum is shown. A
            // lower equal to LowerBound likewise shows only the maximum.
            if (upper == UpperBound)
            {
                if (label.Length > 0 && label.Contains('|'))
                {
                    // Only the first '|' splits the label. For example, "Cover|mm" gives head
                    // "Cover" and tail "mm", while "a|b|c" gives tail "b|c".
                    string labelHead = label.Substring(0, label.IndexOf('|'));
                    string labelTail = label.Substring(label.IndexOf('|') + 1);

                    editor.ToolTip = string.Format("{0}: >= {1}, <= {2}", labelHead, lower, labelTail);

                }

                else
                    editor.ToolTip = string.Format("{0}: >= {1}", label, lower);

            }
            else
            if (lower == LowerBound)
            {


                if (label.Length > 0 && label.Contains('|'))
                {
                    string labelHead = label.Substring(0, label.IndexOf('|'));
                    string labelTail = label.Substring(label.IndexOf('|') + 1);

                    editor.ToolTip = string.Format("{0}: >= {1}, <= {2}", labelHead, upper, labelTail);

                }

                else
                    editor.ToolTip = string.Format("{0}: <= {1}", label, upper);

            }

            else

            {

                if (label.Length > 0 && label.Contains('|'))
                {
                    string labelHead = label.Substring(0, label.IndexOf('|'));
                    string labelTail = label.Substring(label.IndexOf('|') + 1);

                    editor.ToolTip = string.Format("{0}: >= {1}, <= {2} - {3}", labelHead, lower, labelTail, upper);

                }

                else
                    editor.ToolTip = string.Format("{0}: >= {1} - {2}", label, lower, upper);

            }

            // A NaN value fails both comparisons, so it raises no error here.
            if (value < lower || value > upper)
            {

                // The message choice follows the same open-bound cases as the hint.
                if (upper == UpperBound)
                {
                    // An empty label selects messages that carry only the bounds.
                    if (label.Length == 0)
                        AssignError(editor, string.Format(translator.GetString(1709), lower));
                    else if (label.Contains('|'))
                    {
                        string labelHead = label.Substring(0, label.IndexOf('|'));
                        string labelTail = label.Substring(label.IndexOf('|') + 1);

                        AssignError(editor, string.Format(translator.GetString(1702), labelHead, labelTail, lower));

                    }

                    else
                        AssignError(editor, string.Format(translator.GetString(1703), label, lower));


                }

                else
                if (lower == LowerBound)
                {
                    if (label.Length == 0)
                        AssignError(editor, string.Format(translator.GetString(1708), upper));
                    else if (label.Contains('|'))
                    {
                        string labelHead = label.Substring(0, label.IndexOf('|'));
                        string labelTail = label.Substring(label.IndexOf('|') + 1);

                        AssignError(editor, string.Format(translator.GetString(1704), labelHead, labelTail, upper));

                    }

                    else
                        AssignError(editor, string.Format(translator.GetString(1705), label, upper));


                }

                else
                {
                    if (label.Length == 0)
                        AssignError(editor, string.Format(translator.GetString(1710), lower, upper));
                    else if (label.Contains('|'))
                    {
                        string labelHead = label.Substring(0, label.IndexOf('|'));
                        string labelTail = label.Substring(label.IndexOf('|') + 1);

                        AssignError(editor, string.Format(translator.GetString(1706), labelHead, lower, labelTail, upper));

                    }

                    else
                        AssignError(editor, string.Format(translator.GetString(1707), label, lower, upper));

                }


            }

            editor.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            editor.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Default;

            return value;
        }
    }
}
