using XUtils;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using System.Management;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Localization;
using GalveZo;

namespace ConcreteDesign
{
    public partial class MainForm : RibbonForm
    {
        public void RefreshView()
        {
            // The split container is repainted first, and then only the panel of the current mode
            // is refreshed.
            splitContainer.Invalidate();
            switch (currentMode)
            {
                // The general view is only invalidated because it has no RefreshView call.
                case ModuleKind.General: generalView.Invalidate(); break;
                case ModuleKind.Module101: chartView.RefreshView(); break;
                case ModuleKind.Module102: gridView.RefreshView(); break;
                case ModuleKind.Module103: module103Panel.RefreshView(); break;
                case ModuleKind.Module104: itemListView.RefreshView(); break;
                case ModuleKind.Module105: matrixView.RefreshView(); break;
                case ModuleKind.Module106: detailGridView.RefreshView(); break;
                case ModuleKind.Module201: module201Panel.RefreshView(); break;
                case ModuleKind.Module202: module202Panel.RefreshView(); break;
                case ModuleKind.Module203: listGridView.RefreshView(); break;
                case ModuleKind.Module204: importView.RefreshView(); break;
                case ModuleKind.Module205: exportView.RefreshView(); break;
                case ModuleKind.Module206: module206Panel.RefreshView(); break;
                case ModuleKind.Module207: module207Panel.RefreshView(); break;
                case ModuleKind.Module209: module209Panel.RefreshView(); break;
                case ModuleKind.Module210: module210Panel.RefreshView(); break;
                case ModuleKind.Module211: filterView.RefreshView(); break;
                case ModuleKind.Standard: logView.RefreshView(); break;
                case ModuleKind.Module302: helpView.RefreshView(); break;
                case ModuleKind.Module303: aboutView.RefreshView(); break;
                case ModuleKind.Module304: module304Panel.RefreshView(); break;
                case ModuleKind.Module305: module305Panel.RefreshView(); break;
                case ModuleKind.Module306: module306Panel.RefreshView(); break;
                case ModuleKind.Module401: imageView.RefreshView(); break;
                case ModuleKind.Module402: formulaView.RefreshView(); break;
                case ModuleKind.Module403: module403Panel.RefreshView(); break;
                case ModuleKind.Module404: module404Panel.RefreshView(); break;
                case ModuleKind.Module501: module501Panel.RefreshView(); break;
                case ModuleKind.Module502: module502Panel.RefreshView(); break;
                case ModuleKind.Module503: module503Panel.RefreshView(); break;
                case ModuleKind.Module504: module504Panel.RefreshView(); break;
                case ModuleKind.Module505: module505Panel.RefreshView(); break;
                case ModuleKind.Module901: budgetView.RefreshView(); break;
                // Module208 has no panel to refresh.
                case ModuleKind.Module208: break;
                default: break;
            }
        }

                void UpdatePreview()
        {
            if (suppressPreview) return;
            // Once a preview has been built, canEdit is true and later calls return here until
            // canEdit is set back to false.
            if (canEdit) return;

            var node = ProjectTree.FocusedNode;
            if (node == null) return;

            // A null Tag passes this cast and returns below. A Tag that is not a Berekening throws
            // InvalidCastException.
            var calculation = (Berekening)node.Tag;
            if (calculation == null || calculation.mod ==
                ModuleKind.None) return;
            // currentMode is set before the render switch and is also what RefreshView dispatches
            // on.
            currentMode = calculation.mod;

            SetPanelActive(true);

            // The builder is created once and bound to printControl. Later calls reuse it and only
            // reset its content.
            if( Builder == null )
            {
                Builder = new ReportWriter(this, false);
                Builder.Configure(true);
                printControl.PrintingSystem = Builder.PrintingSystem;
            }
            // Drawing goes to the printing system's graph while the report is built, and it is
            // switched back to the layout graph after the build.
            Builder.Graph = Builder.PrintingSystem.Graph;
            Builder.Reset();

            // Draft reports get a grey watermark in front of the content and lose the export and
            // parameters commands. TextTransparency is on a 0–255 scale, so 200 is mostly
            // transparent.
            if (Mode2 == CheckMode.Draft)
            {
                Builder.LayoutSystem.Watermark.Text = translator.GetText(317);
                Builder.LayoutSystem.Watermark.ShowBehind = false;
                Builder.LayoutSystem.Watermark.TextTransparency = 200;
                Builder.LayoutSystem.Watermark.ForeColor = Color.Gray;
                Builder.LayoutSystem.SetCommandVisibility(PrintingSystemCommand.ExportFile, CommandVisibility.None);
                Builder.LayoutSystem.SetCommandVisibility(PrintingSystemCommand.Parameters, CommandVisibility.None);
            }
            // The widths are cleared before they are added, so repeated builds do not pile up
            // duplicates.
            Builder.ClearLineWidths();
            // Each width is n × 39.37008 for n = 1, 2, 3, 4, 6, 8, 10, 12, 14, 16, 18, for example
            // 6 × 39.37008 = 236.22047.
            Builder.AddLineWidth(39.37008f);
            Builder.AddLineWidth(78.74016f);
            Builder.AddLineWidth(118.11024f);
            Builder.AddLineWidth(157.48032f);
            Builder.AddLineWidth(236.22047f);
            Builder.AddLineWidth(314.96063f);
            Builder.AddLineWidth(393.70078f);
            Builder.AddLineWidth(472.44095f);
            Builder.AddLineWidth(551.1811f);
            Builder.AddLineWidth(629.92126f);
            Builder.AddLineWidth(708.66144f);

            // Only Default and Critical errors block the rebuild, and then the previous preview
            // content stays. Warnings and information are only recorded for UpdateStatus.
            hasErrors = errorProvider.HasErrorsOfType(ErrorType.Default) ||
                errorProvider.HasErrorsOfType(ErrorType.Critical);
            hasWarnings= errorProvider.HasErrorsOfType(ErrorType.Warning);
            hasInformation= errorProvider.HasErrorsOfType( ErrorType.Information);

            if ( hasErrors == false )
            {
                // ClearContent discards the pages, so the selected page is kept here and restored
                // after End. -1 means no page was selected and nothing is restored.
                var pageIndex = printControl.SelectedPageIndex;
                Builder.PrintingSystem.ClearContent();
                Builder.PrintingSystem.Begin();
                switch (currentMode)
                {
                    // Each case casts the Tag to its module's calculation type, so a kind that
                    // does not match its Tag type throws InvalidCastException.
                    case ModuleKind.Module101: chartView.Render((Berekening_Module101) node.Tag); break;
                    case ModuleKind.Module102: gridView.Render((Berekening_Module102) node.Tag); break;
                    case ModuleKind.Module103: module103Panel.Render((Berekening_Module103) node.Tag); break;
                    case ModuleKind.Module104: itemListView.Render((Berekening_Module104) node.Tag); break;
                    case ModuleKind.Module105: matrixView.Render((Berekening_Module105) node.Tag); break;
                    case ModuleKind.Module106: detailGridView.Render((Berekening_Module106) node.Tag); break;
                    case ModuleKind.Module201: module201Panel.Render((Berekening_Module201) node.Tag); break;
                    case ModuleKind.Module202: module202Panel.Render((Berekening_Module202) node.Tag); break;
                    case ModuleKind.Module203: listGridView.Render((Berekening_Module203) node.Tag); break;
                    case ModuleKind.Module204: importView.Render((Berekening_Module204) node.Tag); break;
                    case ModuleKind.Module205: exportView.Render((Berekening_Module205) node.Tag); break;
                    case ModuleKind.Module206: module206Panel.Render((Berekening_Module206) node.Tag); break;
                    case ModuleKind.Module207: module207Panel.Render((Berekening_Module207) node.Tag); break;
                    case ModuleKind.Module209: module209Panel.Render((Berekening_Module209) node.Tag); break;
                    case ModuleKind.Module210: module210Panel.Render((Berekening_Module210) node.Tag); break;
                    case ModuleKind.Module211: filterView.Render((Berekening_Module211) node.Tag); break;
                    // The Standard kind renders a Berekening_Module301 calculation in logView.
                    case ModuleKind.Standard: logView.Render((Berekening_Module301) node.Tag); break;
                    case ModuleKind.Module302: helpView.Render((Berekening_Module302) node.Tag); break;
                    case ModuleKind.Module303: aboutView.Render((Berekening_Module303) node.Tag); break;
                    case ModuleKind.Module304: module304Panel.Render((Berekening_Module304) node.Tag); break;
                    case ModuleKind.Module305: module305Panel.Render((Berekening_Module305) node.Tag); break;
                    case ModuleKind.Module306: module306Panel.Render((Berekening_Module306) node.Tag); break;
                    case ModuleKind.Module401: imageView.Render((Berekening_Module401) node.Tag); break;
                    case ModuleKind.Module402: formulaView.Render((Berekening_Module402) node.Tag); break;
                    case ModuleKind.Module403: module403Panel.Render((Berekening_Module403) node.Tag); break;
                    case ModuleKind.Module404: module404Panel.Render((Berekening_Module404) node.Tag); break;
                    case ModuleKind.Module501: module501Panel.Render((Berekening_Module501) node.Tag); break;
                    case ModuleKind.Module502: module502Panel.Render((Berekening_Module502) node.Tag); break;
                    case ModuleKind.Module503: module503Panel.Render((Berekening_Module503) node.Tag); break;
                    case ModuleKind.Module504: module504Panel.Render((Berekening_Module504) node.Tag); break;
                    case ModuleKind.Module505: module505Panel.Render((Berekening_Module505) node.Tag); break;
                    case ModuleKind.Module901: budgetView.Render((Berekening_Module901) node.Tag); break;
                    // Kinds with no render case, Module208 among them, render nothing.
                    default: break;
                }
                    

                Builder.PrintingSystem.End();

                if (pageIndex != -1)
                {
                    printControl.SelectedPageIndex = pageIndex;
                }
            }
            Builder.Graph = Builder.LayoutSystem.Graph;
            UpdateStatus();

            canEdit = true;
        }
    }
}
