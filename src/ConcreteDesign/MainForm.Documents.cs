/*
 * Serves the project document behind the main form: an arrow symbol on the chart painter, value
 * and text prompts, the skin menu, the recent-file history, and new, open and close. The prompts
 * open a dialog only when HoveredLabel is non-zero; drawing code elsewhere sets HoveredLabel when
 * the mouse is over a label. LoadDocument reads the file into CalculationData and then rebuilds
 * the explorer and the views, recalculates and starts the undo history. The tree control and the
 * flat CalculationData.stree list are converted both ways. ReloadTree flattens the control and
 * turns parent ids into list indexes. RebuildTreeView relies on those indexes to append every
 * parent before its children. IsDocumentOpen and Modified update the ribbon items only when their
 * value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GalveZo;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ConcreteDesign
{
    public partial class MainForm : RibbonForm
    {
        //Teken sterkte berekening
        public void DrawSymbol(double x, double y, double angle)
        {
            // Maximale spanningen teken
            PointF[] punten2 = new PointF[8];

            // The arrow points along +x with its tip at the local origin. The head widens to
            // ±arrowHeadHalfWidth at arrowHeadLength, and the shaft runs at ±arrowShaftHalfWidth
            // out to arrowLength. The eighth point repeats the tip to close the outline, so index
            // ends at 8 and both polygon calls use all points.
            int index = 0;
            punten2[index].X = 0;
            punten2[index++].Y = 0;
            punten2[index].X = arrowHeadLength / (float)Scale;
            punten2[index++].Y = arrowHeadHalfWidth / (float)Scale;
            punten2[index].X = arrowHeadLength / (float)Scale;
            punten2[index++].Y = arrowShaftHalfWidth / (float)Scale;
            punten2[index].X = arrowLength / (float)Scale;
            punten2[index++].Y = arrowShaftHalfWidth / (float)Scale;
            punten2[index].X = arrowLength / (float)Scale;
            punten2[index++].Y = -arrowShaftHalfWidth / (float)Scale;
            punten2[index].X = arrowHeadLength / (float)Scale;
            punten2[index++].Y = -arrowShaftHalfWidth / (float)Scale;
            punten2[index].X = arrowHeadLength / (float)Scale;
            punten2[index++].Y = -arrowHeadHalfWidth / (float)Scale;
            punten2[index].X = 0;
            punten2[index++].Y = 0;

            Canvas.SetPen(new Pen(Color.Black, 0.5f));
            // Origin and rotation are set before drawing and undone in reverse order afterwards,
            // so shapes drawn later on Canvas are not shifted or turned by this symbol.
            Canvas.SetOrigin(x, y);             // painter location
            Canvas.Rotate(angle, ChartPainter.DrawMode.Millimeter);                // painter orientatie
            Canvas.SetFillColor(Color.Red);                   // maximale spanning kleur
            // The outline is drawn after the fill, so the black edge lies on top of the red area.
            Canvas.FillPolygon(punten2, index, ChartPainter.DrawMode.Millimeter);                // polygoon on ware grootte
            Canvas.SetPen(new Pen(Color.Black, 0.5f));                  // pen
            Canvas.DrawPolygon(punten2, index, ChartPainter.DrawMode.Millimeter);                // polygoon on ware grootte
            Canvas.Rotate(-angle, ChartPainter.DrawMode.Millimeter);                // painter orientatie
            Canvas.SetOrigin(0, 0);             // painter location
        }

        // Berekening parameter
        public double PromptPositiveDouble(double value)
        {
            // With no label hovered this returns 0, not the value passed in, and shows no dialog.
            // On Cancel, or when a negative number is confirmed, the original value comes back;
            // for example, value 5 and a confirmed -2 give 5.
            if (HoveredLabel == 0)
                return 0;

            valueDialog.SetIncrement(1);

            valueDialog.Value = value;

            double result = value;
            if (valueDialog.ShowDialog() == DialogResult.OK)
            {
                // only accept non-negative values
                if (valueDialog.Value >= 0)
                    result = valueDialog.Value;
            }

            return result;
        }

        /// <summary>
        /// Same as the overload above, except the dialog steps by the caller's increment instead of
        /// 1.
        /// </summary>
        public double PromptPositiveDouble(double value, double increment)
        {
            if (HoveredLabel == 0)
                return 0;

            valueDialog.SetIncrement(increment);

            valueDialog.Value = value;

            double result = value;
            if (valueDialog.ShowDialog() == DialogResult.OK)
            {
                // only accept non-negative values
                if (valueDialog.Value >= 0)
                    result = valueDialog.Value;
            }

            return result;
        }


        /// <summary>
        /// Unlike PromptPositiveDouble, a confirmed negative value is accepted as it is.
        /// </summary>
        public double PromptDouble(double value)
        {
            if (HoveredLabel == 0)
                return 0;

            valueDialog.SetIncrement(1);

            valueDialog.Value = value;

            double result = value;
            if (valueDialog.ShowDialog() == DialogResult.OK)
            {
                result = valueDialog.Value;
            }

            return result;
        }

        public double PromptDouble(double value, double increment)
        {
            if (HoveredLabel == 0)
                return 0;

            valueDialog.SetIncrement(increment);

            valueDialog.Value = value;

            double result = value;
            if (valueDialog.ShowDialog() == DialogResult.OK)
            {
                result = valueDialog.Value;
            }

            return result;
        }

        /// <summary>
        /// Returns an empty string when nothing is hovered, and the original text when the dialog
        /// is cancelled.
        /// </summary>
        public string PromptText(string value)
        {
            if (HoveredLabel == 0)
                return "";

            textDialog.Value = value;

            string result = value;
            if (textDialog.ShowDialog() == DialogResult.OK)
            {
                result = textDialog.Value;
            }

            return result;
        }

        // skin
        private void OnSkinPopupOpen(PopupControlContainer container)
        {

        }

        private void PopulateSkinMenu()
        {
            // The bar manager is initialised before its controller's paint style is read, and
            // before buttons are added to it.
            barManager.ForceInitialize();

            // The menu caption shows the active skin only when the paint style already equals the
            // string that OnSkinItemClick also sets.
            if (barManager.GetController().PaintStyleName == StringTable.GetFormat(243006))
            {
                skinMenuItem.Caption = skinCaptionPrefix + DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName;
            }

            // One button per registered skin is created, with the caption prefix plus the skin
            // name. OnSkinItemClick recovers the name from this caption.
            foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
            {
                // build barbutton item for all skins
                DevExpress.XtraBars.BarButtonItem _button = new BarButtonItem(barManager, skinCaptionPrefix + skin.SkinName);
                BarItemLink itemLink = skinMenuItem.AddItem(_button);
                _button.ItemClick += new ItemClickEventHandler(OnSkinItemClick);
            }
        }

        private void OnSkinItemClick(object sender, ItemClickEventArgs e)
        {
            // Replace removes every occurrence of the prefix, so the skin name comes back
            // unchanged only when it does not contain the prefix itself.
            string _skinName = e.Item.Caption.Replace(skinCaptionPrefix, "");
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(_skinName);
            barManager.GetController().PaintStyleName = StringTable.GetFormat(243006);

            skinMenuItem.Caption = e.Item.Caption;
            skinMenuItem.Hint = skinMenuItem.Caption;
            // An index of -1 removes any image from the menu item, so only the caption shows the
            // chosen skin.
            skinMenuItem.ImageIndex = -1;
        }

        // configuratie bestand lezen
        private void LoadLines(HistoryList list)
        {
            // read config
            string _pfad = historyFilePath;
            // Without a history file the list is left unchanged.
            if (!File.Exists(_pfad))
                return;

            // Each line of the file, in file order, becomes one entry through AddHistoryItem.
            StreamReader file = File.OpenText(_pfad);
            {
                string line = file.ReadLine();
                while (line != null)
                {
                    AddHistoryItem(line, list);
                    line = file.ReadLine();
                }
            }

            file.Close();
        }

        // configuratie bestand schrijven
        private void SaveLines(HistoryList list)
        {
            try
            {
                StreamWriter _file = File.CreateText(historyFilePath);
                // Entries are written from the last index to the first. Each line combines the
                // entry text and its GetEntryInfo through the format string. LoadLines reads them
                // back in file order.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    _file.WriteLine(string.Format(StringTable.GetFormat(243015), list[i].ToString(), list.GetEntryInfo(list[i].ToString())));
                }

                // Any exception while creating or writing the file is caught and ignored, so the
                // caller never sees a failure.
                _file.Close();
            }
            catch
            {
            }
        }

        // configuratie bestand record verwerken
        private void AddHistoryItem(string line, HistoryList list)
        {
            // A null list is ignored, so no entry is added.
            if (list != null)
                list.AddEntry(line);
        }

        // listbox handling
        private void OnRecentFileClick(object sender, EventArgs e)
        {
            // pop down listbox
            recentFilesPopup.HidePopup();

            // repaint
            Refresh();

            if (ConfirmSaveChanges())
            {
                // The sender's ToString() is used as the file path to open.
                bool _succes = LoadDocument(sender.ToString());
            }
        }

        // properties
        protected string CurrentFilePath
        {
            get
            {
                return sourcePath;
            }
            set
            {
                // The caption changes only together with the path. It shows the path only while a
                // document is open, which is why callers order IsDocumentOpen and CurrentFilePath
                // with care.
                if (value != sourcePath)
                {
                    sourcePath = value;
                    if (IsDocumentOpen)
                    {
                        fileNameItem.Caption = sourcePath;
                    }
                    else
                    {
                        fileNameItem.Caption = "";
                    }
                }
            }
        }

        protected bool IsDocumentOpen
        {
            get
            {
                return isDocumentOpen;
            }
            set
            {
                // UpdateItemStates runs only on a real change, so setting the same value again
                // touches no ribbon items.
                if (value != isDocumentOpen)
                {
                    isDocumentOpen = value;
                    UpdateItemStates();
                }
            }
        }

        public bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                // saveItem is enabled exactly while the document is modified. The status caption
                // switches between a translated text and a string-table text.
                if (value != modified)
                {
                    modified = value;
                    saveItem.Enabled = modified;
                    if (modified)
                    {
                        modifiedStatusItem.Caption = AppConstants.MainForm.translator.GetText(33);
                    }
                    else
                    {
                        modifiedStatusItem.Caption = StringTable.GetFormat(243030);
                    }
                }
            }
        }

        protected void UpdateItemStates()
        {
            bool enabled;
            // The chained assignment gives printPreviewItem, the local enabled and saveAsItem the
            // same IsDocumentOpen value; exportSubItem then copies it.
            saveAsItem.Enabled = enabled = printPreviewItem.Enabled = IsDocumentOpen;
            exportSubItem.Enabled = enabled;

            // Every bar item in either of these two categories is enabled only while a document is
            // open. Items are matched to the category by comparing references.
            BarManagerCategory _cat = barManager.Categories[StringTable.GetFormat(243047)];

            foreach (BarItem _item in barManager.Items)
            {
                if (_cat == _item.Category)
                    _item.Enabled = IsDocumentOpen;
            }

            _cat = barManager.Categories[StringTable.GetFormat(243056)];

            foreach (BarItem _item in barManager.Items)
            {
                if (_cat == _item.Category)
                    _item.Enabled = IsDocumentOpen;
            }
        }

        // toolbar handling
        // new
        private void OnNewDocumentClick(object sender, ItemClickEventArgs e)
        {
            if (ConfirmSaveChanges())
            {
                // IsDocumentOpen is set before CurrentFilePath, so the path setter sees an open
                // document and shows the new path in the caption.
                IsDocumentOpen = true;
                CurrentFilePath = StringTable.GetFormat(243069);
                // A fresh SData replaces the previous data before ResetTree runs. lastPageIndex is
                // set to -1, as LoadDocument also does.
                CalculationData = new SData();
                ResetTree();
                lastPageIndex = -1;

                // clear all info paginas
                if (generalView == null)
                    generalView = new ProjectInfoControl();
                // generalView is created on first use and then kept for later documents.
                generalView.SyncFormWithProject(false);

                // Set last, so the new document starts unmodified whatever the steps above
                // changed.
                Modified = false;
            }
        }

        // close document
        private void OnCloseDocumentClick(object sender, ItemClickEventArgs e)
        {
            if (ConfirmSaveChanges())
            {
                // The path changes while the document still counts as open, so the caption takes
                // this string before IsDocumentOpen turns false.
                CurrentFilePath = StringTable.GetFormat(3571);
                IsDocumentOpen = false;
                Modified = false;
            }
        }

        protected void SetWaitCursor(bool wait)
        {
            if (wait)
            {
                // Calls must pair true with false: a second true call would save the wait cursor
                // as the cursor to restore.
                previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                Refresh();
            }
            else
            {
                Cursor.Current = previousCursor;
            }
        }

        // open file
        private void OnOpenDocumentClick(object sender, ItemClickEventArgs e)
        {
            if (ConfirmSaveChanges())
            {
                OpenFileDialog _dialog = new OpenFileDialog();
                // storedValue holds the folder of the last file passed to LoadDocument, so the
                // dialog opens there.
                _dialog.InitialDirectory = storedValue;
                _dialog.FileName = Path.GetFileName(sourcePath);
                _dialog.Filter = StringTable.GetFormat(243098);
                _dialog.Title = StringTable.GetFormat(243165);

                if (_dialog.ShowDialog() == DialogResult.OK)
                {
                    bool _succes = LoadDocument(_dialog.FileName);
                }
            }
        }

        private bool LoadDocument(string fileName)
        {
            // The previous path and open state are kept so the catch block can restore them.
            // IsDocumentOpen is set before the path changes, so the caption shows the new file.
            string previousPath = CurrentFilePath;
            bool previousOpen = IsDocumentOpen;
            IsDocumentOpen = true;
            SetWaitCursor(true);

            // current filename
            CurrentFilePath = fileName;

            // directory current file
            storedValue = Path.GetDirectoryName(CurrentFilePath);

            try
            {
                // Open file for reading. 
                using (System.IO.Stream openFileStream = System.IO.File.Open(CurrentFilePath, System.IO.FileMode.Open))
                {
                    BinaryFormatter deserializer = new BinaryFormatter { Binder = new ProjectFileBinder() };

                    // The whole file is read as one object and cast to SData; a different root
                    // type throws and is handled by the catch below.
                    CalculationData = (SData)deserializer.Deserialize(openFileStream);
                    openFileStream.Close();
                }

                // anders word het pad toegevoegd
                if (!historyDisabled)
                    AddHistoryItem(fileName, recentFiles);

                // clear doorsnede
                lastPageIndex = -1;

                // load file in explorer
                LoadExplorer(false);

                // recalculate
                RefreshViews();
                // Recalculation and the undo history start only after the explorer and views
                // reflect the loaded data. Modified is cleared last, so these steps leave the
                // document unmodified.
                Recalculate();
                StartUndoHistory();

                Modified = false;

                SetWaitCursor(false);
            }
            catch (Exception ex)
            {
                // On failure the cursor, open state and path are restored and false is returned.
                // storedValue keeps the folder of the file that failed.
                SetWaitCursor(false);
                IsDocumentOpen = previousOpen;
                CurrentFilePath = previousPath;
                XtraMessageBox.Show(ex.Message, StringTable.GetFormat(35030), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        // vulling sterktetree
        private void AddTreeNodes(TreeListNode parent)
        {
            // This walks the tree depth first, adding each node before its children and then its
            // next sibling. Roots get parent id -1; other nodes get the tree node Id of their
            // parent, which FixParentIds later turns into a list index.
            var _node = parent == null ? ProjectTree.Nodes.FirstNode : parent.FirstNode;
            while (_node != null)
            {
                // add berekening to stree
                int _parent_id = parent == null ? -1 : parent.Id;
                // Each node's Tag must hold a GalveZo.Berekening; any other object makes this cast
                // throw.
                GalveZo.Berekening _berekening = (GalveZo.Berekening)_node.Tag;

                STree _stree_node = new STree(_node.Id, _parent_id, (string)_node.GetValue(0), _node.Level, _berekening);
                CalculationData.stree.Add(_stree_node);

                // if there are any children, do these first
                if (_node.HasChildren)
                    AddTreeNodes(_node);

                _node = _node.NextNode;
            }
        }

        private void ReloadTree()
        {
            // clear stree
            CalculationData.stree.Clear();

            // fill stree with tree
            AddTreeNodes(null);

            // set parent id of stree elements
            FixParentIds();
        }

        /// <summary>
        /// Each parentid is replaced by the index of the element whose id matches it. For example,
        /// if the root with Id 7 sits at index 0, a child whose parentid is 7 gets 0. Only parentid
        /// changes, and ids stay as read, so later comparisons still use node Ids. Roots keep -1
        /// unless some element has id -1.
        /// </summary>
        private void FixParentIds()
        {
            for (int i = 0; i < CalculationData.stree.Count; i++)
            {
                for (int idx = 0; idx < CalculationData.stree.Count; idx++)
                {
                    if (i != idx)
                    {
                        if (CalculationData.stree[i].parentid == CalculationData.stree[idx].id)
                        {
                            CalculationData.stree[i].parentid = idx;
                            break;
                        }
                    }
                }
            }
        }

        // vullen elementenlijst met informatie uit stree; focused: the index in stree of the node that gets the focus
        private void RebuildTreeView(int focused = 0)
        {
            // alle events worden genegeerd
            eventsEnabled = false;
            // These flags mark the rebuild for the tree's event handlers; both are restored once
            // the tree is rebuilt.
            isUpdatingTree = true;

            // vullen stree
            ProjectTree.ClearNodes();
            TreeListNode[] _tree_node = new TreeListNode[CalculationData.stree.Count];

            // Nodes are appended level by level, so every parent at level L-1 exists before its
            // children at level L need _tree_node[parentid]. This requires parentid to be a list
            // index, as FixParentIds makes it. The loop stops at the first empty level and goes no
            // deeper than level 99.
            for (int _level = 0; _level < 100; _level++)
            {
                bool _found = false;

                for (int _id = 0; _id < CalculationData.stree.Count; _id++)
                {
                    if (CalculationData.stree[_id].level == _level)
                    {
                        // bereken parent id
                        int _parent_id = CalculationData.stree[_id].parentid;
                        var _parent_node = _parent_id == -1 ? null : _tree_node[_parent_id];

                        // add node to tree
                        _tree_node[_id] = ProjectTree.AppendNode(new object[] { CalculationData.stree[_id].desc, 1 }, _parent_node);

                        // add icon
                        if (CalculationData.stree[_id].berekening.mod == CalcKind.Project)
                        {
                            // The icon follows the calculation kind: Project, Group, or the
                            // calculation icon for every other kind. All three image slots get the
                            // same index.
                            _tree_node[_id].ImageIndex = projectImageIndex;
                            _tree_node[_id].StateImageIndex = projectImageIndex;
                            _tree_node[_id].SelectImageIndex = projectImageIndex;
                        }
                        else if (CalculationData.stree[_id].berekening.mod == CalcKind.Group)
                        {
                            _tree_node[_id].ImageIndex = groupImageIndex;
                            _tree_node[_id].StateImageIndex = groupImageIndex;
                            _tree_node[_id].SelectImageIndex = groupImageIndex;
                        }
                        else
                        {
                            _tree_node[_id].ImageIndex = calculationImageIndex;
                            _tree_node[_id].StateImageIndex = calculationImageIndex;
                            _tree_node[_id].SelectImageIndex = calculationImageIndex;
                        }

                        _tree_node[_id].Tag = CalculationData.stree[_id].berekening;
                        // Each appended node takes the focus in turn, so the last node appended
                        // holds it until the final selection below.
                        ProjectTree.SetFocusedNode(_tree_node[_id]);

                        _found = true;
                    }
                }

                if (!_found)
                    break;
            }

            // Every node is expanded before the final node is focused.
            ProjectTree.ExpandAll();

            // select root (or the node at index focused); the loop may have focused that node
            // already, so its panel is opened here and not by the focus change
            if (CalculationData.stree.Count > 0)
                ProjectTree.SetFocusedNode(_tree_node[focused]);
            // The flag is cleared before the handler is called directly with null event args. This
            // call also runs when stree is empty, and focused must be a valid index whenever stree
            // has elements.
            isUpdatingTree = false;
            OnFocusedNodeChanged(ProjectTree, null);

            // eerst is gestopt met updaten
            eventsEnabled = true;
        }
    }
}
