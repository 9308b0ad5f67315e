using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {
        #region - own code -

        /// <summary>
        /// Copies values in both directions: true reads the controls into the models, false writes
        /// the models into the controls. Every numeric read goes through ReadCheckedValue with
        /// explicit lower and upper bounds.
        /// </summary>
        void TransferData(bool pside)
        {
            if (pside)
            {
                // The write-back branch sets isCheckingInput while it fills the controls. Change
                // events raised during that fill land here and return, so half-filled controls are
                // never read back into the model.
                if (isCheckingInput) return;

                f_EindigOudeElementRekenFormule();

                if (ActiveTab == MaterialType.Concrete)
                {
                    // Combo indices start at 0 and these enum values start at 1, so index 0 maps
                    // to value 1. The write-back branch subtracts the same 1.
                    ConcreteProfile.m_shape = (ProfileShape)(typeCombo.SelectedIndex + (int)ProfileShape.Rectangle);
                    ConcreteProfile.m_element = (CoverMode)((int)sizeCombo.SelectedIndex + 1);
                    // The four layer and diameter combos can be edited only for CoverMode.TT. For
                    // any other mode they stay disabled but are still read further down.
                    if (ConcreteProfile.m_element == CoverMode.TT)
                    {
                        scaleCombo.Enabled = precisionCombo.Enabled = true;
                        roundingCombo.Enabled = unitsCombo.Enabled = true;

                    }
                    else
                    {
                        scaleCombo.Enabled = precisionCombo.Enabled = false;
                        roundingCombo.Enabled = unitsCombo.Enabled = false;
                    }
                    ConcreteProfile.m_bDruklaag = autoLoadCheck.Checked;
                    ConcreteProfile.m_bPrefab = includeHolesCheck.Checked;
                    if (ActiveTab == MaterialType.Concrete)
                        SelectedProduct = ConcreteProfile.m_betonkwaliteit = ultimateCombo.Text;
                    ConcreteProfile.m_betonstaalsoort = yieldCombo.Text;
                    ConcreteProfile.m_betonkwaliteitDruklaag = modulusCombo.Text;
                    ComboBoxEdit bdb = modulusCombo; LabelControl blbdb = yieldLabel; LabelControl blkruipdl = finishLabel;
                    RadioGroup bgbe = weldModeGroup; LabelControl blbe = plateThicknessLabel;
                    // Every control tied to m_bDruklaag follows that checkbox, including
                    // plateThicknessEdit, whose value is still read further down.
                    bdb.Enabled = blbdb.Enabled = blkruipdl.Enabled = bgbe.Enabled = blbe.Enabled = plateThicknessEdit.Enabled = plateWidthLabel.Enabled = ConcreteProfile.m_bDruklaag;
                    ConcreteProfile.m_kruip = ReadCheckedValue(creepResultEdit, AppConstants.Services.Strings.Get(371), 0.0, 5.0, true, ErrorLevelPrimary);

                    ConcreteProfile.m_korrel = ReadCheckedValue(holeDiameterEdit, AppConstants.Services.Strings.Get(372), 0.0, 50.0, false, ErrorLevelPrimary);
                    ConcreteProfile.m_ConstructieKlasse = (SectionCalculator.CrackMode)reportCombo.SelectedIndex;
                    ConcreteProfile.m_milieuklassen_boven = anchorPathEdit.Text;
                    ConcreteProfile.m_milieuklassen_onder = loadPathEdit.Text;
                    ConcreteProfile.m_afwerking_boven = (SectionCalculator.Support)supportCombo.SelectedIndex;
                    ConcreteProfile.m_afwerking_onder = (SectionCalculator.Support)supportTypeCombo.SelectedIndex;
                    // The text from format 3571 is stripped before storing. The edit itself keeps
                    // the full text for the conversion call that follows.
                    ConcreteProfile.m_wap_boven = cementEdit.Text.Replace(StringTable.GetFormat(3571), "");
                    ConcreteProfile.m_wap_onder = waterEdit.Text.Replace(StringTable.GetFormat(3571), "");

                    // Called after the raw text is stored. It gets true for the edit stored in the
                    // _boven field and false for the _onder one.
                    f_convertBijleggingNaarEquivalenteWap(cementEdit, true);
                    f_convertBijleggingNaarEquivalenteWap(waterEdit, false);


                    ConcreteProfile.m_bijlegdiameters_boven = boltTypesCombo.EditValue.ToString();
                    ConcreteProfile.m_bijlegdiameters_onder = holeTypesCombo.EditValue.ToString();

                    // The checked double is truncated to int by the cast, so 7.9 is stored as 7.
                    ConcreteProfile.m_cdev = (int)ReadCheckedValue(anchorEdit, StringTable.GetFormat(174952), 0, 10, false, ErrorLevelPrimary);

                    // Keep this call after m_cdev and the reinforcement text are stored, and
                    // before the three cover reads that use m_c_boven_min and m_c_onder_min as
                    // lower bounds.
                    RecalculateCover();

                    ConcreteProfile.m_c_boven = (int)ReadCheckedValue(coverEdit, AppConstants.Services.Strings.Get(374), ConcreteProfile.m_c_boven_min, maxLimit, false, ErrorLevelPrimary);
                    ConcreteProfile.m_c_onder = (int)ReadCheckedValue(spanEdit, AppConstants.Services.Strings.Get(374), ConcreteProfile.m_c_onder_min, maxLimit, false, ErrorLevelPrimary);
                    // The side cover's lower bound is the larger of the two minimums. With
                    // minimums 25 and 30, the bound is 30.
                    ConcreteProfile.m_c_zijkant = (int)ReadCheckedValue(rotationEdit, AppConstants.Services.Strings.Get(374), Math.Max(ConcreteProfile.m_c_onder_min, ConcreteProfile.m_c_boven_min), maxLimit, false, ErrorLevelPrimary);
                    // If the value is still below its minimum, it is raised to that minimum and
                    // written back, so the edit shows what the model holds. This is skipped while
                    // isUpdating is set.
                    if (ConcreteProfile.m_c_boven < ConcreteProfile.m_c_boven_min && !isUpdating)
                    {
                        ConcreteProfile.m_c_boven = ConcreteProfile.m_c_boven_min;
                        this.coverEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_c_boven);
                    }
                    if (ConcreteProfile.m_c_onder < ConcreteProfile.m_c_onder_min && !bottomEdited)
                    {
                        ConcreteProfile.m_c_onder = ConcreteProfile.m_c_onder_min;
                        this.spanEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_c_onder);
                    }
                    if (ConcreteProfile.m_c_zijkant < Math.Max(ConcreteProfile.m_c_onder_min, ConcreteProfile.m_c_boven_min) && !isInitialized)
                    {
                        ConcreteProfile.m_c_zijkant = Math.Max(ConcreteProfile.m_c_onder_min, ConcreteProfile.m_c_boven_min);
                        this.rotationEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_c_zijkant);
                    }

                    // Each checkbox sets both the model flag and its edit's Enabled state. The
                    // edit text is stored even when the edit is disabled.
                    ConcreteProfile.m_bwap_boven2de = aggregateEdit.Enabled = useSymmetryCheck.Checked;
                    ConcreteProfile.m_bwap_onder2de = admixtureEdit.Enabled = showGridCheck.Checked;
                    ConcreteProfile.m_wap_boven2de = aggregateEdit.Text;
                    ConcreteProfile.m_wap_onder2de = admixtureEdit.Text;
                    aggregateEdit.Enabled = ConcreteProfile.m_bwap_boven2de;
                    admixtureEdit.Enabled = ConcreteProfile.m_bwap_onder2de;
                    // The second-layer text is converted only when its checkbox is on.
                    if (ConcreteProfile.m_bwap_boven2de)
                        f_convertBijleggingNaarEquivalenteWap(aggregateEdit, true);
                    if (ConcreteProfile.m_bwap_onder2de)
                        f_convertBijleggingNaarEquivalenteWap(admixtureEdit, false);
                    // m_b is read only further down, so this upper bound is the width held before
                    // this call. A changed width takes effect as the bound on the next transfer.
                    ConcreteProfile.m_stortsleuf = ReadCheckedValue(holeSpacingEdit, AppConstants.Services.Strings.Get(392), 0, (double)ConcreteProfile.m_b, false, ErrorLevelPrimary);

                    // Text that does not parse throws, and the exception is swallowed, so the
                    // field keeps its previous value.
                    try { ConcreteProfile.m_laag_hoofdwapening_boven = Convert.ToInt32(scaleCombo.Text); } catch { }
                    try { ConcreteProfile.m_laag_hoofdwapening_onder = Convert.ToInt32(precisionCombo.Text); } catch { }
                    try { ConcreteProfile.m_diameter_verdeelwapening_boven = Convert.ToInt32(roundingCombo.Text); } catch { }
                    try { ConcreteProfile.m_diameter_verdeelwapening_onder = Convert.ToInt32(unitsCombo.Text); } catch { }
                    if (edgeSizesCombo.EditValue != null)
                        ConcreteProfile.m_bgl_diameters = edgeSizesCombo.EditValue.ToString();
                    if (boltSizesCombo.EditValue != null)
                        ConcreteProfile.m_bgl_afstanden = boltSizesCombo.EditValue.ToString();


                    ConcreteProfile.m_stortvlak = this.pitchCombo.SelectedIndex;

                    // On failure TryParse still assigns its out parameter, so non-numeric text
                    // stores 0 in m_bgl_nsneden rather than keeping the old value.
                    bool isNumeric = int.TryParse(this.gageCombo.Text, out ConcreteProfile.m_bgl_nsneden);

                    try
                    {
                        // Both format strings are removed before parsing. If parsing fails,
                        // m_theta keeps its previous value.
                        String lsTempStr = countSpin.Text.Replace(StringTable.GetFormat(35518), "").Replace(StringTable.GetFormat(45254), "");
                        ConcreteProfile.m_theta = Convert.ToInt32(lsTempStr);
                    }
                    catch { }

                    // m_h is assigned further down, so this bound and the next one use the height
                    // and width from before this call.
                    ConcreteProfile.m_h_equiv = (int)ReadCheckedValue(pitchEdit, StringTable.GetFormat(60732), 0, (double)ConcreteProfile.m_h, false, ErrorLevelPrimary);
                    ConcreteProfile.m_b_equiv = (int)ReadCheckedValue(weldEdit, StringTable.GetFormat(46089), 0, (double)ConcreteProfile.m_b, false, ErrorLevelPrimary);
                    ConcreteProfile.m_betonkwaliteit_element = (int)weldModeGroup.SelectedIndex;
                    // Height and width have a lower bound of 50. The same value is also pushed
                    // into ProfileHeight, Width1 and Width2.
                    ProfileHeight = ConcreteProfile.m_h = (int)ReadCheckedValue(plateLengthEdit, StringTable.GetFormat(60732), 50, maxLimit, false, ErrorLevelPrimary);
                    Width1 = Width2 = ConcreteProfile.m_b = (int)ReadCheckedValue(plateNoteEdit, StringTable.GetFormat(46089), 50, maxLimit, false, ErrorLevelPrimary);


                    ConcreteProfile.m_wap = exposureClassEdit.Text.Replace(StringTable.GetFormat(3571), "");

                    // Unlike the equivalent sizes above, this bound is the height just read.
                    ConcreteProfile.m_hDruklaag = (int)ReadCheckedValue(plateThicknessEdit, StringTable.GetFormat(60732), 0, (double)ConcreteProfile.m_h, false, ErrorLevelPrimary);


                    ConcreteProfile.m_bMinDwarskrachtwap = includeNotesCheck.Checked;
                    // The flags are rebuilt from None on every pass, so unchecking an item clears
                    // its side. Item order 0..3 is Bottom, Right, Top, Left and must match the
                    // write-back. With items 0 and 2 checked, the value is Bottom | Top.
                    ConcreteProfile.m_heated_side = CoefficientTable.SideEnum.None;
                    if (extraOptionsCombo.Properties.Items[0].CheckState == System.Windows.Forms.CheckState.Checked) ConcreteProfile.m_heated_side |= CoefficientTable.SideEnum.Bottom;     // Add "beneden"
                    if (extraOptionsCombo.Properties.Items[1].CheckState == System.Windows.Forms.CheckState.Checked) ConcreteProfile.m_heated_side |= CoefficientTable.SideEnum.Right;     // Add "rechts"
                    if (extraOptionsCombo.Properties.Items[2].CheckState == System.Windows.Forms.CheckState.Checked) ConcreteProfile.m_heated_side |= CoefficientTable.SideEnum.Top;     // Add "boven"
                    if (extraOptionsCombo.Properties.Items[3].CheckState == System.Windows.Forms.CheckState.Checked) ConcreteProfile.m_heated_side |= CoefficientTable.SideEnum.Left;     // Add "links"
                    ConcreteProfile.m_brandwerendheid = (CoefficientTable.brandwerendheidEnum)extraChoiceCombo.SelectedIndex;
                    ConcreteProfile.m_figure1 = (CoefficientTable.brandwerendheidFigureEnum)optionTwoCombo.SelectedIndex;
                    ConcreteProfile.m_figure2 = (CoefficientTable.brandwerendheidFigureEnum)optionOneCombo.SelectedIndex;
                }
                else if (ActiveTab == MaterialType.SectionTab)
                {
                    TimberProfile.m_sterkteklasse = TimberModel.GetStrengthClassFromText(optionThreeCombo.Text);
                    TimberProfile.m_klimaatklasse = (En1995Model.ClimateClass)languageCombo.SelectedIndex;
                    TimberProfile.m_materiaal_type = (En1995Model.MaterialType)notesCombo.SelectedIndex;
                    SelectedProduct = optionThreeCombo.Text;
                }
                else if (ActiveTab == MaterialType.Wood)
                {
                    SelectedProduct = gradeCombo.Text;
                    Axis = (BendingAxis)finalCombo.SelectedIndex;
                }
                else if (ActiveTab == MaterialType.Glulam)
                {
                    SelectedProduct = concreteGradeComboBox.Text;
                }
                // These last reads run for every tab. The modulus has a lower bound of 100.
                OverrideEnabled = optionCheck.Checked;
                ElasticModulus = ReadCheckedValue(modulusEdit, StringTable.GetFormat(62156), 100, maxLimit, false, ErrorLevelPrimary);
                Density = ReadCheckedValue(densityEdit, StringTable.GetFormat(174963), 0, maxLimit, false, ErrorLevelPrimary);
                baseAngle = ReadCheckedValue(nameEdit, StringTable.GetFormat(60712), minLimit, maxLimit, false, ErrorLevelPrimary);
            }
            else
            {
                // Set before any control is written, and cleared only at the end after
                // ResetEditFlags.
                this.isCheckingInput = true;

                modulusEdit.Text = String.Format(StringTable.GetFormat(173927), ElasticModulus);
                densityEdit.Text = String.Format(StringTable.GetFormat(173927), Density);
                nameEdit.Text = String.Format(StringTable.GetFormat(2693), baseAngle);

                if (SelectedProduct != null)
                {
                    if (ActiveTab == MaterialType.Wood)
                    {
                        // On the Wood tab an empty product falls back to the first grade in the
                        // list. That value is also stored back into SelectedProduct.
                        if (SelectedProduct.Length == 0)
                        {
                            SelectedProduct = gradeCombo.Properties.Items[0].ToString();
                        }
                        gradeCombo.Text = SelectedProduct;
                        finalCombo.SelectedIndex = (int)Axis;
                    }
                    else if (ActiveTab == MaterialType.Concrete || ActiveTab == MaterialType.Glulam)
                    {
                        concreteGradeComboBox.Text = SelectedProduct;
                    }
                    else if (ActiveTab == MaterialType.SectionTab)
                    {
                        optionThreeCombo.Text = SelectedProduct;
                    }
                }

                // Exact comparisons: only -90, 0, 90 and 180 select radio items 0 to 3. Any other
                // angle, such as 45, selects item 4.
                if (baseAngle == -90)
                    modeGroup.SelectedIndex = 0;
                else if (baseAngle == 0)
                    modeGroup.SelectedIndex = 1;
                else if (baseAngle == 90)
                    modeGroup.SelectedIndex = 2;
                else if (baseAngle == 180)
                    modeGroup.SelectedIndex = 3;
                else
                    modeGroup.SelectedIndex = 4;

                // This is the inverse of the +1 applied when reading, so a stored value of 0 would
                // give index -1.
                typeCombo.SelectedIndex = (int)ConcreteProfile.m_shape - (int)ProfileShape.Rectangle;
                sizeCombo.SelectedIndex = (int)ConcreteProfile.m_element - 1;
                ultimateCombo.Text = ConcreteProfile.m_betonkwaliteit;
                yieldCombo.Text = ConcreteProfile.m_betonstaalsoort;
                modulusCombo.Text = ConcreteProfile.m_betonkwaliteitDruklaag;
                creepResultEdit.Text = String.Format(StringTable.GetFormat(174970), ConcreteProfile.m_kruip);
                holeDiameterEdit.Text = String.Format(StringTable.GetFormat(174970), ConcreteProfile.m_korrel);
                reportCombo.SelectedIndex = (int)ConcreteProfile.m_ConstructieKlasse;
                anchorPathEdit.Text = ConcreteProfile.m_milieuklassen_boven;
                loadPathEdit.Text = ConcreteProfile.m_milieuklassen_onder;
                supportCombo.SelectedIndex = (int)ConcreteProfile.m_afwerking_boven;
                supportTypeCombo.SelectedIndex = (int)ConcreteProfile.m_afwerking_onder;

                anchorEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_cdev);
                coverEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_c_boven);
                spanEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_c_onder);
                rotationEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_c_zijkant);

                cementEdit.Text = ConcreteProfile.m_wap_boven;
                waterEdit.Text = ConcreteProfile.m_wap_onder;

                boltTypesCombo.EditValue = ConcreteProfile.m_bijlegdiameters_boven;
                holeTypesCombo.EditValue = ConcreteProfile.m_bijlegdiameters_onder;

                useSymmetryCheck.Checked = ConcreteProfile.m_bwap_boven2de;
                showGridCheck.Checked = ConcreteProfile.m_bwap_onder2de;
                aggregateEdit.Text = ConcreteProfile.m_wap_boven2de;
                admixtureEdit.Text = ConcreteProfile.m_wap_onder2de;

                holeSpacingEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_stortsleuf);

                scaleCombo.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_laag_hoofdwapening_boven);
                precisionCombo.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_laag_hoofdwapening_onder);
                roundingCombo.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_diameter_verdeelwapening_boven);
                unitsCombo.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_diameter_verdeelwapening_onder);
                autoSizeCheck.Checked = ConcreteProfile.m_bScheveBuiging;
                autoLoadCheck.Checked = ConcreteProfile.m_bDruklaag;
                includeHolesCheck.Checked = ConcreteProfile.m_bPrefab;

                edgeSizesCombo.EditValue = ConcreteProfile.m_bgl_diameters;
                boltSizesCombo.EditValue = ConcreteProfile.m_bgl_afstanden;

                pitchCombo.SelectedIndex = ConcreteProfile.m_stortvlak;
                gageCombo.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_bgl_nsneden);
                countSpin.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_theta);

                pitchEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_h_equiv);
                weldEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_b_equiv);
                weldModeGroup.SelectedIndex = ConcreteProfile.m_betonkwaliteit_element;
                includeNotesCheck.Checked = ConcreteProfile.m_bMinDwarskrachtwap;
                exposureClassEdit.Text = ConcreteProfile.m_wap;
                plateLengthEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_h);
                plateNoteEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_b);
                plateThicknessEdit.Text = String.Format(StringTable.GetFormat(2693), ConcreteProfile.m_hDruklaag);
                extraChoiceCombo.SelectedIndex = (int)ConcreteProfile.m_brandwerendheid;
                optionTwoCombo.SelectedIndex = (int)ConcreteProfile.m_figure1;
                optionOneCombo.SelectedIndex = (int)ConcreteProfile.m_figure2;

                // The indices and sides here must stay in the same order as the reads that build
                // m_heated_side.
                extraOptionsCombo.Properties.Items[0].CheckState = ((ConcreteProfile.m_heated_side & CoefficientTable.SideEnum.Bottom) == CoefficientTable.SideEnum.Bottom ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
                extraOptionsCombo.Properties.Items[1].CheckState = ((ConcreteProfile.m_heated_side & CoefficientTable.SideEnum.Right) == CoefficientTable.SideEnum.Right ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
                extraOptionsCombo.Properties.Items[2].CheckState = ((ConcreteProfile.m_heated_side & CoefficientTable.SideEnum.Top) == CoefficientTable.SideEnum.Top ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
                extraOptionsCombo.Properties.Items[3].CheckState = ((ConcreteProfile.m_heated_side & CoefficientTable.SideEnum.Left) == CoefficientTable.SideEnum.Left ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);

                // Service class and timber product are shown for every profile: a class picked on
                // a steel profile turns it to timber and reads both back on OK.
                this.languageCombo.SelectedIndex = (int)TimberProfile.m_klimaatklasse;
                this.notesCombo.SelectedIndex = (int)TimberProfile.m_materiaal_type;
                if (ActiveTab == MaterialType.SectionTab)
                {
                    this.optionThreeCombo.Text = TimberModel.GetStrengthClassText(TimberProfile.m_sterkteklasse);
                }
                else if (ActiveTab == MaterialType.Wood)
                {
                    this.gradeCombo.Text = SelectedProduct;
                }
                else if (ActiveTab == MaterialType.Glulam)
                {
                    concreteGradeComboBox.Text = SelectedProduct;
                }

                optionCheck.Checked = OverrideEnabled;
                // The modulus edit is editable only while the override checkbox is checked.
                modulusEdit.Enabled = OverrideEnabled;

                ResetEditFlags();
                this.isCheckingInput = false;
            }
        }
        #endregion
    }
}
