using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Newtonsoft.Json;

using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Linq;

namespace ConcreteDesign
{
	public partial class MainForm : RibbonForm
	{
		/// <summary>
		/// The enum value is used directly as a position in the load-type editor list, so the enum
		/// order must match the list order. An index of -1 or one past the list gives an empty
		/// string.
		/// </summary>
		public string GetItemText(LoadType2 loadType)
		{
			int index = (int)loadType;

			if (index != -1 && index < itemListView.LoadTypeEditor.Items.Count)
				return (string)itemListView.LoadTypeEditor.Items[index];

			return "";
		}

		/// <summary>
		/// Linear, exact and case-sensitive match against the combination-type editor list; returns
		/// -1 when the name is not found.
		/// </summary>
		public int IndexOfItem(string itemName)
		{
			int i;

			for (i = 0; i < itemListView.CombinationTypeEditor.Items.Count; i++)
			{
				if (itemName == (string)itemListView.CombinationTypeEditor.Items[i])
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Same position mapping as GetItemText, but against the combination-type list.
		/// </summary>
		public string GetItemName(CombinationType combinationType)
		{
			int index = (int)combinationType;

			if (index != -1 && index < itemListView.CombinationTypeEditor.Items.Count)
				return (string)itemListView.CombinationTypeEditor.Items[index];

			return "";
		}

		/// <summary>
		/// Type3 is read from StringTable, the other types from the language strings; any other
		/// type gives an empty string.
		/// </summary>
		public string GetMessageText(CombinationType combinationType)
		{
			LanguageStrings strings = AppConstants.Services.Strings;

			switch (combinationType)
			{
				case CombinationType.Type1:
					return strings.GetString(5225);
				case CombinationType.Type2:
					return strings.GetString(5226);
				case CombinationType.Type3:
					return StringTable.GetFormat(242999);
				case CombinationType.Type4:
					return strings.GetString(5227);
				default:
					return "";
			}
		}

		private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// While RebuildTreeView fills the tree, the nodes it focuses open no panel.
			if (ProjectTree.FocusedNode == null || isUpdatingTree)
				return;
			// The node's Tag is cast straight to a calculation; a node without a Tag yields null
			// and is then handled like the overview node further down.
			GalveZo.Berekening calculation = (GalveZo.Berekening)ProjectTree.FocusedNode.Tag;
			// The panel of a node just shown is made, filled and writes its input back unchanged: that is no
			// undo step and no change of the document.
			bool wasModified = Modified;
			showingNode = true;
			// isReadOnly stays true while the panel and caption are switched and is reset to false
			// once that is done.
			isReadOnly = true;
			canEdit = false;

			refreshButton.Enabled = false;

			// currentMode keeps its previous value when the node has no calculation.
			if (calculation != null)
			{
				currentMode = calculation.mod;
				shownKinds.Add(calculation.mod);
			}

			if (calculation != null)
			{
				if (calculation.mod == CalcKind.CalculationData || calculation.mod == CalcKind.Overview)
				{
					infoLabel.Visible = placeholderImage.Visible = false;
				}
				else
				{
					infoLabel.Visible = placeholderImage.Visible = true;
				}

				// Bereken stukken
				if (calculation.mod != CalcKind.CalculationData)
				{
					// The panel is only rebuilt when the module kind changes, so moving between
					// two sheets of the same module keeps the same panel instance and only the
					// caption below changes.
					if (currentMode != displayedMode)
					{
						displayedMode = currentMode;

						// Plaats het bereken stuk op panel1
						splitContainer.Panel1.Controls.Clear();

						// Each panel is created on first use and then cached in its field, so
						// later visits reuse it with its state intact. Clearing Panel1 only
						// detaches the previous panel; it is not disposed.
						switch (calculation.mod)
						{
							case CalcKind.Overview:
								if (generalView == null)
								{
									generalView = new ProjectInfoControl();
								}
								splitContainer.Panel1.Controls.Add(generalView);
								break;
							case CalcKind.Module101:
								if (chartView == null)
								{
									chartView = new ConcreteReportControl();
								}
								splitContainer.Panel1.Controls.Add(chartView);
								break;
							case CalcKind.Module102:
								if (gridView == null)
								{
									gridView = new ButtonEditorControl();
								}
								gridView.autoRecalculate = true;
								splitContainer.Panel1.Controls.Add(gridView);
								break;
							case CalcKind.Module103:
								if (module103Panel == null)
								{
									module103Panel = new Module103Panel();
								}
								splitContainer.Panel1.Controls.Add(module103Panel);
								break;
							case CalcKind.Module104:
								if (itemListView == null)
								{
									itemListView = new AnnexEditorView();
								}
								splitContainer.Panel1.Controls.Add(itemListView);
								break;
							case CalcKind.Module105:
								if (matrixView == null)
								{
									matrixView = new MatrixView();
								}
								splitContainer.Panel1.Controls.Add(matrixView);
								break;
							case CalcKind.Module106:
								if (detailGridView == null)
								{
									detailGridView = new ConcreteDesignPanel();
								}
								detailGridView.FirstTooltip = true;
								splitContainer.Panel1.Controls.Add(detailGridView);
								break;
							case CalcKind.Module201:
								if (module201Panel == null)
								{
									module201Panel = new WeldParameterEditor();
								}
								splitContainer.Panel1.Controls.Add(module201Panel);
								break;
							case CalcKind.Module202:
								if (module202Panel == null)
								{
									module202Panel = new Module202Panel();
								}
								splitContainer.Panel1.Controls.Add(module202Panel);
								break;
							case CalcKind.Module203:
								if (listGridView == null)
								{
									listGridView = new ConnectionEditor();
								}
								listGridView.IsEditable = true;
								splitContainer.Panel1.Controls.Add(listGridView);
								break;
							case CalcKind.Module204:
								if (importView == null)
								{
									importView = new ProfileEditorControl();
								}
								splitContainer.Panel1.Controls.Add(importView);
								break;
							case CalcKind.Module205:
								if (exportView == null)
								{
									exportView = new CalculationReportView();
								}
								splitContainer.Panel1.Controls.Add(exportView);
								break;
							case CalcKind.Module206:
								if (module206Panel == null)
								{
									module206Panel = new BoltConnectionEditor();
								}
								splitContainer.Panel1.Controls.Add(module206Panel);
								break;
							case CalcKind.Module207:
								if (module207Panel == null)
								{
									module207Panel = new Module207Panel();
								}
								module207Panel.KeepTooltipItems = true;
								splitContainer.Panel1.Controls.Add(module207Panel);
								break;
							case CalcKind.Module209:
								if (module209Panel == null)
								{
									module209Panel = new Module209Panel();
								}
								module209Panel.KeepTooltipItems = true;
								splitContainer.Panel1.Controls.Add(module209Panel);
								break;
							case CalcKind.Module210:
								if (module210Panel == null)
								{
									module210Panel = new BeamDiagramControl();
								}
								module210Panel.keepTooltipItems = true;
								splitContainer.Panel1.Controls.Add(module210Panel);
								break;
							case CalcKind.Module211:
								if (filterView == null)
								{
									filterView = new AnchorBoltReportControl();
								}
								filterView.KeepTooltipItems = true;
								splitContainer.Panel1.Controls.Add(filterView);
								break;
							case CalcKind.Standard:
								if (logView == null)
								{
									logView = new CaseEditorControl();
								}
								splitContainer.Panel1.Controls.Add(logView);
								break;
							case CalcKind.Module302:
								if (helpView == null)
								{
									helpView = new SetupPanel();
								}
								splitContainer.Panel1.Controls.Add(helpView);
								break;
							case CalcKind.Module303:
								if (aboutView == null)
								{
									aboutView = new ItemListControl();
								}
								splitContainer.Panel1.Controls.Add(aboutView);
								break;
							case CalcKind.Module304:
								if (module304Panel == null)
								{
									module304Panel = new OptionsPanel();
								}
								splitContainer.Panel1.Controls.Add(module304Panel);
								break;
							case CalcKind.Module305:
								if (module305Panel == null)
								{
									module305Panel = new Module305Panel();
								}
								splitContainer.Panel1.Controls.Add(module305Panel);
								break;
							case CalcKind.Module306:
								if (module306Panel == null)
								{
									module306Panel = new Module306Panel();
								}
								splitContainer.Panel1.Controls.Add(module306Panel);
								break;
							case CalcKind.Module401:
								if (imageView == null)
								{
									imageView = new ImageView();
								}
								splitContainer.Panel1.Controls.Add(imageView);
								break;
							case CalcKind.Module402:
								if (formulaView == null)
								{
									formulaView = new WallDesignPanel();
								}
								splitContainer.Panel1.Controls.Add(formulaView);
								break;
							case CalcKind.Module403:
								if (module403Panel == null)
								{
									module403Panel = new Module403Panel();
								}
								splitContainer.Panel1.Controls.Add(module403Panel);
								break;
							case CalcKind.Module404:
								if (module404Panel == null)
								{
									module404Panel = new Module404Panel();
								}
								splitContainer.Panel1.Controls.Add(module404Panel);
								break;
							case CalcKind.Module501:
								if (module501Panel == null)
								{
									module501Panel = new GraphEditorControl();
								}
								splitContainer.Panel1.Controls.Add(module501Panel);
								break;
							case CalcKind.Module502:
								if (module502Panel == null)
								{
									module502Panel = new Module502Panel();
								}
								splitContainer.Panel1.Controls.Add(module502Panel);
								break;
							case CalcKind.Module503:
								if (module503Panel == null)
								{
									module503Panel = new Module503Panel();
								}
								splitContainer.Panel1.Controls.Add(module503Panel);
								break;
							case CalcKind.Module504:
								if (module504Panel == null)
								{
									module504Panel = new Module504Panel();
								}
								splitContainer.Panel1.Controls.Add(module504Panel);
								break;
							case CalcKind.Module505:
								if (module505Panel == null)
								{
									module505Panel = new Module505Panel();
								}
								splitContainer.Panel1.Controls.Add(module505Panel);
								break;
							case CalcKind.Module901:
								if (budgetView == null)
								{
									budgetView = new Module901Panel();
								}
								splitContainer.Panel1.Controls.Add(budgetView);
								break;
						}

						// Exactly one panel has just been added, so index 0 is that panel.
						splitContainer.Panel1.Controls[0].Dock = DockStyle.Fill;
					}

					// The overview node takes a translated caption; every other sheet shows its
					// own description.
					if (calculation.mod == CalcKind.Overview)
					{
						detailsGroup.Text = translator.GetString(172);
					}
					else
						detailsGroup.Text = calculation.omschrijving;

					SetPanelActive(false);
				}
			}

			isReadOnly = false;


			// OverzichtBerekeningen aanpassen
			if (calculation == null || calculation.mod == CalcKind.Overview)
			{
				// Start
				lastFocusedNode = ProjectTree.FocusedNode;
				ProjectTree.Columns[0].OptionsColumn.AllowEdit = true;
				ProjectTree.Columns[0].OptionsColumn.ReadOnly = false;

				// On the overview node nothing can be moved, added or deleted.
				moveUpButton.Enabled = false;
				deleteItemButton.Enabled = false;
				addItemButton.Enabled = false;
			}
			else if (calculation.mod == CalcKind.CalculationData)
			{
				// Calculatiegegevens
				lastFocusedNode = ProjectTree.FocusedNode;
				ProjectTree.Columns[0].OptionsColumn.AllowEdit = true;
				ProjectTree.Columns[0].OptionsColumn.ReadOnly = false;

				// Calculation data can be added or deleted but not moved.
				moveUpButton.Enabled = false;
				deleteItemButton.Enabled = true;
				addItemButton.Enabled = true;
			}
			else
			{
				// Overige stukken
				ProjectTree.Columns[0].OptionsColumn.AllowEdit = false;
				ProjectTree.Columns[0].OptionsColumn.ReadOnly = true;

				moveUpButton.Enabled = true;
				deleteItemButton.Enabled = true;
				addItemButton.Enabled = true;

				// Zoek de node met mods die toegevoegd mogen worden
				TreeListNode node = ProjectTree.FocusedNode.ParentNode;

				// Climbs until it reaches a level-1 node or the node with Id 0. If the focused
				// node has no parent, lastFocusedNode ends up null.
				while (node != null && node.Level != 1 && node.Id != 0)
				{
					node = node.ParentNode;
				}

				lastFocusedNode = node;
			}

			UpdatePreview();
			showingNode = false;
			Modified = wasModified;
		}
	}
}
