using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalveZo;

namespace ConcreteDesign
{
    public partial class AnnexEditorView : XtraUserControl
    {
        private void PopulateFromSelectedNode()
        {
            // A null Tag, or a Tag of any other type, leaves the panel as it is.
            Berekening_Module104 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module104;
            if (calculation == null) return;
            CurrentModule = calculation.module;

            // isLoaded stays true while the controls are filled. It is cleared only after
            // IsModified is reset at the end.
            isLoaded = true;

            DescriptionEdit.Text = calculation.omschrijving;
            // SelectedIndex is taken straight from the enum value, so the combo items must follow
            // the SectionShape order. The same holds for the reinforcement, fire resistance,
            // figure and joint combos below.
            CrossSectionCombo.SelectedIndex = (int)CurrentModule.m_doorsnedevorm;
            // Round sections fill only the first dimension. Shapes other than these three leave
            // both dimension edits unchanged.
            if (CurrentModule.m_doorsnedevorm == SectionShape.RECHTHOEKIG)
            {
                FirstDimensionEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.Height);
                SecondDimensionEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.Width);
            }
            else if (CurrentModule.m_doorsnedevorm == SectionShape.WAND)
            {
                FirstDimensionEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_wanddikte);
                SecondDimensionEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_wandlengte);

            }
            else if (CurrentModule.m_doorsnedevorm == SectionShape.ROND)
            {
                FirstDimensionEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_diameter);
            }
            LengthEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_lengte);
            // Only TWEEZIJDIG checks the box. Every other eccentricity value clears it.
            if (CurrentModule.m_excentriciteit == EccentricityClass.Biaxial)
            {
                EccentricityCheck.Checked = true;
            }
            else
            {
                EccentricityCheck.Checked = false;
            }

            ConcreteGradeCombo.Text = CurrentModule.m_betonkwaliteit;
            ReinforcementGradeCombo.Text = CurrentModule.m_betonstaalsoort;
            CreepButton.Text = string.Format(ResourceText.GetFormat(35501), CurrentModule.CreepCoefficient);
            GrainEdit.Text = string.Format(ResourceText.GetFormat(186334), CurrentModule.m_korrel);
            MachinedCheck.Checked = CurrentModule.m_nabewerkt;
            PrefabCheck.Checked = CurrentModule.m_prefab;
            FoundationCheck.Checked = CurrentModule.m_fundering;
            EnvironmentClassButton.Text = CurrentModule.m_milieuklassen;
            ReinforcementCombo.SelectedIndex = (int)CurrentModule.m_wapening;


            LoadBaseReinforcement(); // voorwapening
            LoadExtraReinforcement(); // bijlegwapening
            ResetForcedCombinations(); // forceren combi's reset

            // Rectangular and wall sections share m_basiswap. Round sections use m_basiswap_rond.
            if (CurrentModule.m_doorsnedevorm == SectionShape.RECHTHOEKIG)
            {
                BaseBarButton.Text = CurrentModule.m_basiswap;
            }
            else if (CurrentModule.m_doorsnedevorm == SectionShape.WAND)
            {
                BaseBarButton.Text = CurrentModule.m_basiswap;
            }
            else if (CurrentModule.m_doorsnedevorm == SectionShape.ROND)
            {
                BaseBarButton.Text = CurrentModule.m_basiswap_rond;
            }


            StirrupBoButton.Text = CurrentModule.ExtraBarsTopBottom;
            StirrupLrButton.Text = CurrentModule.ExtraBarsLeftRight;

            // bgl dwarsdoorsneden
            BarDiameterCombo.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_bgldiam);
            CoverEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.CoverDepth);
            CoreDiameterCombo.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_diam_kernstaaf);

            FireResistanceCombo.SelectedIndex = (int)CurrentModule.m_brandwerendheid;
            Figure57XCombo.SelectedIndex = (int)CurrentModule.FigureX;
            Figure57YCombo.SelectedIndex = (int)CurrentModule.FigureY;
            ThetaM1XEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_theta_M1_x);
            ThetaM2XEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_theta_M2_x);
            L0XEdit.Text = string.Format(ResourceText.GetFormat(173927), CurrentModule.L0X);
            L0YEdit.Text = string.Format(ResourceText.GetFormat(173927), CurrentModule.L0Y);
            ManualL0XCheck.Checked = CurrentModule.m_bmanual_l0_x;
            ManualL0YCheck.Checked = CurrentModule.m_bmanual_l0_y;
            L0XBrandEdit.Text = string.Format(ResourceText.GetFormat(173927), CurrentModule.m_l0_x_brand);
            L0YBrandEdit.Text = string.Format(ResourceText.GetFormat(173927), CurrentModule.m_l0_y_brand);
            ManualL0XBrandCheck.Checked = CurrentModule.m_bmanual_l0_x_brand;
            ManualL0YBrandCheck.Checked = CurrentModule.m_bmanual_l0_y_brand;
            ThetaM1YEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_theta_M1_y);
            ThetaM2YEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_theta_M2_y);


            // The ListChanged handler is attached before the cases are added, so it runs once for
            // each Add.
            BindingList<ICase> case_bl = new BindingList<ICase>();
            CaseGrid.DataSource = case_bl;
            // The binding source and the grid share one list instance.
            CaseBindingSource.DataSource = CaseGrid.DataSource;
            case_bl.ListChanged += new ListChangedEventHandler(HandleCaseListChanged);
            // The saved index is read before the adds and written back afterwards. It is clamped
            // to at least 0, so a saved -1 focuses row 0.
            Int32 savedCase = CurrentModule.current_case;
            for (Int32 i = 0; i < CurrentModule.m_case.Count; i++)
            {
                case_bl.Add(CurrentModule.m_case[i]);
            }

            CurrentModule.current_case = Math.Max(savedCase, 0);

            CaseView.FocusedRowHandle = CurrentModule.current_case;

            BindingList<ICombination> combi_bl = new BindingList<ICombination>();
            CombinationGrid.DataSource = combi_bl;
            CombinationBindingSource.DataSource = CombinationGrid.DataSource;

            combi_bl.ListChanged += new ListChangedEventHandler(HandleCombinationListChanged);
            // Same save-and-restore as for the cases, with the same clamp to 0.
            Int32 savedCombination = CurrentModule.current_combination;
            for (Int32 j = 0; j < CurrentModule.m_combination.Count; j++)
            {
                combi_bl.Add(CurrentModule.m_combination[j]);
            }

            CurrentModule.current_combination = Math.Max(savedCombination, 0);
            caseGridView.FocusedRowHandle = CurrentModule.current_combination;

            JointCalculationCheck.Checked = CurrentModule.m_voegberekening;
            NominalJointThicknessEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_nominale_voegdikte);
            SupportHeightEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_h_oplegging);
            JointConcreteGradeCombo.Text = CurrentModule.m_betonkwaliteit_voeg;
            SupportConcreteGradeCombo.Text = CurrentModule.m_betonkwaliteit_oplegging;
            JointKindCombo.SelectedIndex = (int)CurrentModule.m_soort_voeg;
            JointTypeCombo.SelectedIndex = (int)CurrentModule.m_type_voeg;

            ShearEdgeDistanceEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.m_randafstand_stekwapening);
            ShearReinforcementEdit.Text = CurrentModule.m_stekwapening;
            CoverEdit.Text = string.Format(ResourceText.GetFormat(2693), CurrentModule.CoverDepth);
            ShearSteelGradeCombo.Text = CurrentModule.m_betonstaalsoort_stekwapening;

            // Enabled states are set only after every value has been loaded.
            UpdateControlStates();


            // This clears any modified flag set while the controls were being filled.
            AppConstants.MainForm.IsModified = false;
            isLoaded = false;

            // The focused rows are set again after isLoaded is cleared, so the focus change also
            // happens with isLoaded false.
            CaseView.FocusedRowHandle = CurrentModule.current_case;
            caseGridView.FocusedRowHandle = CurrentModule.current_combination;
        }
    }
}
