using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;

namespace ConcreteDesign {
	public partial class AnchorBoltReportControl : DevExpress.XtraEditors.XtraUserControl {

		private void AnchorKindSelectionChanged(object sender, System.EventArgs e) {
			Module.AnkerType = (GalveZo.Module211.AnchorType)this.anchorKindCombo.SelectedIndex;
			this.anchorItemCombo.Properties.Items.Clear();
			if (Module.AnkerType == GalveZo.Module211.AnchorType.Standard) {
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114633));
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114640));
				this.anchorItemCombo.Text = ResourceText.GetFormat(114640);
			}
			else {
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114633));
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114640));
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114668));
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114647));
				this.anchorItemCombo.Properties.Items.Add(ResourceText.GetFormat(114675));
			}
			this.UpdateAnchorDetails(sender, e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
