using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace ConcreteDesign {
	public partial class ItemListControl : DevExpress.XtraEditors.XtraUserControl {

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void DrawSection(Graphics target, double left, double top, double width, 
			double height, DrawMode mode) {

			MainForm helper = AppConstants.MainForm;
			Calculator = new ChartPainter(target);
			helper.Canvas = Calculator;

			drawMode = helper.Mode = mode;

			Pen outlinePen = new Pen(Brushes.Black, 1);

			// A width of 0 draws the thinnest line whatever the transform.
			Pen dashPen = new Pen(Color.Black, 0);

			float[] dashPattern = { 30, 5, 10, 5 };
			dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			dashPen.DashPattern = dashPattern;

			graphics = helper.Canvas2 = target;

			// The hovered label is cleared on every redraw.
			helper.HoveredLabel = DragHandle.None;

			Font textFont = new Font(StringTable.Get(186319), 8, FontStyle.Regular);

			double margin = 50;
			double marginLeft = margin;
			double marginRight = 2.0 * margin;
			double marginTop = 50;
			double marginBottom = margin;
			double maxX = Module.Length;
			double minX = 0;
			double maxY = Module.Height;
			double minY = 0;
			// The right margin is twice the others to leave room for the height label. Example:
			// width 600, Length 4500 gives (600 - 50 - 100) / 4500 = 0.1 pixel per mm.
			scale = (width - margin - marginRight) /
				(maxX - minX);
			// Taking the smaller of the two fits keeps the whole section inside both margins. With
			// Height 0 (a flat roof) the vertical term divides by zero, which gives +Infinity for
			// a positive numerator, so the horizontal fit wins.
			scale = Math.Min(scale, (height - marginTop - marginBottom) / (maxY - minY));
			// Half of the unused width is added so the section is centred horizontally.
			firstValue = margin - minX * scale
				+ (width - margin - marginRight - (maxX - minX) * scale) / 2;
			// The origin sits maxY * scale below the top margin, plus half the spare height, so
			// the section is centred vertically.
			originY = marginTop + maxY * scale
				+ (height - marginTop - marginBottom - (maxY - minY) * scale) / 2;

			helper.Scale = scale;
			helper.OriginX = firstValue;
			helper.OriginY = originY;
			Calculator.SetOrigin(firstValue, originY);
			Calculator.SetScale(scale);

			Calculator.SetPen(dashPen);

			Calculator.DrawLine(0, 0,
				Module.Length, 0, ChartPainter.DrawMode.World);
			Calculator.DrawLine(Module.Length, 0,
				Module.Length, -Module.Height, ChartPainter.DrawMode.World);

			double x1 = 0;
			// Half the margin, 25 pixels, converted to world units so the gap stays the same at
			// any scale.
			double y1 = -margin / 2 / scale;
			double x2 = Module.Length;
			double y2 = y1;

			if (Module.m_dakhelling > 0 && Module.m_type_dak == RoofType.Pitched)
				helper.DrawLabel(x1, y1, x2, y2,
					DragHandle.Length, string.Format(StringTable.Get(331324), Module.Length));

			// The height label sits marginRight / 5 = 20 pixels past the end of the roof.
			x1 = x2 = Module.Length + marginRight / 5 / scale;
			y1 = 0;
			y2 = Module.Height;
			if (Module.m_type_dak == RoofType.Pitched)
				helper.DrawLabel(x1, y1, x2, y2,
					DragHandle.Height, string.Format(StringTable.Get(203662), Module.Height));

			// Boarding and rafters are drawn in coordinates along the slope. The rotation is reset
			// to 0 before the labels are drawn.
			Calculator.Rotate(-Module.m_dakhelling, ChartPainter.DrawMode.World);
			double boardThickness = Module.m_dikte_dakbeschot;
			double slopeLength = Module.SlopeLength;
			// Five points close each rectangle by repeating the first one. The array is reused for
			// every rafter.
			PointF[] points = new PointF[5];
			int count = 0;
			points[count].X = 0;
			points[count].Y = (float)-boardThickness;
			count++;
			points[count].X = (float)slopeLength;
			points[count].Y = (float)-boardThickness;
			count++;
			points[count].X = (float)slopeLength;
			points[count].Y = 0;
			count++;
			points[count].X = 0;
			points[count].Y = 0;
			count++;
			points[count].X = 0;
			points[count].Y = (float)-boardThickness;
			count++;

			Color boardColor = Color.BurlyWood;
			Calculator.SetPen(outlinePen);
			Calculator.SetColor(boardColor);
			Calculator.FillPolygon(points, count, ChartPainter.DrawMode.Millimeter);
			Calculator.DrawPolygon(points, count, ChartPainter.DrawMode.Millimeter);

			double profileHeight = Module.m_prof.h;
			double profileWidth = Module.m_prof.m_b1;
			double offset = 0;
			// On a flat roof the rafters move back half a bay so they sit mid-bay. Example: 4
			// rafters at 610 give centres 305, 915, 1525 and 2135.
			if (Module.m_type_dak == RoofType.Flat)
				offset = -Module.CalcSpacing / 2;

			for (int i = 1; i <= Module.RafterCount; i++) {
				count = 0;

				double centre = offset + i * Module.CalcSpacing;

				points[count].X = (float)(centre - profileWidth / 2);
				points[count].Y = 0;
				count++;
				points[count].X = (float)(centre + profileWidth / 2);
				points[count].Y = 0;
				count++;
				points[count].X = (float)(centre + profileWidth / 2);
				points[count].Y = (float)profileHeight;
				count++;
				points[count].X = (float)(centre - profileWidth / 2);
				points[count].Y = (float)profileHeight;
				count++;
				points[count].X = (float)(centre - profileWidth / 2);
				points[count].Y = 0;
				count++;
				Calculator.FillPolygon(points, count, ChartPainter.DrawMode.Millimeter);
				Calculator.DrawPolygon(points, count, ChartPainter.DrawMode.Millimeter);
			}

			Calculator.Rotate(0, ChartPainter.DrawMode.World);
			Calculator.SetColor(Color.Black);
			Calculator.SetFont(textFont);
			Calculator.SetAlignment(StringAlignment.Far);
			Calculator.SetLineAlignment(StringAlignment.Center);

			// These offsets are half a margin, perpendicular to the slope.
			double offsetX = margin / 2 / scale * Math.Sin(Module.m_dakhelling * Math.PI / 180);
			double offsetY = margin / 2 / scale * Math.Cos(Module.m_dakhelling * Math.PI / 180);

			x1 = -2.0 * offsetX;
			y1 = 2.0 * offsetY;
			x2 = Module.Length - 2.0 * offsetX;
			y2 = Module.Height + 2.0 * offsetY;

			if (Module.m_type_dak == RoofType.Pitched) {
				helper.DrawLabel(x1, y1, x2, y2,
					DragHandle.None, ArrowKind.Aligned, StringTable.Get(3571));

				if (drawMode == DrawMode.Active)
					Calculator.SetColor(Color.Gray);
				else
					Calculator.SetColor(Color.Black);

				Calculator.DrawString((x1 + x2) / 2,
					-(y1 + y2) / 2,
					ChartPainter.DrawMode.World,
					string.Format(StringTable.Get(173927), Module.SlopeLength), -Module.m_dakhelling);
			}

			// The spacing dimension goes between two middle rafters, and lower is kept at least 1.
			// Example: 3 rafters gives 1 and 2, with stepX = Length / 4.
			int lower = Math.Max(Module.RafterCount / 2, 1);
			int upper = lower + 1;
			double stepX = Module.Length / (Module.RafterCount + 1);
			double stepY = Module.Height / (Module.RafterCount + 1);

			double lowerX = lower * stepX;
			double lowerY = lower * stepY;
			double upperX = upper * stepX;
			double upperY = upper * stepY;

			if (Module.m_type_dak == RoofType.Pitched) {
				x1 = lowerX - offsetX;
				y1 = lowerY + offsetY;
				x2 = upperX - offsetX;
				y2 = upperY + offsetY;
				helper.DrawLabel(x1, y1, x2, y2,
					DragHandle.None, ArrowKind.Aligned, StringTable.Get(3571));

				Calculator.DrawString(
					(x1 + x2) / 2,
					-(y1 + y2) / 2,
					ChartPainter.DrawMode.World,
					string.Format(StringTable.Get(173927), Module.CalcSpacing),
					-Module.m_dakhelling);

				// Both ends move by half the rafter depth, so x2 - x1 stays stepX. Example: 4500 /
				// 4 = 1125.
				if (Module.m_dakhelling > 0) {
					lowerX += profileHeight / 2 * Math.Sin(Module.m_dakhelling * Math.PI / 180);
					upperX += profileHeight / 2 * Math.Sin(Module.m_dakhelling * Math.PI / 180);
					lowerY -= profileHeight / 2 * Math.Cos(Module.m_dakhelling * Math.PI / 180);
					upperY -= profileHeight / 2 * Math.Cos(Module.m_dakhelling * Math.PI / 180);

					x1 = lowerX;
					y1 = lowerY - offsetY;
					x2 = upperX;
					// y2 uses lowerY so this dimension stays horizontal.
					y2 = lowerY - offsetY;
					helper.DrawLabel(x1, y1, x2, y2,
						DragHandle.None, ArrowKind.Aligned, string.Format(StringTable.Get(173927), x2 - x1));

					double arcRadius = Module.CalcSpacing / 3;

					Calculator.DrawArc(0, 0, arcRadius, 0, -Module.m_dakhelling, ChartPainter.DrawMode.World);
					Calculator.SetAlignment(StringAlignment.Center);
					Calculator.SetLineAlignment(StringAlignment.Near);
					Calculator.DrawString(
						arcRadius,
						-arcRadius / 2,
						ChartPainter.DrawMode.World,
						string.Format(StringTable.Get(186334), Module.m_dakhelling), 0);
				}
			} else {
				// On a flat roof this spans the second and third rafter centres, 1.5 to 2.5
				// spacings.
				x1 = 1.5 * Module.Spacing;
				y1 = margin / 2 / scale;
				x2 = x1 + Module.Spacing;
				y2 = y1;
				helper.DrawLabel(x1, y1, x2, y2, DragHandle.Spacing, string.Format(StringTable.Get(331335), Module.Spacing));
			}
		}

		private void ExportMetafile(float width, Single height) {
			Metafile metafile = null;
			Graphics screen = this.CreateGraphics();
			IntPtr hdc = screen.GetHdc();

			AppConstants.MainForm.PrepareMetafile();

			try {
				metafile = new Metafile(AppConstants.MainForm.MetafilePath, hdc);
			} catch (Exception e) {
				// On failure the screen DC is released and the Graphics disposed before returning.
				DialogResult result = MessageBox.Show(e.Message);
				screen.ReleaseHdc(hdc);
				screen.Dispose();
				return;
			}

			// The metafile's Graphics must be disposed before the metafile itself so the drawn
			// records are written.
			Graphics metafileGraphics = Graphics.FromImage(metafile);

			DrawSection(metafileGraphics, 1, 1, width, height, DrawMode.Save);

			metafileGraphics.Dispose();
			metafile.Dispose();
			screen.ReleaseHdc(hdc);
			screen.Dispose();
		}

		private void OnToolTipShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e) {
			LanguageStrings helper = AppConstants.MainForm.translator;
			if (ToolTips.ToolTipType == DevExpress.Utils.ToolTipType.Standard)
				e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
			if (ToolTips.ToolTipType == DevExpress.Utils.ToolTipType.SuperTip) {
				DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
				DevExpress.Utils.SuperToolTipSetupArgs setupArgs = new DevExpress.Utils.SuperToolTipSetupArgs();
				setupArgs.Title.Text = helper.GetText(4904);
				setupArgs.Contents.Text = helper.GetText(4905);
				superTip.Setup(setupArgs);
				if (!ShowDetails)
					superTip.Items.Clear();
				e.SuperTip = superTip;
			}
			// Details appear only on the tooltip that directly follows setting ShowDetails.
			ShowDetails = false;
		}

		private void OnPictureRefresh(object sender, EventArgs e) {
			ProfilePicture.Invalidate();
		}

		private void OnResetDefaults(object sender, EventArgs e) {
			// Resets are ignored while the controls are being loaded.
			if (!isLoading) {
				SaveModuleToNode();
				if (Module.m_type_dak == RoofType.Pitched) {
					Module.m_eg_pannen = 0.4;
					Module.m_eg_panlat_tengel = 0.04;
					Module.RafterCount = 3;
					Module.Length = 4500;
					Module.Height = 3000;
				} else {
					Module.m_eg_pannen = 0.7;
					Module.m_eg_panlat_tengel = 0.02;
					Module.RafterCount = 4;
					Module.Spacing = 610;
					// 4 × 610 = 2440.
					Module.Length = Module.RafterCount * Module.Spacing;
					Module.Height = 0;
				}
				LoadModuleFromNode();
				AppConstants.MainForm.UpdateDrawing();
			}
		}

		private void UpdateTextEditState() {
			SnowLoadBox.Enabled = SnowCheck.Checked;
		}
	}
}
