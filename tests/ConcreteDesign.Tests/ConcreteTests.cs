using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ConcreteDesign;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    public class ConcreteTests
    {
        /// <summary>
        /// Types the punching input into the 102 panel (the loaded edit texts are format markers, so each is typed)
        /// and lets the panel write it back and calculate, as its change events do. A dimension of the drawing may be
        /// clicked and answered first (the click reloads the edit texts).
        /// </summary>
        private static Berekening_Module102 Punching(MainForm form, string shearForce, out ButtonEditorControl panel, DragHandle clicked = DragHandle.None, double answer = 0)
        {
            var bm = ConcretePanels.Add<Berekening_Module102>(form, CalcKind.Module102);
            panel = ConcretePanels.Panel<ButtonEditorControl>(form, "gridView");
            if (clicked != DragHandle.None) SteelScreenTests.ClickLabel(form, panel, "HandleMouseDrag", clicked, answer);
            ConcretePanels.Field<TextEdit>(panel, "coverEdit").Text = "25";
            ConcretePanels.Field<SpinEdit>(panel, "alphaEdit").Text = "90";
            ConcretePanels.Field<TextEdit>(panel, "eyEdit").Text = "0";
            ConcretePanels.Field<TextEdit>(panel, "ezEdit").Text = "0";
            ConcretePanels.Field<TextEdit>(panel, "qEdEdit").Text = "0";
            ConcretePanels.Field<TextEdit>(panel, "vEdEdit").Text = shearForce;
            panel.UpdateModule(true);
            return bm;
        }

        // Interior column 300 x 300, slab h 200, cover 25, 7Ø10 both ways (top layer outermost), C30/37:
        // d = ((200-25-5) + (200-25-10-5)) / 2 = 165; k = min(1 + sqrt(200/165), 2) = 2;
        // rho = sqrt(549.8/170000 * 549.8/160000) = 0.00333: vRd,c = 0.18/1.5*2*(100*0.00333*30)^(1/3) = 0.517;
        // vmin = 0.035*2^1.5*sqrt(30) = 0.542 governs. u1 = 2*(300+300) + 2*pi*2*165 = 3273 mm.
        // VRd = 0.542 * 3273 * 165 = 292.9 kN: 285 kN passes, 300 kN needs punching reinforcement.
        [Theory]
        [InlineData("285", false)]
        [InlineData("300", true)]
        public void PunchingShearAtAnInteriorColumnFailsAboveTheHandCalculatedResistance(string shearForce, bool fails)
        {
            MainForm form = Window.Start();
            var bm = Punching(form, shearForce, out _);
            List<NamedKind> lines = bm.module.Res.Messages;
            Assert.Equal(fails, lines.Any(l => l.Name == StringTable.GetFormat(1557)));
            Assert.Equal(!fails, lines.Any(l => l.Name == StringTable.GetFormat(1559)));
            Window.Close(form);
        }

        // The slab above with a dimension of the drawing clicked and answered (vmin still governs):
        // column width 400: u1 = 2*(400+300) + 2*pi*2*165 = 3473 mm, VRd = 0.542 * 3473 * 165 = 310.8 kN;
        // slab thickness 250: d = (220 + 210) / 2 = 215, k = 1 + sqrt(200/215) = 1.964, vmin = 0.035*1.964^1.5*sqrt(30) = 0.528
        // (vRd,c = 0.12*1.964*(100*0.00256*30)^(1/3) = 0.465), u1 = 1200 + 4*pi*215 = 3902 mm, VRd = 0.528 * 3902 * 215 = 442.8 kN.
        // The drawing marked its dimensions under names the click handler did not read, so a click changed nothing.
        [Theory]
        [InlineData(DragHandle.ColumnWidth, 400, "305", false)]
        [InlineData(DragHandle.ColumnWidth, 400, "315", true)]
        [InlineData(DragHandle.SlabThickness, 250, "435", false)]
        [InlineData(DragHandle.SlabThickness, 250, "450", true)]
        public void ADimensionClickedOnThePunchingDrawingTakesTheTypedValue(DragHandle clicked, double answer, string shearForce, bool fails)
        {
            MainForm form = Window.Start();
            var bm = Punching(form, shearForce, out _, clicked, answer);
            Assert.Equal(fails, bm.module.Res.Messages.Any(l => l.Name == StringTable.GetFormat(1557)));
            Assert.Equal(!fails, bm.module.Res.Messages.Any(l => l.Name == StringTable.GetFormat(1559)));
            Window.Close(form);
        }

        /// <summary>The 102 panel's own report method fills the printing system's pages.</summary>
        [Fact]
        public void ThePunchingReportBuiltByItsPanelHoldsTheVerdictLineOnItsPages()
        {
            MainForm form = Window.Start();
            var bm = Punching(form, "285", out ButtonEditorControl panel);
            // As the full report (RunAction) builds it: on the report system, through the panel's Print.
            PrintingSystem ps = form.Builder.ReportSystem;
            form.Builder.Graph = ps.Graph;
            ps.ClearContent();
            ps.Begin();
            panel.Print(bm);
            ps.End();
            Assert.NotEmpty(ps.Pages);
            FieldInfo bricksField = typeof(Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
            var texts = ps.Pages.SelectMany(p => ((IEnumerable)bricksField.GetValue(p)).Cast<object>())
                .Select(pair => pair.GetType().GetProperty("Key").GetValue(pair)).OfType<TextBrick>().Select(b => b.Text).ToList();
            Assert.Contains(texts, t => t.Contains(StringTable.GetFormat(1559)));
            Assert.Contains(texts, t => t.Contains(StringTable.GetFormat(134836)));
            Window.Close(form);
        }

        // EN 1992-1-1 Annex B, C30/37 (fcm 38 > 35), RH 50 %, h0 200 mm, t0 28 d, cement N (alpha 0), t = 1e5 d:
        // a1 = (35/38)^0.7 = 0.944, a2 = (35/38)^0.2 = 0.984, a3 = (35/38)^0.5 = 0.960;
        // phiRH = (1 + 0.5/(0.1*200^(1/3)) * a1) * a2 = 1.778; beta(fcm) = 16.8/sqrt(38) = 2.725; beta(t0) = 1/(0.1+28^0.2) = 0.488;
        // phi0 = 2.366; betaH = min(1.5*(1+0.6^18)*200 + 250*a3, 1500*a3) = 540; betac = (99972/100512)^0.3 = 0.998: phi = 2.36.
        [Fact]
        public void TheCreepPanelCalculatesTheAnnexBCreepCoefficient()
        {
            MainForm form = Window.Start();
            var bm = ConcretePanels.Add<Berekening_Module103>(form, CalcKind.Module103);
            var panel = ConcretePanels.Panel<Module103Panel>(form, "module103Panel");
            ConcretePanels.Field<ComboBoxEdit>(panel, "concreteCombo").Text = "C30/37";
            ConcretePanels.Field<ComboBoxEdit>(panel, "cementCombo").SelectedIndex = 1;
            ConcretePanels.Field<SpinEdit>(panel, "humidityEdit").Value = 50;
            ConcretePanels.Field<SpinEdit>(panel, "notionalSizeEdit").Value = 200;
            ConcretePanels.Field<SpinEdit>(panel, "loadingAgeEdit").Value = 28;
            panel.SetEditMode(true);
            panel.Render(bm);
            Assert.Equal(2.363, bm.module.CreepCoefficient, 2);
            Window.Close(form);
        }

        // EN 1992-1-1 8.4, C30/37, B500B, bar 16, cover 30, good bond, straight ribbed bar, no As,req/As,prov:
        // fctd = 0.7*0.3*30^(2/3)/1.5 = 1.352; fbd = 2.25*1*1*1.352 = 3.042; sigma_sd = 500/1.15 = 434.8;
        // lb,rqd = 16/4 * 434.8/3.042 = 571.7; alpha1 = 1 (cover 30 < 3*16); alpha2 = 1 - 0.15*(30-16)/16 = 0.869; alpha3 = 1;
        // lbd = 0.869 * 571.7 = 496.7 >= lb,min = max(0.3*571.7, 160, 100) = 171.5.
        [Fact]
        public void TheAnchoragePanelCalculatesTheDesignAnchorageLength()
        {
            MainForm form = Window.Start();
            var bm = ConcretePanels.Add<Berekening_Module105>(form, CalcKind.Module105);
            var panel = ConcretePanels.Panel<MatrixView>(form, "matrixView");
            ConcretePanels.Field<ComboBoxEdit>(panel, "concreteCombo").Text = "C30/37";
            ConcretePanels.Field<ComboBoxEdit>(panel, "steelCombo").Text = "B500B";
            ConcretePanels.Field<SpinEdit>(panel, "diameterEdit").Value = 16;
            ConcretePanels.Field<SpinEdit>(panel, "coverEdit").Value = 30;
            ConcretePanels.Field<ComboBoxEdit>(panel, "bondCombo").SelectedIndex = 0;
            ConcretePanels.Field<ComboBoxEdit>(panel, "barTypeCombo").SelectedIndex = 0;
            ConcretePanels.Field<SpinEdit>(panel, "requiredAreaEdit").Value = 0;
            ConcretePanels.Field<SpinEdit>(panel, "providedAreaEdit").Value = 0;
            panel.SetEditMode(true);
            panel.Render(bm);
            Assert.Equal(434.8, bm.module.m_sigma_sd, 1);
            Assert.Equal(496.7, bm.module.AnchorageLength, 0);
            Window.Close(form);
        }

        // Module 106 runs the same punching rules: the 102 hand calculation (VRd = 292.9 kN) holds for the same slab.
        // The full report (its input lines with the eccentricities) is written on the way, as the report system builds it.
        [Theory]
        [InlineData("285", false)]
        [InlineData("300", true)]
        public void TheFoundationPunchingPanelGivesTheHandCalculatedVerdictAndItsReport(string shearForce, bool fails)
        {
            MainForm form = Window.Start();
            var bm = ConcretePanels.Add<Berekening_Module106>(form, CalcKind.Module106);
            var panel = ConcretePanels.Panel<ConcreteDesignPanel>(form, "detailGridView");
            ConcretePanels.Field<ComboBoxEdit>(panel, "tbBetonkwaliteit").Text = "C30/37";
            ConcretePanels.Field<ComboBoxEdit>(panel, "tbBetonstaalsoort").Text = "B500B";
            ConcretePanels.Field<ButtonEdit>(panel, "tbWapy").Text = "7\u00D810";
            ConcretePanels.Field<ButtonEdit>(panel, "tbWapz").Text = "7\u00D810";
            ConcretePanels.Field<TextEdit>(panel, "tbC").Text = "25";
            ConcretePanels.Field<TextEdit>(panel, "tbVEd").Text = shearForce;
            panel.SyncView(true);
            form.Builder.Graph = form.Builder.ReportSystem.Graph;
            panel.Render(bm);
            List<NamedKind> lines = bm.module.Res.Messages;
            Assert.Equal(fails, lines.Any(l => l.Name == StringTable.GetFormat(1557) && l.Kind == ResultInfo.Warning));
            Assert.Equal(!fails, lines.Any(l => l.Name == StringTable.GetFormat(1559)));
            Window.Close(form);
        }

        // EN 1992-1-1 Table 4.4N: cmin,dur of XD3 (table row Size07) exceeds that of XC1 (Size01) in every structural
        // class, so XD3 governs whichever order the classes are listed in.
        [Theory]
        [InlineData(139466, 139508)]
        [InlineData(139508, 139466)]
        public void TheGoverningExposureClassIsTheOneNeedingTheLargestCover(int first, int second)
        {
            MainForm form = Window.Start();
            string classes = StringTable.GetFormat(first) + "," + StringTable.GetFormat(second);
            var governing = AppConstants.Services.Calculator.SelectGoverningCase(SectionCalculator.CrackMode.Channel, classes, "C30/37", 10, 16, 50, false, false, false, 8);
            Assert.Equal(SectionCalculator.Category2.Size07, governing);
            Window.Close(form);
        }

        // EN 1992-1-2 Table 3.2a, ks(550 C) by linear interpolation between 500 and 600 C:
        // hot rolled (class B) 0.78 + 0.5*(0.47 - 0.78) = 0.625; cold worked (class A) 0.67 + 0.5*(0.40 - 0.67) = 0.535.
        [Theory]
        [InlineData("B500B", 0.625)]
        [InlineData("B500A", 0.535)]
        public void TheFireReductionFactorOfReinforcementFollowsTable32a(string grade, double expected)
        {
            MainForm form = Window.Start();
            var steel = (SectionCalculator.Reinforcement)new UtlLibrary.Material().Create(UtlLibrary.Material.MaterialType.Welded, grade, form.Project.m_AnnexCode);
            new CoefficientTable(form.translator).GetReductionFactors(steel, 550, out double strength, out _, out _);
            Assert.Equal(expected, strength, 3);
            Window.Close(form);
        }

        /// <summary>A grade text that names no strength class gives no creep coefficient rather than a number.</summary>
        [Fact]
        public void ABadGradeTextGivesNoCreepCoefficient()
        {
            MainForm form = Window.Start();
            var bm = ConcretePanels.Add<Berekening_Module103>(form, CalcKind.Module103);
            var panel = ConcretePanels.Panel<Module103Panel>(form, "module103Panel");
            ConcretePanels.Field<ComboBoxEdit>(panel, "concreteCombo").Text = "C30";
            ConcretePanels.Field<SpinEdit>(panel, "humidityEdit").Value = 50;
            ConcretePanels.Field<SpinEdit>(panel, "notionalSizeEdit").Value = 200;
            ConcretePanels.Field<SpinEdit>(panel, "loadingAgeEdit").Value = 28;
            panel.SetEditMode(true);
            panel.Render(bm);
            Assert.Equal(0, bm.module.CreepCoefficient);
            Window.Close(form);
        }

        // Project data page: consequence class CC3 takes KFI = 1.1 on the CC2 factors of EN 1990 Table A1.2(B) as the
        // national annex tabulates them: gammaG (6.10a) 1.35 -> 1.50, gammaG (6.10b) 1.20 -> 1.30, gammaQ 1.50 -> 1.65.
        [Fact]
        public void ChoosingConsequenceClassCC3OnTheProjectPageRaisesThePartialFactors()
        {
            MainForm form = Window.Start();
            var panel = ConcretePanels.Panel<ProjectInfoControl>(form, "generalView");
            ConcretePanels.Field<ComboBoxEdit>(panel, "cbGevolgklasse").SelectedIndex = 2;
            Assert.Equal(1.50, form.Project.m_gammaG135, 2);
            Assert.Equal(1.30, form.Project.m_gammaG120, 2);
            Assert.Equal(1.65, form.Project.m_gammaQ, 2);
            Assert.Equal(1.65, double.Parse(ConcretePanels.Field<TextEdit>(panel, "TbGammaQ").Text, System.Globalization.CultureInfo.CurrentCulture), 2);
            Window.Close(form);
        }
    }
}
