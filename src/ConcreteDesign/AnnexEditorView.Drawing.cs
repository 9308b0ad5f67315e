#region Using directives

using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace ConcreteDesign
{
    public partial class AnnexEditorView : XtraUserControl
    {
        #region overriden       
        #region paint
        private void DrawSection(Graphics g,
            double marginLinks,
            double marginBoven, 
            double breedte, 
            double hoogte, 
            DrawMode tekendomein)
        {
            // MainForm is given this painter, scale, origin and mode before any of its
            // DrawDimension calls below, which are expected to draw in the same frame as the
            // section.
            MainForm ctl = AppConstants.MainForm;

            var sect = CurrentModule;

            Pen blackPen = new Pen(Brushes.Black);
            blackPen.Width = 1;

            Pen bluepen = new Pen(Brushes.DarkBlue);
            bluepen.Width = 1;

            // scaleFactor, offsetX, threshold and offsetY hold xmin, xmax, ymin and ymax of the
            // contour here. The sentinels let the first vertex replace them, so the outline must
            // stay inside ±999999.
            scaleFactor = 999999;
            offsetX = -999999;
            threshold = 999999;
            offsetY = -999999;

            Model = new ChartPainter(g);
            ctl.Canvas = Model;

            recordSource = ctl.Mode = tekendomein;
            ctl.Canvas2 = g;
            defaultZoom = 9e10;

            // Called before Contour1 is read, so the bounds below come from the current section
            // values.
            sect.Totaalprofiel(0, 0);
            sect.Bepaalgrenzen(sect.Sect);

            for (int i = 0; i < sect.n_Contour1; i++)
            {
                scaleFactor = Math.Min(scaleFactor, sect.Contour1[i].xvert);
                offsetX = Math.Max(offsetX, sect.Contour1[i].xvert);
                threshold = Math.Min(threshold, sect.Contour1[i].yvert);
                offsetY = Math.Max(offsetY, sect.Contour1[i].yvert);
            }
            // vastleggen ranges van afbeelding vóór verdere aanpassingen afbeelding
            double xw = offsetX - scaleFactor;
            double yw = offsetY - threshold;

            // ruimte voor maten vrijmaken in figuur
            double xmin_ = scaleFactor - 0.15 * xw;
            double newxmin = scaleFactor - 0.3 * xw;

            // ruimte voor maten vrijmaken in figuur
            double newhmargin = 0.1 * yw;
            double newymin = threshold - 0.2 * yw;

            scaleFactor = newxmin;
            offsetX = offsetX + 0.35 * xw;
            threshold = newymin;
            offsetY = offsetY + newhmargin;

            // nu schaal uitrekenen, zodat het profiel volledig past in de beschikbare ruimte
            double lspace = 30;
            double bspace = 10;
            double rspace = 20;
            double tspace = 20;

            // A contour with no width or height leaves nothing to fit, so the panel stays blank
            // rather than dividing by a near-zero range.
            if (Math.Abs(offsetX - scaleFactor) < 0.01 || Math.Abs(offsetY - threshold) < 0.01)
            {
                return;
            }
            if (Math.Abs(offsetX - scaleFactor) > 0.01)
            {
                // One scale for both axes, the smaller of the two fits, so the section keeps its
                // proportions. Example: 300 px wide minus 50 px of margins over a 495 mm range
                // gives about 0.505 px per mm.
                defaultZoom = Math.Min((breedte - lspace - rspace) / (offsetX - scaleFactor), defaultZoom);
            }
            if (Math.Abs(offsetY - threshold) > 0.01)
            {
                defaultZoom = Math.Min((hoogte - tspace - bspace) / (offsetY - threshold), defaultZoom);
            }
            // This is zero or negative when the panel is narrower than 50 px or lower than 30 px,
            // so there is no room left after the margins.
            if (defaultZoom <= 0)
            {
                return;
            }

            // horizontale en verticale verschuiving
            ratioWidth = lspace - scaleFactor * defaultZoom + (breedte - lspace - rspace - (offsetX - scaleFactor) * defaultZoom) / 2;
            ratioHeight = tspace + offsetY * defaultZoom + (hoogte - tspace - bspace - (offsetY - threshold) * defaultZoom) / 2;

            // transformatiematrix zetten
            Model.zetoorsprong(ratioWidth, ratioHeight);
            Model.zetschaal(defaultZoom);
            ctl.Scale = defaultZoom;
            ctl.OriginX = ratioWidth;
            ctl.OriginY = ratioHeight;

            Model.zetfont(new Font(StringTable.GetString(62045), 8, FontStyle.Regular));
            Model.zetteksttrans(StringAlignment.Near);
            Model.zettekstalignment(StringAlignment.Center);

            PointF[] pt = new PointF[sect.n_Contour1];

            for (int i = 0; i < sect.n_Contour1; i++)
            {
                // Y is negated because screen Y grows downward. The same sign flip is used for the
                // bars and dimensions below.
                pt[i].X = (float)(sect.Contour1[i].xvert);
                pt[i].Y = -(float)(sect.Contour1[i].yvert);
            }

            Model.zetvulling(Color.LightGray, Color.Gray, 45);
            Model.teken_vlak(pt, sect.n_Contour1, ChartPainter.DrawMode.Millimeter);
            Model.teken_polyline(pt, sect.n_Contour1, ChartPainter.DrawMode.Millimeter);

            // als sectie fundering is, dan kleinere ronde sectie secundair tekenen
            if (sect.m_shape == ProfileShape.ROND && sect.m_fundering)
            {
                SectionCatalog sectf = new SectionCatalog("");
                int nsegments = 0;
                Arc[] segments = null;
                int nvert = 0;
                ContourPoint[] cnt = null;
                double vdiam = sect.m_diameter;

                sectf.BuildSectionOutline(
                    SectionShape.ROND,
                    vdiam,
                    0, 0, 0, 0, 0, 0, 0, 0, 360,
                    ref cnt, ref nvert, ref segments, ref nsegments);

                for (int i = 0; i < nvert; i++)
                {
                    // The extra round outline is moved down by half the diameter before drawing.
                    cnt[i].yvert -= vdiam / 2;
                }

                Pen dashPen = new Pen(Brushes.Black);
                dashPen.Width = 1;
                float[] dashValues ;
                
                dashValues = new float[] { 10, 3, 10, 3 };
                dashPen.DashStyle = DashStyle.Dash;
                dashPen.DashPattern = dashValues;
                Model.zetpen(dashPen);
                
                PointF[] pt2 = new PointF[nvert];

                for (int i = 0; i < nvert; i++)
                {
                    pt2[i].X = (float)cnt[i].xvert;
                    pt2[i].Y = -(float)cnt[i].yvert;
                }

                Model.teken_polyline(pt2, nvert, ChartPainter.DrawMode.Millimeter);
                // Restores the solid pen so the bars and dimensions are not drawn dashed.
                Model.zetpen(blackPen);
            }


            // teken geometrie
            Model.zetvulling(Color.DarkGray, Color.Black, 45);

            for (int i = 0; i < sect.Sect.SectSegment.Count; i++)
            {
                // Each bar is drawn as a circle whose radius is half of d.
                Model.raster(sect.Sect.SectSegment[i].xvert, -sect.Sect.SectSegment[i].yvert, sect.Sect.SectSegment[i].d / 2, ChartPainter.DrawMode.Millimeter);
            }


            Model.zetpen(new Pen(Color.DarkBlue, 2F));

            // For shapes without a case, h stays 0, so the symbol arrows below are drawn at the
            // origin.
            double h = 0, b = 0, y;
            switch (sect.m_doorsnedevorm)
            {
                case ColumnShape.rechthoekig:
                    h = sect.m_h;
                    b = sect.m_b;
                    y = newymin;

                    // The width dimension runs along the lower edge of the widened range and the
                    // height at xmin_, inside the margin cleared above.
                    ctl.DrawDimension(-b / 2, y, b / 2, y, DragHandle.wapening_b); // b
                    ctl.DrawDimension2(xmin_, 0, xmin_, -h, DragHandle.wapening_z, ArrowKind.Right2); // h of d
                    break;
                case ColumnShape.L_ROND:
                    h = sect.m_diameter;

                    ctl.DrawDimension2(xmin_, 0, xmin_, -h, DragHandle.wapening_diam, ArrowKind.Right2); // h of d
                    break;
                case ColumnShape.SCHACHTZIJBEKLEDING:
                    h = sect.m_wanddikte;
                    b = sect.m_wandlengte;

                    y = threshold - yw;

                    ctl.DrawDimension(-b / 2, y, b / 2, y, DragHandle.wandlengte); // l - lengte
                    ctl.DrawDimension2(xmin_, 0, xmin_, -h, DragHandle.wanddikte, ArrowKind.Right2); // h - dikte!
                    break;
                default:
                    break;
            }

            DrawDimension(0, h / 2);

            if (recordSource != DrawMode.Active && AppConstants.MainForm.Mode2 == CheckMode.Draft)
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(75, Color.DarkBlue));
                Font font = new Font(StringTable.GetString(186355), 10, FontStyle.Bold);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;

                var tekst = AppConstants.MainForm.translator.Translate(317);
                PointF pp = new PointF(
                    (float)(ratioWidth + (offsetX + scaleFactor) / 2 * defaultZoom),
                    (float)(ratioHeight - ((offsetY + threshold) / 2 * defaultZoom)));

                g.DrawString(tekst, font, brush, pp, sf);
            }


        }

        private void DrawDimension(double yarrow, double xcenter)
        {
            // Arrow length is fixed at 30 px. Dividing by the scale turns it into model units,
            // e.g. 15 mm at 2 px/mm, so it looks the same at any zoom.
            Single pw = 30F;
            float aw = (float)(pw / defaultZoom);

            Model.tekenlijn23(pw / defaultZoom, yarrow - aw, xcenter, 0, true, ChartPainter.DrawMode.Arrow);

            Model.zettekstalignment(StringAlignment.Center);
            Model.zetteksttrans(StringAlignment.Far);
            Model.tekentekst2(yarrow - aw, xcenter, ChartPainter.DrawMode.Millimeter, StringTable.GetString(186349), 0);

            Model.tekenlijn23(pw / defaultZoom, yarrow, xcenter - aw, -90, true, ChartPainter.DrawMode.Arrow);

            Model.zettekstalignment(StringAlignment.Far);
            Model.zetteksttrans(StringAlignment.Center);
            Model.tekentekst2(yarrow, xcenter - aw, ChartPainter.DrawMode.Millimeter, StringTable.GetString(186352), 0);

        }
        #endregion
        #region tekenen refreshen

        private void OnPanel1Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            float width = this.logoBox.Size.Width;
            float height = this.logoBox.Size.Height;
            DrawSection(g, 1.0, 1.0, width, height, DrawMode.Active);
        }
        private void OnPanel2Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            float width = this.previewBox.Size.Width;
            float height = this.previewBox.Size.Height;
            DrawSection(g, 1.0, 1.0, width, height, DrawMode.Active);
        }
        #endregion
        #region Muisbediening

        private void OnPanel2MouseDown(object sender, MouseEventArgs e)
        {
            var e1 = AppConstants.MainForm;
            // The click position is stored on MainForm and only this panel is repainted.
            e1.MouseX = e.X;
            e1.MouseY = e.Y;
            previewBox.Invalidate();
        }
        private void OnPanel1MouseDown(object sender, MouseEventArgs e)
        {
            var e1 = AppConstants.MainForm;
            e1.MouseX = e.X;
            e1.MouseY = e.Y;
            logoBox.Invalidate();
        }
        private void OnPanelMouseMove(object sender, MouseEventArgs e)
        {
            DragSectionHandle(sender, e);
        }
        private void DragSectionHandle(object sender, MouseEventArgs e)
        {
            int x, y;
            // Screen coordinates, not e.X/e.Y, so the input dialog opens at the cursor on screen.
            Point point = Control.MousePosition;
            x = point.X;
            y = point.Y;

            var vmethod = AppConstants.MainForm;

            if (vmethod.HoveredLabel != DragHandle.geen)
            {
                vmethod.GeselectedePuntOmschrijving = new InputDialog(x, y);
                if (vmethod.HoveredLabel == DragHandle.wapening_z)
                {
                    // The entered value is truncated to a whole number: 12.7 becomes 12.
                    CurrentModule.m_h = (int)vmethod.PromptPositiveDouble(CurrentModule.m_h, 5);
                }
                else if (vmethod.HoveredLabel == DragHandle.wapening_b)
                {
                    CurrentModule.m_b = (int)vmethod.PromptPositiveDouble(CurrentModule.m_b, 5);
                }
                else if (vmethod.HoveredLabel == DragHandle.wapening_diam)
                {
                    CurrentModule.m_diameter = (int)vmethod.PromptPositiveDouble(CurrentModule.m_diameter, 5);
                }
                else if (vmethod.HoveredLabel == DragHandle.wanddikte)
                {
                    CurrentModule.m_wanddikte = (int)vmethod.PromptPositiveDouble(CurrentModule.m_wanddikte, 5);
                }
                else if (vmethod.HoveredLabel == DragHandle.wandlengte)
                {
                    CurrentModule.m_wandlengte = (int)vmethod.PromptPositiveDouble(CurrentModule.m_wandlengte, 5);
                }
                PopulateFromSelectedNode();
                AppConstants.MainForm.Refresh_();
            }
            // Both previews are repainted on every mouse move, hovered handle or not.
            logoBox.Invalidate();
            previewBox.Invalidate();
        }

        private void OnShapeSelected(object sender, EventArgs e)
        {
            var ix = ((ComboBoxEdit)CrossSectionCombo).SelectedIndex;
            // The combo index is cast straight to ColumnShape, so the item order must match the
            // enum order.
            CurrentModule.m_doorsnedevorm = (ColumnShape)ix;
            Set_DimensionsPanelConditionally();
            PopulateFromSelectedNode();
            AppConstants.MainForm.Refresh_();
        }

        #endregion
        #region overige events
        private void OnEditSectionClick(object sender, EventArgs e)
        {
            // EditValue must be set, or ToString throws before the norm type is applied.
            var nm = ((BaseEdit)tagsCombo).EditValue.ToString();

            Cursor = Cursors.WaitCursor;
            CurrentModule.SetEmbeddedNormType(nm);

            Cursor = Cursors.Default;
            PopulateFromSelectedNode();
            if (settings == null)
            {
                // The dialog is built once and reused. Later clicks show the same form, holding
                // the CurrentModule it was built with.
                settings = new ResultsForm(AppConstants.MainForm, CurrentModule);
            }
            if (settings.ShowDialog() == DialogResult.OK)
            {
                PopulateFromSelectedNode();
                OnHostLoad(sender, e);
                return;
            }

        }
        private void OnDoorCheckedChanged(object sender, EventArgs e)
        {
            var cb = Figure57XCombo;
            // Manual L0 and the computed inputs (theta edits and figure combo) are always enabled
            // in opposite states.
            ThetaM1XEdit.Enabled = cb.Enabled = ThetaM2XEdit.Enabled =
            !ManualL0XCheck.Checked;
            L0XEdit.Enabled = ManualL0XCheck.Checked;
        }

        private void OnWallCheckedChanged(object sender, EventArgs e)
        {
            var cb = Figure57YCombo;
            ThetaM1YEdit.Enabled = cb.Enabled =
            ThetaM2YEdit.Enabled =
                !ManualL0YCheck.Checked;
            L0YEdit.Enabled = ManualL0YCheck.Checked;
        }
        #endregion
        #endregion
    }
}
