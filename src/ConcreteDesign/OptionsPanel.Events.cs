using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Text;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using System.Drawing.Text;
using DevExpress.Utils;

namespace ConcreteDesign
{
    public partial class OptionsPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Builds a closed arrow outline in local units with the tip at the origin, then places it
        /// on the diagram at (m_cy, m_att) rotated by m_thas. The head's barbs sit at ±columnGap,
        /// and the shaft runs at ±halfWidth from headLength out to boxHeight.
        /// </summary>
        void DrawArrow(double m_cy, double m_att, double m_thas)
        {
            PointF[] myArrow = new PointF[8];
            int e = 0;

            myArrow[e].X = 0f;
            myArrow[e].Y = 0f;
            e++;

            myArrow[e].X = (0 + headLength) / (float)defaultScale;
            myArrow[e].Y = (0 + columnGap) / (float)defaultScale;
            e++;

            myArrow[e].X = (0 + headLength) / (float)defaultScale;
            myArrow[e].Y = (0 + halfWidth) / (float)defaultScale;
            e++;

            myArrow[e].X = (0 + boxHeight) / (float)defaultScale;
            myArrow[e].Y = (0 + halfWidth) / (float)defaultScale;
            e++;

            myArrow[e].X = (0 + boxHeight) / (float)defaultScale;
            myArrow[e].Y = (0 - halfWidth) / (float)defaultScale;
            e++;

            myArrow[e].X = (0 + headLength) / (float)defaultScale;
            myArrow[e].Y = (0 - halfWidth) / (float)defaultScale;
            e++;

            myArrow[e].X = (0 + headLength) / (float)defaultScale;
            myArrow[e].Y = (0 - columnGap) / (float)defaultScale;
            e++;

            // Repeating the origin closes the outline, so e ends at 8 and the full array is passed
            // as the point count.
            myArrow[e].X = 0f;
            myArrow[e].Y = 0f;
            e++;

            // In GDI+ a zero-width pen draws one device pixel wide at any scale.
            Catalog.SetPen(new Pen(Color.Black, 0));
            Catalog.Translate(m_cy, m_att);
            Catalog.Rotate(m_thas, ChartPainter.DrawMode.Millimeter);
            Catalog.SetFillColor(Color.Red);
            Catalog.FillPolygon(myArrow, e, ChartPainter.DrawMode.Millimeter);
            Catalog.SetPen(new Pen(Color.Black, 0.5f));
            Catalog.DrawPolygon(myArrow, e, ChartPainter.DrawMode.Millimeter);
            // The rotation is undone before the translate is reset so the next shape drawn through
            // Catalog is not left turned.
            Catalog.Rotate(-m_thas, ChartPainter.DrawMode.Millimeter);
            Catalog.Translate(0, 0);

        }
        private void ExportMetafile(float width, float height)
        {
            //--Create a graphics object and get its device context
            Metafile metafile = null;
            // The screen device context is only a reference for the metafile's resolution. Its
            // handle must be released before this Graphics is disposed, on both the failure and
            // the success path.
            Graphics screenGraphics = this.CreateGraphics();

            //--Get a handle to the device context
            IntPtr hdc = screenGraphics.GetHdc();

            // This runs before the constructor, which opens the file at MetafilePath.
            AppConstants.MainForm.PrepareMetafile();

            try
            {
                metafile =
                    new Metafile(AppConstants.MainForm.MetafilePath, hdc);
            }
            catch (Exception ex)
            {
                //--Metafile constructor failed...details in ex
                DialogResult dr = MessageBox.Show(ex.Message);
                screenGraphics.ReleaseHdc(hdc);
                screenGraphics.Dispose();
                return;
            }
            screenGraphics.ReleaseHdc(hdc);
            screenGraphics.Dispose();

            //--Get a graphics object for the metafile
            Graphics metafileGraphics =
                Graphics.FromImage((Image)metafile);

            // Drawing in Save mode writes into the metafile rather than the panel.
            DrawSectionDiagram(metafileGraphics, 1, 1, width, height, DrawMode.Save);
            // The metafile Graphics is disposed before the metafile so the recorded drawing is
            // complete in the file.
            metafileGraphics.Dispose();
            metafile.Dispose();
        }

        private void OnToolTipShow(object sender,
                DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            LanguageStrings strings = AppConstants.MainForm.translator;
            if (toolTipController.ToolTipType == DevExpress.Utils.ToolTipType.Standard)
            {
                e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
            }
            if (toolTipController.ToolTipType == DevExpress.Utils.ToolTipType.SuperTip)
            {
                SuperToolTip superTip = new SuperToolTip();
                SuperToolTipSetupArgs setupArgs = new SuperToolTipSetupArgs();
                setupArgs.Title.Text = strings.GetString(4904);
                setupArgs.Contents.Text = strings.GetString(4905);
                superTip.Setup(setupArgs);
                // KeepSuperTipItems lasts for one showing only and is cleared below. Without it,
                // the title and contents just set up are removed again.
                if (!KeepSuperTipItems)
                {
                    superTip.Items.Clear();
                }
                //--Assign the SuperTip to the ToolTipControllerShowEventArgs.SuperTip property.
                e.SuperTip = superTip;
            }
            KeepSuperTipItems = false;
        }
        private void OnRefreshRequested
            (object sender, System.EventArgs e)
        {

            //-- Redraw the image
            drawingBox.Invalidate();
        }

        private void OnCanvasPaint
            (object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The whole diagram is fitted to the current box size on every paint, so a resize is
            // enough to rescale it.
            float width = drawingBox.Size.Width;
            float height = drawingBox.Size.Height;
            DrawSectionDiagram(g, 1, 1, width, height, DrawMode.Active);

        }

        private void OnCanvasMouseDown(object sender, MouseEventArgs e)
        {
            MainForm mainForm = AppConstants.MainForm;
            // These are client coordinates, stored for use by the next paint.
            mainForm.MouseX = e.X;
            mainForm.MouseY = e.Y;
            drawingBox.Invalidate();
        }

        private void OnCanvasMouseMove
            (object sender, MouseEventArgs e)
        {
            int x, y;
            // Screen coordinates are used rather than e.X and e.Y because they position the prompt
            // dialog on the screen.
            Point mousePosition = System.Windows.Forms.Control.MousePosition;
            x = mousePosition.X;
            y = mousePosition.Y;
            MainForm mainForm = AppConstants.MainForm;
            // Only the value under the hovered label is prompted for. It is forced positive, then
            // fields reload and the design recalculates.
            if (mainForm.HoveredLabel != DragHandle.None)
            {
                mainForm.PromptDialog =
                    new InputDialog(x, y);
                if (mainForm.HoveredLabel ==
                    DragHandle.DimensionSide)
                {
                    CurrentModule.BeamHeight = (double)mainForm.PromptPositiveDouble
                        (CurrentModule.BeamHeight);
                }
                else if (mainForm.HoveredLabel ==
                    DragHandle.DimensionBottom)
                {
                    CurrentModule.BeamWidth = (double)mainForm.PromptPositiveDouble
                        (CurrentModule.BeamWidth);
                }
                else if (mainForm.HoveredLabel ==
                    DragHandle.Arrow800)
                {
                    CurrentModule.DesignShearLoad = (double)mainForm.PromptPositiveDouble
                        (CurrentModule.DesignShearLoad);
                }
                else if (mainForm.HoveredLabel ==
                    DragHandle.Arrow435)
                {
                    CurrentModule.DesignForce1 = (double)mainForm.PromptPositiveDouble
                        (CurrentModule.DesignForce1);
                }
                else if (mainForm.HoveredLabel ==
                    DragHandle.Arrow225)
                {
                    CurrentModule.DesignForce2 = (double)mainForm.PromptPositiveDouble
                        (CurrentModule.DesignForce2);
                }
                else if (mainForm.HoveredLabel ==
                    DragHandle.DimensionPitch)
                {
                    CurrentModule.CentreSpacing = (double)mainForm.PromptPositiveDouble
                        (CurrentModule.CentreSpacing);
                }
                LoadFields();
                AppConstants.MainForm.Recalculate();
            }
            LoadFields();
            drawingBox.Invalidate();
        }

        private void OnMouseLeave
            (object sender, EventArgs e)
        {

        }

        private void OnMouseEnter
            (object sender, EventArgs e)
        {

        }

        private void OnOverlayPaint
            (object sender, PaintEventArgs e)
        {


        }
        private void OnLostFocus
            (object sender, System.EventArgs e)
        {

        }
        private void OnEnabledChanged
            (object sender, System.EventArgs e)
        {

        }

        private void OnTextChanged
            (object sender, EventArgs e)
        {

        }
        private void OnBackgroundPaint
            (object sender, PaintEventArgs e)
        {
        }

        private void OnRecalcRequested
            (object sender, EventArgs e)
        {
            // isLoading suppresses recalculation while fields are being filled, so loading values
            // does not trigger one recalculation per control.
            if (!isLoading)
            {
                AppConstants.MainForm.Recalculate();
            }
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                AppConstants.MainForm.Recalculate();
            }
        }

        private void OnDoubleClick(object sender, EventArgs e)
        {

        }

        private void OnSplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void OnResizeEnd(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                AppConstants.MainForm.Recalculate();
            }
        }

        private void OnValidated(object sender, EventArgs e)
        {

        }

        private void OnLeave(object sender, EventArgs e)
        {
        }

        private void OnLayoutRecalc(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                AppConstants.MainForm.Recalculate();
            }
        }
        #region Component Designer generated code 
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
