using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class AnchorBoltReportControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sets captions and option texts from the translator and ResourceText. This can be called
        /// again after a language change.
        /// </summary>
        public void ApplyLocalizedTexts()
        {
            this.labelControlTitle.Text = AppConstants.MainForm.translator.GetString(355);
            this.labelControlHeader.Text = AppConstants.MainForm.translator.GetString(4507);
            this.labelControlSubHeader.Text = AppConstants.MainForm.translator.GetString(58);
            this.labelControlReference.Text = AppConstants.MainForm.translator.GetString(1030055) + ResourceText.GetFormat(279535);
            this.laBezAs.Text = AppConstants.MainForm.translator.GetString(4651);
            this.laKnaapAs.Text = AppConstants.MainForm.translator.GetString(4651);
            this.laMateriaal.Text = AppConstants.MainForm.translator.GetString(5514);

            // Items are cleared before adding, so calling this again does not duplicate the
            // options.
            this.anchorKindCombo.Properties.Items.Clear();
            this.anchorKindCombo.Properties.Items.Add(AppConstants.MainForm.translator.GetString(4653));
            this.anchorKindCombo.Properties.Items.Add(AppConstants.MainForm.translator.GetString(4654));
            this.anchorKindCombo.Properties.Items.Add(AppConstants.MainForm.translator.GetString(4655));
            
            this.c1dw.Text = AppConstants.MainForm.translator.GetString(4656);
            this.c2dw.Text = AppConstants.MainForm.translator.GetString(4657);
            this.u1dw.Text = AppConstants.MainForm.translator.GetString(4658);
            this.u2dw.Text = AppConstants.MainForm.translator.GetString(4659);
            // Indexed access needs the items to exist already: at least 2 here and 6 in typeCombo.
            this.Errors2.Properties.Items[0].Description = AppConstants.MainForm.translator.GetString(4660);
            this.Errors2.Properties.Items[1].Description = AppConstants.MainForm.translator.GetString(4661);
            this.typeCombo.Properties.Items[0].Description = ResourceText.GetFormat(279540) + AppConstants.MainForm.translator.GetString(4651);
            this.typeCombo.Properties.Items[1].Description = ResourceText.GetFormat(279545) + AppConstants.MainForm.translator.GetString(4651);
            this.typeCombo.Properties.Items[2].Description = ResourceText.GetFormat(279550) + AppConstants.MainForm.translator.GetString(4651);
            this.typeCombo.Properties.Items[3].Description = ResourceText.GetFormat(279550) + AppConstants.MainForm.translator.GetString(4651);
            this.typeCombo.Properties.Items[4].Description = ResourceText.GetFormat(279550) + AppConstants.MainForm.translator.GetString(4651);
            this.typeCombo.Properties.Items[5].Description = ResourceText.GetFormat(279545) + AppConstants.MainForm.translator.GetString(4651);

            this.labelControlNdz.Text = AppConstants.MainForm.translator.GetString(192);
            this.labelControlVdx.Text = AppConstants.MainForm.translator.GetString(285);
            this.labelControlMdy.Text = AppConstants.MainForm.translator.GetString(295);
            this.labelControlZoom.Text = AppConstants.MainForm.translator.GetString(4662);
            this.labelControl4.Text = AppConstants.MainForm.translator.GetString(5241);

            this.cbwEinddeel.Properties.Items.Clear();
            int firstIndex = this.cbwEinddeel.Properties.Items.Add(AppConstants.MainForm.translator.GetString(4663));
            this.cbwEinddeel.Properties.Items.Add(AppConstants.MainForm.translator.GetString(4664));
        }

        private void OnCanvasMouseMove(object sender, MouseEventArgs e)
        {
            int X, Y;
            // Control.MousePosition gives screen coordinates, not the client coordinates in e. The
            // stored click position is therefore in screen space.
            Point screen = Control.MousePosition;
            X = screen.X;
            Y = screen.Y;
            MainForm m_Def1 = AppConstants.MainForm;
            // iCount stays 1, so the spacing formulas reduce to BearingLimit − 2 ×
            // DistanceToSecondRow and its inverse.
            int iCount = 1;
            if (m_Def1.HoveredLabel != DragHandle.None)
            {
                Module.Recalculate();
                double d, ho, tw;
                Module.Code.GetProfDim_mm(Module.Anker, out d, out ho, out tw);

                double dmin = d + 2;
                // Smallest multiple of 5 strictly above 1.2 × dmin. For d = 20, dmin = 22 and 1.2
                // × 22 = 26.4, so 26.4 / 5 = 5.28 truncates to 5, then 5 + 1 = 6 and 6 × 5 = 30.
                // An exact multiple still steps up: 25 gives 30.
                double d8min = ((int)(1.2 * dmin / 5) + 1) * 5;
                // Same rounding with a factor of 2.2. For dmin = 22, 48.4 / 5 = 9.68 truncates to
                // 9, so the result is 10 × 5 = 50.
                double d10min = ((int)(2.2 * dmin / 5) + 1) * 5;
                // Clear height between the flanges, rounded up to the next multiple of 5. For a
                // height of 300 and flanges of 10.7, the clear height is 278.6, which gives 280.
                double vlmin = ((int)((Module.ProfileHeight - 2 * Module.FlangeThickness) / 5) + 1) * 5;

                m_Def1.canvasClickPosition = new ScreenPoint(X, Y);
                m_Def1.HoveredLabel = EditHandle(m_Def1.HoveredLabel);
                // Canvas means the pointer is over the drawing but not on a dimension or load. No
                // value is prompted, and only the redraw below runs.
                if (m_Def1.HoveredLabel != DragHandle.Canvas)
                {
                    if (m_Def1.HoveredLabel == DragHandle.FirstRowDistance)
                    {
                        Module.DistanceToFirstRow = (int)m_Def1.PromptPositiveDouble(Module.DistanceToFirstRow, 5);

                        // The clamp runs after the prompt, so a value below the minimum is raised
                        // without notice. Dependent values are recomputed only after it, so they
                        // use the clamped distance.
                        Module.DistanceToFirstRow = Math.Max(Module.DistanceToFirstRow, d8min);
                        Module.EdgeDistance11 = Module.LeftEdgeDistance + Module.DistanceToFirstRow;
                        Module.EdgeDistance12 = Module.RightEdgeDistance + Module.DistanceToFirstRow;
                        // Level2 to Level4 split the depth into two spacings, so PlateDepth = 2 ×
                        // first-row distance + left + right. Other types have one spacing, so
                        // PlateDepth = 2 × first-row distance + left.
                        if (Module.ConfigType == GalveZo.Module211.ConfigurationType.Level2 || Module.ConfigType == GalveZo.Module211.ConfigurationType.Level3 || Module.ConfigType == GalveZo.Module211.ConfigurationType.Level4)
                            Module.LeftRowSpacing = Module.PlateDepth - Module.RightRowSpacing - 2 * Module.DistanceToFirstRow;
                        else
                            Module.LeftRowSpacing = Module.PlateDepth - 2 * Module.DistanceToFirstRow;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.LeftRowSpacing)
                    {
                        Module.LeftRowSpacing = (int)m_Def1.PromptPositiveDouble(Module.LeftRowSpacing, 5);

                        Module.LeftRowSpacing = Math.Max(Module.LeftRowSpacing, d10min);
                        if (Module.ConfigType == GalveZo.Module211.ConfigurationType.Level3 || Module.ConfigType == GalveZo.Module211.ConfigurationType.Level4)
                            Module.RightRowSpacing = Module.PlateDepth - Module.LeftRowSpacing - 2 * Module.DistanceToFirstRow;
                        else if (Module.ConfigType == GalveZo.Module211.ConfigurationType.Level2)
                            Module.RightRowSpacing = Module.LeftRowSpacing;
                        else
                        {
                            Module.DistanceToFirstRow = (Module.PlateDepth - Module.LeftRowSpacing) / 2;
                            Module.EdgeDistance11 = Module.LeftEdgeDistance + Module.DistanceToFirstRow;
                            Module.EdgeDistance12 = Module.RightEdgeDistance + Module.DistanceToFirstRow;
                        }
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.RightRowSpacing)
                    {
                        Module.RightRowSpacing = (int)m_Def1.PromptPositiveDouble(Module.RightRowSpacing, 5);

                        Module.RightRowSpacing = Math.Max(Module.RightRowSpacing, d10min);
                        if (Module.ConfigType == GalveZo.Module211.ConfigurationType.Level3 || Module.ConfigType == GalveZo.Module211.ConfigurationType.Level4)
                            Module.LeftRowSpacing = Module.PlateDepth - Module.RightRowSpacing - 2 * Module.DistanceToFirstRow;
                        else if (Module.ConfigType == GalveZo.Module211.ConfigurationType.Level2)
                            Module.LeftRowSpacing = Module.RightRowSpacing;
                        else
                        {
                            Module.DistanceToFirstRow = (Module.PlateDepth - Module.LeftRowSpacing) / 2;
                            Module.EdgeDistance11 = Module.LeftEdgeDistance + Module.DistanceToFirstRow;
                            Module.EdgeDistance12 = Module.RightEdgeDistance + Module.DistanceToFirstRow;
                        }
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.PlateDepth)
                    {
                        Module.PlateDepth = (int)m_Def1.PromptPositiveDouble(Module.PlateDepth, 10);

                        // vlmin is applied first, then the layout minimum, so the larger of the
                        // two wins.
                        Module.PlateDepth = Math.Max(Module.PlateDepth, vlmin);
                        if (Module.ConfigType == GalveZo.Module211.ConfigurationType.Level2 || Module.ConfigType == GalveZo.Module211.ConfigurationType.Level3 || Module.ConfigType == GalveZo.Module211.ConfigurationType.Level4)
                        {
                            // Room for two first-row distances and two spacings at their minimums.
                            // With 30 and 50 this is 160. The single-spacing branch below needs 2
                            // × 30 + 50 = 110.
                            Module.PlateDepth = Math.Max(Module.PlateDepth, 2 * d8min + 2 * d10min);
                            Module.LeftRowSpacing = Module.PlateDepth - Module.RightRowSpacing - 2 * Module.DistanceToFirstRow;
                        }
                        else
                        {
                            Module.PlateDepth = Math.Max(Module.PlateDepth, 2 * d8min + d10min);
                            Module.DistanceToFirstRow = (Module.PlateDepth - Module.LeftRowSpacing) / 2;
                            Module.EdgeDistance11 = Module.LeftEdgeDistance + Module.DistanceToFirstRow;
                            Module.EdgeDistance12 = Module.RightEdgeDistance + Module.DistanceToFirstRow;
                        }
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.RightEdgeDistance)
                    {
                        Module.RightEdgeDistance = (int)m_Def1.PromptPositiveDouble(Module.RightEdgeDistance, 5);
                        // This edge distance is the sum of its edge part and the first-row
                        // distance, so it is rebuilt whenever either one changes.
                        Module.EdgeDistance12 = Module.RightEdgeDistance + Module.DistanceToFirstRow;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.LeftEdgeDistance)
                    {
                        Module.LeftEdgeDistance = (int)m_Def1.PromptPositiveDouble(Module.LeftEdgeDistance, 5);
                        Module.EdgeDistance11 = Module.LeftEdgeDistance + Module.DistanceToFirstRow;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.SecondRowDistance)
                    {
                        Module.DistanceToSecondRow = (int)m_Def1.PromptPositiveDouble(Module.DistanceToSecondRow, 5);

                        Module.DistanceToSecondRow = Math.Max(Module.DistanceToSecondRow, d8min);
                        // Both edge distances depend on the clamped second-row distance, so they
                        // are recomputed here.
                        Module.EdgeDistance21 = Module.BearingEdge1 + Module.DistanceToSecondRow;
                        Module.EdgeDistance22 = Module.BearingEdge2 + Module.DistanceToSecondRow;
                        Module.AnchorSpacing = (Module.BearingLimit - 2 * Module.DistanceToSecondRow) / iCount;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.AnchorSpacing)
                    {
                        Module.AnchorSpacing = (int)m_Def1.PromptPositiveDouble(Module.AnchorSpacing, 5);

                        Module.AnchorSpacing = Math.Max(Module.AnchorSpacing, d10min);
                        // With a bearing limit of 200 and a spacing of 60, the second-row distance
                        // becomes 70.
                        Module.DistanceToSecondRow = (Module.BearingLimit - iCount * Module.AnchorSpacing) / 2;
                        Module.DistanceToSecondRow = Math.Max(Module.DistanceToSecondRow, d8min);
                        Module.AnchorSpacing = (Module.BearingLimit - 2 * Module.DistanceToSecondRow) / iCount;
                        Module.EdgeDistance21 = Module.BearingEdge1 + Module.DistanceToSecondRow;
                        Module.EdgeDistance22 = Module.BearingEdge2 + Module.DistanceToSecondRow;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.BearingLimit)
                    {
                        Module.BearingLimit = (int)m_Def1.PromptPositiveDouble(Module.BearingLimit, 10);

                        Module.BearingLimit = Math.Max(Module.BearingLimit, 2 * d8min + d10min);
                        Module.AnchorSpacing = (Module.BearingLimit - 2 * Module.DistanceToSecondRow) / iCount;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.BearingEdge1)
                    {
                        Module.BearingEdge1 = (int)m_Def1.PromptPositiveDouble(Module.BearingEdge1, 5);
                        Module.EdgeDistance21 = Module.BearingEdge1 + Module.DistanceToSecondRow;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.BearingEdge2)
                    {
                        Module.BearingEdge2 = (int)m_Def1.PromptPositiveDouble(Module.BearingEdge2, 5);
                        Module.EdgeDistance22 = Module.BearingEdge2 + Module.DistanceToSecondRow;
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.ConcreteThickness)
                    {
                        Module.ConcreteThickness = (int)m_Def1.PromptPositiveDouble(Module.ConcreteThickness, 10);
                        // The concrete thickness never drops below 100.
                        Module.ConcreteThickness = Math.Max(Module.ConcreteThickness, 100);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.PlateThickness)
                    {
                        Module.PlateThickness = (int)m_Def1.PromptPositiveDouble(Module.PlateThickness);
                        Module.PlateThickness = Math.Max(Module.PlateThickness, 10);
                        // Plate thickness is held within 10 to 100.
                        Module.PlateThickness = Math.Min(Module.PlateThickness, 100);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.EndPlateThickness)
                    {
                        Module.tplaat = (int)m_Def1.PromptPositiveDouble(Module.tplaat);
                        Module.tplaat = Math.Max(Module.tplaat, 10);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.AnchorLength)
                    {
                        Module.Ankerlengte = (int)m_Def1.PromptPositiveDouble(Module.Ankerlengte, 5);
                        Module.Ankerlengte = Math.Max(Module.Ankerlengte, 50);
                        // Min runs last, so when ConcreteThickness − cmin is below 50 the cap wins
                        // over the lower bound of 50.
                        Module.Ankerlengte = Math.Min(Module.Ankerlengte, Module.ConcreteThickness - Module.cmin);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.GripLength)
                    {
                        Module.GripLength = (int)m_Def1.PromptPositiveDouble(Module.GripLength);
                        // Only an upper cap applies here. The lower bound rests on the positive
                        // prompt alone.
                        Module.GripLength = Math.Min(Module.GripLength, 100);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.BendLength)
                    {
                        Module.lengte_ombuiging = (int)m_Def1.PromptPositiveDouble(Module.lengte_ombuiging, 10);
                        // The minimum bend length is 100 from a diameter of 24 upwards, and 50
                        // below that.
                        double a = Module.diam >= 24 ? 100 : 50;
                        Module.lengte_ombuiging = Math.Max(Module.lengte_ombuiging, a);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.AxialForce)
                    {
                        // Loads use PromptDouble without an int cast, so negative and fractional
                        // values are kept.
                        Module.AxialForce2 = m_Def1.PromptDouble(Module.AxialForce2);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.ShearForce)
                    {
                        Module.ShearForce = m_Def1.PromptDouble(Module.ShearForce);
                    }
                    else if (m_Def1.HoveredLabel == DragHandle.BendingMoment)
                    {
                        Module.BendingMoment = m_Def1.PromptDouble(Module.BendingMoment);
                    }
                }
                RedrawPreview();
                AppConstants.MainForm.RefreshView();
            }
            // This runs on every mouse move, whether or not a handle is hovered.
            RedrawPreview();
            previewBox.Invalidate();
        }
    }
}
