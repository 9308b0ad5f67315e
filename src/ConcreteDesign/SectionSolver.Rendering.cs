using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
namespace ConcreteDesign
{
	public partial class SectionSolver
	{
		public void ExportMetafile(float previewWidth, float previewHeight, Curve curve, double pointX, double pointY)
		{
			Metafile metafile = null;
			Form form = new Form();
			Graphics graphics = form.CreateGraphics();
			IntPtr hdc = graphics.GetHdc();
			this.CreateTempFilePath();
			try
			{
				metafile = new Metafile(this.FilePath, hdc);
			}
			catch (Exception ex)
			{
				DialogResult dialogResult = MessageBox.Show(ex.Message);
				graphics.ReleaseHdc(hdc);
				graphics.Dispose();
				return;
			}
			graphics.ReleaseHdc(hdc);
			graphics.Dispose();
			form.Dispose();
			Graphics graphics2 = Graphics.FromImage(metafile);
			// The clip keeps the exported drawing within the preview size.
			Region region = new Region(new Rectangle(0, 0, (int)previewWidth, (int)previewHeight));
			graphics2.Clip = region;
			graphics2.CompositingQuality = CompositingQuality.HighQuality;
			this.RenderChart(graphics2, (double)1f, (double)1f, (double)previewWidth, (double)previewHeight, curve, pointX, pointY, SectionSolver.RenderMode.Export);
			graphics2.Dispose();
			metafile.Dispose();
		}
		private void DrawRotatedLabel(double x, double y, double value, string text, double ratio)
		{
			this.Canvas.SetTextColor(Color.Black);
			this.Canvas.SetLineAlignment(StringAlignment.Center);
			SizeF sizeF = this.Canvas.graphics.MeasureString(text, this.Canvas.CurrentFont);
			// The text is measured in pixels and divided by the canvas scale to get drawing units,
			// so Scale must already hold the real scale.
			float num = (float)((double)sizeF.Height / this.Scale);
			float num2 = (float)((double)sizeF.Width / this.Scale);
			double num3 = (double)0f;
			float left = (float)num3;
			float right = num2;
			float num4 = (float)(-num / 2f + y);
			float num5 = (float)(num / 2f + y);
			float num6 = this.ComputeLabelShift(left, right, num4, num5, 1.0, 0.01f * num);
			// A positive value ends the label at x and moves its span left by the text width;
			// other values start at x.
			if (value > (double)0f)
			{
				this.Canvas.SetAlignment(StringAlignment.Far);
				left -= num2;
				right -= num2;
			}
			else
			{
				this.Canvas.SetAlignment(StringAlignment.Near);
			}
			// The same shift moves the recorded span and the text, so the two stay matched.
			num4 += num6;
			num5 += num6;
			this.Canvas.DrawText(x + num3, y + (double)num6, Canvas.CanvasColors.Millimeter, text, 1.0);
			this.AddSpan(left, right, num4, num5, true);
		}
		public void RenderChart(Graphics graphics, double x, double y, double width, double height, Curve curve, double pointX, double pointY, SectionSolver.RenderMode mode)
		{
			Pen pen = new Pen(Brushes.Black);
			pen.Width = 1f;
			Pen pen2 = new Pen(Brushes.DarkBlue);
			pen2.Width = 1f;
			// With an empty curve these sentinels stay inverted, the scale comes out negative and
			// the check below returns before Points[0] is read.
			this.MinX = 999999.0;
			this.MaxX = -999999.0;
			this.MinY = 999999.0;
			this.MaxY = -999999.0;
			this.Layout = mode;
			this.Scale = 90000000000.0;
			double num = 0.0;
			double num2 = 0.0;
			for (int i = 0; i < curve.Points.Count; i++)
			{
				this.MinX = Math.Min(this.MinX, curve.Points[i].X);
				this.MaxX = Math.Max(this.MaxX, curve.Points[i].X);
				this.MinY = Math.Min(this.MinY, curve.Points[i].Y);
				this.MaxY = Math.Max(this.MaxY, curve.Points[i].Y);
			}
			// Scaling each bound by 1.2 moves it away from zero, giving 20% headroom on any side
			// the curve reaches; a bound of exactly zero stays at zero.
			this.MinX *= 1.2;
			this.MaxX *= 1.2;
			this.MinY *= 1.2;
			this.MaxY *= 1.2;
			if (Math.Abs(this.MaxX - this.MinX) < 1E-12 && Math.Abs(this.MaxY - this.MinY) < 1E-12)
			{
				return;
			}
			if (Math.Abs(this.MaxX - this.MinX) > 1E-12)
			{
				num = (width - this.MarginLeft - this.MarginRight - this.ExtraMargin) / (this.MaxX - this.MinX);
			}
			if (Math.Abs(this.MaxY - this.MinY) > 1E-12)
			{
				num2 = (height - this.MarginTop - this.MarginBottom) / (this.MaxY - this.MinY);
			}
			// A flat range in either direction leaves its scale at zero, so nothing is drawn.
			if (num <= 0.0 || num2 <= 0.0)
			{
				return;
			}
			// The left margin plus the offset that puts x = 0 on screen, plus half the unused
			// width, centres the curve. Example: width 500, margins 50 and 50, no extra margin,
			// MinX -10, MaxX 30 give scale 10 and OriginX 150.
			this.OriginX = this.MarginLeft - this.MinX * num + (width - this.MarginLeft - this.MarginRight - this.ExtraMargin - (this.MaxX - this.MinX) * num) / 2.0;
			// Screen y grows downwards, so the origin sits MaxY·num2 below the top margin and
			// curve Y values are negated when drawn.
			this.OriginY = this.MarginTop + this.MaxY * num2 + (height - this.MarginTop - this.MarginBottom - (this.MaxY - this.MinY) * num2) / 2.0;
			this.Canvas = new Canvas(graphics);
			this.graphics = graphics;
			// Only the screen gets the gradient; an export keeps no background fill.
			if (this.Layout == SectionSolver.RenderMode.Screen)
			{
				this.Canvas.SetGradient(Color.LightBlue, Color.WhiteSmoke, -90f);
				this.Canvas.FillCentered(width / 2.0 - 1.0, height / 2.0 - 1.0, width, height, Canvas.CanvasColors.Model);
			}
			this.Canvas.SetOrigin(this.OriginX, this.OriginY);
			this.Canvas.SetScale(num);
			this.Scale = num;
			// The canvas has one scale (the x scale), so Y values are multiplied by this ratio to
			// fill the height. Example: x scale 10 and y scale 2 give 0.2.
			double num3 = num2 / num;
			this.Canvas.SetFont(new Font(ResourceText.GetFormat(47624), 12f, FontStyle.Regular));
			this.Canvas.SetAlignment(StringAlignment.Near);
			this.Canvas.SetLineAlignment(StringAlignment.Center);
			this.Canvas.SetPen(new Pen(Color.Black, 2f));
			this.Canvas.DrawLine(1.0 * this.MinX, 0.0, 1.0 * this.MaxX, 0.0, Canvas.CanvasColors.Model);
			this.Canvas.DrawLine(0.0, -1.0 * this.MinY * num3, 0.0, -1.0 * this.MaxY * num3, Canvas.CanvasColors.Model);
			this.Labels.Clear();
			this.Canvas.SetAlignment(StringAlignment.Far);
			this.Canvas.SetLineAlignment(StringAlignment.Near);
			string text = string.Format(ResourceText.GetFormat(62026), 'κ');
			this.Canvas.DrawText(1.0 * this.MaxX, 0.0, Canvas.CanvasColors.Model, text, 0.0);
			this.Canvas.SetFont(new Font(ResourceText.GetFormat(47624), 8f, FontStyle.Regular));
			// The target is drawn only when pointY lies between the first and last curve moments.
			if (GeometryUtil.IsBetween(pointY, curve.Points[0].Y, curve.Points[curve.Points.Count - 1].Y))
			{
				Pen pen3 = new Pen(Color.Red, 0.5f);
				this.Canvas.SetPen(pen3);
				this.Canvas.DrawLine(0.0, -pointY * num3, pointX, -pointY * num3, Canvas.CanvasColors.Model);
				this.Canvas.DrawLine(0.0, 0.0, pointX, -pointY * num3, Canvas.CanvasColors.Model);
				Font font = new Font(ResourceText.GetFormat(62045), 8f, FontStyle.Regular);
				new Font(ResourceText.GetFormat(62045), 12f, FontStyle.Regular);
				this.Canvas.SetTextColor(Color.Black);
				SizeF sizeF = graphics.MeasureString(ResourceText.GetFormat(62060), font);
				if (Math.Abs(pointX) > 0.0)
				{
					// The angle is taken in drawing units, with Y already scaled, so the arc
					// matches the drawn line.
					double num4 = Math.Atan(pointY * num3 / pointX) * 180.0 / 3.1415926535897931;
					this.Canvas.SetFont(font);
					this.Canvas.SetLineAlignment(StringAlignment.Center);
					if (pointY > 0.0)
					{
						this.Canvas.SetAlignment(StringAlignment.Near);
						this.Canvas.DrawArc(0.0, 0.0, Math.Abs(pointY) * num3 / 2.0, 0.0, -num4, Canvas.CanvasColors.Model);
					}
					else
					{
						this.Canvas.SetAlignment(StringAlignment.Far);
						this.Canvas.DrawArc(0.0, 0.0, Math.Abs(pointY) * num3 / 2.0, 180.0, -num4 + 180.0, Canvas.CanvasColors.Model);
					}
					// pointY / pointX is the slope of the line to the target, the stiffness,
					// divided by 1e6 for display.
					this.Canvas.DrawText(pointX / 2.0, -pointY * num3 / 4.0, Canvas.CanvasColors.Model, string.Format(ResourceText.GetFormat(62071), pointY / pointX / 1000000.0));
					this.Canvas.SetTextColor(Color.Blue);
					// Dividing by the scale keeps the marker 5 pixels across at any zoom.
					this.Canvas.FillCentered(pointX, -pointY * num3, 5.0 / num, Canvas.CanvasColors.Model);
				}
			}
			Pen pen4 = new Pen(Color.Blue, 1.5f);
			this.Canvas.SetPen(pen4);
			for (int j = 0; j < curve.Points.Count - 1; j++)
			{
				this.Canvas.DrawLine(curve.Points[j].X, -curve.Points[j].Y * num3, curve.Points[j + 1].X, -curve.Points[j + 1].Y * num3, Canvas.CanvasColors.Model);
			}
			for (int k = 0; k < curve.Points.Count; k++)
			{
				// A zero moment would put its label on the origin, so it is skipped.
				if (curve.Points[k].Y != 0.0)
				{
					DrawRotatedLabel(0.0, -curve.Points[k].Y * num3, curve.Points[k].Y, string.Format(ResourceText.GetFormat(62100), curve.Points[k].Y / 1000000.0), num3);
				}
			}
			this.Canvas.SetPen(new Pen(Color.Red, 0.5f));
			for (int l = 0; l < curve.Points.Count; l++)
			{
				if (curve.Points[l].Material == null)
				{
					this.Canvas.SetLineAlignment(StringAlignment.Far);
					this.Canvas.SetAlignment(StringAlignment.Far);
				}
				else
				{
					if (curve.Points[l].Y > 0.0)
					{
						this.Canvas.SetLineAlignment(StringAlignment.Far);
						this.Canvas.SetAlignment(StringAlignment.Center);
					}
					else
					{
						if (curve.Points[l].Y < 0.0)
						{
							this.Canvas.SetLineAlignment(StringAlignment.Near);
							this.Canvas.SetAlignment(StringAlignment.Center);
						}
					}
				}
				this.Canvas.DrawText(curve.Points[l].X, -curve.Points[l].Y * num3, Canvas.CanvasColors.Model, string.Format(ResourceText.GetFormat(2693), l + 1));
			}
			this.Canvas.SetFont(new Font(ResourceText.GetFormat(47624), 12f, FontStyle.Regular));
			string text2 = ResourceText.GetFormat(62119);
			this.DrawRotatedLabel(0.0, -this.MaxY * num3, 1.0, text2, num3);
		}
		public class ChartException : Exception
		{
			public string Detail;

			public ChartErrorKind ErrorKind;

			public ChartException(string detail)
			{
				this.Detail = detail;
				this.ErrorKind = ChartErrorKind.General;
			}
			public ChartException(string detail, ChartErrorKind ErrorKind)
			{
				this.Detail = detail;
				this.ErrorKind = ErrorKind;
			}
		}
		internal partial class CheckPoint
		{
			public UtlLibrary.Material Material;

			public StressStrainMaterial StressStrainMaterial;

			public AngleUnit Unit;

			public double ReferenceLevel;

			public double Strain;

			public double Stress;

			public double Area;

			public double PositionX;

			public double PositionY;

			public double Factor;

			public CheckPoint(UtlLibrary.Material material, StressStrainMaterial stressStrainMaterial, AngleUnit unit, double referenceLevel, double area, double positionX, double positionY, double factor)
			{
				// This overload uses an offset of 0.
				this.Initialize(material, stressStrainMaterial, unit, 0.0, referenceLevel, area, positionX, positionY, factor);
			}
			public CheckPoint(UtlLibrary.Material material, StressStrainMaterial stressStrainMaterial, AngleUnit unit, double offset, double referenceLevel, double area, double positionX, double positionY, double factor)
			{
				this.Initialize(material, stressStrainMaterial, unit, offset, referenceLevel, area, positionX, positionY, factor);
			}
		}
	}
}
