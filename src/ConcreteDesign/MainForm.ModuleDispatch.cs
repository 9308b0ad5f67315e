namespace ConcreteDesign {
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using DevExpress.XtraPrinting;
using System.Management;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using System.Security.Permissions;
using DevExpress.XtraLayout;
using DevExpress.LookAndFeel;
using DevExpress.Skins;


public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {
	/// <summary>
	/// Builds a new calculation object for the given kind. Every kind passed in must have a case
	/// below; otherwise r stays null and setting mod throws NullReferenceException.
	/// </summary>
	private GalveZo.Berekening CreateCalculation(CalcKind mod) {
		GalveZo.Berekening r = null;
		switch(mod) {
			// Project and Module1 start with an empty omschrijving and a fresh child object. All
			// other kinds take their caption from moduleLoader, keyed by the number in the kind's
			// name, e.g. Module203 uses GetCaption(203).
			case CalcKind.Project: r = new GalveZo.Berekening_Project() { omschrijving = "", project = new GalveZo.Project() }; break;
			case CalcKind.Module901: r = new GalveZo.Berekening_Module901(moduleLoader.GetCaption(901)); break;
			case CalcKind.Module101: r = new GalveZo.Berekening_Module101(moduleLoader.GetCaption(101)); break;
			case CalcKind.Module102: r = new GalveZo.Berekening_Module102(moduleLoader.GetCaption(102)); break;
			case CalcKind.Module103: r = new GalveZo.Berekening_Module103(moduleLoader.GetCaption(103)); break;
			case CalcKind.Module104: r = new GalveZo.Berekening_Module104(moduleLoader.GetCaption(104)); break;
			case CalcKind.Module105: r = new GalveZo.Berekening_Module105(moduleLoader.GetCaption(105)); break;
			case CalcKind.Module106: r = new GalveZo.Berekening_Module106(moduleLoader.GetCaption(106)); break;
			case CalcKind.Module201: r = new GalveZo.Berekening_Module201(moduleLoader.GetCaption(201)); break;
			case CalcKind.Module202: r = new GalveZo.Berekening_Module202(moduleLoader.GetCaption(202)); break;
			case CalcKind.Module203: r = new GalveZo.Berekening_Module203(moduleLoader.GetCaption(203)); break;
			case CalcKind.Module204: r = new GalveZo.Berekening_Module204(moduleLoader.GetCaption(204)); break;
			case CalcKind.Module205: r = new GalveZo.Berekening_Module205(moduleLoader.GetCaption(205)); break;
			case CalcKind.Module206: r = new GalveZo.Berekening_Module206(moduleLoader.GetCaption(206)); break;
			case CalcKind.Module207: r = new GalveZo.Berekening_Module207(moduleLoader.GetCaption(207)); break;
			case CalcKind.Module209: r = new GalveZo.Berekening_Module209(moduleLoader.GetCaption(209)); break;
			case CalcKind.Module210: r = new GalveZo.Berekening_Module210(moduleLoader.GetCaption(210)); break;
			case CalcKind.Module211: r = new GalveZo.Berekening_Module211(moduleLoader.GetCaption(211)); break;
			case CalcKind.Module301: r = new GalveZo.Berekening_Module301(moduleLoader.GetCaption(301)); break;
			case CalcKind.Module302: r = new GalveZo.Berekening_Module302(moduleLoader.GetCaption(302)); break;
			case CalcKind.Module303: r = new GalveZo.Berekening_Module303(moduleLoader.GetCaption(303)); break;
			case CalcKind.Module304: r = new GalveZo.Berekening_Module304(moduleLoader.GetCaption(304)); break;
			case CalcKind.Module305: r = new GalveZo.Berekening_Module305(moduleLoader.GetCaption(305)); break;
			case CalcKind.Module306: r = new GalveZo.Berekening_Module306(moduleLoader.GetCaption(306)); break;
			case CalcKind.Module401: r = new GalveZo.Berekening_Module401(moduleLoader.GetCaption(401)); break;
			case CalcKind.Module402: r = new GalveZo.Berekening_Module402(moduleLoader.GetCaption(402)); break;
			case CalcKind.Module403: r = new GalveZo.Berekening_Module403(moduleLoader.GetCaption(403)); break;
			case CalcKind.Module404: r = new GalveZo.Berekening_Module404(moduleLoader.GetCaption(404)); break;
			case CalcKind.Module501: r = new GalveZo.Berekening_Module501(moduleLoader.GetCaption(501)); break;
			case CalcKind.Module502: r = new GalveZo.Berekening_Module502(moduleLoader.GetCaption(502)); break;
			case CalcKind.Module503: r = new GalveZo.Berekening_Module503(moduleLoader.GetCaption(503)); break;
			case CalcKind.Module504: r = new GalveZo.Berekening_Module504(moduleLoader.GetCaption(504)); break;
			case CalcKind.Module505: r = new GalveZo.Berekening_Module505(moduleLoader.GetCaption(505)); break;
			case CalcKind.Module1: r = new GalveZo.Berekening_Module1(){ omschrijving = "", module1 = new GalveZo.Module1() }; break;

		}
		// Set after construction so that every object records the kind it was created for,
		// whichever constructor ran.
		r.mod = mod;
		return r;
	}

    public void ResetDirty(){
		canEdit = false;
	}
	/// <summary>
	/// Tells the panel for currentMode to refresh. True means the call comes from a value change in
	/// a user control. False means any other refresh, and it reaches the panel even on a read-only
	/// form.
	/// </summary>
	public void SetPanelActive(bool fromUserControlValueChanged) {
		if (fromUserControlValueChanged) {
			// Only value-change calls are stopped on a read-only form, and they return before
			// errors are cleared or any panel is told.
			if (isReadOnly) return;
		}
        if (fromUserControlValueChanged){
            // Old validation errors are cleared only for user edits. This happens before the panel
            // call, so moving it after would wipe anything the panel sets during that call.
            errorProvider.ClearErrors();
        }
        // Each case forwards the same flag to that kind's panel and returns. Kinds with no case,
        // such as Module1, fall to default, and the call does nothing beyond the error clearing
        // above.
        switch(currentMode) {
            case CalcKind.Project: generalView.SyncFormWithProject(fromUserControlValueChanged); return;
            case CalcKind.Module101: chartView.SetEditingState(fromUserControlValueChanged); return;
            case CalcKind.Module102: gridView.UpdateModule(fromUserControlValueChanged); return;
            case CalcKind.Module103: module103Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module104: itemListView.ApplyViewState(fromUserControlValueChanged); return;
            case CalcKind.Module105: matrixView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module106: detailGridView.SyncView(fromUserControlValueChanged); return;
            case CalcKind.Module201: module201Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module202: module202Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module203: listGridView.ShowModule(fromUserControlValueChanged); return;
            case CalcKind.Module204: importView.SetLoadedState(fromUserControlValueChanged); return;
            case CalcKind.Module205: exportView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module206: module206Panel.SyncModule(fromUserControlValueChanged); return;
            case CalcKind.Module207: module207Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module209: module209Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module210: module210Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module211: filterView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module301: logView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module302: helpView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module303: aboutView.SetCalculationEnabled(fromUserControlValueChanged); return;
            case CalcKind.Module304: module304Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module305: module305Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module306: module306Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module401: imageView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module402: formulaView.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module403: module403Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module404: module404Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module501: module501Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module502: module502Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module503: module503Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module504: module504Panel.SetEditMode(fromUserControlValueChanged); return;
            case CalcKind.Module505: module505Panel.SetEditMode(fromUserControlValueChanged); return;

            case CalcKind.Module901: budgetView.SetEditMode(fromUserControlValueChanged); return;
            default: break;
        }
	}
}
}
