using System;
using System.Collections.Generic;
using GalveZo;

namespace ConcreteDesign
{
    public partial class ButtonEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region variabelen

        public Module102 CurrentModule;
        private bool isLoading;

        private List<ReinforcementBar> topBars;
        private List<ReinforcementBar> bottomBars;

        public ChartPainter drawer;
        private DrawMode renderer;
        private System.Drawing.Graphics graphics;
        private double scaleX;
        private double scaleY;
		private System.ComponentModel.IContainer components;
		public DevExpress.XtraEditors.TextEdit descriptionEdit;
		private DevExpress.XtraEditors.LabelControl descriptionLabel;
		private DevExpress.XtraEditors.ComboBoxEdit headTypeCombo;
		private System.Windows.Forms.SplitContainer splitContainer;
		private DevExpress.XtraEditors.ImageComboBoxEdit crossSectionCombo;
		private System.Windows.Forms.ImageList crossSectionImages;
		private DevExpress.XtraEditors.ImageComboBoxEdit concreteCoverCombo;
		private System.Windows.Forms.ImageList concreteCoverImages;
		private DevExpress.XtraEditors.LabelControl concreteCoverLabel;
		private DevExpress.XtraEditors.ComboBoxEdit concreteQualityCombo;
		private DevExpress.XtraEditors.LabelControl steelGradeLabel;
		private DevExpress.XtraEditors.ComboBoxEdit steelGradeCombo;
		private System.Windows.Forms.PictureBox previewBox;
		private DevExpress.XtraEditors.LabelControl heightLabel;
		private DevExpress.XtraEditors.LabelControl lengthLabel;
		private DevExpress.XtraEditors.TextEdit vEdEdit;
		private DevExpress.XtraEditors.LabelControl vEdLabel;
		private DevExpress.XtraEditors.TextEdit coverEdit;
		private DevExpress.XtraEditors.LabelControl coverLabel;
		private DevExpress.XtraEditors.LabelControl unitLabel;
		private DevExpress.XtraEditors.TextEdit eyEdit;
		private DevExpress.XtraEditors.LabelControl eyLabel;
		private DevExpress.XtraEditors.LabelControl ezLabel;
		private DevExpress.XtraEditors.GroupControl materialGroup;
		private DevExpress.XtraEditors.GroupControl loadGroup;
		private DevExpress.XtraEditors.LabelControl betaLabel;
		private DevExpress.XtraEditors.TextEdit ezEdit;
		private DevExpress.XtraEditors.GroupControl reinforcementGroup;
		private DevExpress.XtraEditors.LabelControl bottomLabel;
		private DevExpress.XtraEditors.LabelControl topLabel;
		private DevExpress.XtraEditors.LabelControl sideLabel;
		private DevExpress.XtraEditors.LabelControl ratioLabel;
		private DevExpress.XtraEditors.ComboBoxEdit layerCombo;
		private DevExpress.XtraEditors.LabelControl layerLabel;
		private DevExpress.XtraEditors.TextEdit qEdEdit;
		private DevExpress.XtraEditors.LabelControl qEdLabel;
		private DevExpress.XtraEditors.LabelControl wapLabel;
		private DevExpress.XtraEditors.ButtonEdit sourceEdit;
		private DevExpress.XtraEditors.ButtonEdit targetEdit;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.XtraEditors.SpinEdit alphaEdit;
		private DevExpress.XtraEditors.LabelControl alphaLabel;
		private DevExpress.XtraEditors.LabelControl unitsLabel;
		private DevExpress.XtraEditors.CheckEdit betaCheck;
		private DevExpress.XtraEditors.TextEdit betaEdit;
		private double betaFactor = 1.0;
		public bool autoRecalculate = true;
		public ButtonEditorControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// True writes the form into the focused calculation; false reloads the form from it. The
        /// preview is redrawn in both cases.
        /// </summary>
        public void UpdateModule(bool bKolomTypeLastwasChanged)
        {
            if (bKolomTypeLastwasChanged)
            {
                SaveToModule();
            }
            else
            {
                LoadFromSelectedNode();
            }
            previewBox.Invalidate();
        }

		public void RedrawPreview()
		{
			previewBox.Invalidate();
		}
		/// <summary>
		/// Laad invoerwaarden uit X in het invoervenster
		/// </summary>
		private void LoadFromSelectedNode()
		{
            // The focused node's tag must be a Berekening_Module102, or the cast throws. A null
            // tag returns without loading anything.
            GalveZo.Berekening_Module102 bm =
                        (GalveZo.Berekening_Module102)AppConstants.Services.TreeList.FocusedNode.Tag;
            if (bm == null) return;
			CurrentModule = bm.module;

			// Setting SelectedIndex and Text raises the editors' change events. The flag marks
			// those events as coming from loading, not from the user.
			isLoading = true;

			descriptionEdit.Text = bm.omschrijving;
			// The combo item order must match the enum order, because the index and the enum value
			// are converted directly in both directions.
			crossSectionCombo.SelectedIndex = (int)CurrentModule.m_Doorsnedevorm;
			concreteCoverCombo.SelectedIndex = (int)CurrentModule.m_BetonRand;
			headTypeCombo.SelectedIndex = (int)CurrentModule.m_TypeKolomkop;
			concreteQualityCombo.Text = CurrentModule.m_betonkwaliteit;
			steelGradeCombo.Text = CurrentModule.m_betonstaalsoort;
			sourceEdit.Text = CurrentModule.m_wapy;
			targetEdit.Text = CurrentModule.ReinforcementLayoutZ;

			coverEdit.Text = String.Format(StringTable.GetFormat(2693), CurrentModule.CoverDepth);
			alphaEdit.Text = String.Format(StringTable.GetFormat(2693), CurrentModule.m_alpha);
            layerCombo.SelectedIndex = CurrentModule.m_laag;
			betaEdit.Text = String.Format(StringTable.GetFormat(2693), CurrentModule.m_beta);
			betaCheck.Checked = CurrentModule.m_bbeta;
            betaEdit.Enabled = betaCheck.Checked;
            eyEdit.Text = String.Format(StringTable.GetFormat(186334), CurrentModule.EccentricityY);
			ezEdit.Text = String.Format(StringTable.GetFormat(186334), CurrentModule.EccentricityZ); 
            vEdEdit.Text = String.Format(StringTable.GetFormat(186615), CurrentModule.ShearForce);
			qEdEdit.Text = String.Format(StringTable.GetFormat(186615), CurrentModule.DistributedLoad); 

			isLoading = false;
		}
        
		/// <summary>
		/// Sla invoerwaarden op in X uit het invoervenster
		/// </summary>
		private void SaveToModule()
		{
            DevExpress.XtraTreeList.Nodes.TreeListNode node = AppConstants.Services.TreeList.FocusedNode;
            GalveZo.Berekening b = 
                (GalveZo.Berekening)node.Tag;
            // The calculation kind is checked before the cast to Berekening_Module102, so a node
            // holding another kind of calculation is left untouched.
            if (b == null || b.mod != CalcKind.Module102) return;

            GalveZo.Berekening_Module102 bm = 
                (GalveZo.Berekening_Module102)node.Tag;
            if (bm == null) return;

            CurrentModule = bm.module;

            AppConstants.Services.ResetState();
            AppConstants.Services.ValueParser.ResetState();

            DevExpress.XtraEditors.DXErrorProvider.ErrorType e =
                DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;

            CurrentModule.m_Doorsnedevorm = (ColumnShape)crossSectionCombo.SelectedIndex;
            CurrentModule.m_BetonRand = (ConcreteCover)concreteCoverCombo.SelectedIndex;
            CurrentModule.m_TypeKolomkop = (ColumnHeadType)headTypeCombo.SelectedIndex;
			CurrentModule.m_betonkwaliteit = concreteQualityCombo.Text;
			CurrentModule.m_betonstaalsoort = steelGradeCombo.Text;
			// The parsed value is truncated to a whole number, so 25.7 is stored as 25.
			CurrentModule.CoverDepth = (int)AppConstants.Services.ParseValue(coverEdit, AppConstants.Services.Strings.Get(296), 0d, AppConstants.Services.MaxValue, true, e);

            CurrentModule.m_laag = layerCombo.SelectedIndex;
			// Eccentricities may be negative, while the loads below are bounded at zero.
			CurrentModule.EccentricityY = AppConstants.Services.ParseValue(this.eyEdit, AppConstants.Services.Strings.Get(345), AppConstants.Services.MinValue, AppConstants.Services.MaxValue, false, e);
            CurrentModule.EccentricityZ = AppConstants.Services.ParseValue(this.ezEdit, AppConstants.Services.Strings.Get(345), AppConstants.Services.MinValue, AppConstants.Services.MaxValue, false, e);
            CurrentModule.ShearForce = AppConstants.Services.ParseValue(this.vEdEdit, StringTable.GetFormat(203366), 0d, AppConstants.Services.MaxValue, false, e);
			CurrentModule.DistributedLoad = AppConstants.Services.ParseValue(this.qEdEdit, StringTable.GetFormat(368746), 0d, AppConstants.Services.MaxValue, false, e);
			// The angle is limited to the range 0 to 90.
			CurrentModule.m_alpha = AppConstants.Services.ParseValue(this.alphaEdit, StringTable.GetFormat(203373), 0d, 90d, false, e);
			CurrentModule.m_bbeta = betaCheck.Checked;
			betaEdit.Enabled = betaCheck.Checked;
			// When the box is unchecked, m_beta keeps its last stored value. A value entered by
			// the user must be at least 1.
			if (betaCheck.Checked)
            	CurrentModule.m_beta = AppConstants.Services.ParseValue(betaEdit, StringTable.GetFormat(203376), 1d, AppConstants.Services.MaxValue, false, e);
			// The layout texts are stored as typed, before ValidateBarText runs. The parsed bar
			// lists feed CalculateDimensionOffset.
			CurrentModule.m_wapy = this.sourceEdit.Text;
            CurrentModule.ReinforcementLayoutZ = this.targetEdit.Text;
            AppConstants.Services.ValueParser.ValidateBarText(this.sourceEdit, true);
			AppConstants.Services.ValueParser.ValidateBarText(this.targetEdit, true);
            topBars = AppConstants.Services.ValueParser.ParseBarSpacings(CurrentModule.m_wapy);
            bottomBars = AppConstants.Services.ValueParser.ParseBarSpacings(CurrentModule.ReinforcementLayoutZ);

            // A circular section has a single diameter, so the Z dimensions copy the Y values.
            if (CurrentModule.m_Doorsnedevorm == ColumnShape.Circular)
            {
                CurrentModule.ColumnWidthZ = CurrentModule.ColumnWidthY;
                CurrentModule.ColumnLoadLengthZ = CurrentModule.ColumnLoadLengthY;
            }
			// While a document is being read, values are written without starting a calculation.
			if (!AppConstants.Services.IsReadingDocument)
			{
				AppConstants.Services.StartCalculation();
			}
		}

        /// <summary>
        /// Returns the midpoint between the centres of the two bar layers, measured from the face
        /// at zero. Both diameters start at 10 and only grow, so before the first save (lists still
        /// null) 10 is used for both.
        /// </summary>
        private double CalculateDimensionOffset()
        {
            double dh = 10;
			double dl = 10;
            if (topBars != null && bottomBars != null) 
			{
				for (int r=0; r < topBars.Count; r++)
					dh = System.Math.Max(dh, topBars[r].Diameter);
				for (int r=0; r < bottomBars.Count; r++)
					dl = System.Math.Max(dl, bottomBars[r].Diameter);
			}
			double hoogstelinks = 0;
			double laagstelinks = 0;
			// Layer 0 places the top layout outermost. Example: SlabHeight 300, cover 30, dh 16,
			// dl 12 gives 262 and 248, so 255; any other layer gives 250 and 264, so 257.
			if (CurrentModule.m_laag == 0)
			{
				hoogstelinks = CurrentModule.SlabHeight - CurrentModule.CoverDepth - 0.5 * dh;
				laagstelinks = CurrentModule.SlabHeight - CurrentModule.CoverDepth - dh - 0.5 * dl;
			}
			else
			{
				hoogstelinks = CurrentModule.SlabHeight - CurrentModule.CoverDepth - dl - 0.5 * dh;
				laagstelinks = CurrentModule.SlabHeight - CurrentModule.CoverDepth - 0.5 * dl;
			}
			return (hoogstelinks + laagstelinks) / 2;
		}

        public void DrawModule(GalveZo.Berekening_Module102 bm)
        {
			// Nothing is calculated or shown while a document is being read.
			if ((bm == null) || AppConstants.Services.IsReadingDocument) return;

            bm.module.Calculate();
            ShowResults(bm);
        }

    }
}
