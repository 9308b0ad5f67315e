using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace ConcreteDesign
{
    public partial class AnnexEditorView : DevExpress.XtraEditors.XtraUserControl
    {
        #region validations
        // wordt gebruikt om de data van de editfields over te zetten naar een een bergening
        private void ReadFormIntoModel()
        {

            // Copies every edit field into the module of the calculation focused in the project
            // explorer, shows an error dialog per failed rule, and then redraws the previews. A
            // tag that is not a Berekening makes the cast throw, while a null tag falls through
            // the null check.
            DevExpress.XtraTreeList.Nodes.TreeListNode tln = AppConstants.MainForm.ProjectExplorer.FocusedNode;
            GalveZo.Berekening calculation = (GalveZo.Berekening)tln.Tag;
            if (calculation != null)
            {
                if (calculation.mod == CalcKind.Module104)
                {
                    // This cast runs only when mod is m_Precast_Wall and throws if the tag is of
                    // any other type.
                    GalveZo.Berekening_Module104 m = (GalveZo.Berekening_Module104)tln.Tag;
                    if (m != null)
                    {
                        CurrentModule = m.module;
                        // Every numeric read in this method reports with the Critical error type.
                        DevExpress.XtraEditors.DXErrorProvider.ErrorType myErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                        this.CurrentModule.m_doorsnedevorm = (ColumnShape)CrossSectionCombo.SelectedIndex;

                        if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rechthoek)
                        {
                            // ReadNumber returns a double, and the cast truncates it. For example,
                            // 250.7 becomes 250. Both dimensions must be at least 100.
                            CurrentModule.m_h = (int)AppConstants.MainForm.ReadNumber(FirstDimensionEdit, ResourceText.GetFormat(190592), 100d, AppConstants.MainForm.MaxNumber, true, myErrorType);
                            CurrentModule.m_b = (int)AppConstants.MainForm.ReadNumber(SecondDimensionEdit, ResourceText.GetFormat(190605), 100d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        }
                        else if (this.CurrentModule.m_doorsnedevorm == ColumnShape.I_Vorm)
                        {
                            CurrentModule.m_wanddikte = (int)AppConstants.MainForm.ReadNumber(FirstDimensionEdit, ResourceText.GetFormat(190620), 100d, AppConstants.MainForm.MaxNumber, true, myErrorType);
                            CurrentModule.m_wandlengte = (int)AppConstants.MainForm.ReadNumber(SecondDimensionEdit, ResourceText.GetFormat(190639), 100d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                            CurrentModule.m_wapening = ReinforcementLayoutType.OverDeLengte;
                        }
                        else if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rond)
                        {
                            CurrentModule.m_diameter = (int)AppConstants.MainForm.ReadNumber(FirstDimensionEdit, ResourceText.GetFormat(190660), 100d, AppConstants.MainForm.MaxNumber, true, myErrorType);
                        }

                        // The length must be at least 500.
                        CurrentModule.m_lengte = (int)AppConstants.MainForm.ReadNumber(LengthEdit, ResourceText.GetFormat(190677), 500d, AppConstants.MainForm.MaxNumber, false, myErrorType);

                        // The check box maps to only two eccentricity classes.
                        if (EccentricityCheck.Checked)
                        {
                            CurrentModule.m_excentriciteit = EccentricityClass.Biaxial;
                        }
                        else
                        {
                            CurrentModule.m_excentriciteit = EccentricityClass.Zero;
                        }

                        CurrentModule.m_betonkwaliteit = ConcreteGradeCombo.Text;
                        CurrentModule.m_betonstaalsoort = ReinforcementGradeCombo.Text;
                        CurrentModule.m_kruip = AppConstants.MainForm.ReadNumber(CreepButton, AppConstants.MainForm.Strings.GetLabel(1020001), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        CurrentModule.m_korrel = AppConstants.MainForm.ReadNumber(GrainEdit, AppConstants.MainForm.Strings.GetLabel(1020010), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        CurrentModule.m_milieuklassen = EnvironmentClassButton.Text;
                        CurrentModule.m_prefab = PrefabCheck.Checked;
                        CurrentModule.m_nabewerkt = MachinedCheck.Checked;
                        CurrentModule.m_fundering = FoundationCheck.Checked;
                        CurrentModule.m_wapening = (ReinforcementLayoutType)ReinforcementCombo.SelectedIndex;

                        CurrentModule.m_doorsnedevorm = (ColumnShape)CrossSectionCombo.SelectedIndex;
                        if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rechthoek)
                        {
                            CurrentModule.m_basiswap = BaseBarButton.Text;
                        }
                        else if (this.CurrentModule.m_doorsnedevorm == ColumnShape.I_Vorm)
                        {
                            CurrentModule.m_basiswap = BaseBarButton.Text;
                        }
                        else if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rond)
                        {
                            CurrentModule.m_basiswap_rond = BaseBarButton.Text;
                        }

                        CurrentModule.m_bijlegwap_BO = StirrupBoButton.Text;
                        CurrentModule.m_bijlegwap_LR = StirrupLrButton.Text;
                        CurrentModule.m_stekwapening = ShearReinforcementEdit.Text;
                        // The checks that follow read the wapdiam lists, so keep this call after
                        // the bar texts are stored and before those checks.
                        CurrentModule.CaptureWapening();


                        // A rectangle that is not a foundation needs exactly one base bar entry
                        // with DiameterMM equal to 4. Any other count, zero included, shows
                        // message 190791.
                        if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rechthoek && !this.CurrentModule.m_fundering)
                        {
                            if (this.CurrentModule.wapdiam_basis.Count == 1)
                            {
                                if (this.CurrentModule.wapdiam_basis[0].Count != 4)
                                {
                                    AppConstants.MainForm.ErrorDialog(this.BaseBarButton, string.Format(ResourceText.GetFormat(190700), new object[0]));
                                }
                            }
                            else
                            {
                                AppConstants.MainForm.ErrorDialog(this.BaseBarButton, string.Format(ResourceText.GetFormat(190791), new object[0]));
                            }
                        }
                        else if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rond)
                        {
                            // For a round section only an empty list is rejected, and foundations
                            // skip the check.
                            if (this.CurrentModule.wapdiam_basis.Count == 0 && !this.CurrentModule.m_fundering)
                            {
                                AppConstants.MainForm.ErrorDialog(this.BaseBarButton, string.Format(ResourceText.GetFormat(190791), new object[0]));
                            }
                        }

                        // Texts of zero or one character skip every check on this bar.
                        if (CurrentModule.m_bijlegwap_BO.Length > 1)
                        {
                            if (CurrentModule.wapdiam_bijlegBO.Count > 0)
                            {
                                for (int wap = 0; wap < CurrentModule.wapdiam_bijlegBO.Count; wap++)
                                {
                                    // An odd DiameterMM is rejected only for non-round sections
                                    // with these two layouts, each with its own message. The
                                    // dialog fires once per offending entry, so several odd
                                    // entries give several dialogs.
                                    if ((CurrentModule.wapdiam_bijlegBO[wap].Count % 2 != 0) && (this.CurrentModule.m_doorsnedevorm != ColumnShape.Rond) && this.CurrentModule.m_wapening == ReinforcementLayoutType.VerspreidOverDeDikte)
                                    {
                                        AppConstants.MainForm.ErrorDialog(this.StirrupBoButton, string.Format(ResourceText.GetFormat(190828), new object[0]));
                                    }
                                    else if ((CurrentModule.wapdiam_bijlegBO[wap].Count % 2 != 0) && (this.CurrentModule.m_doorsnedevorm != ColumnShape.Rond) && this.CurrentModule.m_wapening == ReinforcementLayoutType.InElkeKant)
                                    {
                                        AppConstants.MainForm.ErrorDialog(this.StirrupBoButton, string.Format(ResourceText.GetFormat(190927), new object[0]));
                                    }
                                }
                            }
                            else
                            {
                                AppConstants.MainForm.ErrorDialog(this.StirrupBoButton, string.Format(ResourceText.GetFormat(190791), new object[0]));
                            }
                        }

                        // The left and right bars are checked only for a rectangle laid out as
                        // VerspreidOverDeDikte.
                        if (this.CurrentModule.m_wapening == ReinforcementLayoutType.VerspreidOverDeDikte && this.CurrentModule.m_doorsnedevorm == ColumnShape.Rechthoek)
                        {
                            CurrentModule.m_bijlegwap_LR = StirrupLrButton.Text;
                            {
                                if (CurrentModule.m_bijlegwap_LR.Length > 1)
                                {
                                    if (CurrentModule.wapdiam_bijlegLR.Count > 0)
                                    {
                                        for (int wap = 0; wap < CurrentModule.wapdiam_bijlegLR.Count; wap++)
                                        {
                                            if ((CurrentModule.wapdiam_bijlegLR[wap].Count % 2 != 0))
                                            {
                                                AppConstants.MainForm.ErrorDialog(this.StirrupLrButton, string.Format(ResourceText.GetFormat(190828), new object[0]));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        AppConstants.MainForm.ErrorDialog(this.StirrupLrButton, string.Format(ResourceText.GetFormat(190791), new object[0]));
                                    }
                                }
                            }
                        }

                        // The bar diameter may range from 0 to 32. The core bar from 0 to 40 is
                        // read only for foundations, so otherwise its stored value is kept.
                        CurrentModule.m_bgldiam = (int)AppConstants.MainForm.ReadNumber(BarDiameterCombo, ResourceText.GetFormat(191054), 0d, 32d, false, myErrorType);
                        if (CurrentModule.m_fundering)
                        {
                            CurrentModule.m_diam_kernstaaf = (int)AppConstants.MainForm.ReadNumber(CoreDiameterCombo, ResourceText.GetFormat(191083), 0d, 40d, false, myErrorType);
                        }

                        // A new calculator is made on every read, so ScaleConcreteFactor below
                        // acts on a fresh object and is not applied again on the next read.
                        CurrentModule.m_en1992_1_1 = new SectionCalculator(AppConstants.MainForm.Strings, AppConstants.MainForm.ProjectSettings.m_AnnexCode);

                        if (CurrentModule.m_fundering)
                        {
                            CurrentModule.m_en1992_1_1.ScaleConcreteFactor();
                        }

                        //eerste schijn berekening voor kruipcoeffi
                        CurrentModule.m_en1992_1_1.SetFoundationWall(false);
                        // The minimum cover is taken with foundation-wall mode off and the mode is
                        // then switched on for everything after it. Keep both calls around this
                        // one and after the calculator is built, or the lower bound for the cover
                        // changes.
                        int minCover = (int)CurrentModule.MinimumCover();
                        CurrentModule.m_en1992_1_1.SetFoundationWall(true);

                        if (this.CurrentModule.m_doorsnedevorm == ColumnShape.Rechthoek)
                        {
                            // The upper bound is half the smaller side, in integer division. For
                            // example, h = 300 and b = 205 gives 205 / 2 = 102. It relies on m_h
                            // and m_b having been read earlier in this pass.
                            CurrentModule.m_c = (int)AppConstants.MainForm.ReadNumber(CoverEdit, ResourceText.GetFormat(191120), minCover, Math.Min(CurrentModule.m_h, CurrentModule.m_b) / 2, false, myErrorType);
                        }
                        else if (this.CurrentModule.m_doorsnedevorm == ColumnShape.I_Vorm)
                        {
                            CurrentModule.m_c = (int)AppConstants.MainForm.ReadNumber(CoverEdit, ResourceText.GetFormat(191120), minCover, Math.Min(CurrentModule.m_wanddikte, CurrentModule.m_wandlengte) / 2, false, myErrorType);
                        }
                        else
                        {
                            // Every shape other than a rectangle or an I-shape bounds the
                            // cover by half of m_diameter.
                            CurrentModule.m_c = (int)AppConstants.MainForm.ReadNumber(CoverEdit, ResourceText.GetFormat(191120), minCover, CurrentModule.m_diameter / 2, false, myErrorType);
                        }

                        try
                        {
                            // This parses the text of BarDiameterCombo again only to report text
                            // that is not an integer. The range-checked value read above is kept.
                            int ez = int.Parse(BarDiameterCombo.Text);
                        }
                        catch
                        {
                            AppConstants.MainForm.ErrorDialog(this.BarDiameterCombo, ResourceText.GetFormat(191135));
                        }

                        CurrentModule.m_brandwerendheid = (FireResistanceClass)FireResistanceCombo.SelectedIndex;

                        CurrentModule.m_fig_5_7_x = (SectionCalculator.Severity)Figure57XCombo.SelectedIndex;
                        CurrentModule.m_fig_5_7_y = (SectionCalculator.Severity)Figure57YCombo.SelectedIndex;

                        PlaatsUCAntwoordInCMKenmerken();

                        CurrentModule.m_bmanual_l0_x = ManualL0XCheck.Checked;
                        CurrentModule.m_bmanual_l0_y = ManualL0YCheck.Checked;
                        // Buckling lengths are read only when their manual box is checked,
                        // otherwise the stored value stays as it was.
                        if (CurrentModule.m_bmanual_l0_x)
                        {
                            CurrentModule.m_l0_x = AppConstants.MainForm.ReadNumber(L0XEdit, ResourceText.GetFormat(191172), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        }
                        if (CurrentModule.m_bmanual_l0_y)
                        {
                            CurrentModule.m_l0_y = AppConstants.MainForm.ReadNumber(L0YEdit, ResourceText.GetFormat(191172), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        }
                        CurrentModule.m_bmanual_l0_x_brand = ManualL0XBrandCheck.Checked;
                        CurrentModule.m_bmanual_l0_y_brand = ManualL0YBrandCheck.Checked;
                        if (CurrentModule.m_bmanual_l0_x_brand)
                        {
                            CurrentModule.m_l0_x_brand = AppConstants.MainForm.ReadNumber(L0XBrandEdit, ResourceText.GetFormat(191172), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        }
                        if (CurrentModule.m_bmanual_l0_y_brand)
                        {
                            CurrentModule.m_l0_y_brand = AppConstants.MainForm.ReadNumber(L0YBrandEdit, ResourceText.GetFormat(191172), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        }

                        CurrentModule.m_theta_M1_x = AppConstants.MainForm.ReadNumber(ThetaM1XEdit, ResourceText.GetFormat(191177), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        CurrentModule.m_theta_M2_x = AppConstants.MainForm.ReadNumber(ThetaM2XEdit, ResourceText.GetFormat(191192), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);

                        CurrentModule.m_theta_M1_y = AppConstants.MainForm.ReadNumber(ThetaM1YEdit, ResourceText.GetFormat(191177), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                        CurrentModule.m_theta_M2_y = AppConstants.MainForm.ReadNumber(ThetaM2YEdit, ResourceText.GetFormat(191192), 0d, AppConstants.MainForm.MaxNumber, false, myErrorType);

                        Capturewapdiam();

                        capt_milieuklasse();

                        // The module lists are rebuilt in grid order, and an empty grid leaves
                        // them empty. The cast throws if DataSource is not a BindingList of this
                        // item type.
                        CurrentModule.m_case.Clear();
                        BindingList<GalveZo.ICase> listCase = (BindingList<GalveZo.ICase>)CaseGrid.DataSource;

                        for (int i = 0; i < listCase.Count; i++)
                        {
                            CurrentModule.m_case.Add(listCase[i]);
                        }

                        CurrentModule.m_combination.Clear();
                        BindingList<GalveZo.ICombination> listCombination = (BindingList<GalveZo.ICombination>)CombinationGrid.DataSource;

                        for (int i = 0; i < listCombination.Count; i++)
                        {
                            CurrentModule.m_combination.Add(listCombination[i]);
                        }

                        // The tab index is fixed at 4, and its visibility follows the prefab flag.
                        mainTabs.TabPages[4].PageVisible = CurrentModule.m_prefab;

                        // Joint data is read only for prefab elements, otherwise the earlier joint
                        // values are kept.
                        if (CurrentModule.m_prefab)
                        {
                            CurrentModule.m_voegberekening = JointCalculationCheck.Checked;

                            // Both groups are enabled only while the joint calculation is on.
                            combinationGroup.Enabled = CurrentModule.m_voegberekening;
                            loadsGroup.Enabled = CurrentModule.m_voegberekening;



                            // The joint thickness must be from 10 to 100, the support height at
                            // least 100, and the edge distance at least 30.
                            CurrentModule.m_nominale_voegdikte = AppConstants.MainForm.ReadNumber(NominalJointThicknessEdit, ResourceText.GetFormat(191207), 10d, 100d, false, myErrorType);
                            CurrentModule.m_h_oplegging = (int)AppConstants.MainForm.ReadNumber(SupportHeightEdit, ResourceText.GetFormat(191226), 100d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                            CurrentModule.m_betonkwaliteit_voeg = JointConcreteGradeCombo.Text;
                            CurrentModule.m_betonkwaliteit_oplegging = SupportConcreteGradeCombo.Text;
                            CurrentModule.m_soort_voeg = (SectionCalculator.ActionCategory)JointKindCombo.SelectedIndex;
                            CurrentModule.m_type_voeg = (SectionCalculator.Rating)JointTypeCombo.SelectedIndex;
                            CurrentModule.m_randafstand_stekwapening = AppConstants.MainForm.ReadNumber(ShearEdgeDistanceEdit, ResourceText.GetFormat(191257), 30d, AppConstants.MainForm.MaxNumber, false, myErrorType);
                            CurrentModule.m_betonstaalsoort_stekwapening = ShearSteelGradeCombo.Text;

                            if (CurrentModule.m_voegberekening)
                            {
                                if (CurrentModule.m_stekwapening.Length > 1)
                                {
                                    // Exactly one shear entry is allowed, and its DiameterMM must
                                    // be 2 or 4.
                                    if (CurrentModule.wapdiam_stekwap.Count == 1)
                                    {
                                        if (CurrentModule.wapdiam_stekwap[0].Count != 2)
                                        {
                                            if (CurrentModule.wapdiam_stekwap[0].Count != 4)
                                            {
                                                AppConstants.MainForm.ErrorDialog(this.ShearReinforcementEdit, string.Format(ResourceText.GetFormat(191280), new object[0]));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        AppConstants.MainForm.ErrorDialog(this.ShearReinforcementEdit, string.Format(ResourceText.GetFormat(190791), new object[0]));
                                    }
                                }
                            }
                        }

                        capt_pref_nabew();

                        logoBox.Invalidate();
                        previewBox.Invalidate();
                        // The calculation is re-registered in the interface only when defaults are
                        // not being loaded.
                        if (!AppConstants.MainForm.m_DefaultLoadingProvides)
                        {
                            AppConstants.MainForm.Toegevoegd_berekening_forUI();
                        }
                    }
                }
            }
        }
        #endregion
    }
}
