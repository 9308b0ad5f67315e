using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using Newtonsoft.Json;
namespace ConcreteDesign
{
	public partial class MainForm : RibbonForm
	{
		private void SaveWindowBounds()
		{
			// Minimized bounds are skipped because Windows reports an off-screen location and a
			// tiny size for a minimized window, and restoring those would hide the form.
			if (base.WindowState != FormWindowState.Minimized)
			{
				// Key "Top" holds X and "Left" holds Y. RestoreWindowBounds reads them back in the
				// same pairing, so both sides must change together or the axes swap.
				this.Config.WriteValue("MainForm", "Top", base.Location.X);
				this.Config.WriteValue("MainForm", "Left", base.Location.Y);
				this.Config.WriteValue("MainForm", "Width", base.Width);
				this.Config.WriteValue("MainForm", "Height", base.Height);
				this.Config.WriteValue("MainForm", "CodeEditor.Width", this.dockPanel.Width);
				this.Config.WriteValue("MainForm", "CodeEditor.Height", this.dockPanel.Height);
			}
		}

		private static string GetSettingsFilePath()
		{
			// Ends with a backslash so callers can append a file name directly.
			return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\TorvoDex\\" + MainForm.profileFolderName + "\\";
		}

		private void RestoreWindowBounds()
		{
			// Completes the dock manager's setup before the saved dock panel size is applied
			// below.
			this.dockManager.ForceInitialize();
			int num = this.Config.ReadInt("MainForm", "Width", "-1");
			int num2 = this.Config.ReadInt("MainForm", "Height", "-1");
			int width = SystemInformation.VirtualScreen.Width;
			int height = SystemInformation.VirtualScreen.Height;
			// A saved size larger than the current virtual screen is cut to fit. For example, a
			// saved width of 4000 on a 1920-wide virtual screen becomes 1920.
			num = Math.Min(num, width);
			num2 = Math.Min(num2, height);
			if (num != -1 && num2 != -1)
			{
				base.Height = num2;
				base.Width = num;
			}
			int num3 = this.Config.ReadInt("MainForm", "Top", "-1");
			int num4 = this.Config.ReadInt("MainForm", "Left", "-1");
			if (num3 != -1 && num4 != -1)
			{
				base.Location = new Point(num3, num4);
			}
			int num5 = this.Config.ReadInt("MainForm", "CodeEditor.Width", "-1");
			int num6 = this.Config.ReadInt("MainForm", "CodeEditor.Height", "-1");
			if (num5 != -1 && num6 != -1)
			{
				this.dockPanel.Width = num5;
				this.dockPanel.Height = num6;
			}
			// Only X is clamped here. It keeps the form at least 5 px inside both horizontal edges
			// of the virtual screen. With a screen X of 0, a width of 1920 and a form width of
			// 1000, X ends up between 5 and 915.
			Point location = base.Location;
			location.X = Math.Max(location.X, SystemInformation.VirtualScreen.X + 5);
			location.X = Math.Min(location.X, SystemInformation.VirtualScreen.X + SystemInformation.VirtualScreen.Width - 5 - base.Width);
			base.Location = location;
		}

		private void ShowOptionsForm(object sender, ItemClickEventArgs e)
		{
			using (OptionsForm optionsForm = new OptionsForm(this))
			{
				DialogResult dialogResult = optionsForm.ShowDialog();
			}
		}

		private void ShowProfileDialog(object sender, ItemClickEventArgs e)
		{
			DialogResult dialogResult = this.profileManager.ShowDialog();
		}

		public void BeginSuppressAlerts()
		{
			this.suppressAlerts = true;
		}

		public void ShowAlert()
		{
			this.Notifier.Show(AppConstants.MainForm, this.translator.GetText(610), string.Format(this.translator.GetText(611), "TorvoDex"), "", this.Images.Images[0]);
			// Showing the alert also ends any suppression set by BeginSuppressAlerts.
			this.suppressAlerts = false;
		}

		private void OpenDocument(object sender, AlertButtonClickEventArgs e)
		{
			// Any failure to start the document is swallowed, so the alert button never raises an
			// error to the user.
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = AppConstants.Footnote;
				process.StartInfo.Verb = "open";
				process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				bool flag = process.Start();
			}
			catch
			{
			}
		}

		private void EnsureProfileSelected()
		{
			if (!this.profileManager.HasSelection() && this.profileManager.ShowDialog() != DialogResult.OK)
			{
				base.Close();
			}
			this.profileManager.ApplySelection();
		}

		private void ReloadProfiles()
		{
			this.profileManager.ReloadProfiles();
		}

		private void OpenRecentItem(object sender, ListItemClickEventArgs e)
		{
			bool flag = this.LoadDocument(this.recentFilesList.Strings[e.Index]);
		}

		private void SetStateFirst(object sender, ItemClickEventArgs e)
		{
			// Only acts when the folder kind actually changes, so choosing the current one does
			// nothing. The new kind is set before ResetWorkspace and LoadSettings run, so both see
			// it.
			if (Options.DataFolder != Translator.FolderKind.Local)
			{
				Options.DataFolder = Translator.FolderKind.Local;
				DialogResult dialogResult = XtraMessageBox.Show(this.translator.GetText(242), this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ResetWorkspace();
				this.LoadSettings();
			}
		}

		private void SetStateSecond(object sender, ItemClickEventArgs e)
		{
			if (Options.DataFolder != Translator.FolderKind.Standard)
			{
				Options.DataFolder = Translator.FolderKind.Standard;
				DialogResult dialogResult = XtraMessageBox.Show(this.translator.GetText(242), this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ResetWorkspace();
				this.LoadSettings();
			}
		}

		private void SetStateThird(object sender, ItemClickEventArgs e)
		{
			if (Options.DataFolder != Translator.FolderKind.Shared)
			{
				Options.DataFolder = Translator.FolderKind.Shared;
				DialogResult dialogResult = XtraMessageBox.Show(this.translator.GetText(242), this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ResetWorkspace();
				this.LoadSettings();
			}
		}

		private void SetStateFourth(object sender, ItemClickEventArgs e)
		{
			if (Options.DataFolder != Translator.FolderKind.Custom)
			{
				Options.DataFolder = Translator.FolderKind.Custom;
				XtraMessageBox.Show(this.translator.GetText(242), this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ResetWorkspace();
				this.LoadSettings();
			}
		}

		private void OnRefreshRequested(object sender, EventArgs e)
		{
			this.SelectModule();
		}

		public DialogResult EditProfile(global::GalveZo.IProfile sourceProfile, bool isNew)
		{
			global::GalveZo.IProfile profile = sourceProfile;
			if (isNew)
			{
				this.CurrentProfile.Text = this.translator.GetText(576);
			}
			else
			{
				this.CurrentProfile.Text = this.translator.GetText(577);
			}
			this.CurrentProfile.displayText = profile.Description;
			this.CurrentProfile.ProfilePathEdit.Text = profile.Description;
			this.CurrentProfile.ElasticModulus = profile.m_E;
			this.CurrentProfile.SectionArea = profile.A;
			this.CurrentProfile.Inertia = profile.m_I;
			this.CurrentProfile.TopSectionModulus = profile.m_Wy_el1;
			this.CurrentProfile.BottomSectionModulus = profile.m_Wy_el2;
			this.CurrentProfile.Density = profile.m_gew;
			this.CurrentProfile.Weight = profile.m_G;
			this.CurrentProfile.ActiveTab = (MaterialType)profile.m_materialtype;
			this.CurrentProfile.SelectedProduct = profile.m_materialname;
			// Runs after ActiveTab and SelectedProduct are assigned; keep it after both.
			this.CurrentProfile.UpdateMaterialList();
			this.CurrentProfile.baseAngle = profile.m_angle;
			this.CurrentProfile.plotType = (ProfileShape)profile.m_shape;
			this.CurrentProfile.ProfileHeight = profile.m_h;
			this.CurrentProfile.Width1 = profile.m_b1;
			this.CurrentProfile.Width2 = profile.m_b2;
			this.CurrentProfile.FlangeThickness1 = profile.m_tf1;
			this.CurrentProfile.FlangeThickness2 = profile.m_tf2;
			this.CurrentProfile.WebThickness = profile.m_tw;
			this.CurrentProfile.Radius1 = profile.m_r1;
			this.CurrentProfile.Radius2 = profile.m_r2;
			this.CurrentProfile.Slope = profile.m_slope1;
			this.CurrentProfile.Axis = profile.m_process;
			// Concrete and timber data are deep-copied into the dialog, so edits there do not
			// reach the profile unless the user confirms with OK.
			this.CurrentProfile.ConcreteProfile = (global::GalveZo.IProfileConcrete)profile.m_concrete.DeepCopy();
			this.CurrentProfile.TimberProfile = (global::GalveZo.IProfileTimber)profile.m_timber.DeepCopy();
			DialogResult dialogResult = this.CurrentProfile.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				profile.Description = this.CurrentProfile.ProfilePathEdit.Text;
				// Section values are rounded to whole numbers on save, for example 1234.56 becomes
				// 1235. Math.Round rounds halves to even, so 1234.5 becomes 1234. Weight and
				// Density are stored unrounded.
				profile.A = Math.Round(this.CurrentProfile.SectionArea, 0);
				profile.E = Math.Round(this.CurrentProfile.ElasticModulus, 0);
				profile.m_I = Math.Round(this.CurrentProfile.Inertia, 0);
				profile.m_Wy_el1 = Math.Round(this.CurrentProfile.TopSectionModulus, 0);
				profile.m_Wy_el2 = Math.Round(this.CurrentProfile.BottomSectionModulus, 0);
				profile.m_G = this.CurrentProfile.Weight;
				profile.m_gew = this.CurrentProfile.Density;
				profile.m_angle = Math.Round(this.CurrentProfile.baseAngle, 0);
				profile.m_shape = (int)this.CurrentProfile.plotType;
				profile.m_materialtype = (int)this.CurrentProfile.ActiveTab;
				profile.m_materialname = this.CurrentProfile.SelectedProduct;
				profile.m_h = this.CurrentProfile.ProfileHeight;
				profile.m_b1 = this.CurrentProfile.Width1;
				profile.m_b2 = this.CurrentProfile.Width2;
				profile.m_tf1 = this.CurrentProfile.FlangeThickness1;
				profile.m_tf2 = this.CurrentProfile.FlangeThickness2;
				profile.m_tw = this.CurrentProfile.WebThickness;
				profile.m_r1 = this.CurrentProfile.Radius1;
				profile.m_r2 = this.CurrentProfile.Radius2;
				profile.m_slope1 = this.CurrentProfile.Slope;
				profile.m_process = this.CurrentProfile.Axis;
				profile.m_concrete = (global::GalveZo.IProfileConcrete)this.CurrentProfile.ConcreteProfile.DeepCopy();
				profile.m_timber = (global::GalveZo.IProfileTimber)this.CurrentProfile.TimberProfile.DeepCopy();
				this.SetPanelActive(false);
				this.UpdateProfileList();
			}
			return dialogResult;
		}

		private void HandleUndoRedoKeys(object sender, KeyEventArgs e)
		{
			// Delete is ignored here. Shift is not checked, so Ctrl+Shift+Z also undoes. The
			// return means Ctrl+Y is only tested when the key is not Z.
			if (e.KeyCode != Keys.Delete)
			{
				if (e.Control && e.KeyCode == Keys.Z)
				{
					this.Undo();
					return;
				}
				if (e.Control && e.KeyCode == Keys.Y)
				{
					this.Redo();
				}
			}
		}

		private void OnProfileChanged(object sender, EventArgs e)
		{
			this.RefreshView();
		}

		private void OnEmptyItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void TogglePanelVisibility(object sender, ItemClickEventArgs e)
		{
			// Any state other than Hidden, including auto-hide, is treated as shown and gets
			// hidden.
			if (this.dockPanel.Visibility == DockVisibility.Hidden)
			{
				this.dockPanel.Visibility = DockVisibility.Visible;
			}
			else
			{
				this.dockPanel.Visibility = DockVisibility.Hidden;
			}
			this.RefreshView();
		}

		private void ShowAboutBox(object sender, ItemClickEventArgs e)
		{
			MergeForm mergeForm = new MergeForm();
			mergeForm.ShowDialog();
		}
	}
}
