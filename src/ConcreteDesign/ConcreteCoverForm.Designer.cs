using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace ConcreteDesign
{
	public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
	{
		private const int RowHeight = 26;

		/// <summary>
		/// Creates the controls, lays them out (steel and timber page, concrete page, drawing on
		/// the right, OK and Cancel below) and wires them to the handlers of the other parts.
		/// Captions and most list items are filled by OnFormLoad.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			titleLabel = new LabelControl(); PrimaryButton = new SimpleButton(); SecondaryButton = new SimpleButton();
			ProfilePathEdit = new ButtonEdit(); nameEdit = new TextEdit(); nameLabel = new LabelControl();
			iconList = new ImageList(components); shapeCombo = new ImageComboBoxEdit(); Preview = new PictureBox();
			errorProvider = new ErrorProvider(components); mainSplit = new SplitContainerControl(); leftSplit = new SplitContainer();
			modeGroup = new RadioGroup(); widthLabel = new LabelControl(); heightLabel = new LabelControl(); modulusEdit = new TextEdit();
			materialCombo = new ComboBoxEdit(); gradeCombo = new ComboBoxEdit(); gradeLabel = new LabelControl(); densityEdit = new TextEdit();
			tabControl = new XtraTabControl(); generalPage = new XtraTabPage(); concretePage = new XtraTabPage(); tabIcons = new ImageList(components);
			useSymmetryCheck = new CheckEdit(); showGridCheck = new CheckEdit(); rotationLabel = new LabelControl(); rotationEdit = new TextEdit();
			angleLabel = new LabelControl(); thicknessLabel = new LabelControl(); lengthLabel = new LabelControl(); spanEdit = new TextEdit();
			spanLabel = new LabelControl(); coverLabel = new LabelControl(); coverEdit = new TextEdit(); coverUnitLabel = new LabelControl();
			densityLabel = new LabelControl(); modulusLabel = new LabelControl(); modulusCombo = new ComboBoxEdit(); yieldCombo = new ComboBoxEdit();
			yieldLabel = new LabelControl(); ultimateCombo = new ComboBoxEdit(); autoSizeCheck = new CheckEdit(); autoLoadCheck = new CheckEdit();
			typeCombo = new ImageComboBoxEdit(); coverPicture = new PictureBox(); rightSplit = new SplitContainer();
			validator = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this); sizeCombo = new ComboBoxEdit();
			includeHolesCheck = new CheckEdit(); holesLabel = new LabelControl(); holeDiameterLabel = new LabelControl(); holeDiameterEdit = new TextEdit();
			holeSpacingEdit = new TextEdit(); holeSpacingLabel = new LabelControl(); creepResultEdit = new ButtonEdit(); holeUnitLabel = new LabelControl();
			holeTypesCombo = new CheckedComboBoxEdit(); boltTypesCombo = new CheckedComboBoxEdit();
			loadGroup = new GroupBox(); supportGroup = new GroupBox(); anchorGroup = new GroupBox(); detailGroup = new GroupBox();
			supportLabel = new LabelControl(); supportCombo = new ComboBoxEdit(); supportTypeLabel = new LabelControl(); supportTypeCombo = new ComboBoxEdit();
			loadLabel = new LabelControl(); loadPathEdit = new ButtonEdit(); anchorPathEdit = new ButtonEdit(); anchorEdit = new TextEdit();
			anchorLabel = new LabelControl(); boltLabel = new LabelControl(); countLabel = new LabelControl(); countSpin = new SpinEdit();
			boltSizeLabel = new LabelControl(); boltSizesCombo = new CheckedComboBoxEdit(); edgeLabel = new LabelControl(); edgeDistanceLabel = new LabelControl();
			edgeSizesCombo = new CheckedComboBoxEdit(); pitchLabel = new LabelControl(); pitchEdit = new TextEdit(); gageLabel = new LabelControl();
			gageCombo = new ComboBoxEdit(); pitchUnitLabel = new LabelControl(); pitchCombo = new ComboBoxEdit(); finishLabel = new LabelControl();
			finishTypeLabel = new LabelControl(); weldLabel = new LabelControl(); weldEdit = new TextEdit(); weldSizeLabel = new LabelControl();
			weldModeGroup = new RadioGroup(); bottomSplit = new SplitContainer(); reportLabel = new LabelControl(); reportCombo = new ComboBoxEdit();
			reportTypeLabel = new LabelControl(); includeNotesCheck = new CheckEdit(); notesCombo = new ComboBoxEdit(); notesLabel = new LabelControl();
			languageCombo = new ComboBoxEdit(); languageLabel = new LabelControl(); unitsLabel = new LabelControl(); unitsCombo = new ComboBoxEdit();
			precisionCombo = new ComboBoxEdit(); roundingCombo = new ComboBoxEdit(); scaleCombo = new ComboBoxEdit(); scaleLabel = new LabelControl();
			detailTabs = new XtraTabControl(); loadTab = new XtraTabPage(); supportTab = new XtraTabPage(); weldTab = new XtraTabPage(); reportTab = new XtraTabPage();
			sideLabel = new LabelControl(); aggregateEdit = new ButtonEdit(); cementEdit = new ButtonEdit(); admixtureEdit = new ButtonEdit(); waterEdit = new ButtonEdit();
			plateThicknessEdit = new TextEdit(); plateThicknessLabel = new LabelControl(); plateWidthLabel = new LabelControl(); plateLengthLabel = new LabelControl();
			plateLengthEdit = new TextEdit(); plateUnitLabel = new LabelControl(); plateNoteLabel = new LabelControl(); plateNoteEdit = new TextEdit();
			plateCountLabel = new LabelControl(); plateIcons = new ImageList(components); extraTab = new XtraTabPage(); extraLabel = new LabelControl();
			extraNoteLabel = new LabelControl(); extraOptionsCombo = new CheckedComboBoxEdit(); extraChoiceCombo = new ComboBoxEdit(); optionsGroup = new GroupControl();
			optionOneCombo = new ComboBoxEdit(); optionTwoCombo = new ComboBoxEdit(); optionThreeCombo = new ComboBoxEdit(); concreteGradeComboBox = new ComboBoxEdit();
			optionCheck = new CheckEdit(); optionOneLabel = new LabelControl(); optionTwoLabel = new LabelControl(); optionThreeLabel = new LabelControl();
			optionFourLabel = new LabelControl(); exposureClassEdit = new ButtonEdit(); toolTips = new DevExpress.Utils.ToolTipController(); finalCombo = new ComboBoxEdit();

			SuspendLayout();

			// Lists whose items the code casts to or from enum values, in that order.
			for (SectionShape shape = SectionShape.Rectangle; shape <= SectionShape.TopStep; shape++)
				typeCombo.Properties.Items.Add(new ImageComboBoxItem(shape.ToString(), shape, (int)shape - (int)SectionShape.Rectangle));
			string[] angles = { "-90", "0", "90", "180", "" };
			for (int i = 0; i < angles.Length; i++) modeGroup.Properties.Items.Add(new RadioGroupItem(i, angles[i]));
			modeGroup.Properties.Columns = angles.Length;
			weldModeGroup.Properties.Items.Add(new RadioGroupItem(0, ""));
			weldModeGroup.Properties.Items.Add(new RadioGroupItem(1, ""));
			weldModeGroup.Properties.Columns = 2;
			for (int i = 0; i < 4; i++) extraOptionsCombo.Properties.Items.Add(new CheckedListBoxItem(i, ""));
			foreach (CoefficientTable.brandwerendheidEnum fire in new[] { CoefficientTable.brandwerendheidEnum.geen, CoefficientTable.brandwerendheidEnum.R30, CoefficientTable.brandwerendheidEnum.R60,
				CoefficientTable.brandwerendheidEnum.R90, CoefficientTable.brandwerendheidEnum.R120, CoefficientTable.brandwerendheidEnum.R180, CoefficientTable.brandwerendheidEnum.R240 })
				extraChoiceCombo.Properties.Items.Add(fire.ToString());
			foreach (CoefficientTable.brandwerendheidFigureEnum figure in Enum.GetValues(typeof(CoefficientTable.brandwerendheidFigureEnum)))
			{
				optionOneCombo.Properties.Items.Add(figure.ToString());
				optionTwoCombo.Properties.Items.Add(figure.ToString());
			}
			foreach (SectionCalculator.CrackMode mode in Enum.GetValues(typeof(SectionCalculator.CrackMode))) reportCombo.Properties.Items.Add(mode.ToString());
			foreach (En1995Model.ClimateClass climate in Enum.GetValues(typeof(En1995Model.ClimateClass))) languageCombo.Properties.Items.Add(climate.ToString());
			pitchCombo.Properties.Items.AddRange(new object[] { "0", "1", "2" });
			gageCombo.Properties.Items.AddRange(new object[] { "2", "3", "4", "5", "6" });
			scaleCombo.Properties.Items.AddRange(new object[] { "1", "2" });
			precisionCombo.Properties.Items.AddRange(new object[] { "1", "2" });
			roundingCombo.Properties.Items.AddRange(new object[] { "0", "6", "8", "10", "12" });
			unitsCombo.Properties.Items.AddRange(new object[] { "0", "6", "8", "10", "12" });
			foreach (int d in new[] { 6, 8, 10, 12, 14, 16 }) edgeSizesCombo.Properties.Items.Add(d);
			foreach (int s in new[] { 100, 150, 200, 250, 300 }) boltSizesCombo.Properties.Items.Add(s);
			foreach (int d in new[] { 8, 10, 12, 16, 20, 25, 32 })
			{
				boltTypesCombo.Properties.Items.Add(d);
				holeTypesCombo.Properties.Items.Add(d);
			}
			foreach (ButtonEdit edit in new ButtonEdit[] { ProfilePathEdit, creepResultEdit, cementEdit, waterEdit, aggregateEdit, admixtureEdit, anchorPathEdit, loadPathEdit, exposureClassEdit })
				edit.Properties.Buttons.Add(new EditorButton());
			countSpin.Properties.MinValue = 22;
			countSpin.Properties.MaxValue = 45;
			countSpin.Properties.Increment = 1;

			// Steel and timber page.
			optionsGroup.SetBounds(8, 300, 330, 140);
			Rows(optionsGroup, 8, 24, optionOneLabel, optionThreeCombo, optionTwoLabel, languageCombo, optionThreeLabel, notesCombo, optionFourLabel, concreteGradeComboBox);
			Rows(generalPage, 8, 8, nameLabel, ProfilePathEdit, widthLabel, shapeCombo, rotationLabel, nameEdit, angleLabel, modeGroup,
				heightLabel, materialCombo, gradeLabel, gradeCombo, modulusLabel, modulusEdit, densityLabel, densityEdit, thicknessLabel, optionCheck, lengthLabel, finalCombo);
			modeGroup.Width = 320;
			generalPage.Controls.Add(optionsGroup);

			// Concrete page: geometry, materials, covers and bars above, details below.
			loadGroup.SetBounds(4, 4, 330, 260);
			Rows(loadGroup, 8, 18, spanLabel, typeCombo, coverLabel, sizeCombo, coverUnitLabel, plateLengthEdit, plateWidthLabel, plateNoteEdit,
				plateThicknessLabel, plateThicknessEdit, plateLengthLabel, autoLoadCheck, plateUnitLabel, modulusCombo, plateNoteLabel, weldModeGroup, plateCountLabel, includeHolesCheck);
			supportGroup.SetBounds(340, 4, 330, 260);
			Rows(supportGroup, 8, 18, yieldLabel, ultimateCombo, sideLabel, yieldCombo, finishLabel, creepResultEdit, holesLabel, holeDiameterEdit,
				reportLabel, reportCombo, reportTypeLabel, autoSizeCheck, titleLabel, null);
			anchorGroup.SetBounds(4, 268, 330, 240);
			Rows(anchorGroup, 8, 18, anchorLabel, coverEdit, boltLabel, spanEdit, countLabel, rotationEdit, boltSizeLabel, anchorEdit,
				edgeLabel, anchorPathEdit, edgeDistanceLabel, loadPathEdit, finishTypeLabel, supportCombo, supportTypeLabel, supportTypeCombo);
			detailGroup.SetBounds(340, 268, 330, 240);
			Rows(detailGroup, 8, 18, supportLabel, cementEdit, loadLabel, waterEdit, useSymmetryCheck, aggregateEdit, showGridCheck, admixtureEdit,
				holeDiameterLabel, boltTypesCombo, holeSpacingLabel, holeTypesCombo, holeUnitLabel, holeSpacingEdit, weldLabel, exposureClassEdit);
			Rows(loadTab, 8, 8, pitchLabel, edgeSizesCombo, gageLabel, boltSizesCombo, pitchUnitLabel, gageCombo, weldSizeLabel, countSpin, notesLabel, pitchCombo);
			Rows(supportTab, 8, 8, unitsLabel, scaleCombo, scaleLabel, precisionCombo, languageLabel, roundingCombo, null, unitsCombo);
			Rows(weldTab, 8, 8, extraNoteLabel, pitchEdit, null, weldEdit, null, includeNotesCheck);
			Rows(reportTab, 8, 8, extraLabel, null);
			Rows(extraTab, 8, 8, null, extraOptionsCombo, null, extraChoiceCombo, null, optionOneCombo, null, optionTwoCombo);
			detailTabs.TabPages.AddRange(new XtraTabPage[] { loadTab, supportTab, weldTab, reportTab, extraTab });
			detailTabs.Dock = DockStyle.Fill;
			bottomSplit.Dock = DockStyle.Fill;
			bottomSplit.Orientation = Orientation.Horizontal;
			bottomSplit.SplitterDistance = 300;
			bottomSplit.Panel1.AutoScroll = true;
			bottomSplit.Panel1.Controls.AddRange(new Control[] { loadGroup, supportGroup, anchorGroup, detailGroup });
			bottomSplit.Panel2.Controls.Add(detailTabs);
			concretePage.Controls.Add(bottomSplit);

			tabControl.TabPages.AddRange(new XtraTabPage[] { generalPage, concretePage });
			tabControl.Dock = DockStyle.Fill;

			// Drawings: the steel profile above, the concrete section below; the page shown picks one.
			Preview.Dock = DockStyle.Fill;
			Preview.BackColor = Color.White;
			coverPicture.Dock = DockStyle.Fill;
			coverPicture.BackColor = Color.White;
			leftSplit.Dock = DockStyle.Fill;
			leftSplit.Orientation = Orientation.Horizontal;
			leftSplit.Panel1.Controls.Add(Preview);
			leftSplit.Panel2.Controls.Add(coverPicture);
			leftSplit.Panel2Collapsed = true;
			mainSplit.Dock = DockStyle.Fill;
			mainSplit.Panel1.Controls.Add(tabControl);
			mainSplit.Panel2.Controls.Add(leftSplit);
			mainSplit.Size = new Size(1030, 600);
			mainSplit.FixedPanel = FixedPanel.Panel1;
			mainSplit.SplitterDistance = 560;

			PrimaryButton.SetBounds(620, 2, 75, 25);
			SecondaryButton.SetBounds(535, 2, 75, 25);
			PrimaryButton.DialogResult = DialogResult.OK;
			SecondaryButton.DialogResult = DialogResult.Cancel;
			rightSplit.Dock = DockStyle.Fill;
			rightSplit.Orientation = Orientation.Horizontal;
			rightSplit.FixedPanel = FixedPanel.Panel2;
			rightSplit.Panel1.Controls.Add(mainSplit);
			rightSplit.Panel2.Controls.AddRange(new Control[] { PrimaryButton, SecondaryButton });

			AcceptButton = PrimaryButton;
			CancelButton = SecondaryButton;
			ClientSize = new Size(1030, 650);
			Controls.Add(rightSplit);
			StartPosition = FormStartPosition.CenterParent;

			// Steel and timber page.
			Load += OnFormLoad;
			Shown += OnFormShown;
			Resize += HandleResize;
			Preview.Paint += OnCanvasPaint;
			Preview.MouseMove += OnCanvasMouseMove;
			Preview.MouseDoubleClick += (s, e) => EditDimension();
			ProfilePathEdit.ButtonClick += (s, e) => HandlePathEditClick(s, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			ProfilePathEdit.Leave += (s, e) => { if (!isCheckingInput) OnProfileNameEntered(s, e); };
			shapeCombo.SelectedIndexChanged += OnShapeChanged;
			modeGroup.SelectedIndexChanged += OnAngleModeChanged;
			foreach (Control edit in new Control[] { nameEdit, modulusEdit, densityEdit })
				edit.Leave += (s, e) => { OnSectionRefresh(s, e); UpdateSectionReport(); };
			gradeCombo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) OnProductChanged(s, e); };
			concreteGradeComboBox.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) OnConcreteGradeChanged(s, e); };
			optionThreeCombo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) { OnStrengthClassChanged(s, e); OnSectionRefresh(s, e); UpdateSectionReport(); } };
			optionCheck.CheckedChanged += (s, e) => { if (!isCheckingInput) OnOverrideChanged(s, e); };
			foreach (ComboBoxEdit combo in new ComboBoxEdit[] { materialCombo, languageCombo, notesCombo, finalCombo })
				combo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) OnSteelTabClick(s, e); };
			tabControl.SelectedIndexChanged += (s, e) =>
			{
				leftSplit.Panel1Collapsed = tabControl.SelectedTabPage == concretePage;
				leftSplit.Panel2Collapsed = tabControl.SelectedTabPage != concretePage;
			};

			// Concrete page.
			coverPicture.Paint += OnCoverPaint;
			coverPicture.MouseMove += OnCoverMouseMove;
			coverPicture.MouseDoubleClick += (s, e) => ShowValueEditor();
			coverEdit.Leave += OnTopEdited;
			spanEdit.Leave += OnBottomEdited;
			rotationEdit.Leave += OnSideEdited;
			anchorEdit.Leave += OnCoverChanged;
			yieldCombo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) OnSteelValueChanged(s, e); };
			supportCombo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) OnFinishChanged(s, e); };
			supportTypeCombo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) OnFinishChanged(s, e); };
			creepResultEdit.ButtonClick += OnCreepSettingsClick;
			creepResultEdit.KeyPress += OnCreepKeyPress;
			creepResultEdit.Leave += OnCreepResultUpdate;
			cementEdit.ButtonClick += OnCementEditClick;
			aggregateEdit.ButtonClick += OnAggregateEditClick;
			waterEdit.ButtonClick += OnWaterEditClick;
			admixtureEdit.ButtonClick += OnAdmixtureEditClick;
			anchorPathEdit.ButtonClick += OnEditNotesTopClick;
			loadPathEdit.ButtonClick += OnEditNotesBottomClick;
			exposureClassEdit.ButtonClick += (s, e) => OnExposureEditClick(s, e);
			foreach (Control edit in new Control[] { plateLengthEdit, plateNoteEdit, plateThicknessEdit, holeDiameterEdit, holeSpacingEdit, pitchEdit, weldEdit,
				cementEdit, waterEdit, aggregateEdit, admixtureEdit, anchorPathEdit, loadPathEdit, exposureClassEdit, countSpin })
				edit.Leave += RefreshCoverState;
			foreach (ComboBoxEdit combo in new ComboBoxEdit[] { typeCombo, sizeCombo, ultimateCombo, modulusCombo, reportCombo, pitchCombo, gageCombo,
				scaleCombo, precisionCombo, roundingCombo, unitsCombo, extraChoiceCombo, optionOneCombo, optionTwoCombo })
				combo.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) RefreshCoverState(s, e); };
			foreach (CheckedComboBoxEdit combo in new CheckedComboBoxEdit[] { boltTypesCombo, holeTypesCombo, edgeSizesCombo, boltSizesCombo, extraOptionsCombo })
				combo.EditValueChanged += (s, e) => { if (!isCheckingInput) RefreshCoverState(s, e); };
			foreach (CheckEdit check in new CheckEdit[] { useSymmetryCheck, showGridCheck, autoSizeCheck, autoLoadCheck, includeHolesCheck, includeNotesCheck })
				check.CheckedChanged += (s, e) => { if (!isCheckingInput) RefreshCoverState(s, e); };
			weldModeGroup.SelectedIndexChanged += (s, e) => { if (!isCheckingInput) RefreshCoverState(s, e); };
			PrimaryButton.Click += OnResetClick;
			Activated += OnFocusRequested;

			// The model value each numeric edit shows, for text that cannot be read.
			modelValues[plateLengthEdit] = () => ConcreteProfile.m_h;
			modelValues[plateNoteEdit] = () => ConcreteProfile.m_b;
			modelValues[plateThicknessEdit] = () => ConcreteProfile.m_hDruklaag;
			modelValues[coverEdit] = () => ConcreteProfile.m_c_boven;
			modelValues[spanEdit] = () => ConcreteProfile.m_c_onder;
			modelValues[rotationEdit] = () => ConcreteProfile.m_c_zijkant;
			modelValues[anchorEdit] = () => ConcreteProfile.m_cdev;
			modelValues[creepResultEdit] = () => ConcreteProfile.m_kruip;
			modelValues[holeDiameterEdit] = () => ConcreteProfile.m_korrel;
			modelValues[holeSpacingEdit] = () => ConcreteProfile.m_stortsleuf;
			modelValues[pitchEdit] = () => ConcreteProfile.m_h_equiv;
			modelValues[weldEdit] = () => ConcreteProfile.m_b_equiv;
			modelValues[modulusEdit] = () => ElasticModulus;
			modelValues[densityEdit] = () => Density;
			modelValues[nameEdit] = () => baseAngle;

			UpdateShapeItems();
			UpdateMaterialList();
			ResumeLayout(false);
		}

		/// <summary>Lays out (label, editor) pairs in rows; either may be null.</summary>
		private static void Rows(Control parent, int x, int y, params Control[] pairs)
		{
			for (int i = 0; i + 1 < pairs.Length; i += 2, y += RowHeight)
			{
				if (pairs[i] != null)
				{
					pairs[i].SetBounds(x, y + 3, 140, 20);
					parent.Controls.Add(pairs[i]);
				}
				if (pairs[i + 1] != null)
				{
					pairs[i + 1].SetBounds(x + 150, y, 160, pairs[i + 1] is RadioGroup ? 24 : 20);
					parent.Controls.Add(pairs[i + 1]);
				}
			}
		}
	}
}
