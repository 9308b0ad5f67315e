using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ConcreteDesign {
	
	public partial class ButtonEditorControl : XtraUserControl {
		
		private void OnRefreshRequested(object sender, EventArgs e) {
			if (!isLoading) {
				AppConstants.MainForm.Recalculate();
			}
		}
		
		private void OnRefreshAndRepaint(object sender, EventArgs e) {
			if (!isLoading) {
				AppConstants.MainForm.Recalculate();
				previewBox.Invalidate(); 
			}
		}
		
		private void OnSourceButtonPressed(object sender, ButtonPressedEventArgs e) {
			EditTextWithDialog(sourceEdit); 
		}


		private void OnTargetButtonPressed(object sender, ButtonPressedEventArgs e) {
			EditTextWithDialog(targetEdit); 
		}
		
		private void EditTextWithDialog(ButtonEdit edit) {
			TextEntryDialog dialog = new TextEntryDialog(edit.Text);
			Point location = Control.MousePosition;
			// Centres the dialog on the cursor, then keeps it 5 px inside the virtual screen:
			// cursor X 100, width 300, screen starting at 0 gives -50, raised to 5.
			location.X = location.X - dialog.Width / 2;
			location.X = Math.Max(location.X, SystemInformation.VirtualScreen.X + 5);
			location.X = Math.Min(location.X, SystemInformation.VirtualScreen.X + SystemInformation.VirtualScreen.Width - 5 - dialog.Width);
			// The bottom edge sits at the cursor, so the dialog opens above it; Y is not clamped.
			location.Y = location.Y - dialog.Height;
			dialog.Location = location;
			if (dialog.ShowDialog() == DialogResult.OK) {
				// Only OK replaces the text; cancelling leaves the edit unchanged.
				edit.Text = dialog.ResultText; 
			}
		}


		private void OnToolTipShowing(object sender, ToolTipControllerShowEventArgs e) {
			LanguageStrings strings = AppConstants.MainForm.Strings;
			if (toolTipController.ToolTipType == ToolTipType.Standard) {
				e.IconType = ToolTipIconType.Hand; 
			}
			if (toolTipController.ToolTipType == ToolTipType.SuperTip) {
				
				SuperToolTip superToolTip = new SuperToolTip(); 
				
				SuperToolTipSetupArgs superToolTipSetupArgs = new SuperToolTipSetupArgs(); 
				superToolTipSetupArgs.Title.Text = strings.GetText(4904); 
				superToolTipSetupArgs.Contents.Text = strings.GetText(4905); 
				
				superToolTip.Setup(superToolTipSetupArgs); 
				
				if (!autoRecalculate) {
					superToolTip.Items.Clear(); 
				}
				
				e.SuperTip = superToolTip; 
			}
			// Cleared after every showing, so only the first super tip after the flag is set keeps
			// its title and text.
			autoRecalculate = false;
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
