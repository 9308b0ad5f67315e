using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign {
    public class PageSelectForm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.RichTextBox richTextBox;
        private DevExpress.XtraEditors.SimpleButton buttonOpen;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraNavBar.NavBarItem navBarItem;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerRight;
        private DevExpress.XtraEditors.CheckEdit checkExpandAll;
        /// <summary>
        /// Holds the numeric label of the last entry matched by FindEntry, or -1 after a miss or
        /// after GetCaption. Callers read it once the dialog closes.
        /// </summary>
        public int selectedIndex = -1;
        public List<ListEntry> entries = new List<ListEntry>();
        private string linkFilePath = "";

        public PageSelectForm() {
            // Required for Windows Form Designer support
            InitializeComponent();
            LoadEntries();
            treeView.Nodes.Clear();

            var node = treeView.Nodes.Add("", AppConstants.Services.Strings.GetText(100), 29);
            // Each of the five passes keeps list order within one group, so the order in
            // LoadEntries decides the order of children. An entry whose group is not one of these
            // five is never shown.
            for (var i = 0; i < entries.Count; i++) {
                if (entries[i].Group == EntryGroup.Overview) {
                    // The entry's Label becomes the node key (Name), which FindEntry later
                    // matches. Position is used as the image index.
                    node.Nodes.Add(entries[i].Label, entries[i].Name, entries[i].Position).ToolTipText = entries[i].Note;
                }
            }

            node = treeView.Nodes.Add("", AppConstants.Services.Strings.GetText(351), 25);
            for (var i = 0; i < entries.Count; i++) {
                if (entries[i].Group == EntryGroup.Tools) {
                    node.Nodes.Add(entries[i].Label, entries[i].Name, entries[i].Position).ToolTipText = entries[i].Note;
                }
            }

            node = treeView.Nodes.Add("", AppConstants.Services.Strings.GetText(192), 26);
            for (var i = 0; i < entries.Count; i++) {
                if (entries[i].Group == EntryGroup.Pages) {
                    node.Nodes.Add(entries[i].Label, entries[i].Name, entries[i].Position).ToolTipText = entries[i].Note;
                }
            }

            node = treeView.Nodes.Add("", AppConstants.Services.Strings.GetText(352), 27);
            for (var i = 0; i < entries.Count; i++) {
                if (entries[i].Group == EntryGroup.Options) {
                    node.Nodes.Add(entries[i].Label, entries[i].Name, entries[i].Position).ToolTipText = entries[i].Note;
                }
            }

            node = treeView.Nodes.Add("", AppConstants.Services.Strings.GetText(353), 30);
            for (var i = 0; i < entries.Count; i++) {
                if (entries[i].Group == EntryGroup.Extras) {
                    node.Nodes.Add(entries[i].Label, entries[i].Name, entries[i].Position).ToolTipText = entries[i].Note;
                }
            }
        }

        /// <summary>
        /// This only appends. A second call would list every page twice.
        /// </summary>
        public void LoadEntries() {
            entries.Add(new ListEntry(901, EntryGroup.Overview, AppConstants.Services.Strings.GetText(1283), 29));
            entries.Add(new ListEntry(101, EntryGroup.Pages, AppConstants.Services.Strings.GetText(1250), 26));
            entries.Add(new ListEntry(104, EntryGroup.Pages, AppConstants.Services.Strings.GetText(1266), 26));
            entries.Add(new ListEntry(102, EntryGroup.Pages, AppConstants.Services.Strings.GetText(1251), 26));
            entries.Add(new ListEntry(103, EntryGroup.Pages, AppConstants.Services.Strings.GetText(1252), 26));
            entries.Add(new ListEntry(105, EntryGroup.Pages, AppConstants.Services.Strings.GetText(1282), 26));

            entries.Add(new ListEntry(203, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1259), 25));
            entries.Add(new ListEntry(211, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1265), 25));
            entries.Add(new ListEntry(207, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1262), 25));
            entries.Add(new ListEntry(209, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1263), 25));
            entries.Add(new ListEntry(204, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1253), 25));
            entries.Add(new ListEntry(201, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1254), 25));
            entries.Add(new ListEntry(202, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1255), 25));
            entries.Add(new ListEntry(205, EntryGroup.Tools, AppConstants.Services.Strings.GetText(1261), 25));

            entries.Add(new ListEntry(302, EntryGroup.Options, AppConstants.Services.Strings.GetText(1260), 27));
            entries.Add(new ListEntry(303, EntryGroup.Options, AppConstants.Services.Strings.GetText(1257), 27));
            entries.Add(new ListEntry(304, EntryGroup.Options, AppConstants.Services.Strings.GetText(1292), 27));

            entries.Add(new ListEntry(401, EntryGroup.Extras, AppConstants.Services.Strings.GetText(1284), 30));
            entries.Add(new ListEntry(402, EntryGroup.Extras, AppConstants.Services.Strings.GetText(1285), 30));

            // The modules that have a panel but no page of their own here: each is listed under its
            // number in its group, so it can be added like the others.
            foreach (int number in new[] { 106 })
                entries.Add(new ListEntry(number, EntryGroup.Pages, number.ToString(), 26));
            foreach (int number in new[] { 206, 210 })
                entries.Add(new ListEntry(number, EntryGroup.Tools, number.ToString(), 25));
            foreach (int number in new[] { 301, 305, 306 })
                entries.Add(new ListEntry(number, EntryGroup.Options, number.ToString(), 27));
            foreach (int number in new[] { 403, 404, 501, 502, 503, 504, 505 })
                entries.Add(new ListEntry(number, EntryGroup.Extras, number.ToString(), 30));
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
            var node = treeView.SelectedNode;
            var index = FindEntry(node.Name);

            if (FindEntry(node.Name) != -1) {
                // SelectedImageIndex is a tree-wide setting, so the highlight icon of every node
                // follows the image of the entry just selected.
                treeView.SelectedImageIndex = entries[index].Position;
                ShowPage(node.Name);

                buttonOk.Enabled = true;
            } else {
                buttonOk.Enabled = false;
                buttonOpen.Hide();
            }
        }

        private int FindEntry(string label) {
            selectedIndex = -1;

            for (var i = 0; i < entries.Count; i++) {
                if (entries[i].Label == label) {
                    // Besides returning the list position, this stores the matched label parsed as
                    // a number in selectedIndex. A label that is not numeric leaves 0 there, since
                    // TryParse sets its out value to 0 on failure.
                    int.TryParse(label, out selectedIndex);
                    return i;
                }
            }

            return -1;
        }

        /// <summary>The module of the page chosen (none when no module page is selected).</summary>
        public ModuleKind currentMode {
            get {
                ModuleKind kind;
                return Enum.TryParse("Module" + selectedIndex, out kind) ? kind : ModuleKind.none;
            }
        }

        public string GetModuleName(int id) { return GetCaption(id); }

        public string GetCaption(int id) {
            // Resets the selection index as a side effect, even when the id is found.
            selectedIndex = -1;

            var i = 0;
            while (i < entries.Count) {
                if (entries[i].Id == id) return entries[i].Name;

                i++;
            }

            // Ids are searched in list order, so the first duplicate wins. An unknown id gets a
            // fixed fallback text, not null.
            return StringTable.GetFormat(372686);
        }

        private void ShowPage(string label) {
            var path = Application.StartupPath + GetViewFolder() + label + StringTable.GetFormat(42189);

            try {
                richTextBox.LoadFile(path);
                richTextBox.ScrollToCaret();

                // Replace swaps every occurrence of the preview extension text in the path, not
                // only the ending. The button shows only when that link file exists.
                linkFilePath = path.Replace(StringTable.GetFormat(42189), StringTable.GetFormat(372713));
                if (System.IO.File.Exists(linkFilePath))
                    buttonOpen.Show();
                else
                    buttonOpen.Hide();
            } catch {
                // ignored
            }
        }

        private string GetViewFolder() {
            var folder = "";

            // Any folder kind not listed leaves the folder empty, so the path is built straight
            // from the startup path.
            switch (AppConstants.Services.Strings.Folder) {
                case LanguageStrings.FolderKind.Default:
                    folder = StringTable.GetFormat(372722);
                    break;

                case LanguageStrings.FolderKind.Standard:
                    folder = StringTable.GetFormat(372731);
                    break;

                case LanguageStrings.FolderKind.Alternate:
                    folder = StringTable.GetFormat(372740);
                    break;

                case LanguageStrings.FolderKind.Extended:
                    folder = StringTable.GetFormat(372749);
                    break;

                case LanguageStrings.FolderKind.Custom:
                    folder = StringTable.GetFormat(372758);
                    break;

                case LanguageStrings.FolderKind.Legacy:
                    folder = StringTable.GetFormat(372767);
                    break;
            }

            return folder;
        }

        private void buttonOpen_Click(object sender, EventArgs e) {
            if (linkFilePath.Length == 0)
                return;

            System.IO.StreamReader reader;
            try {
                reader = new System.IO.StreamReader(linkFilePath);
            } catch (IOException) {
                return;
            }

            // Only the first line of the link file is used as the launch argument. A file with no
            // lines does nothing.
            var line = reader.ReadLine();
            if (reader != null)
                reader.Close();
            if (line == null)
                return;

            Geometry.Launch(StringTable.GetFormat(35030), line);
        }

        private void PageSelectForm_Load(object sender, EventArgs e) {
            // The open button stays hidden until a page with a link file is shown.
            buttonOpen.Hide();
            var strings = AppConstants.Services.Strings;

            Text = strings.GetText(356);
            buttonOk.Text = strings.GetText(420);
            buttonCancel.Text = AppConstants.Services.Strings.GetText(419);
        }

        private void treeView_DoubleClick(object sender, EventArgs e) {
            // This accepts with OK only when the selected node is a page entry; a group header
            // is ignored. selectedIndex then keeps whatever the last FindEntry left.
            if (treeView.SelectedNode == null || FindEntry(treeView.SelectedNode.Name) == -1)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void checkExpandAll_CheckedChanged(object sender, EventArgs e) {
            // Unchecking does not collapse the tree.
            if (checkExpandAll.Checked) treeView.ExpandAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSelectForm));
            panelMain = new System.Windows.Forms.Panel();
            splitContainerMain = new System.Windows.Forms.SplitContainer();
            treeView = new System.Windows.Forms.TreeView();
            imageList = new System.Windows.Forms.ImageList(components);
            splitContainerRight = new System.Windows.Forms.SplitContainer();
            richTextBox = new System.Windows.Forms.RichTextBox();
            checkExpandAll = new DevExpress.XtraEditors.CheckEdit();
            buttonOpen = new DevExpress.XtraEditors.SimpleButton();
            buttonOk = new DevExpress.XtraEditors.SimpleButton();
            buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            imageListLarge = new System.Windows.Forms.ImageList(components);
            timer = new System.Windows.Forms.Timer(components);
            navBarItem = new DevExpress.XtraNavBar.NavBarItem();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerMain)).BeginInit();
            splitContainerMain.Panel1.SuspendLayout();
            splitContainerMain.Panel2.SuspendLayout();
            splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerRight)).BeginInit();
            splitContainerRight.Panel1.SuspendLayout();
            splitContainerRight.Panel2.SuspendLayout();
            splitContainerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkExpandAll.Properties)).BeginInit();
            SuspendLayout();
            //
            // panelMain
            //
            panelMain.Controls.Add(splitContainerMain);
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = StringTable.GetFormat(275326);
            panelMain.Size = new System.Drawing.Size(895, 537);
            panelMain.TabIndex = 65;
            //
            // splitContainerMain
            //
            splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerMain.Location = new System.Drawing.Point(0, 0);
            splitContainerMain.Name = StringTable.GetFormat(176058);
            //
            // splitContainerMain.Panel1
            //
            splitContainerMain.Panel1.Controls.Add(treeView);
            //
            // splitContainerMain.Panel2
            //
            splitContainerMain.Panel2.Controls.Add(splitContainerRight);
            splitContainerMain.Size = new System.Drawing.Size(895, 537);
            splitContainerMain.SplitterDistance = 278;
            splitContainerMain.TabIndex = 69;
            //
            // treeView
            //
            treeView.BackColor = System.Drawing.SystemColors.Window;
            treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.ImageIndex = 29;
            treeView.ImageList = imageList;
            treeView.Location = new System.Drawing.Point(0, 0);
            treeView.Margin = new System.Windows.Forms.Padding(300);
            treeView.Name = StringTable.GetFormat(372776);
            treeView.SelectedImageIndex = 29;
            treeView.ShowNodeToolTips = true;
            treeView.Size = new System.Drawing.Size(278, 537);
            treeView.TabIndex = 66;
            treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeView_AfterSelect);
            treeView.DoubleClick += new System.EventHandler(treeView_DoubleClick);
            //
            // imageList
            //
            imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetFormat(372805))));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, StringTable.GetFormat(258399));
            imageList.Images.SetKeyName(1, StringTable.GetFormat(258436));
            imageList.Images.SetKeyName(2, StringTable.GetFormat(258461));
            imageList.Images.SetKeyName(3, StringTable.GetFormat(258498));
            imageList.Images.SetKeyName(4, StringTable.GetFormat(258535));
            imageList.Images.SetKeyName(5, StringTable.GetFormat(258572));
            imageList.Images.SetKeyName(6, StringTable.GetFormat(258605));
            imageList.Images.SetKeyName(7, StringTable.GetFormat(258640));
            imageList.Images.SetKeyName(8, StringTable.GetFormat(258683));
            imageList.Images.SetKeyName(9, StringTable.GetFormat(258726));
            imageList.Images.SetKeyName(10, StringTable.GetFormat(258757));
            imageList.Images.SetKeyName(11, StringTable.GetFormat(258782));
            imageList.Images.SetKeyName(12, StringTable.GetFormat(258807));
            imageList.Images.SetKeyName(13, StringTable.GetFormat(258858));
            imageList.Images.SetKeyName(14, StringTable.GetFormat(258891));
            imageList.Images.SetKeyName(15, StringTable.GetFormat(258924));
            imageList.Images.SetKeyName(16, StringTable.GetFormat(258969));
            imageList.Images.SetKeyName(17, StringTable.GetFormat(259014));
            imageList.Images.SetKeyName(18, StringTable.GetFormat(259063));
            imageList.Images.SetKeyName(19, StringTable.GetFormat(259112));
            imageList.Images.SetKeyName(20, StringTable.GetFormat(259161));
            imageList.Images.SetKeyName(21, StringTable.GetFormat(258350));
            imageList.Images.SetKeyName(22, StringTable.GetFormat(372858));
            imageList.Images.SetKeyName(23, StringTable.GetFormat(372887));
            imageList.Images.SetKeyName(24, StringTable.GetFormat(372910));
            imageList.Images.SetKeyName(25, StringTable.GetFormat(372933));
            imageList.Images.SetKeyName(26, StringTable.GetFormat(259631));
            imageList.Images.SetKeyName(27, StringTable.GetFormat(271930));
            imageList.Images.SetKeyName(28, StringTable.GetFormat(372952));
            imageList.Images.SetKeyName(29, StringTable.GetFormat(372995));
            imageList.Images.SetKeyName(30, StringTable.GetFormat(373026));
            //
            // splitContainerRight
            //
            splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            splitContainerRight.IsSplitterFixed = true;
            splitContainerRight.Location = new System.Drawing.Point(0, 0);
            splitContainerRight.Name = StringTable.GetFormat(177303);
            splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainerRight.Panel1
            //
            splitContainerRight.Panel1.Controls.Add(richTextBox);
            //
            // splitContainerRight.Panel2
            //
            splitContainerRight.Panel2.Controls.Add(checkExpandAll);
            splitContainerRight.Panel2.Controls.Add(buttonOpen);
            splitContainerRight.Panel2.Controls.Add(buttonOk);
            splitContainerRight.Panel2.Controls.Add(buttonCancel);
            splitContainerRight.Size = new System.Drawing.Size(613, 537);
            splitContainerRight.SplitterDistance = 468;
            splitContainerRight.TabIndex = 70;
            //
            // richTextBox
            //
            richTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            richTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBox.Font = new System.Drawing.Font(StringTable.GetFormat(32385), 10.35F);
            richTextBox.Location = new System.Drawing.Point(0, 0);
            richTextBox.Name = StringTable.GetFormat(373067);
            richTextBox.ReadOnly = true;
            richTextBox.Size = new System.Drawing.Size(613, 468);
            richTextBox.TabIndex = 64;
            richTextBox.Text = "";
            //
            // checkExpandAll
            //
            checkExpandAll.Location = new System.Drawing.Point(86, 27);
            checkExpandAll.Name = StringTable.GetFormat(373092);
            checkExpandAll.Properties.Caption = StringTable.GetFormat(373129);
            checkExpandAll.Size = new System.Drawing.Size(117, 19);
            checkExpandAll.TabIndex = 70;
            checkExpandAll.CheckedChanged += new System.EventHandler(checkExpandAll_CheckedChanged);
            //
            // buttonOpen
            //
            buttonOpen.ImageOptions.ImageIndex = 22;
            buttonOpen.ImageOptions.ImageList = imageList;
            buttonOpen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            buttonOpen.Location = new System.Drawing.Point(13, 14);
            buttonOpen.Name = StringTable.GetFormat(373162);
            buttonOpen.Size = new System.Drawing.Size(45, 45);
            buttonOpen.TabIndex = 61;
            buttonOpen.Click += new System.EventHandler(buttonOpen_Click);
            //
            // buttonOk
            //
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOk.Location = new System.Drawing.Point(492, 25);
            buttonOk.Name = StringTable.GetFormat(175057);
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 67;
            buttonOk.Text = StringTable.GetFormat(48048);
            //
            // buttonCancel
            //
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(386, 25);
            buttonCancel.Name = StringTable.GetFormat(272081);
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 68;
            buttonCancel.Text = StringTable.GetFormat(188380);
            //
            // imageListLarge
            //
            imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetFormat(373197))));
            imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            imageListLarge.Images.SetKeyName(0, StringTable.GetFormat(373250));
            imageListLarge.Images.SetKeyName(1, StringTable.GetFormat(373279));
            imageListLarge.Images.SetKeyName(2, StringTable.GetFormat(373314));
            imageListLarge.Images.SetKeyName(3, StringTable.GetFormat(373341));
            imageListLarge.Images.SetKeyName(4, StringTable.GetFormat(241879));
            imageListLarge.Images.SetKeyName(5, StringTable.GetFormat(373368));
            imageListLarge.Images.SetKeyName(6, StringTable.GetFormat(373405));
            imageListLarge.Images.SetKeyName(7, StringTable.GetFormat(373426));
            imageListLarge.Images.SetKeyName(8, StringTable.GetFormat(373459));
            imageListLarge.Images.SetKeyName(9, StringTable.GetFormat(373494));
            imageListLarge.Images.SetKeyName(10, StringTable.GetFormat(373521));
            imageListLarge.Images.SetKeyName(11, StringTable.GetFormat(373556));
            imageListLarge.Images.SetKeyName(12, StringTable.GetFormat(248571));
            imageListLarge.Images.SetKeyName(13, StringTable.GetFormat(373591));
            imageListLarge.Images.SetKeyName(14, StringTable.GetFormat(272047));
            imageListLarge.Images.SetKeyName(15, StringTable.GetFormat(187204));
            imageListLarge.Images.SetKeyName(16, StringTable.GetFormat(187246));
            imageListLarge.Images.SetKeyName(17, StringTable.GetFormat(187225));
            imageListLarge.Images.SetKeyName(18, StringTable.GetFormat(373608));
            imageListLarge.Images.SetKeyName(19, StringTable.GetFormat(373631));
            imageListLarge.Images.SetKeyName(20, StringTable.GetFormat(272064));
            imageListLarge.Images.SetKeyName(21, StringTable.GetFormat(373654));
            imageListLarge.Images.SetKeyName(22, StringTable.GetFormat(373671));
            imageListLarge.Images.SetKeyName(23, StringTable.GetFormat(373686));
            imageListLarge.Images.SetKeyName(24, StringTable.GetFormat(373703));
            imageListLarge.Images.SetKeyName(25, StringTable.GetFormat(373746));
            imageListLarge.Images.SetKeyName(26, StringTable.GetFormat(373771));
            imageListLarge.Images.SetKeyName(27, StringTable.GetFormat(373790));
            imageListLarge.Images.SetKeyName(28, StringTable.GetFormat(373807));
            imageListLarge.Images.SetKeyName(29, StringTable.GetFormat(373822));
            imageListLarge.Images.SetKeyName(30, StringTable.GetFormat(373843));
            imageListLarge.Images.SetKeyName(31, StringTable.GetFormat(373862));
            imageListLarge.Images.SetKeyName(32, StringTable.GetFormat(373877));
            imageListLarge.Images.SetKeyName(33, StringTable.GetFormat(373900));
            imageListLarge.Images.SetKeyName(34, StringTable.GetFormat(373935));
            imageListLarge.Images.SetKeyName(35, StringTable.GetFormat(373970));
            imageListLarge.Images.SetKeyName(36, StringTable.GetFormat(374003));
            imageListLarge.Images.SetKeyName(37, StringTable.GetFormat(48607));
            imageListLarge.Images.SetKeyName(38, StringTable.GetFormat(317507));
            imageListLarge.Images.SetKeyName(39, StringTable.GetFormat(248791));
            imageListLarge.Images.SetKeyName(40, StringTable.GetFormat(248552));
            imageListLarge.Images.SetKeyName(41, StringTable.GetFormat(374022));
            imageListLarge.Images.SetKeyName(42, StringTable.GetFormat(374049));
            imageListLarge.Images.SetKeyName(43, StringTable.GetFormat(374076));
            imageListLarge.Images.SetKeyName(44, StringTable.GetFormat(374111));
            imageListLarge.Images.SetKeyName(45, StringTable.GetFormat(374144));
            imageListLarge.Images.SetKeyName(46, StringTable.GetFormat(374177));
            imageListLarge.Images.SetKeyName(47, StringTable.GetFormat(374210));
            imageListLarge.Images.SetKeyName(48, StringTable.GetFormat(374245));
            imageListLarge.Images.SetKeyName(49, StringTable.GetFormat(374270));
            imageListLarge.Images.SetKeyName(50, StringTable.GetFormat(374307));
            imageListLarge.Images.SetKeyName(51, StringTable.GetFormat(374344));
            imageListLarge.Images.SetKeyName(52, StringTable.GetFormat(374383));
            imageListLarge.Images.SetKeyName(53, StringTable.GetFormat(374404));
            imageListLarge.Images.SetKeyName(54, StringTable.GetFormat(248808));
            imageListLarge.Images.SetKeyName(55, StringTable.GetFormat(374445));
            imageListLarge.Images.SetKeyName(56, StringTable.GetFormat(317486));
            imageListLarge.Images.SetKeyName(57, StringTable.GetFormat(374468));
            imageListLarge.Images.SetKeyName(58, StringTable.GetFormat(374485));
            imageListLarge.Images.SetKeyName(59, StringTable.GetFormat(374502));
            imageListLarge.Images.SetKeyName(60, StringTable.GetFormat(374535));
            imageListLarge.Images.SetKeyName(61, StringTable.GetFormat(374558));
            imageListLarge.Images.SetKeyName(62, StringTable.GetFormat(374581));
            imageListLarge.Images.SetKeyName(63, StringTable.GetFormat(374606));
            imageListLarge.Images.SetKeyName(64, StringTable.GetFormat(374631));
            imageListLarge.Images.SetKeyName(65, StringTable.GetFormat(374662));
            imageListLarge.Images.SetKeyName(66, StringTable.GetFormat(374687));
            imageListLarge.Images.SetKeyName(67, StringTable.GetFormat(248611));
            imageListLarge.Images.SetKeyName(68, StringTable.GetFormat(248588));
            imageListLarge.Images.SetKeyName(69, StringTable.GetFormat(374716));
            imageListLarge.Images.SetKeyName(70, StringTable.GetFormat(374759));
            imageListLarge.Images.SetKeyName(71, StringTable.GetFormat(374790));
            //
            // navBarItem
            //
            navBarItem.Caption = StringTable.GetFormat(374831);
            navBarItem.Name = StringTable.GetFormat(374884);
            //
            // PageSelectForm
            //
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(895, 537);
            Controls.Add(panelMain);
            Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetFormat(188340))));
            MinimumSize = new System.Drawing.Size(911, 576);
            Name = StringTable.GetFormat(374909);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = StringTable.GetFormat(374940);
            Load += new System.EventHandler(PageSelectForm_Load);
            panelMain.ResumeLayout(false);
            splitContainerMain.Panel1.ResumeLayout(false);
            splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerMain)).EndInit();
            splitContainerMain.ResumeLayout(false);
            splitContainerRight.Panel1.ResumeLayout(false);
            splitContainerRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerRight)).EndInit();
            splitContainerRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkExpandAll.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
