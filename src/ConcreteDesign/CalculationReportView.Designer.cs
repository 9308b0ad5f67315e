namespace ConcreteDesign
{
    public partial class CalculationReportView
    {
        // Controls created by InitializeComponent (CalculationReportView.Layout.cs).
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton applyButton;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraBars.PopupMenu contextMenu;
        private DevExpress.XtraEditors.ButtonEdit copyEdit;
        private DevExpress.XtraBars.BarButtonItem copyItem;
        private DevExpress.XtraBars.BarLargeButtonItem engineeringLargeItem;
        private DevExpress.XtraBars.BarButtonItem firstItem;
        private DevExpress.XtraBars.BarLargeButtonItem firstLargeItem;
        private DevExpress.XtraEditors.SpinEdit firstSpinEdit;
        private DevExpress.XtraEditors.LabelControl firstSpinLabel;
        private DevExpress.XtraBars.BarButtonItem fixedPointItem;
        private DevExpress.XtraBars.BarLargeButtonItem fixedPointLargeItem;
        private DevExpress.XtraBars.BarButtonItem grammeItem;
        private DevExpress.XtraBars.BarLargeButtonItem grammeLargeItem;
        private DevExpress.XtraEditors.SimpleButton helpButton;
        private DevExpress.XtraEditors.GroupControl inputGroup;
        private DevExpress.XtraEditors.ListBoxControl itemListBox;
        private DevExpress.XtraBars.BarButtonItem kilogramItem;
        private DevExpress.Utils.ImageCollection largeImages;
        private DevExpress.XtraBars.BarButtonItem printItem;
        private DevExpress.XtraBars.BarButtonItem resetItem;
        private DevExpress.XtraEditors.GroupControl resultGroup;
        private DevExpress.XtraEditors.CheckEdit roundCheck;
        private DevExpress.XtraBars.BarButtonItem saveItem;
        private DevExpress.XtraBars.BarButtonItem scientificItem;
        private DevExpress.XtraBars.BarLargeButtonItem scientificLargeItem;
        private DevExpress.XtraEditors.SpinEdit secondSpinEdit;
        private DevExpress.XtraEditors.LabelControl secondSpinLabel;
        private System.Windows.Forms.ImageList smallImages;
        private DevExpress.XtraBars.Bar spareBar;
        private System.Windows.Forms.SplitContainer splitContainer;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private System.Windows.Forms.ImageList stateImages;
        private DevExpress.XtraEditors.SpinEdit thirdSpinEdit;
        private DevExpress.XtraBars.BarButtonItem tonItem;
        private DevExpress.XtraBars.BarLargeButtonItem tonLargeItem;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        private DevExpress.XtraEditors.RadioGroup unitRadioGroup;
        private DevExpress.XtraEditors.TextEdit valueEdit;

        public CalculationReportView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
