namespace ConcreteDesign
{
    public partial class ConcreteReportControl : DevExpress.XtraEditors.XtraUserControl
    {
        private void OnCloseRequested(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                AppConstants.MainForm.RecalculateAll();
            }
        }

        private void OnInputTextChanged(object sender, System.EventArgs e)
        {
            AppConstants.MainForm.UpdateTitle(string.Empty, this.DescriptionEdit.Text);
            AppConstants.MainForm.DescriptionLabel.Text = this.DescriptionEdit.Text;
            if (!isLoading)
            {
                AppConstants.MainForm.IsModified = true;
            }
        }

        public void RefreshLabels()
        {
            this.ApplyButton.Text = AppConstants.MainForm.Strings.GetString(447);
            this.ParametersGroup.Text = AppConstants.MainForm.Strings.GetString(1440);
            this.infoEdit.SuperTip.Items.Clear();
            this.infoEdit.SuperTip.Items.AddTitle(ResourceText.GetFormat(223609));
            this.infoEdit.SuperTip.Items.Add(AppConstants.MainForm.Strings.GetString(4806));
            this.nkEdit.SuperTip.Items.Clear();
            DevExpress.Utils.ToolTipTitleItem titleItem = this.nkEdit.SuperTip.Items.AddTitle(ResourceText.GetFormat(369443));
            DevExpress.Utils.ToolTipItem tipItem = this.nkEdit.SuperTip.Items.Add(AppConstants.MainForm.Strings.GetString(4806));
            this.KappaCheckEdit.Text = AppConstants.MainForm.Strings.GetString(1020017);
        }

        private void OnLoadFillDock(object sender, System.EventArgs e)
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void CopyProfileToDialog()
        {
            ConcreteCoverForm dialog = AppConstants.MainForm.ValueParser;
            GalveZo.IProfile profile = this.CurrentModule.m_prof;
            dialog.ElasticModulus = profile.m_E;
            dialog.SectionArea = profile.A;
            dialog.Inertia = profile.m_I;
            dialog.TopSectionModulus = profile.m_Wy_el1;
            dialog.BottomSectionModulus = profile.m_Wy_el2;
            dialog.Density = profile.m_gew;
            dialog.Weight = profile.m_G;
            dialog.ActiveTab = MaterialType.Concrete;
            dialog.SelectedProduct = profile.m_materialname;
            dialog.LoadMaterial();
            dialog.baseAngle = profile.m_angle;
            dialog.plotType = (SectionShape)profile.m_shape;
            dialog.ProfileHeight = profile.m_h;
            dialog.Width1 = profile.m_b1;
            dialog.Width2 = profile.m_b2;
            dialog.FlangeThickness1 = profile.m_tf1;
            dialog.FlangeThickness2 = profile.m_tf2;
            dialog.WebThickness = profile.m_tw;
            dialog.Radius1 = profile.m_r1;
            dialog.Radius2 = profile.m_r2;
            dialog.Slope = profile.m_slope1;
            dialog.Axis = profile.m_process;
            dialog.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.DeepCopy();
            dialog.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.DeepCopy();
        }

        private void OnPreviewMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void OnPreviewPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            float width = this.DiagramPictureBox.Size.Width;
            float height = this.DiagramPictureBox.Size.Height;
            ConcreteCoverForm dialog = AppConstants.MainForm.ValueParser;
            if (dialog.ActiveTab != MaterialType.Concrete)
            {
                dialog.DrawProfileOutline(graphics, width, height, DrawMode.Refresh, true);
            }
            else
            {
                dialog.DrawSection(graphics, width, height, DrawMode.Refresh, true, true);
            }
        }

        private void OnEditProfileClick(object sender, System.EventArgs e)
        {
            ConcreteCoverForm dialog = AppConstants.MainForm.ValueParser;
            dialog.Text = AppConstants.MainForm.Strings.GetString(577);
            this.CopyProfileToDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GalveZo.IProfile profile = this.CurrentModule.m_prof;
                profile.Description = dialog.displayText;
                profile.A = System.Math.Round(dialog.SectionArea, 0);
                profile.E = System.Math.Round(dialog.ElasticModulus, 0);
                profile.m_I = System.Math.Round(dialog.Inertia, 0);
                profile.m_Wy_el1 = System.Math.Round(dialog.TopSectionModulus, 0);
                profile.m_Wy_el2 = System.Math.Round(dialog.BottomSectionModulus, 0);
                profile.m_G = dialog.Weight;
                profile.m_gew = dialog.Density;
                profile.m_angle = System.Math.Round(dialog.baseAngle, 0);
                profile.m_shape = (int)dialog.plotType;
                profile.m_materialtype = (int)dialog.ActiveTab;
                profile.m_materialname = dialog.SelectedProduct;
                profile.m_h = dialog.ProfileHeight;
                profile.m_b1 = dialog.Width1;
                profile.m_b2 = dialog.Width2;
                profile.m_tf1 = dialog.FlangeThickness1;
                profile.m_tf2 = dialog.FlangeThickness2;
                profile.m_tw = dialog.WebThickness;
                profile.m_r1 = dialog.Radius1;
                profile.m_r2 = dialog.Radius2;
                profile.m_slope1 = dialog.Slope;
                profile.m_process = dialog.Axis;
                profile.m_concrete = (GalveZo.IProfileConcrete)dialog.ConcreteProfile.DeepCopy();
                profile.m_timber = (GalveZo.IProfileTimber)dialog.TimberProfile.DeepCopy();
                AppConstants.MainForm.RecalculateAll();
            }
            this.RedrawDiagram();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
