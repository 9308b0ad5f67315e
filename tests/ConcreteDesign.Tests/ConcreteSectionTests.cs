using System.Linq;
using ConcreteDesign;
using DevExpress.XtraEditors;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    public class ConcreteSectionTests
    {
        /// <summary>Section 300 x 500, C30/37, B500B, bottom bars as a plain area; loads typed into the 101 panel, then calculated.</summary>
        private static double MomentCheck(string axialForce, string moment)
        {
            MainForm form = Window.Start();
            var bm = ConcretePanels.Add<Berekening_Module101>(form, CalcKind.Module101);
            var panel = ConcretePanels.Panel<ConcreteReportControl>(form, "chartView");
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
    }
}
