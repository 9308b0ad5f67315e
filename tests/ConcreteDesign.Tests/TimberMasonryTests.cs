using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    /// <summary>Timber (301-304), masonry (401, 402) and 901: modules and their screens as MainForm joins them.</summary>
    public class TimberMasonryTests
    {
        /// <summary>New document, program node focused, module added: the panel MainForm docked and the added calculation.</summary>
        static T Open<T>(CalcKind kind, out MainForm form, out Berekening calculation) where T : Control
        {
            form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", kind);
            calculation = (Berekening)form.ProjectTree.FocusedNode.Tag;
            foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (f.FieldType == typeof(T))
                    return (T)f.GetValue(form);
            throw new MissingFieldException(typeof(T).Name);
        }

        static void Type(Control panel, string field, string text) =>
            ((Control)panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel)).Text = text;

        static void Tick(Control panel, string field, bool on)
        {
            object box = panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel);
            box.GetType().GetProperty("Checked").SetValue(box, on);
        }

        static T Field<T>(Control panel, string field) =>
            (T)panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel);

        /// <summary>Runs one of the panel's own button handlers.</summary>
        static void Handler(Control panel, string name) =>
            panel.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(panel, new object[] { null, EventArgs.Empty });

        static double Uc(ResultSet res, string clause) => res.Warnings.First(w => w.Name.Contains(clause)).Value;

        /// <summary>A 75 x 200 C24 solid timber rectangle, service class 1, medium-term load.</summary>
        static void C24Beam(IProfile p)
        {
            p.m_shape = (int)SectionShape.Rectangular;
            p.m_h = 200; p.m_b1 = 75; p.m_A = 15000; p.m_desc = "";
            p.m_timber.m_sterkteklasse = En1995Model.StrengthClass.C24;
            p.m_timber.m_materiaal_type = En1995Model.MaterialType.SolidTimber;
            p.m_timber.m_klimaatklasse = En1995Model.ClimateClass.Class1;
            p.m_timber.m_belastingsduurklasse = En1995Model.LoadDuration.MediumTerm;
        }

        // 301, 75 x 200 C24: kmod 0.8, gamma_M 1.3, kh 1 (h >= 150): f_m,d = 0.8 x 24 / 1.3 = 14.77 N/mm²,
        // W = 75 x 200² / 6 = 500 000 mm³. M = 5 kNm: 10.0 / 14.77 = 0.677; M = 10 kNm: 20.0 / 14.77 = 1.354 (fails).
        // V = 10 kN: tau = 1.5 x 10 000 / (0.67 x 15 000) = 1.493; f_v,d = 0.8 x 4.0 / 1.3 = 2.462: 0.606.
        [Theory]
        [InlineData("5", 0.677, ResultInfo.Pass)]
        [InlineData("10", 1.354, ResultInfo.Fail)]
        public void TimberBeamIsCheckedFromTheCaseEditor(string myEd, double expected, ResultInfo verdict)
        {
            var panel = Open<CaseEditorControl>(CalcKind.Standard, out MainForm form, out Berekening calc);
            Module301 module = ((Berekening_Module301)calc).module;
            C24Beam(module.m_prof);
            // Each edit asks MainForm to rebuild the preview, which stores the boxes and runs the check.
            Type(panel, "TextMyEd", myEd);
            Type(panel, "TextVEd", "10");
            Assert.Equal(expected, Uc(module.Res, "6.1.6"), 3);
            Assert.Equal(verdict, module.Res.Warnings.First(w => w.Name.Contains("6.1.6")).Kind);
            Assert.Equal(0.606, Uc(module.Res, "6.1.7"), 3);
            Window.Close(form);
        }

        // 301, the same beam, 5 kNm, buckling length y typed as 8000 and no lateral length z (0): the lateral torsional
        // buckling check takes the member's buckling length, l_ef = 0.9 x 8000 = 7200 (6.3.3, Table 6.1), E0,05 = 7400:
        // sigma_m,crit = 0.78 x 75² / (200 x 7200) x 7400 = 22.55; lambda_rel,m = sqrt(24 / 22.55) = 1.032;
        // k_crit = 1.56 - 0.75 x 1.032 = 0.786: 10.0 / (0.786 x 14.77) = 0.861. A fixed 4000 was taken instead (0.677).
        [Fact]
        public void TimberBeamWithoutALateralLengthBucklesOverItsBucklingLength()
        {
            var panel = Open<CaseEditorControl>(CalcKind.Standard, out MainForm form, out Berekening calc);
            Module301 module = ((Berekening_Module301)calc).module;
            C24Beam(module.m_prof);
            Type(panel, "TextLcry", "8000");
            Type(panel, "TextLcrz", "0");
            Type(panel, "TextMyEd", "5");
            Assert.Equal(0.861, Uc(module.Res, "6.3.3"), 3);
            Window.Close(form);
        }

        // 301, the same beam entered in the profile dialog as "75x200" (custom shape: b in m_b1, h in m_tf1, no m_h):
        // the same checks, 5 kNm: 0.677, 10 kN: 0.606.
        [Fact]
        public void TimberBeamTypedAsWidthByHeightIsChecked()
        {
            var panel = Open<CaseEditorControl>(CalcKind.Standard, out MainForm form, out Berekening calc);
            Module301 module = ((Berekening_Module301)calc).module;
            C24Beam(module.m_prof);
            module.m_prof.m_shape = (int)SectionShape.Custom;
            module.m_prof.m_h = 0; module.m_prof.m_tf1 = 200; module.m_prof.m_A = 0; module.m_prof.m_desc = "75x200";
            Type(panel, "TextMyEd", "5");
            Type(panel, "TextVEd", "10");
            Assert.Equal(0.677, Uc(module.Res, "6.1.6"), 3);
            Assert.Equal(0.606, Uc(module.Res, "6.1.7"), 3);
            Window.Close(form);
        }

        // 302, joist 75 x 200 C24 (no self weight), L = 3925 + 75 = 4000 mm, spacing 500 mm, CC2: gamma_G 1.20, gamma_Q 1.50.
        // g = 0.1 + 0.2 + 0.2 = 0.5 kN/m² -> 0.25 kN/m: M_G = 0.25 x 4² / 8 = 0.50 kNm, V_G = 0.50 kN.
        // q = 1.75 kN/m² -> 0.875 kN/m: M_Q = 1.75 kNm; M_d = 1.2 x 0.5 + 1.5 x 1.75 = 3.225 kNm.
        // Short term: kmod 0.9, f_m,d = 0.9 x 24 / 1.3 = 16.62; sigma = 3.225e6 / 500 000 = 6.45: 0.388.
        // Point load 2 kN: psi_f = 0.37 + 0.8 x 0.5 - 7000 x (1000 x 18³ / 12) / 1e6 / 50 000 = 0.702;
        // V_d = 1.2 x 0.5 + 1.5 x 2 = 3.6 kN: tau = 1.5 x 3600 / (0.67 x 15 000) = 0.537, f_v,d = 0.9 x 4 / 1.3 = 2.769: 0.194.
        // q = 10 kN/m² -> 5 kN/m: M_d = 0.6 + 1.5 x 10 = 15.6 kNm, sigma = 31.2: 1.878 (fails);
        // V_d = 0.6 + 1.5 x 10 = 15.6 kN governs: tau = 1.5 x 15 600 / 10 050 = 2.328: 0.841.
        [Theory]
        [InlineData("1.75", 0.388, ResultInfo.Pass, 0.194)]
        [InlineData("10", 1.878, ResultInfo.Fail, 0.841)]
        public void FloorJoistIsCheckedFromItsPanel(string imposed, double expected, ResultInfo verdict, double shear)
        {
            var panel = Open<SetupPanel>(CalcKind.Module302, out MainForm form, out Berekening calc);
            form.Project.m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.CC2;
            Module302 module = ((Berekening_Module302)calc).module;
            C24Beam(module.m_prof);
            FloorLoads(form, panel, module, imposed);
            Assert.Equal(0.5, module.PermanentLoad, 6);
            Assert.Equal(expected, Uc(module.Res, "6.1.6"), 3);
            Assert.Equal(verdict, module.Res.Warnings.First(w => w.Name.Contains("6.1.6")).Kind);
            Assert.Equal(shear, Uc(module.Res, "6.1.7"), 3);
            // The report's formulas: span 3925 + half the 75 bearing at each end; V = qL/2 = 0.25 x 4 / 2.
            Assert.Contains(module.Res.Messages, m => m.Name == "Overspanning = 3925 + 2 * 1/2 * 75 = 4000 mm");
            Assert.Contains(module.Res.Messages, m => m.Name.EndsWith("\t Vw.k= 1/2 * 0.25 * 4 = 0.5 kN"));
            Window.Close(form);
        }

        /// <summary>The floor of the joist test above typed into the 302 panel, deflection unchecked. The joist's
        /// weight per metre (m_G) is left 0; its density (m_gew) is C24's 420 kg/m³, as the profile dialog stores it,
        /// which is no load (it was once added as 4.2 kN/m).</summary>
        static void FloorLoads(MainForm form, SetupPanel panel, Module302 module, string imposed)
        {
            module.m_prof.m_gew = 420;
            Type(panel, "spanBox", "3925");
            Type(panel, "bearingBox", "75");
            Type(panel, "spacingBox", "500");
            Type(panel, "boardThicknessBox", "18");
            Type(panel, "selfWeightBox", "0.1");
            Type(panel, "partitionBox", "0");
            Type(panel, "ceilingBox", "0.2");
            Type(panel, "otherLoadBox", "0.2");
            Type(panel, "imposedLoadBox", imposed);
            Type(panel, "concentratedLoadBox", "2");
            Field<DevExpress.XtraEditors.CheckEdit>(panel, "deflectionCheck").Checked = false;
            form.InputChanged();
        }

        // 302 with the joist chosen in the profile dialog that the profile box's button opens: 75 x 225 typed in the
        // dialog's section picker, C24 picked last (the default is 70 x 150 C14); then the floor above, imposed 1.75 kN/m²,
        // and the joist's own weight 16 875 mm² x 420 kg/m³ = 7.09 kg/m: 0.0709 kN/m, x 1.2 = 0.085 kN/m:
        // M_d = 3.225 + 0.085 x 4² / 8 = 3.395 kNm, W = 75 x 225² / 6 = 632 813 mm³, sigma = 5.365, f_m,d = 16.62: 0.323;
        // V_d = 3.6 + 0.085 x 4 / 2 = 3.770 kN: tau = 1.5 x 3770 / (0.67 x 75 x 225) = 0.500, f_v,d = 2.769: 0.181.
        // The box had no button, so the dialog could not be opened from the panel; a class picked after the sizes
        // left the weight per metre 0.
        [Fact]
        public void AJoistChosenInTheProfileDialogOfThePanelIsChecked()
        {
            var panel = Open<SetupPanel>(CalcKind.Module302, out MainForm form, out Berekening calc);
            form.Project.m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.CC2;
            Module302 module = ((Berekening_Module302)calc).module;
            var box = Field<DevExpress.XtraEditors.ButtonEdit>(panel, "profileEdit");
            ChooseTimberSection(form, "75x225", "C24", () => box.PerformClick(box.Properties.Buttons[0]));
            Assert.Equal("75x225", box.Text);
            FloorLoads(form, panel, module, "1.75");
            Assert.Equal(0.323, Uc(module.Res, "6.1.6"), 3);
            Assert.Equal(0.181, Uc(module.Res, "6.1.7"), 3);
            Window.Close(form);
        }

        // 303, flat roof, purlin 75 x 200 C24, L = 3925 + 75 = 4000 mm, spacing 610 mm, CC2 (1.20 / 1.50).
        // g = 0.3 + 0.05 + 0.1 + 0.05 = 0.5 kN/m² -> 0.305 kN/m: M_G = 0.305 x 4² / 8 = 0.61 kNm.
        // Snow sk = 2.0: s = mu1 sk = 0.8 x 2.0 = 1.6 kN/m² -> 0.976 kN/m: M_s = 1.952 kNm;
        // M_d = 1.2 x 0.61 + 1.5 x 1.952 = 3.660 kNm, short term f_m,d = 16.62: 7.32 / 16.62 = 0.441.
        // Wind, area I (vb 29.5), coast (z0 0.005), z = 10 m: kr = 0.19 (0.005/0.05)^0.07 = 0.1617,
        // vm = 0.1617 ln(2000) 29.5 = 36.26, qp = (1 + 7 / ln 2000) 0.5 x 1.25 x 36.26² = 1.579 kN/m²;
        // flat roof cpe max(F, G, H) = -0.7, cpi -0.3: -0.4 x 1.579 -> -0.385 kN/m, M_d = 0.732 - 1.5 x 0.770 = -0.42: not governing.
        // Imposed qk <= 1.0: M_d <= 0.732 + 1.5 x 1.22 = 2.562 (medium term, 14.77): <= 0.347; point load 1.5 kN less.
        // sk = 6.0: M_s = 5.856, M_d = 9.516 kNm, sigma = 19.032: 19.032 / 16.615 = 1.145 (fails).
        [Theory]
        [InlineData("2", 0.441, ResultInfo.Pass)]
        [InlineData("6", 1.145, ResultInfo.Fail)]
        public void RoofPurlinUnderSnowAndWindIsCheckedFromItsPanel(string snow, double expected, ResultInfo verdict)
        {
            var panel = Open<ItemListControl>(CalcKind.Module303, out MainForm form, out Berekening calc);
            form.Project.m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.CC2;
            Module303 module = ((Berekening_Module303)calc).module;
            C24Beam(module.m_prof);
            FlatRoofUnderSnow(panel, snow);
            Assert.Equal(0.5, module.PermanentLoad, 6);
            Assert.Equal(expected, Uc(module.Res, "6.1.6"), 3);
            Assert.Equal(verdict, module.Res.Warnings.First(w => w.Name.Contains("6.1.6")).Kind);
            Window.Close(form);
        }

        // 303 with the purlin chosen in the profile dialog that the "..." button of the profile box opens: 75 x 200 typed
        // first, C18 picked last (the default is C24); the flat roof above with snow 2.0. Its own weight
        // 15 000 mm² x 380 kg/m³ = 5.7 kg/m: 0.057 kN/m x 1.2, M_d = 3.660 + 0.0684 x 4² / 8 = 3.797 kNm,
        // sigma = 7.594 N/mm², f_m,d = 0.9 x 18 / 1.3 = 12.46: 0.609.
        // A click on the button opened nothing (only a click on the box's text raised the panel's MouseClick).
        [Fact]
        public void APurlinChosenThroughTheButtonOfTheProfileBoxIsCheckedWithItsOwnWeight()
        {
            var panel = Open<ItemListControl>(CalcKind.Module303, out MainForm form, out Berekening calc);
            form.Project.m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.CC2;
            Module303 module = ((Berekening_Module303)calc).module;
            var box = Field<DevExpress.XtraEditors.ButtonEdit>(panel, "ProfileEdit");
            ChooseTimberSection(form, "75x200", "C18", () => box.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single().PerformClick());
            Assert.Equal("75x200", box.Text);
            FlatRoofUnderSnow(panel, "2");
            Assert.Equal(0.609, Uc(module.Res, "6.1.6"), 3);
            Window.Close(form);
        }

        /// <summary>The flat roof of the purlin tests typed into the 303 panel, with the snow load given, and calculated.</summary>
        internal static void FlatRoofUnderSnow(ItemListControl panel, string snow)
        {
            Field<DevExpress.XtraEditors.RadioGroup>(panel, "RoofTypeGroup").SelectedIndex = (int)RoofType.Flat;
            Type(panel, "RoofDimensionBox", "3925");
            Type(panel, "SupportLengthBox", "75");
            Type(panel, "SpacingBox", "610");
            Type(panel, "CoveringThicknessBox", "18");
            Type(panel, "CoveringModulusBox", "5000");
            Tick(panel, "CoveringCheck", false);
            Tick(panel, "DeflectionCheck", false);
            Tick(panel, "DoubleBendCheck", false);
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "WindAreaCombo").SelectedIndex = 0;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "TerrainCombo").SelectedIndex = 0;
            Type(panel, "HeightBox", "10");
            Tick(panel, "SnowCheck", true);
            Type(panel, "SnowLoadBox", snow);
            Type(panel, "TileLoadBox", "0.3");
            Type(panel, "BatteningLoadBox", "0.05");
            Type(panel, "RoofPanelLoadBox", "0.1");
            Type(panel, "CeilingLoadBox", "0.05");
            Handler(panel, "OnCalculateButtonClick");
        }

        /// <summary>
        /// Picks a timber section in the profile dialog that open shows: the size typed in the dialog's section picker
        /// first, the strength class last, then OK.
        /// </summary>
        static void ChooseTimberSection(MainForm form, string size, string strengthClass, Action open)
        {
            ConcreteCoverForm editor = form.CurrentProfile;
            var picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                foreach (ItemEditorForm list in Application.OpenForms.OfType<ItemEditorForm>().ToList())
                {
                    list.SelectedName = size;
                    list.DialogResult = DialogResult.OK;
                }
            };
            editor.Shown += (s, e) =>
            {
                picker.Start();
                editor.ProfilePathEdit.PerformClick(editor.ProfilePathEdit.Properties.Buttons[0]);
                picker.Dispose();
                Field<DevExpress.XtraEditors.ComboBoxEdit>(editor, "optionThreeCombo").Text = strengthClass;
                Field<DevExpress.XtraEditors.SimpleButton>(editor, "PrimaryButton").PerformClick();
            };
            open();
        }

        // 303, pitched roof: the rafters sit on the slope, ls = sqrt(3000² + 4500²) = 5408.3 mm; the count typed in
        // the panel sets their spacing ls / (n + 1): n = 4 gives 5408.3 / 5 = 1081 mm (n = 3, the default, would give 1352).
        [Fact]
        public void PitchedRoofTakesTheRafterCountFromItsPanel()
        {
            var panel = Open<ItemListControl>(CalcKind.Module303, out MainForm form, out Berekening calc);
            Module303 module = ((Berekening_Module303)calc).module;
            Assert.Equal(RoofType.Pitched, module.m_type_dak);
            Assert.True(Field<Control>(panel, "RafterCountSpin").Visible);
            Type(panel, "RafterCountSpin", "4");
            Handler(panel, "OnConfirmButtonClick");
            Assert.Equal(4, module.RafterCount);
            Assert.Equal(1081, module.CalcSpacing);
            Window.Close(form);
        }

        /// <summary>302 and 303, the full report (print and print preview): the joist or purlin section is drawn and tabled from the shared profile form.</summary>
        [Theory]
        [InlineData(CalcKind.Module302, typeof(SetupPanel))]
        [InlineData(CalcKind.Module303, typeof(ItemListControl))]
        public void TimberFullReportIsWritten(CalcKind kind, Type panelType)
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", kind);
            object calc = form.ProjectTree.FocusedNode.Tag;
            Control panel = FindPanel(form, panelType);
            Assert.NotSame(form.Builder.PrintingSystem.Graph, form.Builder.Graph);
            panel.GetType().GetMethod("Print", new[] { calc.GetType() }).Invoke(panel, new[] { calc });
            GC.Collect();
            GC.WaitForPendingFinalizers();
            object module = calc.GetType().GetField("module").GetValue(calc);
            Assert.NotEmpty(((ResultSet)module.GetType().GetField("Res").GetValue(module)).Warnings);
            Window.Close(form);
        }

        /// <summary>304, the full report: its strength table places the column headers at their own positions and
        /// leaves no indent behind, so the rest of the report (and the next calculation's) starts at the left margin.</summary>
        [Fact]
        public void WallRackingFullReportLeavesTheMarginAlone()
        {
            var panel = Open<OptionsPanel>(CalcKind.Module304, out MainForm form, out Berekening calc);
            Assert.NotSame(form.Builder.PrintingSystem.Graph, form.Builder.Graph);
            panel.Print((Berekening_Module304)calc);
            Assert.Equal(0f, (float)form.Builder.GetType().GetField("indent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.Builder));
            Window.Close(form);
        }

        // 304: a click on a load or size label in the drawing asks for its value (the prompt answered with 35).
        [Theory]
        [InlineData(DragHandle.Arrow800, "DesignShearLoad")]
        [InlineData(DragHandle.DimensionPitch, "CentreSpacing")]
        public void WallRackingLabelsInTheDrawingAreEdited(DragHandle label, string member)
        {
            var panel = Open<OptionsPanel>(CalcKind.Module304, out MainForm form, out Berekening calc);
            Module304 module = ((Berekening_Module304)calc).module;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open is InputDialog prompt && prompt.Visible) { prompt.Value = 35; prompt.DialogResult = DialogResult.OK; return; }
            };
            timer.Start();
            form.HoveredLabel = label;
            panel.GetType().GetMethod("OnCanvasMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            timer.Stop();
            Assert.Equal(35.0, (double)typeof(Module304).GetField(member).GetValue(module));
            Window.Close(form);
        }

        // 304, wall racking: the sheathing fasteners resist F1i,Rd = ff,Rd bi 1000 chi_b n / s, bi = 7.2 > hi / 2 = 1.3 so chi_b = 1:
        // s = 150: 0.42 x 7.2 x 1000 x 2 / 150 = 40.32 N/m, F_iv,Ed = 20: 20 / 40.32 = 0.496;
        // s = 400: 0.42 x 7.2 x 1000 x 2 / 400 = 15.12 N/m: 20 / 15.12 = 1.323 (fails).
        // The spacing limit s / 150 governs both: 150 / 150 = 1.000 (passes), 400 / 150 = 2.667 (fails).
        // Bending of the studs stays small: W_Ed = 20 x 2.6 / 7.2 + 5 = 12.2, 12.2 x 1000 / (76 x 184) = 0.87 N/mm².
        [Theory]
        // The panel's boxes are refilled through number formats that are hidden-string markers, so each
        // stored edit (and the store on opening) reads them back as 0: the input goes into the module, the panel calculates.
        [InlineData(150, 1.000, ResultInfo.Pass)]
        [InlineData(400, 2.667, ResultInfo.Fail)]
        public void WallRackingIsCheckedFromItsPanel(double spacing, double expected, ResultInfo verdict)
        {
            var panel = Open<OptionsPanel>(CalcKind.Module304, out MainForm form, out Berekening calc);
            Module304 module = ((Berekening_Module304)calc).module;
            module.SetDefaults();
            module.ShearResistance = 0.42;
            module.Spacing = spacing;
            module.FastenerCount = 2;
            module.DesignShearLoad = 20;
            panel.Render((Berekening_Module304)calc);
            NamedValue check = Assert.Single(module.Res.Warnings);
            Assert.Equal(expected, check.Value, 3);
            Assert.Equal(verdict, check.Kind);
            Window.Close(form);
        }

        // 401, clay unit group 1 fb = 10 N/mm², general purpose mortar M10: K 0.55, alpha 0.7, beta 0.3,
        // fk = 0.55 x 10^0.7 x 10^0.3 = 5.5 N/mm²; category I, CC2: gamma_M 1.7, fd = 5.5 / 1.7 = 3.235 N/mm².
        // Wall 1000 x 100 mm (A = 0.1 m², no small-area reduction): N_Rd = 1000 x 100 x 3.235 / 1000 = 323.5 kN.
        // N_Ed = 400 kN: 400 / 323.5 = 1.236 (fails, the check stops there).
        [Fact]
        public void MasonryWallUnderVerticalLoadIsCheckedFromItsPanel()
        {
            var panel = Open<ImageView>(CalcKind.Module401, out MainForm form, out Berekening calc);
            form.Project.m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.CC2;
            Module401 module = ((Berekening_Module401)calc).module;
            Type(panel, "heightBox", "2600");
            Type(panel, "thicknessBox", "100");
            Type(panel, "widthBox", "1000");
            Type(panel, "freeLengthBox", "3000");
            Type(panel, "axialForceBox", "400");
            Type(panel, "maxAxialForceBox", "400");
            Type(panel, "topMomentBox", "0");
            Type(panel, "midMomentBox", "0");
            Type(panel, "bottomMomentBox", "0");
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "categoryCombo").SelectedIndex = 0;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "stoneCombo").SelectedIndex = 2;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "jointCombo").SelectedIndex = 2;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "perforationCombo").SelectedIndex = 0;
            form.InputChanged();
            Assert.Equal(400, module.m_NEdmax);
            NamedValue governing = Assert.Single(module.Res.Warnings);
            Assert.Equal(1.236, governing.Value, 3);
            Assert.Equal(ResultInfo.Fail, governing.Kind);
            Window.Close(form);
        }

        // 402, the same masonry (fd = 5.5 / 1.7 = 3.235 N/mm²), wall 150 thick and 2600 high, load on 200 x 150 mm,
        // 300 mm of wall either side: a1 = a2 = min(0.5 x 2600 / tan 60°, 300) = 300, l_ef = 200 + 300 + 300 = 800,
        // A_b / A_ef = 30 000 / (800 x 150) = 0.25; beta = (1 + 0.3 x 300 / 2600)(1.5 - 1.1 x 0.25) = 1.2674
        // (between 1 and min(1.25 + 300 / 5200, 1.5) = 1.3077): N_Rd = 1.2674 x 30 000 x 3.235 / 1000 = 123.0 kN.
        // Other checks: 0.25 / 0.45 = 0.556, 90 / 150 = 0.6. N_Ed = 100: 0.813; N_Ed = 150: 1.219 (fails).
        [Theory]
        [InlineData("100", 0.813, ResultInfo.Pass)]
        [InlineData("150", 1.219, ResultInfo.Fail)]
        public void ConcentratedLoadOnMasonryIsCheckedFromItsPanel(string load, double expected, ResultInfo verdict)
        {
            var panel = Open<WallDesignPanel>(CalcKind.Module402, out MainForm form, out Berekening calc);
            form.Project.m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.CC2;
            Module402 module = ((Berekening_Module402)calc).module;
            // The sizes are set by clicking them in the drawing (a prompt each).
            module.m_h_wand = 2600; module.m_h_keep = 0; module.m_d_wand = 150;
            module.WallThickness = 150; module.LoadWidth = 200; module.Bearing1Length = 300; module.Bearing2Length = 300;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditStenen").SelectedIndex = 0;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditBlok").SelectedIndex = 2;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditVoeg").SelectedIndex = 2;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditBlokTypePerforatie").SelectedIndex = 0;
            Field<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditOversp").SelectedIndex = (int)OverspanType.SingleSpan;
            Type(panel, "textEditQed", "0");
            Type(panel, "textEditNed", load);
            form.InputChanged();
            NamedValue check = Assert.Single(module.Res.Warnings);
            Assert.Equal(expected, check.Value, 3);
            Assert.Equal(verdict, check.Kind);
            Window.Close(form);
        }

        // 901, rate by the project's reference period, linear between 15 years (4.06e-5) and 50 years (5.00e-5):
        // 30 years: 4.06e-5 + (5.00e-5 - 4.06e-5) x (30 - 15) / 35 = 4.463e-5; above 100 years the 100-year rate 5.61e-5.
        [Theory]
        [InlineData("30", 4.4629e-5)]
        [InlineData("120", 5.61e-5)]
        public void Module901IsCalculatedFromItsPanel(string period, double rate)
        {
            var panel = Open<Module901Panel>(CalcKind.Module901, out MainForm form, out Berekening calc);
            Module901 module = ((Berekening_Module901)calc).module;
            form.Project.m_referentieperiode = period;
            Type(panel, "loadBox", "10");
            Type(panel, "widthBox", "1000");
            Type(panel, "heightBox", "2000");
            Type(panel, "clearanceBox", "100");
            form.InputChanged();
            Assert.Equal(10, module.Load);
            Assert.Equal(int.Parse(period), module.m_refper);
            Assert.Equal(rate, module.InterpolatedRate, 9);
            Window.Close(form);
        }

        /// <summary>305, 306, 403 and 404 exist only as names: each opens as an empty sheet with its own panel.</summary>
        [Fact]
        public void ModulesKnownOnlyByNameOpenAsEmptySheets()
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            var kinds = new[] { CalcKind.Module305, CalcKind.Module306, CalcKind.Module403, CalcKind.Module404 };
            var panels = new[] { typeof(Module305Panel), typeof(Module306Panel), typeof(Module403Panel), typeof(Module404Panel) };
            for (int i = 0; i < kinds.Length; i++)
            {
                form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
                Window.Call(form, "SelectModule", kinds[i]);
                Assert.Equal(kinds[i], ((Berekening)form.ProjectTree.FocusedNode.Tag).mod);
                Control docked = FindPanel(form, panels[i]);
                Assert.NotNull(docked.Parent);
                Assert.Equal(DockStyle.Fill, docked.Dock);
            }
            Assert.Equal(4, form.ProjectTree.Nodes[0].FirstNode.Nodes.Count);
            Window.Close(form);
        }

        static Control FindPanel(MainForm form, Type type)
        {
            foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (f.FieldType == type)
                    return (Control)f.GetValue(form);
            return null;
        }
    }
}
