using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ConcreteDesign {
	/// <summary>
	/// Input panel for one member check. It moves values between the editors and the focused
	/// Module204 calculation, triggers recalculation, paints the diagram preview and writes the
	/// report section.
	/// </summary>
	public class ProfileEditorControl : XtraUserControl {
		#region Members
		public GalveZo.Module204 CurrentModule;  //Module
		bool isLoading;
		private System.ComponentModel.IContainer components;
		public TextEdit DescriptionEdit;
		private TextEdit loadZEdit;
		private LabelControl loadZUnitLabel;
		private LabelControl loadZLabel;
		private TextEdit momentEnd2Edit;
		private LabelControl momentEnd2UnitLabel;
		private LabelControl momentEnd2Label;
		private TextEdit momentEnd1Edit;
		private LabelControl momentEnd1UnitLabel;
		private LabelControl momentEnd1Label;
		private TextEdit axialForceEdit;
		private LabelControl axialForceUnitLabel;
		private LabelControl axialForceLabel;
		private LabelControl profileLabel;
		private ButtonEdit profileEdit;
		private TextEdit bucklingLengthYEdit;
		private LabelControl bucklingLengthYSymbolLabel;
		private LabelControl bucklingLengthYUnitLabel;
		private LabelControl bucklingLengthZSymbolLabel;
		private TextEdit bucklingLengthZEdit;
		private LabelControl bucklingLengthZUnitLabel;
		private TextEdit lengthEdit;
		private LabelControl lengthSymbolLabel;
		private LabelControl lengthUnitLabel;
		private LabelControl bucklingLengthSymbolLabel;
		private TextEdit bucklingLengthEdit;
		private LabelControl bucklingLengthUnitLabel;
		private GroupControl geometryGroup;
		private GroupControl loadsGroup;
		private LabelControl bucklingModeLabel;
		private ComboBoxEdit bucklingModeCombo;
		private ComboBoxEdit zRefCombo;
		private LabelControl eccentricityLabel;
		private TextEdit eccentricityEdit;
		private PictureBox previewBox;
		private SplitContainer mainSplit;
		private SplitContainer previewSplit;
		private LabelControl bucklingLengthCaption;
		private LabelControl bucklingLengthZCaption;
		private LabelControl bucklingLengthYCaption;
		private LabelControl lengthCaption;
		public DevExpress.XtraEditors.DXErrorProvider.ErrorType ValidationErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
		public DevExpress.XtraEditors.DXErrorProvider.ErrorType WarningErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;

		private const float LabelColumn = 0f;
		private const float LeftColumn = 196.85039f;
		private const float RightColumn = 413.38583f;
		private const float EqualsOffset = 47.244095f;
		private const float ValueWidth = 102.362206f;
		private const float UnitGap = 15.748032f;
		#endregion
		public ProfileEditorControl() {
			InitializeComponent();
		}

		#region Editor
		/// <summary>
		/// Shared handler for every input editor and combo. It recalculates only for user edits,
		/// not while LoadInputs is filling the editors.
		/// </summary>
		private void OnInputChanged(object sender, EventArgs e) {
			if (!isLoading) AppConstants.MainForm.Recalculate();
		}

		/// <summary>
		/// When store is true, the editor values are written into the module. Otherwise the editors
		/// are filled from the module. Either way, the profile form's selection is cleared
		/// afterwards.
		/// </summary>
		public void SetLoadedState(bool store) {
			if (store) {
				StoreInputs();
			} else {
				LoadInputs();
			}
			AppConstants.MainForm.CurrentProfile.ClearSelectedItems();
		}

		public void RefreshPreview() {
			previewBox.Invalidate();
		}

		// MainForm's panel contract (MainForm.Preview/.ModulePrint) onto this panel's own methods.
		public void RefreshView() { RefreshPreview(); }
		public void Render(GalveZo.Berekening_Module204 calculation) { ShowModule(calculation); }
		public void Print(GalveZo.Berekening_Module204 calculation) { ShowModule(calculation); }
		public void PrintForm() { ShowModule(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module204); }

		private void LoadInputs() {
			// A null Tag, or a Tag of any other type, returns early.
			GalveZo.Berekening_Module204 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module204;
			if (calculation == null) {
				return;
			}
			CurrentModule = calculation.module;
			// InitializeLabels clears and refills both combos, so it has to run before the
			// SelectedIndex assignments below or the indices would point into an empty list.
			InitializeLabels();
			// While isLoading is set, the EditValueChanged handlers skip Recalculate and Modified,
			// so filling the editors from the model does not count as a user edit.
			isLoading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			profileEdit.Text = CurrentModule.m_prof.Description;
			string format = StringTable.GetFormat(2693);
			lengthEdit.Text = string.Format(format, CurrentModule.Length);
			bucklingLengthYEdit.Text = string.Format(format, CurrentModule.BucklingLengthY);
			bucklingLengthZEdit.Text = string.Format(format, CurrentModule.BucklingLengthZ);
			bucklingLengthEdit.Text = string.Format(format, CurrentModule.BucklingLength);
			// This cast and the one in StoreInputs assume the combo items are in the same order as
			// the BucklingMode values. The report relies on the same order, with index 0 taking
			// text 4584.
			bucklingModeCombo.SelectedIndex = (int)CurrentModule.m_buckling_mode;
			axialForceEdit.Text = string.Format(format, CurrentModule.AxialForce);
			momentEnd1Edit.Text = string.Format(format, CurrentModule.MomentEnd1);
			momentEnd2Edit.Text = string.Format(format, CurrentModule.MomentEnd2);
			loadZEdit.Text = string.Format(format, CurrentModule.LoadZ);
			eccentricityEdit.Text = string.Format(format, CurrentModule.EccentricityZ);
			// The combo order must match LoadDirection, because the report looks up text 181 +
			// ZRef and InitializeLabels adds texts 181 to 183 in that order.
			zRefCombo.SelectedIndex = (int)CurrentModule.ZRef;
			isLoading = false;
		}

		private void StoreInputs() {
			MainForm main = AppConstants.MainForm;
			DevExpress.XtraTreeList.Nodes.TreeListNode node = main.ProjectTree.FocusedNode;
			GalveZo.Berekening calculation = (GalveZo.Berekening)node.Tag;
			// Returns without storing anything when the focused node has no calculation or belongs
			// to another module kind.
			if (calculation == null || calculation.mod != CalcKind.Module204) {
				return;
			}
			GalveZo.Berekening_Module204 moduleCalculation = (GalveZo.Berekening_Module204)node.Tag;
			if (moduleCalculation == null) {
				return;
			}
			CurrentModule = moduleCalculation.module;
			DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
			CurrentModule.m_prof.Description = profileEdit.Text;
			// The (int) casts truncate toward zero, so an entered 12.7 is stored as 12. Lengths
			// and the axial force have a lower bound of 0. Moments, load and eccentricity accept
			// main.LowerBound.
			CurrentModule.Length = (int)main.ValidateRange(lengthEdit, main.translator.GetText(286), 0d, main.UpperBound, true, errorType);
			CurrentModule.BucklingLengthY = (int)main.ValidateRange(bucklingLengthYEdit, main.translator.GetText(1112), 0d, main.UpperBound, false, errorType);
			CurrentModule.BucklingLengthZ = (int)main.ValidateRange(bucklingLengthZEdit, main.translator.GetText(1113), 0d, main.UpperBound, false, errorType);
			CurrentModule.BucklingLength = (int)main.ValidateRange(bucklingLengthEdit, main.translator.GetText(1104), 0d, main.UpperBound, false, errorType);
			CurrentModule.m_buckling_mode = (CalcEngine.BucklingMode)bucklingModeCombo.SelectedIndex;
			CurrentModule.AxialForce = (double)main.ValidateRange(axialForceEdit, StringTable.GetFormat(223609), 0d, main.UpperBound, false, errorType);
			CurrentModule.MomentEnd1 = (double)main.ValidateRange(momentEnd1Edit, StringTable.GetFormat(362344), main.LowerBound, main.UpperBound, false, errorType);
			CurrentModule.MomentEnd2 = (double)main.ValidateRange(momentEnd2Edit, StringTable.GetFormat(362355), main.LowerBound, main.UpperBound, false, errorType);
			CurrentModule.LoadZ = (double)main.ValidateRange(loadZEdit, StringTable.GetFormat(362366), main.LowerBound, main.UpperBound, false, errorType);
			CurrentModule.EccentricityZ = (double)main.ValidateRange(eccentricityEdit, StringTable.GetFormat(60709), main.LowerBound, main.UpperBound, false, errorType);
			CurrentModule.ZRef = (LoadDirection)zRefCombo.SelectedIndex;
			// The results are refreshed only while the main form is not busy. The inputs above are
			// stored in either case.
			if (!main.IsBusy) {
				main.RefreshResults();
			}
		}

		public void ShowModule(GalveZo.Berekening_Module204 calculation) {
			// This does nothing while the main form is busy, so no calculation or report is
			// produced during that time.
			if (calculation == null || AppConstants.MainForm.IsBusy) {
				return;
			}
			CurrentModule = calculation.module;
			// WriteReport reads form.results and form.Weight, so the profile form has to be
			// filled and its section report updated before the report is written.
			PrepareProfileForm();
			CurrentModule.Calculate();
			WriteReport(calculation);
			previewBox.Invalidate();
		}

		private void PrepareProfileForm() {
			GalveZo.IProfile profile = CurrentModule.m_prof;
			ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
			form.displayText = profile.m_desc;
			form.SectionArea = profile.A;
			form.Weight = profile.G;
			form.Density = profile.m_gew;
			form.ElasticModulus = profile.E;
			form.Inertia = profile.m_I;
			form.TopSectionModulus = profile.m_Wy_el1;
			form.BottomSectionModulus = profile.m_Wy_el2;
			form.baseAngle = profile.m_angle;
			form.plotType = (SectionShape)profile.m_shape;
			form.ActiveTab = (MaterialType)profile.m_materialtype;
			form.SelectedProduct = profile.m_materialname;
			form.ProfileHeight = profile.m_h;
			form.Width1 = profile.m_b1;
			form.Width2 = profile.m_b2;
			form.FlangeThickness1 = profile.m_tf1;
			form.FlangeThickness2 = profile.m_tf2;
			form.WebThickness = profile.m_tw;
			form.Radius1 = profile.m_r1;
			form.Radius2 = profile.m_r2;
			form.Slope = profile.m_slope1;
			form.Axis = profile.m_process;
			form.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.DeepCopy();
			form.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.DeepCopy();
			// Filling the form is not treated as a user edit, so IsDirty is reset before the
			// section report is updated.
			form.IsDirty = false;
			form.UpdateSectionReport();
		}

		private void WriteReport(GalveZo.Berekening_Module204 calculation) {
			CurrentModule = calculation.module;
			ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
			MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
			LanguageStrings text = AppConstants.MainForm.translator;
			bool collectAll;
			// Casting to object forces a reference comparison. The section, input and diagram
			// blocks are written only when the writer's Graph is a different instance from the
			// printing system's. Otherwise only the results heading and the checks are written.
			if ((object)writer.Graph != (object)writer.PrintingSystem.Graph) {
				if (AppConstants.MainForm.OptionsForm.NewPageCheck.Checked) {
					AppConstants.MainForm.InsertPageBreak();
				} else {
					writer.EnsureSpace(15);
				}
				float sectionWidthMm = 150f;
				float sectionHeightMm = 60f;
				// Millimetres times 100 / 25.4 gives hundredths of an inch. For example, 150 mm
				// becomes about 590.6 and 60 mm about 236.2.
				float sectionWidth = (float)(sectionWidthMm * 100f / 25.4);
				float sectionHeight = (float)(sectionHeightMm * 100f / 25.4);
				// Reserves room for the picture height in text lines plus 3. With a font height of
				// 12, 236.2 / 12 + 3 = 22.7, which truncates to 22.
				int lines = (int)(sectionHeight / writer.Graph.Font.GetHeight() + 3f);
				writer.EnsureSpace(lines + 10);
				writer.LineFeed(1f);
				writer.SetFont(AppConstants.MainForm.HeadingFont);
				GalveZo.IProfile profile = CurrentModule.m_prof;
				string process = (int)profile.m_process == 0 ? text.GetText(612)
					: profile.m_process == BendingAxis.Y ? text.GetText(613)
					: profile.m_process == BendingAxis.Z ? text.GetText(614) : "";
				writer.Write(string.Format(StringTable.GetFormat(362375), text.GetText(1500).ToUpper(), calculation.omschrijving, process), true, "");
				writer.LineFeed(2f);
				writer.Write(text.GetText(208).ToUpper(), false, "");
				writer.SetFont(AppConstants.MainForm.BodyFont);
				writer.LineFeed(2f);
				writer.SetFont(AppConstants.MainForm.SubheadingFont);
				writer.Write(string.Format(StringTable.GetFormat(35937), profile.Description, profile.m_materialname), false, "");
				writer.LineFeed(1f);
				// If the metafile cannot be created, the report stops here. The heading and title
				// lines already written stay in place.
				if (!RenderMetafile(g => form.DrawProfileOutline(g, sectionWidth, sectionHeight, DrawMode.Refresh, true))) {
					return;
				}
				writer.InsertMetafile(AppConstants.MainForm.MetafilePath);
				writer.LineFeed(1f);
				writer.SetFont(AppConstants.MainForm.BodyFont);
				writer.LineFeed(2f);
				writer.SetAutoWrap(false);

				ContourOffsetter section = form.results;
				// The section modulus uses the larger fibre distance from the centroid. If MaxY -
				// CentroidY = 120 and CentroidY - MinY = 80, InertiaY is divided by 120. If both
				// distances are zero, the double division gives infinity or NaN rather than
				// throwing.
				double sectionModulusY = section.InertiaY / Math.Max(section.MaxY - section.CentroidY, section.CentroidY - section.MinY);
				double sectionModulusZ = section.InertiaZ / Math.Max(section.MaxZ - section.CentroidZ, section.CentroidZ - section.MinZ);
				string lengthFormat = StringTable.GetFormat(317779);
				string propertyFormat = StringTable.GetFormat(317744);
				string mm = StringTable.GetFormat(188654);

				writer.EnsureSpace(5);
				writer.Write(LabelColumn, text.GetText(153));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(317800), lengthFormat, section.CentroidZ - section.MinZ, mm);
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(317813), lengthFormat, section.CentroidY - section.MinY, mm);
				writer.LineFeed(1f);
				writer.Write(LabelColumn, text.GetText(154));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(317826), lengthFormat, section.CentroidZ - section.MaxZ, mm);
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(317839), lengthFormat, section.CentroidY - section.MaxY, mm);
				writer.LineFeed(1f);
				writer.EnsureSpace(5);
				writer.Write(LabelColumn, text.GetText(155));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(317852), lengthFormat, 0, mm);
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(317861), lengthFormat, 0, mm);
				writer.LineFeed(1f);
				writer.Write(LabelColumn, text.GetText(117) + StringTable.GetFormat(173688) + text.GetText(118));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(3441), lengthFormat, section.Area, StringTable.GetFormat(317883));
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(60674), lengthFormat, form.Weight, StringTable.GetFormat(317894));
				writer.LineFeed(1f);
				writer.EnsureSpace(5);
				writer.Write(LabelColumn, text.GetText(156));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(317903), propertyFormat, section.StaticMomentY, StringTable.GetFormat(317925));
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(317936), propertyFormat, section.StaticMomentZ, StringTable.GetFormat(317925));
				writer.LineFeed(1f);
				writer.Write(LabelColumn, text.GetText(157));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(317945), propertyFormat, section.InertiaY, StringTable.GetFormat(317967));
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(317978), propertyFormat, section.InertiaZ, StringTable.GetFormat(317967));
				writer.LineFeed(1f);
				writer.EnsureSpace(5);
				writer.Write(LabelColumn, text.GetText(158));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(317987), lengthFormat, section.RadiusY, mm);
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(317996), lengthFormat, section.RadiusZ, mm);
				writer.LineFeed(1f);
				writer.EnsureSpace(5);
				writer.Write(LabelColumn, text.GetText(159));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(318005), propertyFormat, sectionModulusY, StringTable.GetFormat(317925));
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(318020), propertyFormat, sectionModulusZ, StringTable.GetFormat(317925));
				writer.LineFeed(1f);
				// The principal-axis rows are printed only when the principal angle differs from
				// zero by more than 0.1.
				if (Math.Abs(section.PrincipalAngle) > 0.1) {
					writer.Write(LabelColumn, text.GetText(123));
					WriteQuantity(writer, LeftColumn, StringTable.GetFormat(318035), propertyFormat, section.ProductOfInertia, StringTable.GetFormat(317925));
					WriteQuantity(writer, RightColumn, text.GetText(212), StringTable.GetFormat(318046), section.PrincipalAngle, text.GetText(213));
					writer.LineFeed(1f);
					writer.EnsureSpace(5);
					writer.Write(LabelColumn, text.GetText(157));
					WriteQuantity(writer, LeftColumn, StringTable.GetFormat(318069), propertyFormat, section.PrincipalInertia1, StringTable.GetFormat(317967));
					WriteQuantity(writer, RightColumn, StringTable.GetFormat(318082), propertyFormat, section.PrincipalInertia2, StringTable.GetFormat(317967));
					writer.LineFeed(1f);
					writer.Write(LabelColumn, text.GetText(158));
					WriteQuantity(writer, LeftColumn, StringTable.GetFormat(318095), lengthFormat, section.PrincipalRadius1, mm);
					WriteQuantity(writer, RightColumn, StringTable.GetFormat(318108), lengthFormat, section.PrincipalRadius2, mm);
					writer.LineFeed(1f);
				}
				writer.EnsureSpace(5);
				writer.Write(LabelColumn, text.GetText(160));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(318121), lengthFormat, section.CentroidY - section.ShearCenterY, mm);
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(318130), lengthFormat, section.CentroidZ - section.ShearCenterZ, mm);
				writer.LineFeed(1f);
				writer.Write(LabelColumn, text.GetText(161));
				WriteQuantity(writer, LeftColumn, StringTable.GetFormat(318139), propertyFormat, section.TorsionConstant, StringTable.GetFormat(317925));
				WriteQuantity(writer, RightColumn, StringTable.GetFormat(318154), propertyFormat, section.WarpingConstant, StringTable.GetFormat(317925));
				writer.LineFeed(2f);

				writer.EnsureSpace(7);
				writer.SetFont(AppConstants.MainForm.SectionFont);
				writer.Write(text.GetText(44), false, "");
				writer.LineFeed(1f);
				writer.SetFont(AppConstants.MainForm.BodyFont);
				writer.Write(string.Format(StringTable.GetFormat(362404), text.GetText(286), CurrentModule.Length), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362461), text.GetText(1112), CurrentModule.BucklingLengthY), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362530), text.GetText(1113), CurrentModule.BucklingLengthZ), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362599), text.GetText(1104), CurrentModule.BucklingLength), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362664), text.GetText(4583), (int)CurrentModule.m_buckling_mode == 0 ? text.GetText(4584) : text.GetText(4585)), false, "");
				writer.LineFeed(2f);

				writer.EnsureSpace(7);
				writer.SetFont(AppConstants.MainForm.SectionFont);
				writer.Write(text.GetText(3503), false, "");
				writer.LineFeed(1f);
				writer.SetFont(AppConstants.MainForm.BodyFont);
				writer.Write(string.Format(StringTable.GetFormat(362689), CurrentModule.AxialForce), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362734), CurrentModule.MomentEnd1), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362785), CurrentModule.MomentEnd2), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362836), CurrentModule.LoadZ), false, "");
				writer.LineFeed(1f);
				writer.Write(string.Format(StringTable.GetFormat(362887), CurrentModule.EccentricityZ, text.GetText(181 + (int)CurrentModule.ZRef)), false, "");
				writer.LineFeed(2f);

				float diagramWidthMm = 150f;
				float diagramHeightMm = 70f;
				float diagramWidth = (float)(diagramWidthMm * 100f / 25.4);
				float diagramHeight = (float)(diagramHeightMm * 100f / 25.4);
				if (!RenderMetafile(g => AppConstants.MainForm.DrawDiagram(g, 1d, 1d, diagramWidth, diagramHeight, DrawMode.Refresh, Orientation2.Horizontal2))) {
					return;
				}
				writer.InsertMetafile(AppConstants.MainForm.MetafilePath);
				writer.LineFeed(1f);
			}
			writer.EnsureSpace(10);
			writer.SetFont(AppConstants.MainForm.HeadingFont);
			writer.LineFeed(1f);
			writer.Write(text.GetText(180).ToUpper() + StringTable.GetFormat(3571) + text.GetText(694), false, "");
			writer.SetFont(AppConstants.MainForm.BodyFont);
			writer.LineFeed(2f);
			AppConstants.MainForm.LogFirstDetail();
			AppConstants.MainForm.BuildReportPages(CurrentModule.Res.ReportLines);
			// The OptionCheckItem state decides whether CollectResults gathers all results. The
			// list it fills is what is sorted and reported below.
			collectAll = AppConstants.MainForm.OptionCheckItem.Checked;
			CurrentModule.CollectResults(collectAll);
			if (CurrentModule.Res.Checks.Count > 0) {
				// Sorts the checks by Value in descending order, so index 0 holds the largest
				// unity check and becomes the governing one reported below.
				CurrentModule.Res.Checks.Sort((first, second) => second.Value.CompareTo(first.Value));
				NamedValue governing = CurrentModule.Res.Checks[0];
				string ratio = "";
				// A governing value of exactly 99999 leaves the ratio text empty, so the info
				// label shows only the check name.
				if (governing.Value != 99999d) {
					ratio = string.Format(StringTable.GetFormat(192270), governing.Value);
				}
				AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), ratio, governing.Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
				// A Kind of 0 shows the OK icon. Any other kind shows the critical icon,
				// independent of whether the ratio exceeds 1.
				AppConstants.MainForm.placeholderImage.Image = (int)governing.Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;
				writer.LineFeed(1f);
				writer.SetFont(AppConstants.MainForm.HeadingFont);
				// A ratio of exactly 1 still counts as passing. Only values above 1 are written in
				// bold with the accent colour.
				if (governing.Value <= 1d) {
					writer.Write(string.Format(StringTable.GetFormat(192331), text.GetText(5100), text.GetText(1030054), text.GetText(4505)), false, "");
				} else {
					writer.SetFont(AppConstants.MainForm.boldFont);
					writer.SetColor(AppConstants.MainForm.accentColor);
					writer.Write(string.Format(StringTable.GetFormat(192356), text.GetText(5100), text.GetText(1030054), text.GetText(4506)), false, "");
					writer.SetFont(AppConstants.MainForm.BodyFont);
					writer.SetColor(Color.Black);
				}
				writer.LineFeed(1f);
			} else {
				// With no checks, the info label gets the default values 0 and 99 and the status
				// shows the OK icon.
				AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
				AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
			}
			writer.LineFeed(1f);
		}

		/// <summary>
		/// Lays out one report cell. The symbol goes at column, the equals sign at column +
		/// EqualsOffset, and the value is right-aligned within ValueWidth. The unit follows after
		/// UnitGap. In the left column the unit starts at about 362.2, which is before RightColumn
		/// at about 413.4.
		/// </summary>
		private static void WriteQuantity(MainForm.ReportWriter writer, float column, string symbol, string format, object value, string unit) {
			writer.Write(column, symbol);
			writer.Write(column + EqualsOffset, StringTable.GetFormat(62318));
			string formatted = string.Format(format, value);
			writer.SetNextColumn(ValueWidth, StringAlignment.Far);
			writer.Write(formatted, false, "");
			writer.Write(column + EqualsOffset + ValueWidth + UnitGap, unit);
		}

		/// <summary>
		/// Records a drawing into the file at MainForm.MetafilePath, using this control's screen
		/// device context as the reference. The hdc is released and the screen Graphics disposed on
		/// both paths. On failure, the exception message is shown and false is returned.
		/// </summary>
		private bool RenderMetafile(Action<Graphics> draw) {
			Metafile metafile = null;
			Graphics screen = CreateGraphics();
			IntPtr hdc = screen.GetHdc();
			AppConstants.MainForm.PrepareMetafile();
			try {
				metafile = new Metafile(AppConstants.MainForm.MetafilePath, hdc);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				screen.ReleaseHdc(hdc);
				screen.Dispose();
				return false;
			}
			screen.ReleaseHdc(hdc);
			screen.Dispose();
			Graphics g = Graphics.FromImage(metafile);
			g.CompositingQuality = CompositingQuality.HighQuality;
			draw(g);
			// The Graphics is disposed before the metafile, so the recording is finished before
			// the caller inserts the file by its path.
			g.Dispose();
			metafile.Dispose();
			return true;
		}

		public void InitializeLabels() {
			LanguageStrings text = AppConstants.MainForm.translator;
			geometryGroup.Text = text.GetText(44);
			loadsGroup.Text = text.GetText(79);
			profileLabel.Text = text.GetText(58);
			zRefCombo.Properties.Items.Clear();
			zRefCombo.Properties.Items.Add(text.GetText(181));
			zRefCombo.Properties.Items.Add(text.GetText(182));
			zRefCombo.Properties.Items.Add(text.GetText(183));
			bucklingModeLabel.Text = text.GetText(4583);
			bucklingModeCombo.Properties.Items.Clear();
			bucklingModeCombo.Properties.Items.Add(text.GetText(4584));
			bucklingModeCombo.Properties.Items.Add(text.GetText(4585));
			lengthCaption.Text = text.GetText(286);
			lengthEdit.SuperTip.Items.Clear();
			lengthEdit.SuperTip.Items.AddTitle(StringTable.GetFormat(5114));
			lengthEdit.SuperTip.Items.Add(text.GetText(286));
			bucklingLengthYCaption.Text = text.GetText(1112);
			bucklingLengthYEdit.SuperTip.Items.Clear();
			bucklingLengthYEdit.SuperTip.Items.AddTitle(StringTable.GetFormat(362936));
			bucklingLengthYEdit.SuperTip.Items.Add(text.GetText(1112));
			bucklingLengthZCaption.Text = text.GetText(1113);
			bucklingLengthZEdit.SuperTip.Items.Clear();
			bucklingLengthZEdit.SuperTip.Items.AddTitle(StringTable.GetFormat(362947));
			bucklingLengthZEdit.SuperTip.Items.Add(text.GetText(1113));
			bucklingLengthCaption.Text = text.GetText(1104);
			bucklingLengthEdit.SuperTip.Items.Clear();
			bucklingLengthEdit.SuperTip.Items.AddTitle(StringTable.GetFormat(362958));
			bucklingLengthEdit.SuperTip.Items.Add(text.GetText(1104));
		}

		private void OnDescriptionChanged(object sender, EventArgs e) {
			AppConstants.MainForm.UpdateCaption("", DescriptionEdit.Text);
			AppConstants.MainForm.detailsGroup.Text = DescriptionEdit.Text;
			// The caption and group title follow the text even while loading. Only user edits mark
			// the project as modified.
			if (!isLoading) { AppConstants.MainForm.Modified = true; }
		}

		private void FillProfileForm() {
			ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
			GalveZo.IProfile profile = CurrentModule.m_prof;
			form.ElasticModulus = profile.m_E;
			form.SectionArea = profile.A;
			form.Inertia = profile.m_I;
			form.TopSectionModulus = profile.m_Wy_el1;
			form.BottomSectionModulus = profile.m_Wy_el2;
			form.Density = profile.m_gew;
			form.Weight = profile.m_G;
			form.ActiveTab = (MaterialType)profile.m_materialtype;
			form.SelectedProduct = profile.m_materialname;
			// UpdateMaterial runs after the material tab and product are set and before the shape
			// values are filled.
			form.UpdateMaterial();
			form.baseAngle = profile.m_angle;
			form.plotType = (SectionShape)profile.m_shape;
			form.ProfileHeight = profile.m_h;
			form.Width1 = profile.m_b1;
			form.Width2 = profile.m_b2;
			form.FlangeThickness1 = profile.m_tf1;
			form.FlangeThickness2 = profile.m_tf2;
			form.WebThickness = profile.m_tw;
			form.Radius1 = profile.m_r1;
			form.Radius2 = profile.m_r2;
			form.Slope = profile.m_slope1;
			form.Axis = profile.m_process;
			form.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.DeepCopy();
			form.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.DeepCopy();
		}

		private void OnProfileClick(object sender, MouseEventArgs e) {
			ConcreteCoverForm d = AppConstants.MainForm.CurrentProfile;
			d.ProfilePathEdit.Text = profileEdit.Text;
			d.Text = AppConstants.MainForm.translator.GetText(577);
			FillProfileForm();
			// The module profile is changed and recalculated only when the dialog returns OK.
			// Cancelling leaves it as it was.
			if (d.ShowDialog() == DialogResult.OK) {
				GalveZo.IProfile prof = CurrentModule.m_prof;
				prof.Description = d.ProfilePathEdit.Text;
                // Area, modulus, inertia, both elastic moduli and the angle are rounded to whole
                // numbers. All other values are copied as returned. Math.Round uses banker's
                // rounding by default, so 2.5 becomes 2.
                prof.A =  Math.Round(d.SectionArea,0);
                prof.E = Math.Round(d.ElasticModulus, 0);
                prof.m_I = Math.Round(d.Inertia, 0);
                prof.m_Wy_el1 = Math.Round(d.TopSectionModulus, 0);
                prof.m_Wy_el2 = Math.Round(d.BottomSectionModulus, 0);
				prof.m_G = d.Weight;   
				prof.m_gew = d.Density; 
                prof.m_angle = Math.Round(d.baseAngle, 0);
				prof.m_shape = (int)d.plotType;
				prof.m_materialtype = (int)d.ActiveTab;
				prof.m_materialname = d.SelectedProduct;
				prof.m_h = d.ProfileHeight;  
				prof.m_b1 = d.Width1;   
				prof.m_b2 = d.Width2;   
				prof.m_tf1 = d.FlangeThickness1; 
				prof.m_tf2 = d.FlangeThickness2; 
				prof.m_tw = d.WebThickness;   
				prof.m_r1 = d.Radius1;   
				prof.m_r2 = d.Radius2;   
				prof.m_slope1 = d.Slope; 
				prof.m_process = d.Axis;
				prof.m_concrete = (GalveZo.IProfileConcrete)d.ConcreteProfile.DeepCopy();
				prof.m_timber = (GalveZo.IProfileTimber)d.TimberProfile.DeepCopy();
				profileEdit.Text = d.ProfilePathEdit.Text; ;
                AppConstants.MainForm.Recalculate();
            }
		}

		private void OnPreviewPaint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;
			float w = previewBox.Size.Width;
			float h = previewBox.Size.Height;
			// The preview fills the whole picture box in vertical orientation, while the report
			// diagram is drawn horizontally at a fixed size.
			AppConstants.MainForm.DrawDiagram(g,1,1,w,h,
                DrawMode.Active, Orientation2.Vertical2);
        }
      
        #endregion

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			SuperToolTip loadZToolTip = new SuperToolTip();
			ToolTipTitleItem loadZToolTipTitle = new ToolTipTitleItem();
			ToolTipItem loadZToolTipItem = new ToolTipItem();
			SuperToolTip bucklingLengthYToolTip = new SuperToolTip();
			ToolTipTitleItem bucklingLengthYToolTipTitle = new ToolTipTitleItem();
			ToolTipItem bucklingLengthYToolTipItem = new ToolTipItem();
			SuperToolTip bucklingLengthZToolTip = new SuperToolTip();
			ToolTipTitleItem bucklingLengthZToolTipTitle = new ToolTipTitleItem();
			ToolTipItem bucklingLengthZToolTipItem = new ToolTipItem();
			SuperToolTip lengthToolTip = new SuperToolTip();
			ToolTipTitleItem lengthToolTipTitle = new ToolTipTitleItem();
			ToolTipItem lengthToolTipItem = new ToolTipItem();
			SuperToolTip bucklingLengthToolTip = new SuperToolTip();
			ToolTipTitleItem bucklingLengthToolTipTitle = new ToolTipTitleItem();
			ToolTipItem bucklingLengthToolTipItem = new ToolTipItem();
			SuperToolTip eccentricityToolTip = new SuperToolTip();
			ToolTipTitleItem eccentricityToolTipTitle = new ToolTipTitleItem();
			ToolTipItem eccentricityToolTipItem = new ToolTipItem();
			SuperToolTip zRefToolTip = new SuperToolTip();
			ToolTipTitleItem zRefToolTipTitle = new ToolTipTitleItem();
			ToolTipItem zRefToolTipItem = new ToolTipItem();
			DescriptionEdit = new TextEdit();
			loadZEdit = new TextEdit();
			loadZUnitLabel = new LabelControl();
			loadZLabel = new LabelControl();
			momentEnd2Edit = new TextEdit();
			momentEnd2UnitLabel = new LabelControl();
			momentEnd2Label = new LabelControl();
			momentEnd1Edit = new TextEdit();
			momentEnd1UnitLabel = new LabelControl();
			momentEnd1Label = new LabelControl();
			axialForceEdit = new TextEdit();
			axialForceUnitLabel = new LabelControl();
			axialForceLabel = new LabelControl();
			profileLabel = new LabelControl();
			profileEdit = new ButtonEdit();
			bucklingLengthYEdit = new TextEdit();
			bucklingLengthYSymbolLabel = new LabelControl();
			bucklingLengthYUnitLabel = new LabelControl();
			bucklingLengthZSymbolLabel = new LabelControl();
			bucklingLengthZEdit = new TextEdit();
			bucklingLengthZUnitLabel = new LabelControl();
			lengthEdit = new TextEdit();
			lengthSymbolLabel = new LabelControl();
			lengthUnitLabel = new LabelControl();
			bucklingLengthSymbolLabel = new LabelControl();
			bucklingLengthEdit = new TextEdit();
			bucklingLengthUnitLabel = new LabelControl();
			geometryGroup = new GroupControl();
			bucklingModeLabel = new LabelControl();
			bucklingModeCombo = new ComboBoxEdit();
			loadsGroup = new GroupControl();
			eccentricityEdit = new TextEdit();
			zRefCombo = new ComboBoxEdit();
			eccentricityLabel = new LabelControl();
			mainSplit = new SplitContainer();
			previewSplit = new SplitContainer();
			previewBox = new PictureBox();
			lengthCaption = new LabelControl();
			bucklingLengthYCaption = new LabelControl();
			bucklingLengthZCaption = new LabelControl();
			bucklingLengthCaption = new LabelControl();
			((System.ComponentModel.ISupportInitialize)DescriptionEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)loadZEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)momentEnd2Edit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)momentEnd1Edit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)axialForceEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)profileEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)bucklingLengthYEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)bucklingLengthZEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)lengthEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)bucklingLengthEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)geometryGroup).BeginInit();
			geometryGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bucklingModeCombo.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)loadsGroup).BeginInit();
			loadsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)eccentricityEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)zRefCombo.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)mainSplit).BeginInit();
			mainSplit.Panel1.SuspendLayout();
			mainSplit.Panel2.SuspendLayout();
			mainSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)previewSplit).BeginInit();
			previewSplit.Panel1.SuspendLayout();
			previewSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)previewBox).BeginInit();
			SuspendLayout();
			// 
			// DescriptionEdit
			// 
			DescriptionEdit.Location = new Point(13, 17);
			DescriptionEdit.Name = StringTable.GetFormat(194082);
			DescriptionEdit.Properties.LookAndFeel.SkinName = StringTable.GetFormat(316929);
			DescriptionEdit.Size = new Size(245, 20);
			DescriptionEdit.TabIndex = 61;
			DescriptionEdit.EditValueChanged += new EventHandler(OnDescriptionChanged);
			// 
			// loadZEdit
			// 
			loadZEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
			loadZEdit.EditValue = StringTable.GetFormat(55256);
			loadZEdit.Location = new Point(75, 115);
			loadZEdit.Name = StringTable.GetFormat(362965);
			loadZEdit.Size = new Size(40, 20);
			loadZToolTipTitle.Text = StringTable.GetFormat(81160);
			loadZToolTipItem.LeftIndent = 6;
			loadZToolTipItem.Text = StringTable.GetFormat(81160);
			loadZToolTip.Items.Add(loadZToolTipTitle);
			loadZToolTip.Items.Add(loadZToolTipItem);
			loadZEdit.SuperTip = loadZToolTip;
			loadZEdit.TabIndex = 140;
			loadZEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// loadZUnitLabel
			// 
			loadZUnitLabel.Location = new Point(125, 118);
			loadZUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			loadZUnitLabel.Name = StringTable.GetFormat(192646);
			loadZUnitLabel.Size = new Size(32, 13);
			loadZUnitLabel.TabIndex = 142;
			loadZUnitLabel.Text = StringTable.GetFormat(239191);
			// 
			// loadZLabel
			// 
			loadZLabel.Location = new Point(10, 118);
			loadZLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			loadZLabel.Name = StringTable.GetFormat(49451);
			loadZLabel.ShowToolTips = false;
			loadZLabel.Size = new Size(23, 13);
			loadZLabel.TabIndex = 141;
			loadZLabel.Text = StringTable.GetFormat(362366);
			// 
			// momentEnd2Edit
			// 
			momentEnd2Edit.AllowHtmlTextInToolTip = DefaultBoolean.True;
			momentEnd2Edit.EditValue = StringTable.GetFormat(55256);
			momentEnd2Edit.Location = new Point(75, 89);
			momentEnd2Edit.Name = StringTable.GetFormat(362992);
			momentEnd2Edit.Size = new Size(40, 20);
			momentEnd2Edit.TabIndex = 137;
			momentEnd2Edit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// momentEnd2UnitLabel
			// 
			momentEnd2UnitLabel.Location = new Point(125, 92);
			momentEnd2UnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			momentEnd2UnitLabel.Name = StringTable.GetFormat(188910);
			momentEnd2UnitLabel.Size = new Size(28, 13);
			momentEnd2UnitLabel.TabIndex = 139;
			momentEnd2UnitLabel.Text = StringTable.GetFormat(192386);
			// 
			// momentEnd2Label
			// 
			momentEnd2Label.Location = new Point(10, 92);
			momentEnd2Label.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			momentEnd2Label.Name = StringTable.GetFormat(193661);
			momentEnd2Label.Size = new Size(32, 13);
			momentEnd2Label.TabIndex = 138;
			momentEnd2Label.Text = StringTable.GetFormat(363021);
			// 
			// momentEnd1Edit
			// 
			momentEnd1Edit.AllowHtmlTextInToolTip = DefaultBoolean.True;
			momentEnd1Edit.EditValue = StringTable.GetFormat(55256);
			momentEnd1Edit.Location = new Point(76, 63);
			momentEnd1Edit.Name = StringTable.GetFormat(363032);
			momentEnd1Edit.Size = new Size(40, 20);
			momentEnd1Edit.TabIndex = 134;
			momentEnd1Edit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// momentEnd1UnitLabel
			// 
			momentEnd1UnitLabel.Location = new Point(125, 66);
			momentEnd1UnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			momentEnd1UnitLabel.Name = StringTable.GetFormat(188846);
			momentEnd1UnitLabel.Size = new Size(28, 13);
			momentEnd1UnitLabel.TabIndex = 136;
			momentEnd1UnitLabel.Text = StringTable.GetFormat(192386);
			// 
			// momentEnd1Label
			// 
			momentEnd1Label.Location = new Point(10, 66);
			momentEnd1Label.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			momentEnd1Label.Name = StringTable.GetFormat(188878);
			momentEnd1Label.Size = new Size(33, 13);
			momentEnd1Label.TabIndex = 135;
			momentEnd1Label.Text = StringTable.GetFormat(363061);
			// 
			// axialForceEdit
			// 
			axialForceEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
			axialForceEdit.EditValue = StringTable.GetFormat(55256);
			axialForceEdit.Location = new Point(75, 37);
			axialForceEdit.Name = StringTable.GetFormat(225062);
			axialForceEdit.Size = new Size(40, 20);
			axialForceEdit.TabIndex = 131;
			axialForceEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// axialForceUnitLabel
			// 
			axialForceUnitLabel.Location = new Point(125, 40);
			axialForceUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			axialForceUnitLabel.Name = StringTable.GetFormat(186505);
			axialForceUnitLabel.Size = new Size(20, 13);
			axialForceUnitLabel.TabIndex = 133;
			axialForceUnitLabel.Text = StringTable.GetFormat(14337);
			// 
			// axialForceLabel
			// 
			axialForceLabel.Location = new Point(10, 40);
			axialForceLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			axialForceLabel.Name = StringTable.GetFormat(188819);
			axialForceLabel.Size = new Size(19, 13);
			axialForceLabel.TabIndex = 132;
			axialForceLabel.Text = StringTable.GetFormat(223609);
			// 
			// profileLabel
			// 
			profileLabel.Location = new Point(23, 56);
			profileLabel.Name = StringTable.GetFormat(282071);
			profileLabel.Size = new Size(30, 13);
			profileLabel.TabIndex = 146;
			profileLabel.Text = StringTable.GetFormat(282112);
			// 
			// profileEdit
			// 
			profileEdit.AllowDrop = true;
			profileEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
			profileEdit.EditValue = StringTable.GetFormat(317034);
			profileEdit.Location = new Point(96, 53);
			profileEdit.Margin = new System.Windows.Forms.Padding(2);
			profileEdit.Name = StringTable.GetFormat(317049);
			profileEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			profileEdit.Size = new Size(162, 20);
			profileEdit.TabIndex = 145;
			profileEdit.ToolTip = StringTable.GetFormat(282340);
			profileEdit.ToolTipIconType = ToolTipIconType.Hand;
			profileEdit.EditValueChanged += new EventHandler(OnInputChanged);
			profileEdit.MouseClick += new MouseEventHandler(OnProfileClick);
			// 
			// bucklingLengthYEdit
			// 
			bucklingLengthYEdit.Location = new Point(177, 61);
			bucklingLengthYEdit.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthYEdit.Name = StringTable.GetFormat(363072);
			bucklingLengthYEdit.Properties.Appearance.Options.UseTextOptions = true;
			bucklingLengthYEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			bucklingLengthYEdit.Size = new Size(41, 20);
			bucklingLengthYToolTipTitle.Text = StringTable.GetFormat(81160);
			bucklingLengthYToolTipItem.LeftIndent = 6;
			bucklingLengthYToolTipItem.Text = StringTable.GetFormat(81160);
			bucklingLengthYToolTip.Items.Add(bucklingLengthYToolTipTitle);
			bucklingLengthYToolTip.Items.Add(bucklingLengthYToolTipItem);
			bucklingLengthYEdit.SuperTip = bucklingLengthYToolTip;
			bucklingLengthYEdit.TabIndex = 176;
			bucklingLengthYEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// bucklingLengthYSymbolLabel
			// 
			bucklingLengthYSymbolLabel.Location = new Point(151, 64);
			bucklingLengthYSymbolLabel.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthYSymbolLabel.Name = StringTable.GetFormat(179737);
			bucklingLengthYSymbolLabel.Size = new Size(24, 13);
			bucklingLengthYSymbolLabel.TabIndex = 177;
			bucklingLengthYSymbolLabel.Text = StringTable.GetFormat(362936);
			// 
			// bucklingLengthYUnitLabel
			// 
			bucklingLengthYUnitLabel.Location = new Point(228, 64);
			bucklingLengthYUnitLabel.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthYUnitLabel.Name = StringTable.GetFormat(177787);
			bucklingLengthYUnitLabel.Size = new Size(16, 13);
			bucklingLengthYUnitLabel.TabIndex = 178;
			bucklingLengthYUnitLabel.Text = StringTable.GetFormat(188654);
			// 
			// bucklingLengthZSymbolLabel
			// 
			bucklingLengthZSymbolLabel.Location = new Point(151, 88);
			bucklingLengthZSymbolLabel.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthZSymbolLabel.Name = StringTable.GetFormat(181439);
			bucklingLengthZSymbolLabel.Size = new Size(23, 13);
			bucklingLengthZSymbolLabel.TabIndex = 180;
			bucklingLengthZSymbolLabel.Text = StringTable.GetFormat(362947);
			// 
			// bucklingLengthZEdit
			// 
			bucklingLengthZEdit.Location = new Point(177, 85);
			bucklingLengthZEdit.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthZEdit.Name = StringTable.GetFormat(363099);
			bucklingLengthZEdit.Properties.Appearance.Options.UseTextOptions = true;
			bucklingLengthZEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			bucklingLengthZEdit.Size = new Size(41, 20);
			bucklingLengthZToolTipTitle.Text = StringTable.GetFormat(81160);
			bucklingLengthZToolTipItem.LeftIndent = 6;
			bucklingLengthZToolTipItem.Text = StringTable.GetFormat(81160);
			bucklingLengthZToolTip.Items.Add(bucklingLengthZToolTipTitle);
			bucklingLengthZToolTip.Items.Add(bucklingLengthZToolTipItem);
			bucklingLengthZEdit.SuperTip = bucklingLengthZToolTip;
			bucklingLengthZEdit.TabIndex = 179;
			bucklingLengthZEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// bucklingLengthZUnitLabel
			// 
			bucklingLengthZUnitLabel.Location = new Point(228, 88);
			bucklingLengthZUnitLabel.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthZUnitLabel.Name = StringTable.GetFormat(183621);
			bucklingLengthZUnitLabel.Size = new Size(16, 13);
			bucklingLengthZUnitLabel.TabIndex = 181;
			bucklingLengthZUnitLabel.Text = StringTable.GetFormat(188654);
			// 
			// lengthEdit
			// 
			lengthEdit.Location = new Point(177, 37);
			lengthEdit.Margin = new System.Windows.Forms.Padding(2);
			lengthEdit.Name = StringTable.GetFormat(363126);
			lengthEdit.Properties.Appearance.Options.UseTextOptions = true;
			lengthEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			lengthEdit.Size = new Size(41, 20);
			lengthToolTipTitle.Text = StringTable.GetFormat(81160);
			lengthToolTipItem.LeftIndent = 6;
			lengthToolTipItem.Text = StringTable.GetFormat(81160);
			lengthToolTip.Items.Add(lengthToolTipTitle);
			lengthToolTip.Items.Add(lengthToolTipItem);
			lengthEdit.SuperTip = lengthToolTip;
			lengthEdit.TabIndex = 182;
			lengthEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// lengthSymbolLabel
			// 
			lengthSymbolLabel.Location = new Point(150, 40);
			lengthSymbolLabel.Margin = new System.Windows.Forms.Padding(2);
			lengthSymbolLabel.Name = StringTable.GetFormat(198914);
			lengthSymbolLabel.Size = new Size(5, 13);
			lengthSymbolLabel.TabIndex = 183;
			lengthSymbolLabel.Text = StringTable.GetFormat(5114);
			// 
			// lengthUnitLabel
			// 
			lengthUnitLabel.Location = new Point(228, 40);
			lengthUnitLabel.Margin = new System.Windows.Forms.Padding(2);
			lengthUnitLabel.Name = StringTable.GetFormat(272941);
			lengthUnitLabel.Size = new Size(16, 13);
			lengthUnitLabel.TabIndex = 184;
			lengthUnitLabel.Text = StringTable.GetFormat(188654);
			// 
			// bucklingLengthSymbolLabel
			// 
			bucklingLengthSymbolLabel.Location = new Point(151, 112);
			bucklingLengthSymbolLabel.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthSymbolLabel.Name = StringTable.GetFormat(183817);
			bucklingLengthSymbolLabel.Size = new Size(14, 13);
			bucklingLengthSymbolLabel.TabIndex = 186;
			bucklingLengthSymbolLabel.Text = StringTable.GetFormat(362958);
			// 
			// bucklingLengthEdit
			// 
			bucklingLengthEdit.Location = new Point(177, 109);
			bucklingLengthEdit.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthEdit.Name = StringTable.GetFormat(363147);
			bucklingLengthEdit.Properties.Appearance.Options.UseTextOptions = true;
			bucklingLengthEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			bucklingLengthEdit.Size = new Size(41, 20);
			bucklingLengthToolTipTitle.Text = StringTable.GetFormat(81160);
			bucklingLengthToolTipItem.LeftIndent = 6;
			bucklingLengthToolTipItem.Text = StringTable.GetFormat(81160);
			bucklingLengthToolTip.Items.Add(bucklingLengthToolTipTitle);
			bucklingLengthToolTip.Items.Add(bucklingLengthToolTipItem);
			bucklingLengthEdit.SuperTip = bucklingLengthToolTip;
			bucklingLengthEdit.TabIndex = 185;
			bucklingLengthEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// bucklingLengthUnitLabel
			// 
			bucklingLengthUnitLabel.Location = new Point(228, 112);
			bucklingLengthUnitLabel.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthUnitLabel.Name = StringTable.GetFormat(183239);
			bucklingLengthUnitLabel.Size = new Size(16, 13);
			bucklingLengthUnitLabel.TabIndex = 187;
			bucklingLengthUnitLabel.Text = StringTable.GetFormat(188654);
			// 
			// geometryGroup
			// 
			geometryGroup.Controls.Add(bucklingLengthCaption);
			geometryGroup.Controls.Add(bucklingLengthZCaption);
			geometryGroup.Controls.Add(bucklingLengthYCaption);
			geometryGroup.Controls.Add(lengthCaption);
			geometryGroup.Controls.Add(bucklingModeLabel);
			geometryGroup.Controls.Add(lengthEdit);
			geometryGroup.Controls.Add(bucklingModeCombo);
			geometryGroup.Controls.Add(bucklingLengthZUnitLabel);
			geometryGroup.Controls.Add(bucklingLengthZEdit);
			geometryGroup.Controls.Add(lengthSymbolLabel);
			geometryGroup.Controls.Add(bucklingLengthZSymbolLabel);
			geometryGroup.Controls.Add(lengthUnitLabel);
			geometryGroup.Controls.Add(bucklingLengthYUnitLabel);
			geometryGroup.Controls.Add(bucklingLengthSymbolLabel);
			geometryGroup.Controls.Add(bucklingLengthYSymbolLabel);
			geometryGroup.Controls.Add(bucklingLengthEdit);
			geometryGroup.Controls.Add(bucklingLengthYEdit);
			geometryGroup.Controls.Add(bucklingLengthUnitLabel);
			geometryGroup.Location = new Point(13, 86);
			geometryGroup.Margin = new System.Windows.Forms.Padding(2);
			geometryGroup.Name = StringTable.GetFormat(363172);
			geometryGroup.Size = new Size(277, 170);
			geometryGroup.TabIndex = 188;
			geometryGroup.Text = StringTable.GetFormat(194150);
			// 
			// bucklingModeLabel
			// 
			bucklingModeLabel.Location = new Point(10, 139);
			bucklingModeLabel.Name = StringTable.GetFormat(363217);
			bucklingModeLabel.Size = new Size(43, 13);
			bucklingModeLabel.TabIndex = 191;
			bucklingModeLabel.Text = StringTable.GetFormat(363270);
			// 
			// bucklingModeCombo
			// 
			bucklingModeCombo.EditValue = StringTable.GetFormat(363287);
			bucklingModeCombo.Location = new Point(121, 136);
			bucklingModeCombo.Name = StringTable.GetFormat(363296);
			bucklingModeCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			bucklingModeCombo.Properties.Items.AddRange(new object[] { StringTable.GetFormat(363287), StringTable.GetFormat(363349) });
			bucklingModeCombo.Properties.LookAndFeel.SkinName = StringTable.GetFormat(316929);
			bucklingModeCombo.Size = new Size(149, 20);
			bucklingModeCombo.TabIndex = 190;
			bucklingModeCombo.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// loadsGroup
			// 
			loadsGroup.Controls.Add(eccentricityEdit);
			loadsGroup.Controls.Add(zRefCombo);
			loadsGroup.Controls.Add(axialForceLabel);
			loadsGroup.Controls.Add(eccentricityLabel);
			loadsGroup.Controls.Add(axialForceUnitLabel);
			loadsGroup.Controls.Add(axialForceEdit);
			loadsGroup.Controls.Add(momentEnd1Label);
			loadsGroup.Controls.Add(loadZEdit);
			loadsGroup.Controls.Add(momentEnd1UnitLabel);
			loadsGroup.Controls.Add(loadZUnitLabel);
			loadsGroup.Controls.Add(momentEnd1Edit);
			loadsGroup.Controls.Add(loadZLabel);
			loadsGroup.Controls.Add(momentEnd2Label);
			loadsGroup.Controls.Add(momentEnd2Edit);
			loadsGroup.Controls.Add(momentEnd2UnitLabel);
			loadsGroup.Location = new Point(13, 264);
			loadsGroup.Margin = new System.Windows.Forms.Padding(2);
			loadsGroup.Name = StringTable.GetFormat(203704);
			loadsGroup.Size = new Size(277, 170);
			loadsGroup.TabIndex = 189;
			loadsGroup.Text = StringTable.GetFormat(196629);
			// 
			// eccentricityEdit
			// 
			eccentricityEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
			eccentricityEdit.EditValue = StringTable.GetFormat(55256);
			eccentricityEdit.Location = new Point(75, 141);
			eccentricityEdit.Name = StringTable.GetFormat(363366);
			eccentricityEdit.Size = new Size(40, 20);
			eccentricityToolTipTitle.Text = StringTable.GetFormat(81160);
			eccentricityToolTipItem.LeftIndent = 6;
			eccentricityToolTipItem.Text = StringTable.GetFormat(81160);
			eccentricityToolTip.Items.Add(eccentricityToolTipTitle);
			eccentricityToolTip.Items.Add(eccentricityToolTipItem);
			eccentricityEdit.SuperTip = eccentricityToolTip;
			eccentricityEdit.TabIndex = 193;
			eccentricityEdit.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// zRefCombo
			// 
			zRefCombo.EditValue = StringTable.GetFormat(187859);
			zRefCombo.Location = new Point(121, 141);
			zRefCombo.Name = StringTable.GetFormat(187826);
			zRefCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			zRefCombo.Properties.Items.AddRange(new object[] { StringTable.GetFormat(187859), StringTable.GetFormat(187892), StringTable.GetFormat(187929) });
			zRefCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			zRefCombo.Size = new Size(149, 20);
			zRefToolTipTitle.Text = StringTable.GetFormat(187962);
			zRefToolTipItem.LeftIndent = 6;
			zRefToolTipItem.Text = StringTable.GetFormat(187987);
			zRefToolTip.Items.Add(zRefToolTipTitle);
			zRefToolTip.Items.Add(zRefToolTipItem);
			zRefCombo.SuperTip = zRefToolTip;
			zRefCombo.TabIndex = 191;
			zRefCombo.EditValueChanged += new EventHandler(OnInputChanged);
			// 
			// eccentricityLabel
			// 
			eccentricityLabel.Location = new Point(10, 144);
			eccentricityLabel.Name = StringTable.GetFormat(187387);
			eccentricityLabel.Size = new Size(5, 13);
			eccentricityLabel.TabIndex = 192;
			eccentricityLabel.Text = StringTable.GetFormat(60709);
			// 
			// mainSplit
			// 
			mainSplit.Dock = DockStyle.Fill;
			mainSplit.FixedPanel = FixedPanel.Panel1;
			mainSplit.Location = new Point(0, 0);
			mainSplit.Name = StringTable.GetFormat(176058);
			mainSplit.Panel1.Controls.Add(loadsGroup);
			mainSplit.Panel1.Controls.Add(profileLabel);
			mainSplit.Panel1.Controls.Add(geometryGroup);
			mainSplit.Panel1.Controls.Add(profileEdit);
			mainSplit.Panel1.Controls.Add(DescriptionEdit);
			mainSplit.Panel2.Controls.Add(previewSplit);
			mainSplit.Size = new Size(825, 507);
			mainSplit.SplitterDistance = 293;
			mainSplit.TabIndex = 202;
			// 
			// previewSplit
			// 
			previewSplit.Dock = DockStyle.Fill;
			previewSplit.FixedPanel = FixedPanel.Panel2;
			previewSplit.Location = new Point(0, 0);
			previewSplit.Name = StringTable.GetFormat(177303);
			previewSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			previewSplit.Panel1.Controls.Add(previewBox);
			previewSplit.Size = new Size(528, 507);
			previewSplit.SplitterDistance = 361;
			previewSplit.TabIndex = 202;
			// 
			// previewBox
			// 
			previewBox.Dock = DockStyle.Fill;
			previewBox.Location = new Point(0, 0);
			previewBox.Name = StringTable.GetFormat(363387);
			previewBox.Size = new Size(528, 361);
			previewBox.TabIndex = 201;
			previewBox.TabStop = false;
			previewBox.Paint += new PaintEventHandler(OnPreviewPaint);
			// 
			// lengthCaption
			// 
			lengthCaption.Location = new Point(10, 40);
			lengthCaption.Margin = new System.Windows.Forms.Padding(2);
			lengthCaption.Name = StringTable.GetFormat(363428);
			lengthCaption.Size = new Size(58, 13);
			lengthCaption.TabIndex = 192;
			lengthCaption.Text = StringTable.GetFormat(194771);
			// 
			// bucklingLengthYCaption
			// 
			bucklingLengthYCaption.Location = new Point(10, 64);
			bucklingLengthYCaption.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthYCaption.Name = StringTable.GetFormat(363457);
			bucklingLengthYCaption.Size = new Size(90, 13);
			bucklingLengthYCaption.TabIndex = 193;
			bucklingLengthYCaption.Text = StringTable.GetFormat(363492);
			// 
			// bucklingLengthZCaption
			// 
			bucklingLengthZCaption.Location = new Point(10, 88);
			bucklingLengthZCaption.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthZCaption.Name = StringTable.GetFormat(363529);
			bucklingLengthZCaption.Size = new Size(89, 13);
			bucklingLengthZCaption.TabIndex = 194;
			bucklingLengthZCaption.Text = StringTable.GetFormat(363564);
			// 
			// bucklingLengthCaption
			// 
			bucklingLengthCaption.Location = new Point(10, 112);
			bucklingLengthCaption.Margin = new System.Windows.Forms.Padding(2);
			bucklingLengthCaption.Name = StringTable.GetFormat(363601);
			bucklingLengthCaption.Size = new Size(98, 13);
			bucklingLengthCaption.TabIndex = 195;
			bucklingLengthCaption.Text = StringTable.GetFormat(363634);
			// 
			// ProfileEditorControl
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(mainSplit);
			Name = StringTable.GetFormat(363671);
			Size = new Size(825, 507);
			((System.ComponentModel.ISupportInitialize)DescriptionEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)loadZEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)momentEnd2Edit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)momentEnd1Edit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)axialForceEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)profileEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)bucklingLengthYEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)bucklingLengthZEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)lengthEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)bucklingLengthEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)geometryGroup).EndInit();
			geometryGroup.ResumeLayout(false);
			geometryGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)bucklingModeCombo.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)loadsGroup).EndInit();
			loadsGroup.ResumeLayout(false);
			loadsGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)eccentricityEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)zRefCombo.Properties).EndInit();
			mainSplit.Panel1.ResumeLayout(false);
			mainSplit.Panel1.PerformLayout();
			mainSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)mainSplit).EndInit();
			mainSplit.ResumeLayout(false);
			previewSplit.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)previewSplit).EndInit();
			previewSplit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)previewBox).EndInit();
			ResumeLayout(false);
		}
    }
}
