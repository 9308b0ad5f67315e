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
        /// and lets the panel write it back and calculate, as its change events do.
        /// </summary>
        private static Berekening_Module102 Punching(MainForm form, string shearForce, out ButtonEditorControl panel)
        {
            var bm = ConcretePanels.Add<Berekening_Module102>(form, CalcKind.Module102);
            panel = ConcretePanels.Panel<ButtonEditorControl>(form, "gridView");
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

        /// <summary>Issue 4: the 102 panel's own report method fills the printing system's pages.</summary>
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
    }
}
