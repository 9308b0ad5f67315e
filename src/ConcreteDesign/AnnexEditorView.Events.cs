using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GalveZo;

namespace ConcreteDesign
{
    public partial class AnnexEditorView : DevExpress.XtraEditors.XtraUserControl
	{
		private void ToggleExtraEdit(object sender, EventArgs e)
		{
			L0XBrandEdit.Enabled = ManualL0XBrandCheck.Checked;
		}
		private void ToggleLimitEdit(object sender, EventArgs e)
		{
			L0YBrandEdit.Enabled = ManualL0YBrandCheck.Checked;
		}
		private void DrawMetafile(float width, float height)
		{
			Metafile metafile = null;
			Graphics graphics = CreateGraphics();
			IntPtr hdc = graphics.GetHdc();
			AppConstants.MainForm.PrepareMetafile();
			try
			{
		metafile = new Metafile(AppConstants.MainForm.MetafilePath, hdc);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				// Releases the DC before disposing the Graphics, so the failed path leaves no
				// device context held.
				graphics.ReleaseHdc(hdc);
				graphics.Dispose();
				return;
			}
			Graphics graphics2 = Graphics.FromImage(metafile);
			DrawSection(graphics2, 1.0, 1.0, width, height, DrawMode.Save);
			graphics2.Dispose();
			metafile.Dispose();
			// The metafile is already disposed here, before the reference DC it was created
			// against is released.
			graphics.ReleaseHdc(hdc);
			graphics.Dispose();
		}
		private void ResetCalculated(object sender, KeyPressEventArgs e)
		{
            // Any key typed in the creep field clears the calculated flag.
            CurrentModule.m_bkruip_calculated = false;
		}

		private void EditCreepInput(object sender, ButtonPressedEventArgs e)
		{
			CreepInputForm creepForm = new CreepInputForm();
			UtlLibrary.Material material = new UtlLibrary.Material();
			// A notional size of 0 counts as unset and falls back to the section height. This is
			// written to the module even if the dialog is cancelled.
			if (CurrentModule.NotionalSize == 0.0)
			{
				CurrentModule.NotionalSize = CurrentModule.Height;
			}
			creepForm.Cement = CurrentModule.m_cement;
			creepForm.Concrete = (SectionCalculator.SectionData)(object)material.Create(UtlLibrary.Material.MaterialType.Rolled, CurrentModule.m_betonkwaliteit, CurrentModule.CreepCoefficient, AppConstants.MainForm.Project.m_AnnexCode, false);
			creepForm.RelativeHumidity = CurrentModule.m_rel_vochtigheid;
			creepForm.NotionalSize = CurrentModule.NotionalSize;
			creepForm.FinalAge = 100000.0;
			creepForm.LoadingAge = CurrentModule.LoadingAge;
			creepForm.CreepCoefficient = CurrentModule.CreepCoefficient;
			if (creepForm.ShowDialog() == DialogResult.OK)
			{
		CurrentModule.m_bkruip_calculated = true;
		CurrentModule.m_cement = creepForm.Cement;
		// The humidity is truncated to an int when stored.
		CurrentModule.m_rel_vochtigheid = (int)creepForm.RelativeHumidity;
		CurrentModule.NotionalSize = creepForm.NotionalSize;
		CurrentModule.LoadingAge = creepForm.LoadingAge;
		CreepButton.Text = string.Format(ResourceText.GetFormat(35501), creepForm.CreepCoefficient);
		AppConstants.MainForm.RefreshView();
			}
		}

		private void EditText(object sender, ButtonPressedEventArgs e)
		{
			options.Value = EnvironmentClassButton.Text;
			// The text changes only on OK; cancelling keeps the old value.
			if (options.ShowDialog() == DialogResult.OK)
			{
				EnvironmentClassButton.Text = options.Value;
			}
		}

		private void PickThirdValue(object sender, ButtonPressedEventArgs e)
		{
			ShowValuePicker(BaseBarButton);
		}
		private void PickSecondValue(object sender, ButtonPressedEventArgs e)
		{
			ShowValuePicker(StirrupBoButton);
		}
		private void PickFirstValue(object sender, ButtonPressedEventArgs e)
		{
			ShowValuePicker(StirrupLrButton);
		}

		private void ShowValuePicker(ButtonEdit edit)
		{
			TextEntryDialog pickerForm = new TextEntryDialog(edit.Text);
			Point mousePosition = Control.MousePosition;
			mousePosition.X -= pickerForm.Width / 2;
			mousePosition.X = Math.Max(mousePosition.X, SystemInformation.VirtualScreen.X + 5);
			mousePosition.X = Math.Min(mousePosition.X, SystemInformation.VirtualScreen.X + SystemInformation.VirtualScreen.Width - 5 - pickerForm.Width);
			mousePosition.Y -= pickerForm.Height;
			pickerForm.Location = mousePosition;
			if (pickerForm.ShowDialog() == DialogResult.OK)
			{
				edit.Text = pickerForm.Value;
			}
		}
		private void CloseFirstGridEditor(object sender, EventArgs e)
		{
			CaseView.CloseEditor();
		}
		private void CloseCaseGridEditor(object sender, EventArgs e)
		{
			caseGridView.CloseEditor();
		}
		private void EditCaseLoad(object sender, ButtonPressedEventArgs e)
		{
			MainForm mainForm = AppConstants.MainForm;
			int columnHandle = caseGridView.FocusedColumn.ColumnHandle;
			int focusedRowHandle = caseGridView.FocusedRowHandle;
			string cellText = (string)caseGridView.GetRowCellValue(focusedRowHandle, caseGridView.Columns[columnHandle]);
			// Columns 0 to 2 are not load cases, so case columns start at handle 3 and handle
			// minus 3 indexes m_cases. Negative row handles are not data rows and are skipped.
			if (columnHandle > 2 && focusedRowHandle > -1)
			{
		BindingList<ICombination> bindingList = (BindingList<ICombination>)CombinationGrid.DataSource;
		int num = columnHandle - 3;
		LoadType2 l_type = LoadType2.Default2;
		// The load type is found by matching m_nr, not by position. If no case matches, it stays
		// Default2. If several match, the last one wins.
		for (int i = 0; i < CurrentModule.m_case.Count; i++)
		{
			if (bindingList[focusedRowHandle].m_cases[num].m_nr == CurrentModule.m_case[i].m_nr)
			{
				l_type = CurrentModule.m_case[i].m_loadtype;
			}
		}
		mainForm.LoadFactorForm.Initialize(bindingList[focusedRowHandle].m_comtype, l_type, bindingList[focusedRowHandle].m_cases[num].m_psi, bindingList[focusedRowHandle].m_cases[num].m_loadfactor);
		Point mousePosition = Control.MousePosition;
		// Centres the form horizontally on the cursor, then keeps it 5 pixels inside the virtual
		// screen, which spans all monitors. Example: cursor X 100, form width 300, screen X 0
		// gives -50, which is clamped to 5.
		mousePosition.X -= mainForm.LoadFactorForm.Width / 2;
		mousePosition.X = Math.Max(mousePosition.X, SystemInformation.VirtualScreen.X + 5);
		mousePosition.X = Math.Min(mousePosition.X, SystemInformation.VirtualScreen.X + SystemInformation.VirtualScreen.Width - 5 - mainForm.LoadFactorForm.Width);
		mainForm.LoadFactorForm.Location = mousePosition;
		DialogResult dialogResult = mainForm.LoadFactorForm.ShowDialog();
		if (dialogResult == DialogResult.OK)
		{
			bindingList[focusedRowHandle].m_cases[columnHandle - 3].m_psi = mainForm.LoadFactorForm.Psi;
			bindingList[focusedRowHandle].m_cases[columnHandle - 3].m_loadfactor = mainForm.LoadFactorForm.LoadFactor;
		}
		mainForm.RefreshView();
			}
		}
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
	}
}
