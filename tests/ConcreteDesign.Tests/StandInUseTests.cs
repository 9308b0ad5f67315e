using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ConcreteDesign;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    /// <summary>Jobs that rest on the DevExpress stand-in's behaviour: grids with a new-item row.</summary>
    public class StandInUseTests
    {
        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        // 301 from the picker has four load combinations; focusing the cases grid's new-item row (a click on it, or the
        // navigator's append button) adds a fifth to the frame and focuses its row. Mono's own grid threw here.
        [Fact]
        public void ACombinationIsAddedThroughTheNewItemRowOf301()
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Standard);
            Module301 module = ((Berekening_Module301)form.ProjectTree.FocusedNode.Tag).module;
            CaseEditorControl panel = Field<CaseEditorControl>(form, "logView");
            Field<DevExpress.XtraTab.XtraTabControl>(panel, "TabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(panel, "TabPageCases");
            Application.DoEvents();
            var view = Field<GridView>(panel, "CasesView");
            Assert.Equal(NewItemRowPosition.Bottom, view.OptionsView.NewItemRowPosition);
            int before = module.m_frame.ICombination.Count;
            Assert.Equal(4, before);

            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            Application.DoEvents();

            Assert.Equal(before + 1, module.m_frame.ICombination.Count);
            Assert.Equal(before, view.FocusedRowHandle);
            Assert.Same(module.m_frame.ICombination[before], view.GetRow(before));
            Window.Close(form);
        }

        // 901's section count is a spin editor: digits typed into it become its value (the way the other editors take
        // typed text) and the module calculates with them. In its verdict "n knooppen = h3 / h = ..." h3 = 30 + d[tu] with
        // d[tu] = 700 * (A1 / (b * n))^(2/3), so going from 3 to 6 sections scales d[tu] by (3/6)^(2/3) = 0.630.
        [Fact]
        public void DigitsTypedIntoTheSpinEditorOf901BecomeItsSectionCount()
        {
            MainForm form = Window.Start();
            var calc = ConcretePanels.Add<Berekening_Module901>(form, CalcKind.Module901);
            var panel = ConcretePanels.Panel<Module901Panel>(form, "budgetView");
            var spin = ConcretePanels.Field<DevExpress.XtraEditors.SpinEdit>(panel, "sectionCountSpin");
            Assert.Equal(3, calc.module.SectionCount);
            double before = H3(form);
            // typing: only the text of the number box's own text box changes
            foreach (Control box in spin.Controls[0].Controls)
                if (box is TextBox) box.Text = "6";
            Application.DoEvents();
            Assert.Equal(6m, spin.Value);
            Assert.Equal(6, calc.module.SectionCount);
            Assert.Equal(Math.Pow(0.5, 2.0 / 3.0), (H3(form) - 30) / (before - 30), 2);
            Window.Close(form);
        }

        /// <summary>h3 as the embedded report of 901 shows it in its verdict.</summary>
        static double H3(MainForm form)
        {
            FieldInfo bricks = typeof(Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (Page page in form.Builder.PrintingSystem.Pages)
                foreach (var placed in (List<KeyValuePair<Brick, RectangleF>>)bricks.GetValue(page))
                {
                    Match m = Regex.Match((placed.Key as TextBrick)?.Text ?? "", @"^n knooppen = h\u00b3 / h = ([0-9.]+) ");
                    if (m.Success) return double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                }
            throw new InvalidOperationException("no verdict");
        }
    }
}
