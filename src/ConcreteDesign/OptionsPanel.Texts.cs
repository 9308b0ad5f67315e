using System;
using DevExpress.XtraEditors;

#pragma warning disable CS1998, CS0168, CS0219

namespace ConcreteDesign
{
    public partial class OptionsPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sets every label and option list from localized texts. It can run more than once because
        /// each list is emptied before it is refilled.
        /// </summary>
        public void InitializeTexts()
        {
            extraLabel.Text = AppConstants.Services.Strings.GetText(1030058);
            ffRdLabel.Text = AppConstants.Services.Strings.GetText(1030059);
            connectionLabel.Text = AppConstants.Services.Strings.GetText(1030060);
            labelPageSize.Text = AppConstants.Services.Strings.GetText(1030061);
            labelConfirmDelete.Text = AppConstants.Services.Strings.GetText(1030062);
            labelShowHidden.Text = AppConstants.Services.Strings.GetText(1030063);
            hs1Label.Text = AppConstants.Services.Strings.GetText(1030064);
            bs1Label.Text = AppConstants.Services.Strings.GetText(1030065);
            hs1UnitLabel2.Text = AppConstants.Services.Strings.GetText(1030066);
            bs2UnitLabel.Text = AppConstants.Services.Strings.GetText(1030067);
            hs2Label.Text = AppConstants.Services.Strings.GetText(1030068);
            bs2Label.Text = AppConstants.Services.Strings.GetText(1030069);
            hs1UnitLabel.Text = AppConstants.Services.Strings.GetText(1030000);
            gradeLabel.Text = AppConstants.Services.Strings.GetText(1030002);
            inputGroup.Text = AppConstants.Services.Strings.GetText(44);

            // Without the Clear, a second call would append a duplicate set of entries. Items go
            // in a fixed order, so each entry keeps its position in any language.
            connectionCombo.Properties.Items.Clear();
            connectionCombo.Properties.Items.Add(AppConstants.Services.Strings.GetText(1030070));
            connectionCombo.Properties.Items.Add(AppConstants.Services.Strings.GetText(1030071));

            detailCombo.Properties.Items.Clear();
            detailCombo.Properties.Items.Add(AppConstants.Services.Strings.GetText(1030072));
            detailCombo.Properties.Items.Add(AppConstants.Services.Strings.GetText(1030073));

            climateGradeCombo.Properties.Items.Clear();
            climateGradeCombo.Properties.Items.Add(ResourceText.GetFormat(33779));
            climateGradeCombo.Properties.Items.Add(ResourceText.GetFormat(35956));
            climateGradeCombo.Properties.Items.Add(ResourceText.GetFormat(35959));
        }

        /// <summary>
        /// The caption and title follow every change, even while loading. Only the modified flag is
        /// held back.
        /// </summary>
        private void OnInputTextChanged(object sender, EventArgs e)
        {
            AppConstants.MainForm.SetCaption("", descriptionEdit.Text);

            AppConstants.MainForm.TitleControl.Text = descriptionEdit.Text;

            // Filling the editor while a project loads also raises this event. The guard stops
            // that from marking the project as changed.
            if (!isLoading)
            {
                AppConstants.MainForm.IsModified = true;
            }
        }
    }
}
