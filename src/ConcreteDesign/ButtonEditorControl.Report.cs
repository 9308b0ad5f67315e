/*
 * Connects one module panel to the main form: the view and print calls redraw the preview or the
 * module, and the preview's paint and mouse handlers draw the section live. ShowResults writes the
 * report, calling WriteMetafile for the drawing, then shows the governing result. CurrentModule
 * links them: ShowResults sets it, and painting draws nothing while it is null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GalveZo;

namespace ConcreteDesign
{
	public partial class ButtonEditorControl : DevExpress.XtraEditors.XtraUserControl
	{
		// The calls MainForm makes on every module panel.
		public void RefreshView() => RedrawPreview();
		public void Render(Berekening_Module102 bm) => DrawModule(bm);
		public void Print(Berekening_Module102 bm) => DrawModule(bm);
		/// <summary>
		/// The module comes from the tag of the focused tree node; the as-cast gives null when
		/// there is no focused node or its tag is another type.
		/// </summary>
		public void PrintForm() => DrawModule(AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module102);

		private void OnPreviewPaint(object sender, PaintEventArgs e)
		{
			if (CurrentModule == null) return;
			// Draws from (1, 1) across the full preview size, in the live mode rather than the
			// save mode the metafile uses.
			DrawSection(e.Graphics, 1, 1, previewBox.Width, previewBox.Height, DrawMode.Active);
		}

		private void OnPreviewMouseMove(object sender, MouseEventArgs e)
		{
			MainForm form = AppConstants.MainForm;
			form.MouseX = e.X;
			form.MouseY = e.Y;
			// Stores the pointer position on the main form, then invalidates so the preview
			// repaints at once.
			previewBox.Invalidate();
		}

		private void OnControlLoad(object sender, EventArgs e)
		{
			this.Dock = DockStyle.Fill;
		}

		private void OnDescriptionChanged(object sender, EventArgs e)
		{
			AppConstants.MainForm.UpdateFocusedNodeText("", descriptionEdit.Text);
			AppConstants.MainForm.detailsGroup.Text = descriptionEdit.Text;
			// Text set while isLoading is true changes the tree node and group caption but does
			// not mark the project modified.
			if (!isLoading)
				AppConstants.MainForm.Modified = true;
		}

		/// <summary>
		/// Writes the punching-shear report of a calculated Module102 into the report builder: the
		/// plan/section picture and input summary (not on the live graph), then the results.
		/// </summary>
		private void ShowResults(Berekening_Module102 bm)
		{
			// Set first so the metafile drawing and the summary lines below read this module.
			CurrentModule = bm.module;

			MainForm form = AppConstants.MainForm;
			MainForm.ReportWriter prn = form.Builder;
			LanguageStrings lang = form.translator;

			prn.SetFont(form.BodyFont);
			prn.SetScale(1);

			// The picture and input summary go in only when the builder's current graph is not the
			// printing system's own graph.
			if (prn.Graph != prn.PrintingSystem.Graph)
			{
				// Millimetres to hundredths of an inch: 150 mm gives 15000 / 25.4 ≈ 590.6, and 120
				// mm gives ≈ 472.4.
				float fWidth = (float)(150 * 100 / 25.4);
				float fHeight = (float)(120 * 100 / 25.4);
				// Truncated to whole lines: with a font height of 20, 472.4 / 20 + 3 = 26.6 gives
				// 26, so 36 lines are added.
				int regno = (int)(fHeight / prn.Graph.Font.GetHeight() + 3);
				prn.AddLines(regno + 10);

				prn.SetFont(form.HeadingFont);
				prn.WriteText(string.Format("{0}: {1}", lang.Get(1555).ToUpper(), bm.omschrijving), true, "");
				prn.SetScale(2);
				prn.WriteText(lang.Get(208).ToUpper(), false, "");
				prn.SetFont(form.BodyFont);
				prn.SetScale(2);
				// On false the report goes on without the picture.
				if (WriteMetafile(fWidth, fHeight))
					prn.InsertMetafile(form.MetafilePath);
				prn.SetScale(2);
				prn.AddLines(5);
				prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(382), CurrentModule.m_betonkwaliteit), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(373), CurrentModule.m_betonstaalsoort), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(435) + StringTable.GetFormat(203404), CurrentModule.m_wapy), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(435) + StringTable.GetFormat(203409), CurrentModule.ReinforcementLayoutZ), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format("{0} ={1}mm", lang.Get(296), CurrentModule.CoverDepth), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format(StringTable.GetFormat(203445), lang.Get(1427), CurrentModule.m_alpha, lang.Get(213)), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format(StringTable.GetFormat(203478), StringTable.GetFormat(203509), CurrentModule.ShearForce), false, "");
				prn.SetScale(1);
				prn.WriteText(string.Format("{0}={1} x {2}", lang.Get(345), CurrentModule.EccentricityY, CurrentModule.EccentricityZ), false, "");
				prn.SetScale(1);
			}

			prn.ResetGraph();
			prn.AddLines(15);
			prn.SetFont(form.HeadingFont);
			prn.WriteText(lang.Get(180).ToUpper() + ":" + lang.Get(693), false, "");
			prn.AddLines(12);
			prn.SetFont(form.BodyFont);
			prn.SetScale(1);

			form.BuildReportPages(CurrentModule.Res.ReportLines);
			if (CurrentModule.Res.Items.Count > 0)
			{
				// Sorted descending: Items[0] is the governing unity check.
				CurrentModule.Res.Items.Sort((x, y) => y.Value.CompareTo(x.Value));
				// With the p1 format, a value of 0.873 shows as about 87.3 %, depending on
				// culture.
				form.infoLabel.Text = string.Format(StringTable.GetFormat(192315), string.Format(" ({0,0:p1})", CurrentModule.Res.Items[0].Value), CurrentModule.Res.Items[0].Name);
				form.placeholderImage.Image = CurrentModule.Res.Items[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;
				prn.SetFont(form.HeadingFont);
				// A unity check of at most 1 passes; above 1 the line is bold in the accent
				// colour, then font and colour are restored for what follows.
				if (CurrentModule.Res.Items[0].Value <= 1)
					prn.WriteText(string.Format(StringTable.GetFormat(192331), lang.Get(5100), lang.Get(1030052), lang.Get(4505)), false, "");
				else
				{
					prn.SetFont(form.boldFont);
					prn.SetColor(form.accentColor);
					prn.WriteText(string.Format(StringTable.GetFormat(192356), lang.Get(5100), lang.Get(1030052), lang.Get(4506)), false, "");
					prn.SetFont(form.BodyFont);
					prn.SetColor(Color.Black);
				}
			}
			else
			{
				form.infoLabel.Text = "";
				form.placeholderImage.Image = null;
			}
			prn.SetScale(1);
		}

		/// <summary>Draws the plan and section into MainForm's metafile; false when it cannot be made.</summary>
		private bool WriteMetafile(float width, float height)
		{
			Graphics screen = CreateGraphics();
			// The control's device context is the reference device for the metafile and stays held
			// until the finally block releases it.
			IntPtr hdc = screen.GetHdc();
			try
			{
				AppConstants.MainForm.InitMetafile();
				using (Metafile mf = new Metafile(AppConstants.MainForm.MetafilePath, hdc))
				using (Graphics g = Graphics.FromImage(mf))
					DrawSection(g, 1, 1, width, height, DrawMode.Save);
				return true;
			}
			catch (Exception)
			{
				// Any failure, including InitMetafile, gives false instead of throwing into the
				// report.
				return false;
			}
			finally
			{
				screen.ReleaseHdc(hdc);
				screen.Dispose();
			}
		}
	}
}
