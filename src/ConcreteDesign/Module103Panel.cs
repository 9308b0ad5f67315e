/*
 * Binds the creep-coefficient calculation held in the focused project-tree node to five input
 * boxes and to the printed report. SetEditMode either copies the boxes into the node's Module103
 * or fills them from it, then refreshes the result label. Render, Print and PrintForm share
 * PrintModule, which recalculates the module before writing the inputs, its report lines and the
 * creep coefficient. CurrentModule is replaced by whichever calculation each path receives.
 * isLoading holds back recalculation and the modified flag while the boxes are filled from the
 * module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module103 (creep coefficient of concrete, EN 1992-1-1 Annex B): concrete
	/// grade, cement class, relative humidity, notional size h0 and age at loading t0; the
	/// calculated creep coefficient and the module's results in the report.
	/// </summary>
	public partial class Module103Panel : XtraUserControl
	{
		public Module103 CurrentModule;
		/// <summary>
		/// Set only during LoadFromSelectedNode so its assignments do not count as user edits.
		/// </summary>
		private bool isLoading;

		public Module103Panel()
		{
			InitializeComponent();
		}

		/// <summary>True writes the boxes into the focused calculation, false fills them from it.</summary>
		public void SetEditMode(bool save)
		{
			if (save)
				SaveToModule();
			else
				LoadFromSelectedNode();
			RefreshView();
		}

		public void RefreshView()
		{
			if (CurrentModule == null) return;
			// Shown with two decimals, so a coefficient of 2.4 reads 2.40.
			resultLabel.Text = string.Format("\u03C6(\u221E,t0) = {0:0.00}", CurrentModule.CreepCoefficient);
		}

		public void Render(Berekening_Module103 calc) => PrintModule(calc);
		public void Print(Berekening_Module103 calc) => PrintModule(calc);
		public void PrintForm() => PrintModule(AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module103);

		private void LoadFromSelectedNode()
		{
			Berekening_Module103 bm = AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module103;
			if (bm == null) return;
			CurrentModule = bm.module;

			isLoading = true;
			descriptionEdit.Text = bm.omschrijving;
			concreteCombo.Text = CurrentModule.m_betonkwaliteit;
			// The enum value is used directly as the combo index, so enum members and combo items
			// must stay in the same order.
			cementCombo.SelectedIndex = (int)CurrentModule.m_cement;
			// The stored humidity is an int, so the box shows whole percentages.
			humidityEdit.Value = CurrentModule.m_rel_vochtigheid;
			notionalSizeEdit.Value = (decimal)CurrentModule.NotionalSize;
			loadingAgeEdit.Value = (decimal)CurrentModule.LoadingAge;
			isLoading = false;
		}

		private void SaveToModule()
		{
			Berekening_Module103 bm = AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module103;
			if (bm == null) return;
			CurrentModule = bm.module;

			CurrentModule.m_betonkwaliteit = concreteCombo.Text;
			// -1 for no selection becomes 0, the first cement class.
			CurrentModule.m_cement = (SectionCalculator.Axis)Math.Max(cementCombo.SelectedIndex, 0);
			// Casting decimal to int truncates, so 65.7 % is stored as 65.
			CurrentModule.m_rel_vochtigheid = (int)humidityEdit.Value;
			CurrentModule.NotionalSize = (double)notionalSizeEdit.Value;
			CurrentModule.LoadingAge = (double)loadingAgeEdit.Value;
		}

		/// <summary>Calculates the creep coefficient and writes the report into the report builder.</summary>
		private void PrintModule(Berekening_Module103 calc)
		{
			if (calc == null) return;
			CurrentModule = calc.module;
			// Recalculated first so the report lines and the coefficient match the current inputs.
			CurrentModule.Recalculate();

			MainForm form = AppConstants.MainForm;
			MainForm.ReportWriter prn = form.Builder;
			LanguageStrings lang = form.translator;

			prn.SetFont(form.HeadingFont);
			prn.SetScale(1);
			prn.WriteText(string.Format("{0}: {1}", lang.Get(1555).ToUpper(), calc.omschrijving), true, "");
			prn.LineFeed(1f);
			prn.SetFont(form.BodyFont);
			prn.LineFeed(1f);
			prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(382), CurrentModule.m_betonkwaliteit), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("RH = {0} %", CurrentModule.m_rel_vochtigheid), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("h0 = {0:0} mm", CurrentModule.NotionalSize), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("t0 = {0:0} d", CurrentModule.LoadingAge), false, "");
			prn.LineFeed(1f);
			// Reuses the on-screen label text and the combo item at the stored index, so screen
			// and report show the same class name.
			prn.WriteText(string.Format("{0} {1}", cementLabel.Text, cementCombo.Properties.Items[(int)CurrentModule.m_cement]), false, "");
			prn.LineFeed(1f);

			prn.LineFeed(1f);
			prn.SetFont(form.HeadingFont);
			prn.WriteText(lang.Get(180).ToUpper() + ":", false, "");
			prn.LineFeed(1f);
			prn.LineFeed(1f);
			prn.SetFont(form.BodyFont);
			// The module's own report lines sit between the results heading and the final
			// coefficient line.
			form.BuildReportPages(CurrentModule.Res.ReportLines);
			prn.SetFont(form.HeadingFont);
			prn.WriteText(string.Format("\u03C6(\u221E,t0) = {0:0.00}", CurrentModule.CreepCoefficient), false, "");
			prn.LineFeed(1f);
			prn.SetFont(form.BodyFont);
			RefreshView();
		}

		private void OnInputChanged(object sender, EventArgs e)
		{
			// Edits made while loading are ignored; user edits recalculate through the main form.
			if (!isLoading)
				AppConstants.MainForm.Recalculate();
		}

		private void OnDescriptionChanged(object sender, EventArgs e)
		{
			// The node text follows the description even while loading; only the modified flag is
			// held back.
			AppConstants.MainForm.UpdateFocusedNodeText("", descriptionEdit.Text);
			if (!isLoading)
				AppConstants.MainForm.Modified = true;
		}
	}
}
