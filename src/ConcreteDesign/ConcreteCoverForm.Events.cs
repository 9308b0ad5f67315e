using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {
        #region form-related procedures

        private void OnSteelTabClick(object sender, System.EventArgs e)
        {
            TransferData(true);
        }

        private void OnSectionRefresh(object sender, System.EventArgs e)
        {
            //apply after initialize. so no dirty.
            IsDirty = false;
            TransferData(true);
            Preview.Invalidate();
        }

        private void RefreshCoverState(object sender, System.EventArgs e)
        {
            //if the general data change the environmental information is generated
            TransferData(true);
            // The true pass runs before the false pass; keep this order.
            TransferData(false);
            // Cleared after both transfers so that this refresh does not leave the form marked as
            // changed.
            IsDirty = false;
            coverPicture.Invalidate();
        }

        public void RecalculateCover()
        {
            // With no concrete grade, nothing below runs, and the previously stored exposure
            // classes and minimum covers stay as they were.
            if (ConcreteProfile.m_betonkwaliteit.Length > 0)
            {
                int referencePeriod = 50;
                try
                {
                    bool parsed = int.TryParse(AppConstants.Services.ProjectSettings.m_referentieperiode, out referencePeriod);
                    // TryParse sets the out value to 0 on failure, so the default of 50 is set
                    // again here.
                    if (!parsed) referencePeriod = 50;
                }
                catch { referencePeriod = 50; }

                double aggregateSize = ConcreteProfile.m_korrel;
                int lifetime = referencePeriod;

                bool slab;
                if (ConcreteProfile.m_element == CoverMode.Slab)
                    slab = true;
                else slab = false;

                bool isSlab = slab;

                bool isFinished = false;
                bool isPrefab = ConcreteProfile.m_bPrefab;

                //boven
                System.Collections.Generic.List<ReinforcementBar> bars = ParseBarGroups(ConcreteProfile.m_wap_boven);
                // Stays 0 when no top bars are parsed. For bars of 12, 16 and 10 it ends at 16.
                int maxTopDiameter = 0;
                for (int j = 0; j < bars.Count; j++)
                {
                    maxTopDiameter = System.Math.Max(maxTopDiameter, bars[j].Diameter);
                }

                //onder
                bars = ParseBarGroups(ConcreteProfile.m_wap_onder);
                int maxBottomDiameter = 0;
                for (int l = 0; l < bars.Count; l++)
                {
                    maxBottomDiameter = System.Math.Max(maxBottomDiameter, bars[l].Diameter);
                }

                bool topFinished;
                // Only Free and Pinned count as finished. Every other support value gives false.
                if (ConcreteProfile.m_afwerking_boven == SectionCalculator.Support
                    .Free
                    || ConcreteProfile.m_afwerking_boven ==
                    SectionCalculator.Support.Pinned)
                    topFinished = true;
                else topFinished = false;

                isFinished = topFinished;

                ConcreteProfile.m_milieuklasse_boven =
                    AppConstants.Services.Calculator
                        .SelectGoverningCase(ConcreteProfile.m_ConstructieKlasse,
                            ConcreteProfile.m_milieuklassen_boven, ConcreteProfile.m_betonkwaliteit, maxTopDiameter,
                            aggregateSize, lifetime, isSlab, isFinished, isPrefab, ConcreteProfile.m_bgldiam);

                // This uses the class just selected for the top face, so the selection must come
                // first. If the result has a fraction, the cast drops it: 27.8 becomes 27.
                ConcreteProfile.m_c_boven_min = (int)
                    AppConstants.Services.Calculator
                        .CheckSingleCase(ConcreteProfile.m_ConstructieKlasse,
                            ConcreteProfile.m_milieuklasse_boven, ConcreteProfile.m_betonkwaliteit, maxTopDiameter,
                            aggregateSize, lifetime, isSlab, isFinished, isPrefab, ConcreteProfile.m_cdev, ConcreteProfile.m_bgldiam);

                bool bottomFinished;
                if (ConcreteProfile.m_afwerking_onder == SectionCalculator.Support
                    .Free
                    || ConcreteProfile.m_afwerking_onder ==
                    SectionCalculator.Support.Pinned)
                    bottomFinished = true;
                else bottomFinished = false;

                // isFinished is reused for the bottom face, so the top-face calls above must run
                // before this reassignment.
                isFinished = bottomFinished;

                ConcreteProfile.m_milieuklasse_onder =
                    AppConstants.Services.Calculator
                        .SelectGoverningCase(ConcreteProfile.m_ConstructieKlasse,
                            ConcreteProfile.m_milieuklassen_onder, ConcreteProfile.m_betonkwaliteit, maxBottomDiameter,
                            aggregateSize, lifetime, isSlab, isFinished, isPrefab, ConcreteProfile.m_bgldiam);

                ConcreteProfile.m_c_onder_min = (int)
                    AppConstants.Services.Calculator
                        .CheckSingleCase(ConcreteProfile.m_ConstructieKlasse,
                            ConcreteProfile.m_milieuklasse_onder, ConcreteProfile.m_betonkwaliteit, maxBottomDiameter,
                            aggregateSize, lifetime, isSlab, isFinished, isPrefab, ConcreteProfile.m_cdev, ConcreteProfile.m_bgldiam);
            }
        }

        private void OnCreepSettingsClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //Eurocode kruipberekening
            CreepInputForm creepForm = new CreepInputForm();
            UtlLibrary.Material mat = new UtlLibrary.Material();

            // A notional size of 0 is treated as unset and starts from the section height.
            if (ConcreteProfile.m_h0 == 0.0)
            {
                ConcreteProfile.m_h0 = ConcreteProfile.m_h;
            }

            creepForm.CementClass = ConcreteProfile.m_cement;
            creepForm.Concrete = (SectionCalculator.SectionData)mat.Create(UtlLibrary.Material.MaterialType.Rolled, ConcreteProfile.m_betonkwaliteit,
                2.7, AppConstants.Services.ProjectSettings.m_AnnexCode, false);

            creepForm.RelativeHumidity = ConcreteProfile.m_rel_vochtigheid;
            creepForm.NotionalSize = ConcreteProfile.m_h0;
            creepForm.EndTime = 100000.0;
            creepForm.LoadingAge = ConcreteProfile.m_t0;
            creepForm.CreepCoefficient = ConcreteProfile.m_kruip;

            if (creepForm.ShowDialog() == DialogResult.OK)
            {
                // These values are written back only on OK. Cancelling leaves the profile and the
                // flag untouched.
                ConcreteProfile.m_bkruip_calculated = true;
                ConcreteProfile.m_cement = creepForm.CementClass;
                // The cast drops any fraction: 80.6 becomes 80.
                ConcreteProfile.m_rel_vochtigheid = (int)creepForm.RelativeHumidity;
                ConcreteProfile.m_h0 = creepForm.NotionalSize;
                ConcreteProfile.m_t0 = creepForm.LoadingAge;
                ConcreteProfile.m_kruip = creepForm.CreepCoefficient;
                TransferData(false);
            }
        }

        private void OnEditNotesTopClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            noteForm.NoteText = anchorPathEdit.Text;
            if (noteForm.ShowDialog() == DialogResult.OK)
            {
                anchorPathEdit.Text = noteForm.NoteText;
            }
        }

        private void OnEditNotesBottomClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            noteForm.NoteText = loadPathEdit.Text;
            if (noteForm.ShowDialog() == DialogResult.OK)
            {
                loadPathEdit.Text = noteForm.NoteText;
            }
        }

        private void OnCreepKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Any key typed in the creep field clears the flag, so the update handler keeps the
            // typed coefficient instead of overwriting it.
            ConcreteProfile.m_bkruip_calculated = false;
        }

        private void OnCreepResultUpdate(object sender, System.EventArgs e)
        {
            // The coefficient is recalculated only after a confirmed creep dialog. Otherwise the
            // value in the field stays, and the cover refresh below runs either way.
            if (ConcreteProfile.m_bkruip_calculated == true)
            {
                UtlLibrary.Material mat = new UtlLibrary.Material();
                AppConstants.Services.Calculator.Reset(false);
                SectionCalculator.SectionData castingMethod = (SectionCalculator.SectionData)mat.Create(UtlLibrary.Material.MaterialType.Rolled, ConcreteProfile.m_betonkwaliteit,
                    2.7, AppConstants.Services.ProjectSettings.m_AnnexCode, false);

                double ec_creep = AppConstants.Services.Calculator.CalculateCreep(
                    castingMethod,
                    ConcreteProfile.m_h0,
                    ConcreteProfile.m_rel_vochtigheid,
                    ConcreteProfile.m_t0,
                    ConcreteProfile.m_cement,
                    100000.0);

                creepResultEdit.Text = string.Format(StringTable.GetFormat(35501), ec_creep);
            }

            RefreshCoverState(sender, e);
        }

        private void OnSteelValueChanged(object sender, System.EventArgs e)
        {
            TransferData(true); //bepaaldt het deel met de milieu variabelen...
        }

        private void OnFinishChanged(object sender, System.EventArgs e)
        {
            TransferData(true); //bepaaldt het deel met de milieu variabelen...
        }

        private void OnCoverChanged(object sender, System.EventArgs e)
        {
            TransferData(true);
            UpdateCoverPreview();
        }

        private void OnCementEditClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowPopupEditor(cementEdit);
        }

        private void OnAggregateEditClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowPopupEditor(aggregateEdit);
        }

        private void OnWaterEditClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowPopupEditor(waterEdit);
        }

        private void OnAdmixtureEditClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowPopupEditor(admixtureEdit);
        }

        private void ShowPopupEditor(DevExpress.XtraEditors.ButtonEdit edit)
        {
            TextEntryDialog dialog = new TextEntryDialog(edit.Text);
            System.Drawing.Point pt = System.Windows.Forms.Control.MousePosition;

            // Centres the dialog on the cursor and keeps it 5 px inside the virtual screen. With
            // the screen starting at 0, cursor X 100 and width 300, X goes to -50 and is raised to
            // 5.
            pt.X -= dialog.Width / 2;
            pt.X = Math.Max(pt.X, System.Windows.Forms.SystemInformation.VirtualScreen.X + 5);
            pt.X = Math.Min(pt.X, System.Windows.Forms.SystemInformation.VirtualScreen.X + System.Windows.Forms.SystemInformation.VirtualScreen.Width - 5 - dialog.Width);

            // The dialog's bottom edge sits at the cursor.
            pt.Y -= dialog.Height;

            dialog.Location = pt;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                edit.Text = dialog.SelectedText;
            }
        }

        private void OnProductChanged(object sender, System.EventArgs e)
        {
            SelectedProduct = gradeCombo.Text;
            ApplySteelDefaults();
        }

        private void ApplySteelDefaults()
        {
            ActiveTab = MaterialType.GeneralTab;

            // With override on, the user's modulus is kept. Density is always reset to the steel
            // value.
            if (OverrideEnabled == false)
            {
                ElasticModulus = 210000.0;
            }

            Density = 7850.0;

            modulusEdit.Text = string.Format(StringTable.GetFormat(173927), ElasticModulus);
            densityEdit.Text = string.Format(StringTable.GetFormat(173927), Density);
            densityEdit.Enabled = false;

            Preview.Invalidate();
        }

        private void OnConcreteGradeChanged(object sender, System.EventArgs e)
        {
            SelectedProduct = concreteGradeComboBox.Text;
            ApplyConcreteDefaults();
        }

        private void ApplyConcreteDefaults()
        {
            ActiveTab = MaterialType.ConcreteTab;

            // With override on, the modulus is not reloaded for the new grade.
            if (OverrideEnabled == false)
            {
                LoadConcreteModulus(SelectedProduct);
            }

            Density = 2500.0;

            modulusEdit.Text = string.Format(StringTable.GetFormat(173927), ElasticModulus);
            densityEdit.Text = string.Format(StringTable.GetFormat(173927), Density);
            densityEdit.Enabled = false;

            Preview.Invalidate();
        }

        private void OnStrengthClassChanged(object sender, System.EventArgs e)
        {
            SelectedProduct = optionThreeCombo.Text;
            ApplyStrengthClass();
        }

        private void ApplyStrengthClass()
        {
            ActiveTab = MaterialType.SectionTab;

            En1995Model.StrengthClassInfo sterkteKlasse = this.TimberModel.FindStrengthClass(optionThreeCombo.Text);

            // An unknown class name leaves the previous density and modulus, which are still shown
            // again below.
            if (sterkteKlasse != null)
            {
                this.TimberProfile.m_sterkteklasse = sterkteKlasse.Name;

                Density = sterkteKlasse.Density;

                if (OverrideEnabled == false)
                {
                    // Scales the kN/mm2 value by 1000, into the same unit as the steel value
                    // 210000: 11 becomes 11000.
                    ElasticModulus = sterkteKlasse.MeanModulus * 1000.0; //kN/mm2...
                }
            }

            modulusEdit.Text = string.Format(StringTable.GetFormat(173927), ElasticModulus);
            densityEdit.Text = string.Format(StringTable.GetFormat(173927), Density);
            densityEdit.Enabled = false;

            Preview.Invalidate();
        }

        private void OnOverrideChanged(object sender, System.EventArgs e)
        {
            OverrideEnabled = optionCheck.Checked;

            modulusEdit.Enabled = optionCheck.Checked;
            // Re-applying the tab's defaults means turning override off restores the catalogue
            // modulus.
            switch (ActiveTab)
            {
                case MaterialType.GeneralTab:
                    ApplySteelDefaults();
                    break;

                case MaterialType.ConcreteStandardTab:
                    ApplyConcreteDefaults();
                    break;

                case MaterialType.SectionTab:
                    ApplyStrengthClass();
                    break;

                case MaterialType.UserDefinedTab:
                    // The user-defined tab keeps the modulus editable whatever the checkbox says.
                    modulusEdit.Enabled = true;
                    break;
            }
        }

        private void OnFocusRequested(object sender, System.EventArgs e)
        {
            PrimaryButton.Focus();
        }

        private void OnFormShown(object sender, System.EventArgs e)
        {
        }

        private void OnExposureEditClick(object sender, System.EventArgs e)
        {
            ExposurePickerForm dialog = new ExposurePickerForm(exposureClassEdit.Text);
            System.Drawing.Point pt = System.Windows.Forms.Control.MousePosition;

            pt.X -= dialog.Width / 2;
            pt.X = Math.Max(pt.X, System.Windows.Forms.SystemInformation.VirtualScreen.X + 5);
            pt.X = Math.Min(pt.X, System.Windows.Forms.SystemInformation.VirtualScreen.X + System.Windows.Forms.SystemInformation.VirtualScreen.Width - 5 - dialog.Width);

            pt.Y -= dialog.Height;

            dialog.Location = pt;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                exposureClassEdit.Text = dialog.SelectedText;
            }
        }

        private void ResetEditFlags()
        {
            // Clears all three edit flags together.
            isUpdating = bottomEdited = isInitialized = false;
        }

        private void OnTopEdited(object sender, System.EventArgs e)
        {
            isUpdating = true;
            RefreshCoverState(sender, e);
        }

        private void OnBottomEdited(object sender, System.EventArgs e)
        {
            bottomEdited = true;
            RefreshCoverState(sender, e);
        }

        private void OnSideEdited(object sender, System.EventArgs e)
        {
            isInitialized = true;
            RefreshCoverState(sender, e);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Owned components are released only on an explicit dispose, not from the
                // finalizer path.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
