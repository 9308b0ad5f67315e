using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ConcreteDesign
{
    public partial class ButtonEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Prompts for a new value for the hovered dimension label. Every call ends by reloading
        /// the editor and repainting the preview, even when no label is hovered.
        /// </summary>
        void HandleMouseDrag(object sender, MouseEventArgs e)
        {
            int X_Pos, Y_Pos;
            // Control.MousePosition gives screen coordinates, unlike e.Location, which is relative
            // to this control.
            Point mousePosition = Control.MousePosition;
            X_Pos = mousePosition.X;
            Y_Pos = mousePosition.Y;

            MainForm mainForm = AppConstants.MainForm;

            // When HoveredLabel is 0, nothing is prompted or recalculated.
            if (mainForm.HoveredLabel != 0)
            {
                mainForm.InputPrompt = new InputDialog(X_Pos, Y_Pos);
                // A HoveredLabel that matches no branch still creates the dialog and refreshes the
                // results.
                if (mainForm.HoveredLabel == DragHandle.ColumnWidthY)
                {
                    // The int cast truncates toward zero, so an entry of 12.7 is stored as 12.
                    CurrentModule.ColumnWidthY = (int)mainForm.PromptPositiveDouble(CurrentModule.ColumnWidthY);

                }
                else if (mainForm.HoveredLabel == DragHandle.ColumnWidthZ)
                {
                    CurrentModule.ColumnWidthZ = (int)mainForm.PromptPositiveDouble(CurrentModule.ColumnWidthZ);

                }
                else if (mainForm.HoveredLabel == DragHandle.ControlRadius1Y)
                {
                    CurrentModule.ControlRadius1Y = (int)mainForm.PromptPositiveDouble(CurrentModule.ControlRadius1Y);

                }
                else if (mainForm.HoveredLabel == DragHandle.ControlRadius2Y)
                {
                    CurrentModule.ControlRadius2Y = (int)mainForm.PromptPositiveDouble(CurrentModule.ControlRadius2Y);

                }
                else if (mainForm.HoveredLabel == DragHandle.ControlRadius1Z)
                {
                    CurrentModule.ControlRadius1Z = (int)mainForm.PromptPositiveDouble(CurrentModule.ControlRadius1Z);

                }
                else if (mainForm.HoveredLabel == DragHandle.ControlRadius2Z)
                {
                    CurrentModule.ControlRadius2Z = (int)mainForm.PromptPositiveDouble(CurrentModule.ControlRadius2Z);

                }
                else if (mainForm.HoveredLabel == DragHandle.SlabHeight)
                {
                    CurrentModule.SlabHeight = (int)mainForm.PromptPositiveDouble(CurrentModule.SlabHeight);

                }
                else if (mainForm.HoveredLabel == DragHandle.SecondaryHeight)
                {
                    CurrentModule.SecondaryHeight = (int)mainForm.PromptPositiveDouble(CurrentModule.SecondaryHeight);

                }
                else if (mainForm.HoveredLabel == DragHandle.ColumnLoadLengthY)
                {
                    CurrentModule.ColumnLoadLengthY = (int)mainForm.PromptPositiveDouble(CurrentModule.ColumnLoadLengthY);

                }
                else if (mainForm.HoveredLabel == DragHandle.ColumnLoadLengthZ)
                {
                    CurrentModule.ColumnLoadLengthZ = (int)mainForm.PromptPositiveDouble(CurrentModule.ColumnLoadLengthZ);

                }
                else if (mainForm.HoveredLabel == DragHandle.ShearForce)
                {
                    CurrentModule.ShearForce = (int)mainForm.PromptPositiveDouble(CurrentModule.ShearForce);

                } else if(mainForm.HoveredLabel == DragHandle.EccentricityY)
                {
                    // Eccentricity uses PromptDouble, so negative values pass. Truncation still
                    // applies: -3.7 becomes -3.
                    CurrentModule.EccentricityY = (int)mainForm.PromptDouble(CurrentModule.EccentricityY);
                }
                else if (mainForm.HoveredLabel == DragHandle.EccentricityZ)
                {
                    CurrentModule.EccentricityZ = (int)mainForm.PromptDouble(CurrentModule.EccentricityZ);
                }
                LoadFromSelectedNode(); // update the ui
                // Results are recomputed only after a label was clicked.
                AppConstants.MainForm.UpdateResults();
            }
            LoadFromSelectedNode(); // update the ui
            previewBox.Invalidate();
        }
    }
}
