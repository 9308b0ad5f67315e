using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalveZo;
#pragma warning disable CS1591 // Ignore comments for public members

namespace ConcreteDesign
{
    public partial class AnnexEditorView : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Safe to call more than once. Every list it fills is cleared first.
        /// </summary>
        public void RefreshCaptions()
        {
            var dic = AppConstants.MainForm.Strings;
            notesLabel.Text = dic.GetText(415);
            heightLabel2.Text = dic.GetText(416);
            unitLabel.Text = dic.GetText(286);
            colorLabel.Text = dic.GetText(5245);
            codeLabel.Text = dic.GetText(290);
            // These three items must already exist in the combo, otherwise the index throws.
            CrossSectionCombo.Properties.Items[0].Description = dic.GetText(335);
            CrossSectionCombo.Properties.Items[1].Description = dic.GetText(336);
            CrossSectionCombo.Properties.Items[2].Description = dic.GetText(337);
            areaLabel.Text = dic.GetText(291);
            searchLabel.Text = dic.GetText(292);
            extraOptionLabel.Text = dic.GetText(5247);
            archiveLabel.Text = dic.GetText(293);
            depthLabel2.Text = dic.GetText(294);
            filterLabel.Text = dic.GetText(334);
            categoryLabel.Text = dic.GetText(295);
            commentLabel.Text = dic.GetText(296);
            ownerInfoLabel.Text = dic.GetText(297);
            classLabel.Text = dic.GetText(298);
            modifiedLabel.Text = dic.GetText(299);
            annexLabel.Text = dic.GetText(5380);
            aliasLabel.Text = depthLabel.Text = dic.GetText(5381);
            actionButton.Text = dic.GetText(300);
            // Lists are cleared before refilling so that repeated calls do not duplicate entries.
            // The order of the Add calls sets each item's index.
            ReinforcementCombo.Properties.Items.Clear();
            ReinforcementCombo.Properties.Items.Add(dic.GetText(5385));
            ReinforcementCombo.Properties.Items.Add(dic.GetText(5386));

            CombinationTypeEditor.Items.Clear();
            CombinationTypeEditor.Items.Add(dic.GetText(5225));
            CombinationTypeEditor.Items.Add(dic.GetText(5226));
            CombinationTypeEditor.Items.Add(dic.GetText(5227));

            LoadTypeEditor.Items.Clear();
            LoadTypeEditor.Items.Add(dic.GetText(270));
            LoadTypeEditor.Items.Add(dic.GetText(271));
            LoadTypeEditor.Items.Add(dic.GetText(272));
            LoadTypeEditor.Items.Add(dic.GetText(273));
            LoadTypeEditor.Items.Add(dic.GetText(274));
            LoadTypeEditor.Items.Add(dic.GetText(275));
            LoadTypeEditor.Items.Add(dic.GetText(276));
            LoadTypeEditor.Items.Add(dic.GetText(277));
            LoadTypeEditor.Items.Add(dic.GetText(278));
            LoadTypeEditor.Items.Add(dic.GetText(279));
            LoadTypeEditor.Items.Add(dic.GetText(280));
            LoadTypeEditor.Items.Add(dic.GetText(281));
            LoadTypeEditor.Items.Add(dic.GetText(282));
            CaseView.Columns[StringTable.GetFormat(192470)].Caption = dic.GetText(52);
            CaseView.Columns[StringTable.GetFormat(192475)].Caption = dic.GetText(53);
            // This caption comes from StringTable rather than the language dictionary, so it does
            // not change with the language.
            CaseView.Columns[StringTable.GetFormat(3450)].Caption = StringTable.GetFormat(192381);
            CaseView.Columns[StringTable.GetFormat(192498)].Caption = dic.GetText(5228);
            CaseView.Columns[StringTable.GetFormat(192511)].Caption = dic.GetText(5229);
            CaseView.Columns[StringTable.GetFormat(192530)].Caption = dic.GetText(5230);
            CaseView.Columns[StringTable.GetFormat(192549)].Caption = dic.GetText(5231);
            CaseView.Columns[StringTable.GetFormat(192562)].Caption = dic.GetText(5232);
            CaseView.Columns[StringTable.GetFormat(192581)].Caption = dic.GetText(5233);

            caseGridView.Columns[StringTable.GetFormat(192470)].Caption = dic.GetText(52);
            caseGridView.Columns[StringTable.GetFormat(192475)].Caption = dic.GetText(53);

            generalGroup.Text = dic.GetText(5239);
            casesGroup.Text = dic.GetText(5238);
            annexGroup.Text = dic.GetText(817);
            gridGroup.Text = dic.GetText(51);
            loadsGroup.Text = dic.GetText(5360);
            pressureLabel.Text = combinationGroup.Text = dic.GetText(5361);
            JointCalculationCheck.Text = dic.GetText(5362);
            retryInfoLabel.Text = dic.GetText(5363);
            levelLabel.Text = dic.GetText(5364);
            offsetLabel.Text = dic.GetText(5365);
            advancedLabel.Text = dic.GetText(5366);
            gradeLabel.Text = dic.GetText(5367);
            angleLabel.Text = dic.GetText(5368);
            encodingLabel.Text = dic.GetText(5369);
            nodeLabel.Text = dic.GetText(5377);

            caseLabel.Text = dic.GetText(285);
            mainTabs.TabPages[0].Text = dic.GetText(5239);
            mainTabs.TabPages[1].Text = dic.GetText(5238);
            mainTabs.TabPages[2].Text = dic.GetText(5240);
            mainTabs.TabPages[3].Text = dic.GetText(5241);
            mainTabs.TabPages[4].Text = dic.GetText(5360);
        }

        private void HandleSettingsLoaded(object sender, EventArgs e)
        {
            RefreshCaptions();
        }

        private void HandleCaseListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Only deletions are handled here. Cell edits go through HandleCellValueChanged, and
            // added rows through the InitNewRow handlers.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                AppConstants.MainForm.IsModified = true;
                AppConstants.MainForm.UpdateProject();
            }
        }

        private void HandleCombinationListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                AppConstants.MainForm.IsModified = true;
                AppConstants.MainForm.UpdateProject();
            }
        }

        private void HandleCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AppConstants.MainForm.IsModified = true;
            AppConstants.MainForm.UpdateProject();
        }

        private void HandleFocusedCaseChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles belong to group rows or the new-item row, not to list entries, so
            // they are skipped and current_case stays a valid index.
            var caseSelected = e.FocusedRowHandle;
            if (caseSelected >= 0)
                CurrentModule.current_case = caseSelected;
        }


        private void HandleNewCaseRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // InitNewRow fires after the new row has been appended, so the new row is always the
            // last item and Count - 1 is its index.
            var source = (BindingList<ICase>)CaseBindingSource.List;
            var newCaseIndex = source.Count - 1;
            // The first row is numbered 1. Later rows follow the row just before them, e.g. 5
            // after 4, so a number freed by deleting the last row is given out again.
            if (newCaseIndex == 0)
            {
                source[0].m_nr = 1;
            }
            else
            {
                source[newCaseIndex].m_nr =
                    source[newCaseIndex - 1].m_nr + 1;
            }
            CurrentModule.current_case = newCaseIndex;
            AppConstants.MainForm.UpdateProject();
        }

        private void HandleNewCombinationRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var source = (BindingList<ICombination>)CombinationBindingSource.List;
            var newCombIndex = source.Count - 1;
            if (newCombIndex == 0)
            {
                source[0].m_nr = 1;
            }
            else
            {
                source[newCombIndex].m_nr =
                    source[newCombIndex - 1].m_nr + 1;
            }
            // Load factors depend on the annex code, m_gevolgklasse and m_NEN8700. They are copied
            // into the combination once, so changing the settings later does not update existing
            // combinations.
            var psiParser = new AnnexCodeProvider(null, AppConstants.MainForm.ProjectSettings.m_AnnexCode);
            double psis0, psis1, psis2, psiq0;
            psiParser.GetPsiFactors(AppConstants.MainForm.ProjectSettings.m_gevolgklasse, AppConstants.MainForm.ProjectSettings.m_NEN8700, out psis0, out psis1, out psis2, out psiq0);
            // This relies on m_cases of the new combination lining up index by index with
            // CurrentModule.m_case and being at least as long.
            for (int i = 0; i < CurrentModule.m_case.Count; i++)
            {
                var sec = CurrentModule.m_case[i];
                double lf;
                // Permanent cases get psis1 and all other load types get psiq0. psis0 and psis2
                // are read but not used here.
                if (sec.m_loadtype == LoadType2.Default2) //permanent
                {
                    lf = psis1;
                }
                else
                {
                    lf = psiq0;
                }
                source[newCombIndex].m_cases[i].m_loadfactor = lf;
                // Each case's own m_psi0 is copied into the combination as its starting psi.
                source[newCombIndex].m_cases[i].m_psi = sec.m_psi0;
            }
            CurrentModule.current_combination = newCombIndex;
            AppConstants.MainForm.UpdateProject();
        }
    }
}
