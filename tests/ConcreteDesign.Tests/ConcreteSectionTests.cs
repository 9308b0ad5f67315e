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
    public class ConcreteSectionTests
    {
        /// <summary>Section 300 x 500, C30/37, B500B, bottom bars as a plain area; loads typed into the 101 panel, in a
        /// new project whose annex is picked on the project page (its list position) before the calculation is added.</summary>
        private static Berekening_Module101 Section(MainForm form, string axialForce, string moment, out ConcreteReportControl panel, int annex = 0)
        {
            Window.Call(form, "OnNewDocumentClick", null, null);
            ConcretePanels.Field<ComboBoxEdit>(ConcretePanels.Panel<ProjectInfoControl>(form, "generalView"), "cbAnnex").SelectedIndex = annex;
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module101);
            var bm = (Berekening_Module101)form.ProjectTree.FocusedNode.Tag;
            panel = ConcretePanels.Panel<ConcreteReportControl>(form, "chartView");
            IProfileConcrete con = bm.module.m_prof.m_concrete;
            con.m_betonkwaliteit = "C30/37";
            con.m_betonstaalsoort = "B500B";
            con.m_wap_onder = "615.75";
            ConcretePanels.Field<TextEdit>(panel, "infoEdit").Text = axialForce;
            ConcretePanels.Field<TextEdit>(panel, "mEdit").Text = moment;
            ConcretePanels.Field<TextEdit>(panel, "vEdit").Text = "0";
            ConcretePanels.Field<TextEdit>(panel, "tEdit").Text = "0";
            ConcretePanels.Field<TextEdit>(panel, "nkEdit").Text = "0";
            ConcretePanels.Field<TextEdit>(panel, "mkEdit").Text = "0";
            return bm;
        }

        /// <summary>The section above with its loads, calculated.</summary>
        private static double MomentCheck(string axialForce, string moment)
        {
            MainForm form = Window.Start();
            var bm = Section(form, axialForce, moment, out ConcreteReportControl panel);
            panel.SetEditingState(true);
            form.Builder.Graph = form.Builder.ReportSystem.Graph;
            panel.Render(bm);
            double uc = bm.module.Res.Warnings.First().Value;
            Window.Close(form);
            return uc;
        }

        // Rectangular stress block of the parabola-rectangle law (alpha 0.810, centroid 0.416 x from the top), 300 x 500,
        // C30/37: fcd = 20, B500B: As fyd = 615.75 * 434.8 = 267.7 kN at d = 448, moments about mid-depth (250), N > 0 tension:
        // N = 0:    x = 267.7e3 / (0.810*300*20) = 55.1;  MRd = 267.7 * (448 - 0.416*55.1) = 113.8 kNm;
        // N = -200: x = 467.7e3 / 4857 = 96.3;  MRd = 467.7 * (250 - 40.1) + 267.7 * 198 = 98.2 + 53.0 = 151.2 kNm;
        // N = +200: x = 67.7e3 / 4857 = 13.9;   MRd = 67.7 * (250 - 5.8) + 53.0 = 69.5 kNm. The check reports MEd / MRd.
        // A typed axial force used to hang the calculate step (the chart file name search never ended).
        [Theory]
        [InlineData("0", 113.8)]
        [InlineData("-200", 151.2)]
        [InlineData("200", 69.5)]
        public void TheSectionPanelGivesTheHandCalculatedMomentCapacityAtAGivenAxialForce(string axialForce, double mrd)
        {
            double uc = MomentCheck(axialForce, "150");
            Assert.InRange(150 / uc, mrd - 0.2, mrd + 0.2);
        }

        // M-N-kappa of the section above, N = 0: the curve's concrete law is bilinear (fcd 20 reached at 1.75 per mille,
        // Ec = 11429, n = 200000 / 11429 = 17.5). Steel yields first: 150 x^2 = 17.5 * 615.75 * (448 - x) gives x = 147.0;
        // kappa_y = 2.174e-3 / (448 - 147.0) = 7.224e-6 /mm at M_y = 267.7 * (448 - 147.0 / 3) = 106.8 kNm. The curve runs
        // straight from the origin to that point: MEd = 80 kNm gives kappa = 80 / 106.8 * 7.224 = 5.41e-6 /mm.
        // Ticking the option ended the program: the chart file, empty under Mono, was read back as an image.
        [Fact]
        public void TickingMNKappaGivesTheHandCalculatedCurvatureInThePreviewAndTheReport()
        {
            MainForm form = Window.Start();
            var bm = Section(form, "0", "80", out ConcreteReportControl panel);
            ConcretePanels.Field<CheckEdit>(panel, "KappaCheckEdit").Checked = true;
            Assert.Equal(5.41, ConcretePanels.Field<double>(panel, "savedValueTwo") * 1e6, 2);
            Assert.Contains(StringTable.GetFormat(370423), Texts(form.Builder.PrintingSystem));
            Assert.Contains(StringTable.GetFormat(370423), SteelScreenTests.ReportTexts(form, () => panel.Print(bm)));
            Window.Close(form);
        }

        // Shear of the section above, V = 50 kN, with the annex in the third place of the project page's list (the
        // recommended values of EN 1992-1-1 6.2.2). The bars typed as a plain area are no bar group, so rho = 0 and
        // VRd,c is its lower bound (6.2b): k = 1 + sqrt(200 / 448) = 1.668, vmin = 0.035 k^1.5 sqrt(30) = 0.413 N/mm²,
        // VRd,c = 0.413 x 300 x 448 = 55.5 kN. That annex had no coefficients in the VRd,c switches: VRd,c was 0.
        [Fact]
        public void TheShearResistanceWithoutShearBarsIsTheRecommendedLowerBoundUnderTheThirdAnnex()
        {
            MainForm form = Window.Start();
            var bm = Section(form, "0", "0", out ConcreteReportControl panel, 2);
            Assert.Equal(AnnexCode.Category6, form.Project.m_AnnexCode);
            ConcretePanels.Field<TextEdit>(panel, "vEdit").Text = "50";
            List<string> report = SteelScreenTests.ReportTexts(form, () => panel.Print(bm));
            Assert.Contains(report, line => line.Contains("For(NA.7N)") && line.EndsWith("= 55.511kN"));
            Window.Close(form);
        }

        // RC column 350 x 350, C30/37 (fcd 20), B500B (fyd 434.8, Es 200000), 4Ø16 (402 mm2 a face), cover 25 + stirrup 10:
        // d2 = 43, d = 307; l0 = 1000 both ways: lambda = 1000 / 101 = 9.9, well below lambda,lim (no second order).
        // One case N = 1000 kN (factor 1): e0 = max(1000/400, 350/30, 20) = 20 mm, MEd = 1000 * 0.020 = 20 kNm.
        // Both faces yield: 0.8 x * 350 * 20 = 1e6, x = 178.6 (strains 2.66 and 2.52 > 2.17 per mille), a = 142.9;
        // MRd = 142.9*350*20*(175 - 71.4) + 2 * 402.1*434.8*132 = 103.6 + 46.2 = 149.7 kNm: unity check 20 / 149.7 = 0.134.
        [Fact]
        public void TheColumnPanelGivesTheHandCalculatedUnityCheckOfAShortColumn()
        {
            MainForm form = Window.Start();
            var bm = ShortColumn(form, out AnnexEditorView panel);
            form.Builder.Graph = form.Builder.ReportSystem.Graph;
            panel.Render(bm);
            Assert.Equal(0.134, bm.module.Res.Warnings.Single().Value, 3);
            Window.Close(form);
        }

        // The new column's base bars "4Ø16+Ø12+++" hold one group with a count, 4Ø16; the group without a count is left out.
        [Fact]
        public void TheDefaultColumnHasItsBaseBars()
        {
            MainForm form = Window.Start();
            Module104 m = ConcretePanels.Add<Berekening_Module104>(form, CalcKind.Module104).module;
            ReinforcementBar bar = Assert.Single(m.wapdiam_basis);
            Assert.Equal(4, bar.Count);
            Assert.Equal(16, bar.Diameter);
            Window.Close(form);
        }

        // Extra bars laid all round, "8Ø16": half the count on the top and bottom faces, half on the left and
        // right, so two bars of 16 mm on each face. The diameter was halved instead: sixteen bars of 8 mm.
        [Fact]
        public void ExtraBarsLaidAllRoundShareTheirCountOverTheFourFaces()
        {
            MainForm form = Window.Start();
            Module104 m = ConcretePanels.Add<Berekening_Module104>(form, CalcKind.Module104).module;
            m.m_wapening = ReinforcementLayoutType.Surrounding;
            m.m_bijlegwap_BO = "8\u00D816";
            m.Totaalprofiel(0, 0);
            List<Sample> extra = m.Sect.SectSegment.Where(bar => bar.Group > 0).ToList();
            Assert.Equal(8, extra.Count);
            Assert.All(extra, bar => Assert.Equal(16, bar.Diameter));
            Window.Close(form);
        }

        /// <summary>The short column above, typed into the 104 panel as a user does.</summary>
        private static Berekening_Module104 ShortColumn(MainForm form, out AnnexEditorView panel)
        {
            var bm = ConcretePanels.Add<Berekening_Module104>(form, CalcKind.Module104);
            panel = ConcretePanels.Panel<AnnexEditorView>(form, "itemListView");
            foreach (var box in new[] { "FirstDimensionEdit=350", "SecondDimensionEdit=350", "LengthEdit=3500", "ConcreteGradeCombo=C30/37",
                "ReinforcementGradeCombo=B500B", "CreepButton=2", "GrainEdit=16", "BaseBarButton=4\u00D816", "StirrupBoButton=", "StirrupLrButton=",
                "BarDiameterCombo=10", "CoverEdit=25", "L0XBrandEdit=0", "L0YBrandEdit=0", "ThetaM1XEdit=0",
                "ThetaM2XEdit=0", "ThetaM1YEdit=0", "ThetaM2YEdit=0", "NominalJointThicknessEdit=20", "SupportHeightEdit=200", "ShearEdgeDistanceEdit=50" })
                ConcretePanels.Field<System.Windows.Forms.Control>(panel, box.Split('=')[0]).Text = box.Split('=')[1];
            ConcretePanels.Field<CheckEdit>(panel, "ManualL0XCheck").Checked = true;
            ConcretePanels.Field<CheckEdit>(panel, "ManualL0YCheck").Checked = true;
            panel.ApplyViewState(true);
            Module104 m = bm.module;
            // Each recalculation rewrites the L0 boxes with a format marker, which reads back as 0: set them on the module.
            m.L0X = m.L0Y = 1000;
            m.m_case.Clear();
            m.m_combination.Clear();
            m.m_case.Add(new ICase { m_nr = 1, m_N = 1000 });
            var combination = new ICombination { m_nr = 1 };   // its first entry takes case 1 at factor 1
            m.m_combination.Add(combination);
            return bm;
        }

        /// <summary>The text bricks on the pages of a printing system.</summary>
        private static List<string> Texts(PrintingSystem ps)
        {
            FieldInfo bricks = typeof(Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
            return ps.Pages.SelectMany(p => ((IEnumerable)bricks.GetValue(p)).Cast<object>())
                .Select(pair => pair.GetType().GetProperty("Key").GetValue(pair)).OfType<TextBrick>().Select(b => b.Text).ToList();
        }

        // The full report of the column (print preview) holds its input block (title 33599) as every module report
        // does, and the result lines give the combination's numbers: N_Ed = 1000 kN, M_Ed = 20 kNm, M_Rd = 149.7 kNm,
        // UC = 0.134 (hand calculation above). The embedded preview of the focused calculation shows the results only.
        // The input block was left out of the full report: it was tested against the report system's graph.
        [Fact]
        public void TheColumnReportHoldsItsInputAndTheNumbersOfEachCombination()
        {
            MainForm form = Window.Start();
            var bm = ShortColumn(form, out AnnexEditorView panel);
            foreach (PrintingSystem ps in new[] { form.Builder.ReportSystem, form.Builder.PrintingSystem })
            {
                form.Builder.Graph = ps.Graph;
                ps.ClearContent();
                ps.Begin();
                panel.Print(bm);
                ps.End();
            }
            List<string> report = Texts(form.Builder.ReportSystem), preview = Texts(form.Builder.PrintingSystem);
            Assert.Contains(report, t => t.Contains(StringTable.GetFormat(33599)));
            Assert.DoesNotContain(preview, t => t.Contains(StringTable.GetFormat(33599)));
            // Each result line fits on one line of the page (a wrapped line lost a word at the break).
            foreach (List<string> texts in new[] { report, preview })
                foreach (string line in new[] { ": N_Ed = 1000.0 kN; UC = 0.134", "M_Ed,x = 20.0 kNm, M_Rd,x = 149.7 kNm; M_Ed,y = 20.0 kNm, M_Rd,y = 149.7 kNm" })
                    Assert.Contains(line, texts);
            // The results start at the left margin, where the title does: the indent beside the drawing of the input block
            // ends with that block (it went on over the results and cut their lines).
            FieldInfo bricks = typeof(Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
            var placed = form.Builder.ReportSystem.Pages.SelectMany(p => (List<KeyValuePair<Brick, System.Drawing.RectangleF>>)bricks.GetValue(p));
            Assert.Equal(placed.First(b => b.Key is TextBrick t && t.Text.Contains(StringTable.GetFormat(33599))).Value.X,
                placed.First(b => b.Key is TextBrick t && t.Text.Contains("N_Ed =")).Value.X, 1);
            Window.Close(form);
        }
    }
}
