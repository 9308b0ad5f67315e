using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ConcreteDesign
{
	public partial class GraphEditorControl : XtraUserControl
	{
		private void OpenFilesClick(object sender, EventArgs e)
		{
			string[] fileNames;
			this.openFileDialog.Filter = "SCPT File (*.gef)|*.gef";
			this.openFileDialog.Title = "Select sounding file(s)";
			this.openFileDialog.Multiselect = true;
			this.openFileDialog.RestoreDirectory = true;
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				fileNames = this.openFileDialog.FileNames;
				for (int i = 0; i < fileNames.Length; i++)
				{
					string fileName = fileNames[i];
					try
					{
						using (StreamReader streamReader = new StreamReader(fileName))
						{
							string content = streamReader.ReadToEnd();
							GalveZo.inlgefformat record = new GalveZo.inlgefformat();
							record.ParseContent(content);
							this.ItemList.Items.Add(record.sondnaam);
							record.m_bovenbel = 0;
							// Default excavation is 1 below m_Z and posneg 5 below, so m_Z 2.0
							// gives 1.0 and -3.0.
							record.m_ontgraving = record.m_Z - 1;
							record.m_posneg = record.m_Z - 5;
							this.pileRecords.Add(record);
							if (this.pileRecords.Count == 0)
							{
								this.chart.ColorPalette.Clear();
							}
							this.excavationChanged = true;
							this.chart.ChartStartDepth = (float)Math.Max(this.chart.ChartStartDepth, record.m_Z);
							// Running maxima over every file loaded, so the chart spans the
							// highest start level and the deepest last sounding row. Each file
							// must give at least one row.
							this.chart.AxisOrigin.Y = Math.Max(this.chart.AxisOrigin.Y, (float)record.sond[record.sond.Count - 1].diepte);
						}
					}
					catch (IOException exception)
					{
						MessageBox.Show("The process cannot acces the file because it is being used by another process.", exception.Message);
						MessageBox.Show(exception.Message);
					}
				}
			}
			if (this.excavationChanged)
			{
				// The start depth is truncated toward zero and raised by 1.5 (for example 3.7
				// becomes 4.5 and -2.3 becomes -0.5), so the top grid line sits above the highest
				// level loaded.
				this.chart.ChartStartDepth = (this.chart.ChartStartDepth < 0f ? (int)this.chart.ChartStartDepth + 1.5f : (int)this.chart.ChartStartDepth + 1.5f);
				// Depth axis is at least 25; otherwise it is truncated and raised by one, so 31.6
				// becomes 32.
				this.chart.AxisOrigin.Y = (float)(this.chart.AxisOrigin.Y < 24f ? 25 : (int)this.chart.AxisOrigin.Y + 1);
				this.ShowPointCoordinates(this.ItemList.Items.Count);
				// Reference level comes from the first record in the list, not this batch: m_Z 2.0
				// shows "1.00".
				this.referenceBox.Text = (-1 + this.pileRecords[0].m_Z).ToString("#####,##0.00#");
				this.checkedIndexes.Add(0);
				this.ItemList.SetItemChecked(0, true);
				this.SetDetailsVisible(true);
				this.PreviewPicture.Refresh();
			}
		}

		private void ResetDefaults(object sender, EventArgs e)
		{
			this.chart.Projector.Origin = new PointF(84f, 84f);
			this.chart.Projector.Spacing = new PointF(11f, 22f);
			this.ComputeTextStops(this.titleLabel.Text, new Font("Arial", 8.25f));
			this.TopAnchor.Text = string.Format("{0:0.0}", 1);
			this.PileFootAnchor.Text = string.Format("{0:0.0}", 1.2);
			this.ExcavationAnchor.Text = string.Format("{0:0.0}", 1.35);
			this.referenceBox.Text = string.Format("{0:0.0}", 1);
			this.typeCombo.Properties.Items.Clear();
			this.typeCombo.Properties.Items.Add("mu-bottom");
			this.typeCombo.Properties.Items.Add("10xW");
			this.typeCombo.Properties.Items.Add("100xW");
			this.typeCombo.Properties.Items.Add("Friction-angle");
			this.typeCombo.Properties.Items.Add("qc/sigma\"vo");
			this.SetDetailsVisible(false);
			// A zero diameter makes DrawSoundings skip pile levels and option curves.
			this.calculationSettings.Diameter = 0;
		}

		private void ShowPointCoordinates(int index)
		{
			PointF point;
			int curve = (this.primaryRadio.Checked ? 1 : 2);
			this.calculationSettings.InterpolateCurve(index, curve, out point);
			this.TitleAnchor.Text = point.X.ToString("#####,##0.00");
			this.PileHeadAnchor.Text = point.Y.ToString("#####,##0.00");
		}

		private void ComputeTextStops(string text, Font font)
		{
			int position = 0;
			// Text up to the first double space is split into stops. With no double space the
			// limit is -1 and only the zero stop is added.
			int limit = text.IndexOf("  ");
			this.columnBounds.Clear();
			this.columnBounds.Add(0);
			try
			{
				// Each pass adds the pixel width of the text up to the next word or space
				// boundary. A scan past the end throws, and the catch adds a final stop at limit
				// minus 3 characters.
				while (position < limit)
				{
					if (text.Substring(position, 1) != " ")
					{
						while (text.Substring(position, 1) != " ")
						{
							position++;
						}
						this.columnBounds.Add(TextRenderer.MeasureText(text.Substring(0, position), font).Width);
					}
					else
					{
						while (text.Substring(position, 1) == " ")
						{
							position++;
						}
						this.columnBounds.Add(TextRenderer.MeasureText(text.Substring(0, position), font).Width);
					}
				}
			}
			catch
			{
				this.columnBounds.Add(TextRenderer.MeasureText(text.Substring(0, limit - 3), font).Width);
			}
		}

		private void SetDetailsVisible(bool visible)
		{
			this.depthLabel.Visible = (this.unitLabel.Visible = visible);
			this.TopLevelBox.Visible = (this.ExcavationBox.Visible = visible);
		}

		private void ProcessCheckedSoundings()
		{
			foreach (int checkedIndex in new System.Collections.ArrayList(this.ItemList.CheckedIndices))
			{
				if (!this.excavationChanged)
				{
					continue;
				}
				// Results are recalculated only while excavationChanged is set. The reference box
				// is parsed with the current culture.
				if (this.calculationSettings.Diameter > 0) this.pileRecords[checkedIndex].m_diameter = this.calculationSettings.Diameter;
				this.pileRecords[checkedIndex].Calculate(this.pileRecords[checkedIndex], this.projectName, this.measureSettings, double.Parse(this.referenceBox.Text));
				this.pileRecords[checkedIndex].PostProcess(this.pileRecords[checkedIndex]);
				this.ClassifySoil(this.pileRecords[checkedIndex]);
				this.FillResultRow(this.pileRecords[checkedIndex], checkedIndex);
				this.ItemList.SetItemChecked(checkedIndex, true);
			}
			// Clearing the flags makes later calls skip recalculation until something changes.
			this.excavationChanged = false;
			this.depthAdjusted = false;
			this.dataChanged = false;
			this.levelChanged = false;
			this.calcDone = false;
		}

		public void ExportToEmf(float width, float height)
		{
			Metafile metafile;
			Graphics graphics = base.CreateGraphics();
			IntPtr hdc = graphics.GetHdc();
			AppConstants.Services.PrepareExportFile();
			try
			{
				metafile = new Metafile(AppConstants.Services.ExportFilePath, hdc);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
				graphics.ReleaseHdc(hdc);
				graphics.Dispose();
				return;
			}
			// The screen DC serves only as the metafile's reference device, so it is released
			// before drawing starts.
			graphics.ReleaseHdc(hdc);
			graphics.Dispose();
			Graphics graphic = Graphics.FromImage(metafile);
			// The export origin stays in effect for later on-screen paints.
			this.chart.Projector.Origin = new PointF(64f, 64f);
			this.chart.Projector.Spacing = new PointF(11f, 22f);
			this.DrawSoundings(graphic);
			graphic.Dispose();
			metafile.Dispose();
		}

		private void DrawSoundings(Graphics graphics)
		{
			// Direction turns -1 once an option curve is drawn. It is negated into the sounding
			// index, and only while it is 1 is the force scale drawn.
			int direction = 1;
			for (int i = 0; i < this.checkedIndexes.Count; i++)
			{
				if (!this.secondaryRadio.Checked)
				{
					this.SetDetailsVisible(false);
					this.emptyPainter.RunAnalysis(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, this.coefficients);
				}
				else
				{
					if (!double.TryParse(this.referenceBox.Text, out _)) return;
					// Shifts each sounding so its m_Z lines up with the chart start depth: 4.5 and
					// 2.0 give 2.5.
					this.chart.DepthOffset = this.chart.ChartStartDepth - (float)this.pileRecords[this.checkedIndexes[i]].m_Z;
					// Grid, title and level markers are drawn once, from the first checked
					// sounding.
					if (i == 0)
					{
						this.chart.DrawGridAndTitle(graphics, this.pileRecords[this.checkedIndexes[i]].m_peiltxt);
						this.DrawLevelMarkers(graphics, this.pileRecords[this.checkedIndexes[i]], this.referenceBox.Text);
						this.chart.IsHeaderPending = true;
					}
					if (this.calculationSettings.Diameter <= 0)
					{
						this.SetDetailsVisible(true);
						direction = 1;
					}
					else
					{
						this.chart.DrawPileLevels(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings);
						if (direction == 1)
						{
							this.chart.DrawForceScale(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings.Scale);
						}
						foreach (int checkedIndex in this.optionList.CheckedIndices)
						{
							// Option curves use codes from 6 up, after the 1–5 used for qc, fs,
							// u2, u3 and fr.
							this.chart.DrawSoundingCurve(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, this.checkedIndexes[i], checkedIndex + 6, double.Parse(this.referenceBox.Text), this.calculationSettings.Scale);
							if (checkedIndex == 2)
							{
								this.chart.DrawPileResistance(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, this.LevelSelectorCombo.Text);
							}
							this.SetDetailsVisible(false);
							direction = -1;
						}
					}
					if (this.Project.m_weergaves_sondering.Contains("qc"))
					{
						this.chart.DrawSoundingCurve(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, direction * (this.checkedIndexes[i] + 1), 1, double.Parse(this.referenceBox.Text), this.calculationSettings.Scale);
					}
					if (this.Project.m_weergaves_sondering.Contains("fs"))
					{
						this.chart.DrawSoundingCurve(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, direction * (this.checkedIndexes[i] + 1), 2, double.Parse(this.referenceBox.Text), this.calculationSettings.Scale);
					}
					if (this.Project.m_weergaves_sondering.Contains("u2"))
					{
						this.chart.DrawPercentScale(graphics);
						this.chart.DrawSoundingCurve(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, direction * (this.checkedIndexes[i] + 1), 3, double.Parse(this.referenceBox.Text), this.calculationSettings.Scale);
					}
					if (this.Project.m_weergaves_sondering.Contains("u3"))
					{
						this.chart.DrawHorizontalScale(graphics);
						this.chart.DrawSoundingCurve(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, direction * (this.checkedIndexes[i] + 1), 4, double.Parse(this.referenceBox.Text), this.calculationSettings.Scale);
					}
					if (this.Project.m_weergaves_sondering.Contains("fr"))
					{
						this.chart.DrawSoundingCurve(graphics, this.pileRecords[this.checkedIndexes[i]], this.calculationSettings, direction * (this.checkedIndexes[i] + 1), 5, double.Parse(this.referenceBox.Text), this.calculationSettings.Scale);
					}
					this.chart.DrawSoilLayers(graphics, this.pileRecords[this.checkedIndexes[i]], this.measureSettings);
				}
			}
		}

		private void PaintChart(object sender, PaintEventArgs e)
		{
			Graphics graphic = e.Graphics;
			this.DrawSoundings(graphic);
		}
	}
}
