/*
 * Handles the main form's file, help, style and tree commands, and the checks made when the form
 * loads. Saving writes CalculationData with a BinaryFormatter to CurrentFilePath and then clears
 * Modified. The save, close and load handlers share the CurrentFilePath and Modified state, so
 * SaveFileAs must set the path before SaveDocument runs. ConfirmSaveChanges reads Modified after a
 * save attempt to decide whether closing may go on. The tree helpers walk ProjectTree depth first
 * and cast each node's Tag to Berekening, so every node is expected to carry one.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using GalveZo;

namespace ConcreteDesign {
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region Functions

		private void SaveDocument() {
			// When the source is the temporary file, nothing is written and Modified stays as it
			// was.
			if (sourcePath == tempFilePath) {
				return;
			}
			SetWaitCursor( true );
			Stream stream;
			try {
				// FileMode.Create truncates an existing file, so a later failure leaves the old
				// contents lost.
				stream = File.Open( CurrentFilePath, FileMode.Create ); 
			} 
			catch ( Exception ex ){
				// When opening fails, the cursor is restored and Modified stays set, so callers
				// can see that nothing was saved.
				SetWaitCursor( false );
				DevExpress.XtraEditors.XtraMessageBox.Show( ex.Message + "\nKan bestand:" + CurrentFilePath + " niet wegschrijven.", "Fout", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			BinaryFormatter formatter = new BinaryFormatter();

			// This update runs before serialization, so the object graph that gets written is the
			// one that exists after the update.
			UpdateCalculationData( true );
			formatter.Serialize( stream, CalculationData );
			stream.Close();
			// Cleared only after a complete write; ConfirmSaveChanges checks this flag to see
			// whether a save succeeded.
			Modified = false;
			SetWaitCursor( false );
		}

		private void OnFirstCommandClick( object sender , ItemClickEventArgs e) {
			RunAction( DrawMode.Print );
		}

		private void OnSaveClick( object sender, ItemClickEventArgs e) {
			// With no path yet, the dialog chooses one and saves; otherwise the file is written
			// only when there are changes.
			if ( CurrentFilePath == "" ) {
				SaveFileAs( this, e );
				return;
			}

			if ( Modified ) {
				SaveDocument();
			}

		}

		private void OnSaveAsClick( object sender , ItemClickEventArgs e) {
			string previousPath = CurrentFilePath;
			SaveFileAs( this, e );
			// A second save happens only when the dialog changed the path and the document is
			// still marked modified.
			if ( Modified && CurrentFilePath != previousPath ) {
				SaveDocument();
			}
		}

		private void SaveFileAs( object sender, ItemClickEventArgs e) {
			SaveFileDialog dialog = new SaveFileDialog();

			dialog.Filter = "Berekening (*.xbf)|*.xbf|Alle bestanden (*.*)|*.*";
			dialog.Title = "Berekening opslaan";

			// If the dialog is cancelled, CurrentFilePath is left unchanged and nothing is saved.
			if ( dialog.ShowDialog() == DialogResult.OK ) {
				CurrentFilePath = dialog.FileName;
				SaveDocument();

				// The folder is remembered only after a confirmed choice.
				storedValue = Path.GetDirectoryName( dialog.FileName );
			}

		}

		private void OnExitClick(object sender, ItemClickEventArgs e) {
			Close();
		}	

		private void OnHelpClick(object sender, ItemClickEventArgs e) {
			Process process = new Process() {
				StartInfo = { FileName = Path.Combine( Application.StartupPath, "Help.pdf" ), Verb = "Open", WindowStyle = ProcessWindowStyle.Normal }
			};
			// Mono's shell execute does not hand a document to the desktop: its opener is called as ReportWriter.Email does.
			if ( Environment.OSVersion.Platform == PlatformID.Unix ) process.StartInfo = new ProcessStartInfo( "xdg-open", "\"" + process.StartInfo.FileName + "\"" ) { UseShellExecute = false };
			// On other platforms the "Open" verb hands Help.pdf to the shell's associated viewer.
			bool started = process.Start();
		}

		private void OnAboutClick( object sender , ItemClickEventArgs e) {
			AboutForm aboutForm = new AboutForm( this );
			aboutForm.ShowDialog();
		}

		/// <summary>
		/// Returns true when the caller may continue, for example by closing or discarding. In
		/// read-only mode, or when nothing changed, it returns true without asking. Answering No
		/// discards the changes.
		/// </summary>
		protected bool ConfirmSaveChanges() {
			if( Modified ) {
				if ( Mode2 != CheckMode.ReadOnly ) {
					switch ( DevExpress.XtraEditors.XtraMessageBox.Show( translator.GetText( 40 ) + " " + CurrentFilePath + " is niet opgeslagen\n\nNu opslaan met Ctrl-S ?", AppTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) ) {
						case DialogResult.Yes:
							OnSaveClick( null, null );
							// If the save was cancelled or could not write the file, Modified is
							// still set, so this returns false instead of losing data.
							if ( Modified ) {
								return false;
							}
							break;

						case DialogResult.Cancel:
							return false;
					}
				}
			}

			return true;
		}

		private void OnFormClosing( object sender , CancelEventArgs e) {
			// The temporary file is deleted and the recent history saved even when the user
			// cancels closing.
			e.Cancel = !ConfirmSaveChanges();
			File.Delete( tempFilePath );

			// BeginSave and EndSave bracket the history write.
			profileManager.BeginSave();
			SaveLines( recentHistory );
			profileManager.EndSave();
		}

		private void OnFormLoad( object sender, EventArgs e) {
			CheckSystemRequirements();

			// Both failed checks show a translated message and then end the process immediately.
			if ( systemStatus == SystemStatus.RequirementsNotMet ) {
				int requiredVersion = Math.Max( profileManager.RequiredLevel, profileManager.SystemLevel );
				string message = string.Format( AppConstants.MainForm.translator.GetText( 10227 ), requiredVersion );
				DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(0);
			}

			if ( systemStatus == SystemStatus.WrongPlatform ) {
				// The number placed into the message is twice SystemLevel.
				int bits = ( profileManager.SystemLevel * 2 );
				string message = string.Format( AppConstants.MainForm.translator.GetText( 10229 ), bits );
				DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(0);
			}

			//Versie toevoegen!
			Text = AppTitle + " - Versie:" + versionText;

			if ( Mode2 == CheckMode.Draft ) {
				Text += " - Versie:" + translator.GetText( 317 ).ToUpper();
			}

			// Read-only mode disables all eight action buttons; every other mode leaves them
			// enabled.
			bool editable = ( Mode2 == CheckMode.ReadOnly ? false : true );
			actionButton1.Enabled = editable;
			actionButton2.Enabled = editable;
			actionButton3.Enabled = editable;
			actionButton4.Enabled = editable;
			actionButton5.Enabled = editable;
			actionButton6.Enabled = editable;
			actionButton7.Enabled = editable;
			actionButton8.Enabled = editable;

			if ( suppressAlerts ) {
				ShowAlert();
			}

		}

		private void OnPaintStyleClick( object sender , ItemClickEventArgs e) {
			// The clicked item's Description is used as the paint style name, so the item
			// descriptions must match the style names.
			ribbonManager.GetController().PaintStyleName = e.Item.Description;
			CopyItemAppearance( e.Item );

			// Use this method to reset each control to its corresponding style's defaults (different controls may have different color schemes when using the same style).
			ribbonManager.GetController().ResetStyleDefaults();

			// Use this method to reset all controls to the currently selected style's defaults (all controls have the same color schemes).
			UserLookAndFeel.Default.SetDefaultStyle();
		}

		/// <summary>
		/// A null item is ignored, so callers may pass the result of a search that found nothing.
		/// </summary>
		private void CopyItemAppearance( BarItem item) {
			if ( item == null ) {
				return;
			}

			paintStyleButton.ImageIndex = item.ImageIndex;
			paintStyleButton.Caption = item.Caption;
			paintStyleButton.Hint = item.Description;
		}

		private void SelectCurrentPaintStyle() {
			BarItem currentItem = null;
			// The whole list is scanned, so when several items match, the last matching item wins.
			for (int index = 0; index < ribbonManager.Items.Count; index++) {
				if ( ribbonManager.Items[index].Description == ribbonManager.GetController().PaintStyleName ) {
					currentItem = ribbonManager.Items[index];
				}
			}
			CopyItemAppearance( currentItem );
		}

		private void OnSkinsChanged( object sender , EventArgs e) {
			// Setting updatingSkins keeps this handler from running again while
			// ForceDefaultLookAndFeelChanged is in progress.
			if ( updatingSkins ) {
				return;
			}

			// sync ribbon images with current style
			string styleName = ribbonManager.GetController().PaintStyleName;
			// IndexOf matches the style name as a substring of the listed names. For example,
			// "Sand" selects the skin images, while a style not in the list gets the default
			// images.
			if ( "XtraDark 3D Sand Skin Pumpkin".IndexOf( styleName ) >= 0 ) {
				ribbonManager.Images = skinImages;
			}
			else {
				ribbonManager.Images = defaultImages;
			}

			// use Skins for form background
			if ( "XtraDark 3D Sand Skin Pumpkin".IndexOf( styleName ) >= 0 ) {
				SkinManager.EnableFormSkins();
			}
			else {
				SkinManager.DisableFormSkins();
			}

			// update skins
			updatingSkins = true;
			LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
			updatingSkins = false;
		}

		/// <summary>
		/// After the transform is rotated by -90 degrees, X is shifted left by the height and the
		/// width takes the height. For example, X=100 and Height=30 give X=75 and Width=30, while
		/// Height is left unchanged.
		/// </summary>
		private Rectangle RotateRectangle( Graphics graphics , Rectangle rect ) {
			graphics.RotateTransform( -90 );
			rect.X = ( rect.X - rect.Height ) + 5;
			rect.Width = rect.Height;
			return rect;
		}

		private void LoadAllFiles() {
			// isSilent stops OnRefreshData from opening the most recent file while this batch
			// runs.
			isSilent = true;
			Builder = new MainForm.ReportWriter( this, false );
			ProgressForm progress = new ProgressForm();
			progress.Show();
			progress.statusLabel.Text = "Bestanden omkleden";
			progress.Refresh();
			Cursor = Cursors.WaitCursor;

			List<string> files = Geometry.GetFiles( Application.StartupPath, @"p\*.omklvt" );

			progress.progressBar.Properties.Minimum = 0;
			progress.progressBar.Properties.Maximum = files.Count;

			int index = 0;

			foreach (string fileName in files) {
				progress.statusLabel.Text = fileName;
				// The bar is set before the index is incremented, so it shows the number of files
				// already finished.
				progress.progressBar.EditValue = index;
				progress.Cursor = Cursors.WaitCursor;
				index++;
				progress.Refresh();
				Console.WriteLine(fileName);
				// Each file is loaded and then passed through the Email action and then the Save
				// action, in that order.
				LoadDocument( fileName );			
				 
				RunAction( DrawMode.Email );				
				RunAction( DrawMode.Save );
				 
			}

			progress.progressBar.EditValue = files.Count;
			progress.statusLabel.Text = "Klaar met omkleden";
			progress.Refresh();
			this.Cursor = progress.Cursor = Cursors.Default;

		}

		private double ParseDecimal( string text) {
			double value = 0;

			// The separator is normalized to the machine's decimal separator before parsing. For
			// example, with decimalComma set, "1.5" becomes "1,5".
			if (decimalComma) {
				text = text.Replace(".", ",");
			} else {
				text = text.Replace(",", ".");
			}

			// When parsing fails, TryParse sets the value to 0, so bad input returns 0 and no
			// error is raised.
			bool parsed = double.TryParse( text, out value );

			return value;
		}

		private void CollectBerekeningNodes( TreeListNode parentNode) {
			TreeListNode node;
			// A null parent starts at the top level and clears programNodes, so only the outermost
			// call resets the list.
			if ( parentNode == null ) {
				node = ProjectTree.Nodes.FirstNode;
				programNodes.Clear();
			}
			else {
				node = parentNode.FirstNode;
			}

			while (node != null) {
				Berekening calculation = (Berekening)node.Tag;
				if ( calculation.mod == CalcKind.Program ) {
					for (int index = 0; index < CalculationData.stree.Count; index++) {
						// Items match by reference, and each matching stree entry adds its own
						// ProgramEntry for the same node.
						if (CalculationData.stree[index].berekening == calculation) {
							programNodes.Add(new ProgramEntry(CalculationData.stree[index].desc, node));
						}
					}
				}

				if ( node.HasChildren ) {
					CollectBerekeningNodes( node );
				}

				node = node.NextNode;
			}
		}

		private Module1 FindModuleNode( TreeListNode parentNode, string description) {
			TreeListNode node;
			if ( parentNode == null ) {
				node = ProjectTree.Nodes.FirstNode;
			} else {
				node = parentNode.FirstNode;
			}

			while (node != null) {
				// Children are searched before the node itself, so a matching descendant is
				// returned ahead of its ancestor.
				if ( node.HasChildren ) {
					Module1 module = FindModuleNode( node, description );
					if ( module != null ) {
						return module;
					}
				}


				Berekening calculation = (Berekening)node.Tag;
				if ( calculation.mod == CalcKind.Module1 ) {
					if (calculation.omschrijving == description) {
						// Focusing the found node is a side effect of this lookup.
						int focused = ProjectTree.SetFocusedNode(node);
						return ( (Berekening_Module1)calculation ).module1;
					}
				}

				node = node.NextNode;
			}

			return null;
		}

		private void ResetTree() {
			ProjectTree.ClearNodes();
			// buildingTree stays true while the root node and the Programma node are created and
			// focused.
			buildingTree = true;

			rootNode = ProjectTree.AppendNode( new object[]{"Berekening", 1}, null );
			Berekening root = CreateCalculation( CalcKind.Root );
			rootNode.Tag = root;
			rootNode.ImageIndex = calculationImageIndex;
			rootNode.StateImageIndex = calculationImageIndex;
			rootNode.SelectImageIndex = calculationImageIndex;

			lastFocusedNode = ProjectTree.AppendNode( new object[]{"Programma", 1}, rootNode );

			Berekening program = new Berekening();
			program.mod = CalcKind.Program;
			program.omschrijving = "Programma";
			lastFocusedNode.Tag = program;
			lastFocusedNode.ImageIndex = programImageIndex;
			lastFocusedNode.StateImageIndex = programImageIndex;
			lastFocusedNode.SelectImageIndex = programImageIndex;

			// Focus moves to the root, the tree is expanded, then focus goes to Programma and back
			// to the root, which leaves the root selected.
			int focused = ProjectTree.SetFocusedNode( rootNode );
			ProjectTree.ExpandAll();
			focused = ProjectTree.SetFocusedNode( lastFocusedNode );
			focused = ProjectTree.SetFocusedNode( rootNode );

			buildingTree = false;
			// Undo history restarts from the freshly built tree.
			StartUndoHistory();
		}

		private void DetectDecimalSeparator() {
			//De komma is hier een regionele setting welke per machine verschilt (hoeveel decimalen er bij komma horen)
			string formatted = string.Format("{0:0.##}", (double)1.23);
			decimalComma = ( formatted.Contains(",") ? true : false );
		}

		private void OnRefreshData( object sender, EventArgs e) {
			InitializeData();
			if ( CalculationData == null ) {
				return;
			}

			// When the data has no stree entries, a default tree is built and the general view is
			// made read-only.
			if ( CalculationData.stree.Count == 0 ) {
				ResetTree();
				generalView.SetEditable( false );
			}

			buildingTree = false;
			hasCopy = false;
			replaceButton.Caption = "vervang met crtl-C";
			refreshButton.Enabled = false;

			// Each refresh starts with an empty copy buffer and no pending replace.
			copyBuffer = new CopyBuffer();
		
			UpdateView();

			if ( includeFormInPdf) {
				Modified = true;
			}

			// Loads the most recent file unless the form is running a batch or includeFormInPdf is
			// set.
			if ( recentFilesList.Strings.Count > 0 && !isSilent && !includeFormInPdf) {
				bool loaded = LoadDocument(recentFilesList.Strings[0]);
			}
		}

		private void OnCommandTwoClick( object sender, ItemClickEventArgs e) {
			RunAction( DrawMode.ExportPdf );
		}

		private void OnCommandThreeClick( object sender, ItemClickEventArgs e) {
			RunAction( DrawMode.Refresh );
		}

		private static void ShowErrorMessage( string message ) {
			DialogResult result = MessageBox.Show("Overal typeof(form1).ToString() goed zetten!" + "\r\n" + message , "....Informatie");
		}

		private void OnMarkDirty( object sender, EventArgs e) {
			Modified = true;
		}

		private void OnSelectFirstNode( object sender, EventArgs e) {
			ProjectTree.SetFocusedNode(ProjectTree.Nodes[0]);
		}

		private void OnResetAndMarkDirty( object sender, EventArgs e) {
			// The reset data is marked modified, so closing will ask before the changes are
			// discarded.
			ResetData();
			Modified = true;
		}

		#endregion

	}

}
