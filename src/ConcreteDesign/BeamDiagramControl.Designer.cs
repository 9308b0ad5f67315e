using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ConcreteDesign
{
    public partial class BeamDiagramControl : DevExpress.XtraEditors.XtraUserControl
    {
        //---------------------------------------------------------------------
        private void DrawRotatedPolygon(double x, double y, double h, double w, Pen pen, Boolean bFill3d, 
                                                                               double angle=0.0)
        {
            int nPoints = 5;
            PointF[] Points = new PointF[nPoints];
            int idx = 0;

            RectangleF recFill;
            recFill = new RectangleF();

            float w1 = (float)(w * scale);
            float h1 = (float)(h * scale);
            idx = 0;
            Points[idx].X =                          0;
            Points[idx].Y = 0; idx++;
            Points[idx].X = w1;
            Points[idx].Y = 0; idx++;
            Points[idx].X = w1; 
            Points[idx].Y =-h1; idx++;
            Points[idx].X = 0;
            Points[idx].Y = -h1; idx++;
            Points[idx].X = 0;
            Points[idx].Y = 0;

            // roteer om angle graden
            if (Math.Abs(angle)>0.0)
            {
                double cosalpha = Math.Cos(angle * Math.PI / 180.0);
                double sinalpha = Math.Sin(angle * Math.PI / 180.0);
                for (int ip = 0; ip < nPoints; ip++)
                {
                    double xx = Points[ip].X;
                    double yy = Points[ip].Y;
                    Points[ip].X = (float)(xx * cosalpha - yy * sinalpha);
                    Points[ip].Y = (float)(xx * sinalpha + yy * cosalpha);
                }
            }
            // verplaats naar (x|y)
            for (int ip = 0; ip < nPoints; ip++)
            {
                Points[ip].X += (float)(originX + x * scale);
                Points[ip].Y = (float)(originY - Points[ip].Y - y * scale);
            }

            recFill.X = Points[0].X;
            recFill.Y = Points[0].Y;
            recFill.Width  = Points[1].X - Points[0].X;
            recFill.Height = Points[2].Y - Points[1].Y;

            if (recFill.Width < 1 || recFill.Height < 1) return;

            LinearGradientBrush br;
            br = new LinearGradientBrush(recFill, Color.White, Color.LightSteelBlue, 45f);

            if (bFill3d) graphics.FillPolygon(br, Points);
            graphics.DrawPolygon(pen, Points);
            br.Dispose();
        }
        //---------------------------------------------------------------------
        private void DrawHatchedSupport(double y0, double z0)
        {
            Pen pen1 = new Pen(Brushes.Black, 1.0f);
            const int nPoints = 8;
            PointF[] Points = new PointF[nPoints];
            int idx = 0;
            Points[idx].X = totalWidth / 2f / (float)scale; 
            Points[idx].Y = 0f; idx++;
            Points[idx].X = Points[0].X;
            Points[idx].Y = -overhang / (float)scale; idx++;
            Points[idx].X = Points[0].X + overhang / (float)scale;
            Points[idx].Y = 0f; idx++;
            Points[idx].X = Points[0].X;
            Points[idx].Y = 0f; idx++; ;
            Canvas.SetLineParams(new Pen(Color.Black, 0));
            Canvas.SetLinePosition(y0, z0);
            Canvas.SetFillColor(Color.Black);
            Canvas.Lines(Points, idx, ChartPainter.DrawMode.Millimeter);
            for (int i = 0; i < idx; i++)
                Points[i].X = -Points[i].X;
            Canvas.Lines(Points, idx, ChartPainter.DrawMode.Millimeter);
            Canvas.SetLinePosition(0, 0);
        }
        //---------------------------------------------------------------------
        private void DrawSectionShape(double y0, double z0, double angle)
        {
            Pen pen1 = new Pen(Brushes.Black, 1.0f);
            const int nPoints = 8;
            PointF[] Points = new PointF[nPoints];
            //******************    as uit middelpunt      ********************
            int idx = 0;
            Points[idx].X = 0;
            Points[idx].Y = 0; idx++;

            Points[idx].X = innerHalfWidth / (float)scale;
            Points[idx].Y = innerHeight / (float)scale; idx++;

            Points[idx].X = innerHalfWidth / (float)scale;
            Points[idx].Y = height / (float)scale; idx++;

            Points[idx].X = halfWidth / (float)scale;
            Points[idx].Y = height / (float)scale; idx++;

            Points[idx].X = halfWidth / (float)scale;
            Points[idx].Y = -height / (float)scale; idx++;

            Points[idx].X = innerHalfWidth / (float)scale;
            Points[idx].Y = -height / (float)scale; idx++;

            Points[idx].X = innerHalfWidth / (float)scale;
            Points[idx].Y = -innerHeight / (float)scale; idx++;

            Points[idx].X = 0;
            Points[idx].Y = 0;  idx++;

            //****************** fundering ******************
            Canvas.SetLineParams(new Pen(Color.Black,0));
            Canvas.SetLinePosition(y0, z0);
            Canvas.Rotate(angle, ChartPainter.DrawMode.Millimeter);
            Canvas.SetFillColor(Color.Red);
            Canvas.Lines(Points, idx, ChartPainter.DrawMode.Millimeter);

            // Draw hatch fill as well
            Canvas.SetLineParams(new Pen(Color.Black, 0.5f));
            Canvas.HatchLines(Points, idx, ChartPainter.DrawMode.Millimeter);

            Canvas.Rotate(-angle, ChartPainter.DrawMode.Millimeter);
            Canvas.SetLinePosition(0, 0);
        }
        //---------------------------------------------------------------------
        private void ExportDiagram(float w_mm,  float h_mm)
        {
            Metafile mf = null;
            Graphics grfx = CreateGraphics();             // Get a graphics context
            IntPtr hdc = grfx.GetHdc();                   // Get its device context
            AppConstants.Services.GetDocumentName();

            try
            {
                mf = new Metafile(AppConstants.Services.DocumentFileName, hdc);
            }
            catch (Exception ex)
            {
                DialogResult res= MessageBox.Show(ex.Message);
                grfx.ReleaseHdc(hdc);
                grfx.Dispose();
                return;
            }
            Graphics g = Graphics.FromImage(mf);         // Next, create a metafile graphics context

            DrawConnection(g, 1, 1, w_mm, h_mm, DrawMode.Save);

            // Cleanup to avoid resource leaks
            g.Dispose();
            mf.Dispose();				// Write and close the metafile
            grfx.ReleaseHdc(hdc);
            grfx.Dispose();
        }
        //---------------------------------------------------------------------
        private void OnToolTipShow(object sender, ToolTipControllerShowEventArgs e)
        {
            LanguageStrings Res = AppConstants.Services.Strings;
            if (toolTipController.ToolTipType == ToolTipType.Standard)
                e.IconType = ToolTipIconType.Hand;
            if (toolTipController.ToolTipType == ToolTipType.SuperTip)
            {
                SuperToolTip stt = new SuperToolTip();
                SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
                args.Title.Text = Res.GetText(49 * 100 + 04);
                args.Contents.Text = Res.GetText(49 * 100 + 05);
                stt.Setup(args);

                if (!keepTooltipItems) stt.Items.Clear();
                
                e.SuperTip = stt;
            }
            keepTooltipItems = false; 
        }
        //---------------------------------------------------------------------
        private void OnPictureBoxRefresh(object sender, System.EventArgs e)
        {
            Canvas2.Invalidate();
        }
        //---------------------------------------------------------------------
        private void OnRightBeamClick(object sender, EventArgs e)
        {
            if (!isInitializing)
            {
                BeforeChange();
                Model.m_ligger_rechts.Exe(Model);
                Model.m_ligger_rechts.RefreshText();
                ResetRightBeam(sender, e);
            }
        }
        //---------------------------------------------------------------------
        private void OnRightBeamValueChanged(object sender, EventArgs e)
        {
            if (!isInitializing)
            {
                BeforeChange();
                Model.m_ligger_rechts.Exe(Model);
                Model.m_ligger_rechts.RefreshText();
                ResetRightBeam(sender, e);
            }
        }
        //--------------------------------------------------------------------
        private void OnLeftBeamClick(object sender, EventArgs e)
        {
            if (!isInitializing)
            {
                BeforeChange();
                Model.m_ligger_links.Exe(Model);
                Model.m_ligger_links.RefreshText();
                ResetLeftBeam(sender, e);
            }
        }
        //--------------------------------------------------------------------
        private void OnLeftBeamValueChanged(object sender, EventArgs e)
        {
            if (!isInitializing)
            {
                BeforeChange();
                Model.m_ligger_links.Exe(Model);
                Model.m_ligger_links.RefreshText();
                ResetLeftBeam(sender, e);
            }
        }
        //--------------------------------------------------------------------
        private void OnBeamsReset(object sender, EventArgs e)
        {
            if (isInitializing) return;
            BeforeChange();
            Model.m_ligger_links.Exe(Model);
            Model.m_ligger_rechts.Exe(Model);
            Model.m_ligger_links.ResetValue();
            Model.m_ligger_rechts.ResetValue();
            Model.m_ligger_links.RefreshText();
            Model.m_ligger_rechts.RefreshText();
            Model.m_ligger_links.IsChanged();
            Model.m_ligger_rechts.IsChanged();
            AfterChange();
        }
        //--------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
