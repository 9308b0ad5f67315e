using DevExpress.Printing;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;
using System.Text;
namespace ConcreteDesign
{
    public partial class AnchorBoltReportControl : DevExpress.XtraEditors.XtraUserControl
    {
        private void DrawDimensions(float x,
            float length,
            bool verschiebeText)//Tekent de ankers
        {
            double diameter, headWidth, headValue2, headValue3,
                boltValue3, boltValue2;

            Module211 model = Module;
            MainForm mainForm = AppConstants.MainForm;
		
            Module.UpdateAnchor();
            // If the bolt dimensions cannot be found, nothing is drawn.
            if (!Module.Code.GetBoltDimensions(Module.Anker, out diameter, out boltValue2, out boltValue3)) return;            
            bool headFound = Module.Code.GetHeadDimensions(Module.Anker, out headWidth, out headValue2, out headValue3);

            double headSize = headWidth;
            // For example, a diameter of 20 gives a head height of 16.
            double headHeight = 0.8 * diameter;


            // A GDI+ pen of width 0 always draws one pixel wide, whatever the scaling.
            Canvas.SetPen(new Pen(Color.Black, 0));
            float[] dashPattern = new float[] { 20, 5, 10, 5 };
            Canvas.Pen.DashStyle = DashStyle.Dash;
            Canvas.Pen.DashPattern = dashPattern;
            // The centre line runs from 2 diameters above the nut side of the plate to 3 diameters
            // past the anchor end.
            double yPos = -model.GripLength - model.PlateThickness - 2 * diameter;
            double yEnd = length + 3 * diameter;
            Canvas.DrawLine(
                x,
                yPos,
                x,
                yEnd,
                ChartPainter.DrawMode.Normal);
            // Setting DashPattern at 40 changes the GDI+ pen to a custom dash. It is reset here so
            // all shapes after the centre line are solid.
            Canvas.Pen.DashStyle = DashStyle.Solid;
            // The nut sits directly on top of the plate. The bolt end at 58 is twice the nut
            // height and sticks out above it.
            yPos = -model.GripLength - model.PlateThickness - headHeight / 2;
            Canvas.DrawRectangle((double)x,
                yPos,
                (double)headSize,
                headHeight,
                ChartPainter.DrawMode.Normal);

            yPos = -model.GripLength - model.PlateThickness - headHeight;
            Canvas.DrawRectangle((double)x,
                yPos,
                (double)diameter,
                2 * headHeight,
                ChartPainter.DrawMode.Normal);

            if (model.AnkerType == Module211.AnchorType.Straight)
            {
                // The y passed to DrawRectangle is the middle of the shape. Here the shaft spans
                // from -GripLength to length + headHeight.
                yPos = (length + model.GripLength + headHeight) / 2 - model.GripLength;
                Canvas.DrawRectangle((double)x,
                    yPos,
                    (double)diameter,
                    length + model.GripLength + headHeight,
                    ChartPainter.DrawMode.Normal);
                yPos = length + headHeight / 2;
                Canvas.DrawRectangle((double)x,
                    yPos,
                    (double)headSize,
                    headHeight,
                    ChartPainter.DrawMode.Normal);
            }
            else if (model.AnkerType == Module211.AnchorType.Hooked)
            {
                double plateThickness = model.tplaat;
                double plateWidth = 5 * diameter;
                yPos = (length + model.GripLength) / 2 - model.GripLength;
                Canvas.DrawRectangle((double)x,
                    yPos,
                    (double)diameter,
                    length + model.GripLength,
                    ChartPainter.DrawMode.Normal);
                yPos = length + plateThickness / 2;
                Canvas.DrawRectangle((double)x,
                    yPos,
                    (double)plateWidth,
                    plateThickness,
                    ChartPainter.DrawMode.Normal);
                yPos = length + plateThickness + headHeight;
                Canvas.DrawRectangle((double)x,
                    yPos,
                    (double)diameter,
                    2 * headHeight,
                    ChartPainter.DrawMode.Normal);
                yPos = length + plateThickness + headHeight / 2;
                Canvas.DrawRectangle((double)x,
                    yPos,
                    (double)headSize,
                    headHeight,
                    ChartPainter.DrawMode.Normal);

                if (verschiebeText)//Bij een dragende plaat: lengte-as uitzetten
                {
                    
                    mainForm.DrawDimension(margin,//Xbegin
                        -length,//Ybegin
                        margin,//Xeind tip
                        -length - plateThickness,//Yeind tip
                        DragHandle.CenterLine);

                }
            }
            else if (model.AnkerType == Module211.AnchorType.Looped ||
                model.AnkerType == Module211.AnchorType.none)
            {
                // For example, a diameter of 20 gives an inner bend radius of 30. The outer line
                // at 147 uses 50.
                double bendRadius = 3 * diameter / 2;
                // Anchors left of the origin bend towards +x, and the others towards -x, so both
                // hooks point to the centre.
                if (x < 0)
                {
                    Canvas.DrawLine(x + diameter / 2,
                        -model.GripLength,
                        x + diameter / 2,
                        length - bendRadius - diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawArc(x + diameter / 2 + bendRadius,
                        length - bendRadius - diameter / 2,
                        bendRadius,
                        -180,
                        -270,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(x + diameter / 2 + bendRadius,
                        length - diameter / 2,
                        x + model.lengte_ombuiging,
                        length - diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(x + model.lengte_ombuiging,
                        length - diameter / 2,
                        x + model.lengte_ombuiging,
                        length + diameter / 2,
                        ChartPainter.DrawMode.Normal);

                    bendRadius += diameter; // move centerline of ohv to other side of plate
                    Canvas.DrawLine(x - diameter / 2,
                        -model.GripLength,
                        x - diameter / 2,
                        length - bendRadius + diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawArc(x - diameter / 2 + bendRadius,
                        length - bendRadius + diameter / 2,
                        bendRadius,
                        -180,
                        -270,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(x - diameter / 2 + bendRadius,
                        length + diameter / 2,
                        x + model.lengte_ombuiging,
                        length + diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    mainForm.DrawDimension2(x,//Xbegin
                        -length / 2,//Ybegin
                        x + model.lengte_ombuiging, //Xeind tip
                        -length / 2,//Yeind tip
                        DragHandle.Dimension,
                        ArrowKind.Text2
                        );
                    
                }
                else
                {
                    Canvas.DrawLine(x - diameter / 2,
                        -model.GripLength,
                        x - diameter / 2,
                        length - bendRadius - diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawArc(x - diameter / 2 - bendRadius,
                        length - bendRadius - diameter / 2,
                        bendRadius,
                        0,
                        90,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(x - diameter / 2 - bendRadius,
                        length - diameter / 2,
                        x - model.lengte_ombuiging,
                        length - diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(x - model.lengte_ombuiging,
                        length - diameter / 2,
                        x - model.lengte_ombuiging,
                        length + diameter / 2,
                        ChartPainter.DrawMode.Normal);

                    bendRadius += diameter; // move centerline of ohv to other side of plate
                    Canvas.DrawLine(x + diameter / 2,
                        -model.GripLength,
                        x + diameter / 2,
                        length - bendRadius + diameter / 2,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawArc(x + diameter / 2 - bendRadius,
                        length - bendRadius + diameter / 2,
                        bendRadius,
                        0,
                        90,
                        ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(x + diameter / 2 - bendRadius,
                        length + diameter / 2,
                        x - model.lengte_ombuiging,
                        length + diameter / 2,
                        ChartPainter.DrawMode.Normal);
                }
            }
            
            if (verschiebeText)
            {
                mainForm.DrawLabel(margin,//Xbegin
                        0,//Ybegin
                        margin,//Xeind
                        -length,//Yeind
                        DragHandle.Anchorage,
                        ArrowKind.Text2,
                        String.Format(StringTable.GetFormat(279708), Module.EffectiveDepth));
            }

        }

        #region "Events"

        private void ExportMetafile(float width, 
            float height)
        {//Sla dit bestand op als metafile

            System.Drawing.Imaging.Metafile metafile = null;
            System.Drawing.Graphics graphics = CreateGraphics();
            // While the HDC is held, the Graphics cannot be used for drawing. It is released and
            // disposed both in the catch and at the end.
            IntPtr hdc = graphics.GetHdc();
            AppConstants.MainForm.PrepareMetafile();
            try
            {
                metafile = new System.Drawing.Imaging.Metafile(AppConstants.MainForm.MetafilePath,
                    hdc);
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
                graphics.ReleaseHdc(hdc);
                graphics.Dispose();
                return;
            }

            System.Drawing.Graphics metafileGraphics = System.Drawing.Graphics.FromImage(metafile);
            DrawAnchorPlate(metafileGraphics, 1, 1, width, height, DrawMode.Save);
            // The metafile Graphics is disposed before the metafile, so the recording is finished
            // before the file is closed.
            metafileGraphics.Dispose();
            metafile.Dispose();
            graphics.ReleaseHdc(hdc);
            graphics.Dispose();
        }
        private void OnToolTipShow(object sender, 
            DevExpress.Utils.ToolTipControllerShowEventArgs e)//tooltip configtype
        {
            LanguageStrings strings = AppConstants.MainForm.translator;
            if (toolTip.ToolTipType == DevExpress.Utils.ToolTipType.Standard)
            {
                e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
            }

            if (toolTip.ToolTipType == DevExpress.Utils.ToolTipType.SuperTip)
            {
                DevExpress.Utils.SuperToolTip superTip =
                    new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.SuperToolTipSetupArgs args = new DevExpress.Utils.SuperToolTipSetupArgs();
                args.Title.Text = strings.GetString(4904);
                args.Contents.Text = strings.GetString(4905);
                superTip.Setup(args);

                if (!KeepTooltipItems)//solve problem: second tooltip contains (c) as well
                {
                    // Without KeepTooltipItems, the title and contents set up above are removed
                    // again, so the tip shows no items.
                    superTip.Items.Clear();
                }
                e.SuperTip = superTip;
            }
            // The flag holds only for a single show and is cleared after every tooltip.
            KeepTooltipItems = false;
        }
        private void OnRedrawRequested(object sender, EventArgs e)
        {
            previewBox.Invalidate();
        }
        private void OnLabelTextChanged(object sender, EventArgs e)//descriptiontextedtChanged
        {
            AppConstants.MainForm.SetTitle("", LabelEdit.Text);
            AppConstants.MainForm.detailsGroup.Text = LabelEdit.Text;
            // Only edits made outside loading mark the document as changed.
            if (!isLoading)
            {
                AppConstants.MainForm.Modified = true;
            }
        }
        private void OnConfigTypeChanged(object sender, EventArgs e)
        {//selectedIndexChanged for configtype
            // Nothing is recomputed while loading, so values read from a file are kept as they
            // are.
            if (isLoading) return;
            Module211.ConfigurationType previousType = Module.ConfigType;
            Module.ConfigType = (Module211.ConfigurationType)typeCombo.SelectedIndex;

            RefreshInputs();
            if (Module.IsValid())
            {
                // When both the old and the new type are Level3 or Level4, the two row spacings
                // are only swapped, not recomputed. The previous type is read at 302, before it is
                // overwritten, for this check.
                if ((previousType == Module211.ConfigurationType.Level3 ||
                    previousType == Module211.ConfigurationType.Level4)
                    &&
                    (Module.ConfigType == Module211.ConfigurationType.Level3 ||
                    Module.ConfigType == Module211.ConfigurationType.Level4))
                {
                    double temp = Module.LeftRowSpacing;
                    Module.LeftRowSpacing = Module.RightRowSpacing;
                    Module.RightRowSpacing = temp;
                }
                else if (Module.ConfigType == Module211.ConfigurationType.Level0)//oogpl_dr
                {
                    // The old first-row distance is taken off the edge distances before it changes
                    // and the new one is added back at 329. This keeps each edge distance the same
                    // relative to the first row. Reordering these steps shifts the edges.
                    Module.EdgeDistance11 -= Module.DistanceToFirstRow;
                    Module.EdgeDistance12 -= Module.DistanceToFirstRow;

                    double depth = Module.ProfileHeight - Module.FlangeThickness;
                    // Rounds up to the next multiple of 10, and an exact multiple still moves a
                    // full step. For example, ProfileHeight 300 and FlangeThickness 10.7 give
                    // 289.3, then 290; a result of exactly 290 would become 300.
                    depth = ((int)(depth / 10) + 1) * 10;
                    Module.PlateDepth = depth;
                    Module.DistanceToFirstRow = Module.PlateDepth / 2;

                    Module.LeftRowSpacing = Module.RightRowSpacing = 0;
                    Module.EdgeDistance11 += Module.DistanceToFirstRow;
                    Module.EdgeDistance12 += Module.DistanceToFirstRow;
                }
                else if (Module.ConfigType == Module211.ConfigurationType.Level5)//oogplaat
                {
                    Module.EdgeDistance11 -= Module.DistanceToFirstRow;
                    Module.EdgeDistance12 -= Module.DistanceToFirstRow;

                    double depth = Module.ProfileHeight - Module.FlangeThickness;
                    depth = ((int)(depth / 10) + 1) * 10;
                    Module.PlateDepth = depth;


                    Module.UpdateAnchor();
                    double diameter; double value2; double value3;
                    bool found = Module.Code.GetBoltDimensions(Module.Anker,
                        out diameter, out value2, out value3);
                    double holeDiameter = diameter + 2;
                    // For example, a diameter of 20 gives a hole of 22. With FlangeThickness 10,
                    // that is 1.5 * 22 + 5 = 38, rounded up to 40.
                    Module.DistanceToFirstRow = ((int)((1.5 * holeDiameter + Module.FlangeThickness / 2) / 10) + 1) * 10;
                    Module.DistanceToSecondRow = ((int)(1.5 * holeDiameter / 10) + 1) * 10;

                    Module.EdgeDistance11 += Module.DistanceToFirstRow;
                    Module.EdgeDistance12 += Module.DistanceToFirstRow;

                    // The spacing is what is left of the plate depth after the first-row distance
                    // on both sides.
                    Module.LeftRowSpacing = Module.RightRowSpacing = Module.PlateDepth - 2 * Module.DistanceToFirstRow;
                }
                else
                {
                    Module.UpdateAnchor();
                    double diameter, value2, value3;
                    bool found = Module.Code.GetBoltDimensions(Module.Anker,
                        out diameter, out value2, out value3);
                    Module.diam = diameter;
                    double holeDiameter = diameter + 2;
                    Module.DistanceToFirstRow = ((int)((1.5 * holeDiameter + Module.FlangeThickness / 2) / 10) + 1) * 10;//(§5.4.1.3)
                    // For example, ProfileHeight 300 and first-row distance 40 give 460, which
                    // rounds up to 470.
                    double depth = Module.ProfileHeight + 4 * Module.DistanceToFirstRow; 

                    depth = ((int)(depth / 10) + 1) * 10;

                    Module.PlateDepth = depth;

                    if (Module.ConfigType == Module211.ConfigurationType.Level3 ||
                        Module.ConfigType == Module211.ConfigurationType.Level4)//oog_pl
                    {
                        // The Level3 and Level4 spacings and the two first-row distances always
                        // add up to PlateDepth. For example, (470 - 300) / 2 - 40 = 45, then 2 *
                        // 45 + 10 = 100, rounded up to 110. That leaves 470 - 80 - 110 = 280 for
                        // the other side.
                        double spacing = (Module.PlateDepth - Module.ProfileHeight) / 2 - Module.DistanceToFirstRow;
                        spacing = 2 * spacing + Module.FlangeThickness;
                        spacing = ((int)(spacing / 10) + 1) * 10;
                        if (Module.ConfigType == Module211.ConfigurationType.Level3) //regel steek
                        {
                            Module.LeftRowSpacing = spacing;
                            Module.RightRowSpacing = Module.PlateDepth - 2 * Module.DistanceToFirstRow - Module.LeftRowSpacing;
                        }
                        else
                        {
                            Module.RightRowSpacing = spacing;
                            Module.LeftRowSpacing = Module.PlateDepth - 2 * Module.DistanceToFirstRow - Module.RightRowSpacing;
                        }
                    }
                    else if (Module.ConfigType == Module211.ConfigurationType.Level2)//rond
                    {
                        // The inner depth is split evenly. For example, (470 - 80) / 2 = 195.
                        Module.LeftRowSpacing = Module.RightRowSpacing = (Module.PlateDepth - 2 * Module.DistanceToFirstRow) / 2;
                    }
                    else if (Module.ConfigType == Module211.ConfigurationType.Level1)//vlak
                    {
                        Module.LeftRowSpacing = Module.RightRowSpacing = Module.PlateDepth - 2 * Module.DistanceToFirstRow;
                    }
                }
            }

            // Runs even when the module is not valid, so the rest of the panel still reacts to the
            // new type.
            OnInputChanged(sender, e);
        }

        private void OnSelectionButtonClick(object sender,
            System.Windows.Forms.MouseEventArgs e)//materialslist
        {
            ItemEditorForm editor =
                new ItemEditorForm(AppConstants.MainForm,
                MaterialType.GeneralTab);

            List<int> groupIds = new List<int>();
            
            groupIds.Add(10);
            groupIds.Add(11);
            groupIds.Add(12);
            groupIds.Add(13);
            groupIds.Add(14);
            groupIds.Add(3);

            groupIds.Add(2);
            groupIds.Add(4);
            groupIds.Add(5);
            groupIds.Add(6);
            groupIds.Add(8);
            groupIds.Add(1);
            groupIds.Add(7);

            groupIds.Add(9);
            groupIds.Add(15);
            groupIds.Add(16);
            groupIds.Add(17);

            editor.GroupIds = groupIds;
            editor.FillList();
            
            if (editor.ShowDialog() == DialogResult.OK)
            {
				// An empty selection leaves the current name unchanged.
				if (editor.SelectedName.Length > 0)
				{
					profileNameEdit.Text = editor.SelectedName;
				}
			}
        }

        #endregion
    }
}
