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
            Type(panel, "TextMyEd", myEd);
            Type(panel, "TextVEd", "10");
            panel.SetEditMode(true);
            Assert.Equal(expected, Uc(module.Res, "6.1.6"), 3);
            Assert.Equal(verdict, module.Res.Warnings.First(w => w.Name.Contains("6.1.6")).Kind);
            Assert.Equal(0.606, Uc(module.Res, "6.1.7"), 3);
            Window.Close(form);
        }
    }
}
