using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Newtonsoft.Json;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using PdfSharp.Pdf;
using PdfSharp.Drawing;


namespace ConcreteDesign
{
    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Prepares the form each time it loads: resets validation and inputs, picks the page and
        /// minimum size for the active material, fills captions, lists and tooltips, then loads the
        /// data.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Editing stays allowed while inputs are reset and captions are filled; it is only
            // turned off just before the data transfer below.
            isReadOnly = false;
            isCheckingInput = true;
            validator.ClearErrors();

            ResetInputs();

            // With tab headers hidden, the user cannot switch pages, so the page is chosen only by
            // the material check below.
            tabControl.ShowTabHeader = DefaultBoolean.False;
            if(ActiveTab == MaterialType.Concrete)
            {
                tabControl.SelectedTabPageIndex = 1;
                this.MinimumSize = new Size(800, 650);
                // The width is forced only while autoRefresh is set; clearing it means a later
                // load keeps the current width.
                if(autoRefresh) // 僅初始化視窗大小時成立
                {
                    this.Width = 950;
                    autoRefresh = false;
                }
            }
            else
            {
                tabControl.SelectedTabPageIndex = 0;
                // No width is set here, but WinForms widens the window to at least this minimum of
                // 1030.
                this.MinimumSize = new Size(1030, 650);
            }
            SelectShapeIndex();
            // Cleared after SelectShapeIndex, so the selections made during load leave the form
            // unchanged.
            IsDirty = false;

            titleLabel.Text = loadLabel.Text = Geometry.Strings.GetText(58);
            widthLabel.Text = Geometry.Strings.GetText(523);
            heightLabel.Text = Geometry.Strings.GetText(204);
            nameLabel.Text = Geometry.Strings.GetText(207);
            modeGroup.Properties.Items[4].Description = Geometry.Strings.GetText(207);
            PrimaryButton.Text = Geometry.Strings.GetText(420);
            SecondaryButton.Text = Geometry.Strings.GetText(419);
            gradeLabel.Text = Geometry.Strings.GetText(429);

            ProfilePathEdit.SuperTip.Items.Clear();
            ProfilePathEdit.SuperTip.Items.AddTitle(AppConstants.Services.Strings.GetText(46));
            ProfilePathEdit.SuperTip.Items.Add(AppConstants.Services.Strings.GetText(2000));

            // Each list is cleared before it is filled, so loading again does not duplicate
            // entries. The order of the Add calls sets each entry's index.
            materialCombo.Properties.Items.Clear();
            materialCombo.Properties.Items.Add(Geometry.Strings.GetText(364));
            materialCombo.Properties.Items.Add(Geometry.Strings.GetText(365));
            materialCombo.Properties.Items.Add(Geometry.Strings.GetText(366));
            materialCombo.Properties.Items.Add(Geometry.Strings.GetText(367));

            finalCombo.Properties.Items.Clear();
            finalCombo.Properties.Items.Add(Geometry.Strings.GetText(612));
            finalCombo.Properties.Items.Add(Geometry.Strings.GetText(613));
            finalCombo.Properties.Items.Add(Geometry.Strings.GetText(614));

            // This must run before the descriptions below, which expect at least nine shape items;
            // fewer would throw ArgumentOutOfRangeException.
            UpdateShapeItems();
            shapeCombo.Properties.Items[0].Description = Geometry.Strings.GetText(551);
            shapeCombo.Properties.Items[1].Description = Geometry.Strings.GetText(552);
            shapeCombo.Properties.Items[2].Description = Geometry.Strings.GetText(553);
            shapeCombo.Properties.Items[3].Description = Geometry.Strings.GetText(554);
            shapeCombo.Properties.Items[4].Description = Geometry.Strings.GetText(555);
            shapeCombo.Properties.Items[5].Description = Geometry.Strings.GetText(556);
            shapeCombo.Properties.Items[6].Description = Geometry.Strings.GetText(557);
            shapeCombo.Properties.Items[7].Description = Geometry.Strings.GetText(558);
            shapeCombo.Properties.Items[8].Description = Geometry.Strings.GetText(559);
            notesLabel.Text = Geometry.Strings.GetText(1030002);

            // Ten timber material names, with indexes 0 to 9 following the order listed.
            notesCombo.Properties.Items.Clear();
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.SolidTimber));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.GlulamTimber));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.Lvl));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.Plywood));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.Osb));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.Particleboard));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.HardFibreboard));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.MediumFibreboard));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.Mdf));
            notesCombo.Properties.Items.Add(TimberModel.GetDisplayName(TimberCalculator.MaterialType.SoftFibreboard));

            // The first tab caption is joined from three texts.
            detailTabs.TabPages[0].Text = Geometry.Strings.GetText(100) + ResourceText.GetFormat(173688) + Geometry.Strings.GetText(204);
            detailTabs.TabPages[1].Text = Geometry.Strings.GetText(374);
            detailTabs.TabPages[2].Text = Geometry.Strings.GetText(435);

            detailTabs.TabPages[3].Text = Geometry.Strings.GetText(436);
            // The fifth detail page stays hidden, so only four detail tabs show.
            detailTabs.TabPages[4].PageVisible = false;

            autoLoadCheck.Text = Geometry.Strings.GetText(393);
            includeHolesCheck.Text = Geometry.Strings.GetText(370);
            densityLabel.Text = Geometry.Strings.GetText(382);
            modulusLabel.Text = Geometry.Strings.GetText(373);
            yieldLabel.Text = Geometry.Strings.GetText(394);
            holesLabel.Text = Geometry.Strings.GetText(371);
            holeDiameterLabel.Text = Geometry.Strings.GetText(372);
            detailGroup.Text = loadGroup.Text = Geometry.Strings.GetText(385);
            anchorGroup.Text = supportGroup.Text = Geometry.Strings.GetText(386);
            lengthLabel.Text = Geometry.Strings.GetText(369);
            supportTypeLabel.Text = Geometry.Strings.GetText(388);
            spanLabel.Text = Geometry.Strings.GetText(374);
            thicknessLabel.Text = Geometry.Strings.GetText(395);
            rotationLabel.Text = Geometry.Strings.GetText(376);
            scaleLabel.Text = Geometry.Strings.GetText(396);
            holeUnitLabel.Text = Geometry.Strings.GetText(377);
            holeSpacingLabel.Text = Geometry.Strings.GetText(392);
            unitsLabel.Text = Geometry.Strings.GetText(491);
            languageLabel.Text = Geometry.Strings.GetText(492);
            reportLabel.Text = Geometry.Strings.GetText(400);
            reportTypeLabel.Text = Geometry.Strings.GetText(449);

            sizeCombo.Properties.Items.Clear();
            sizeCombo.Properties.Items.Add(Geometry.Strings.GetText(450));
            sizeCombo.Properties.Items.Add(Geometry.Strings.GetText(452));

            gageLabel.Text = Geometry.Strings.GetText(458);
            pitchUnitLabel.Text = Geometry.Strings.GetText(457);
            edgeDistanceLabel.Text = Geometry.Strings.GetText(460);
            edgeLabel.Text = Geometry.Strings.GetText(461);
            boltSizeLabel.Text = Geometry.Strings.GetText(462);
            finishLabel.Text = Geometry.Strings.GetText(382);

            weldModeGroup.Properties.Items[0].Description = Geometry.Strings.GetText(463);
            weldModeGroup.Properties.Items[1].Description = Geometry.Strings.GetText(393);

            includeNotesCheck.Text = Geometry.Strings.GetText(469);
            includeNotesCheck.SuperTip.Items.Clear();
            includeNotesCheck.SuperTip.Items.AddTitle(Geometry.Strings.GetText(469));
            includeNotesCheck.SuperTip.Items.Add(Geometry.Strings.GetText(468));

            optionFourLabel.Text = Geometry.Strings.GetText(436);
            exposureClassEdit.SuperTip.Items.Clear();
            exposureClassEdit.SuperTip.Items.AddTitle(Geometry.Strings.GetText(436));
            exposureClassEdit.SuperTip.Items.Add(Geometry.Strings.GetText(508));

            supportCombo.Properties.Items.Clear();
            supportCombo.Properties.Items.Add(Geometry.Strings.GetText(389));
            supportCombo.Properties.Items.Add(Geometry.Strings.GetText(390));
            supportCombo.Properties.Items.Add(Geometry.Strings.GetText(391));

            // Uses the same three texts as supportCombo.
            supportTypeCombo.Properties.Items.Clear();
            supportTypeCombo.Properties.Items.Add(Geometry.Strings.GetText(389));
            supportTypeCombo.Properties.Items.Add(Geometry.Strings.GetText(390));
            supportTypeCombo.Properties.Items.Add(Geometry.Strings.GetText(391));

            // All four mix inputs share the same tooltip title and body.
            cementEdit.SuperTip.Items.Clear();
            cementEdit.SuperTip.Items.AddTitle(Geometry.Strings.GetText(397));
            cementEdit.SuperTip.Items.Add(Geometry.Strings.GetText(493));
            aggregateEdit.SuperTip.Items.Clear();
            aggregateEdit.SuperTip.Items.AddTitle(Geometry.Strings.GetText(397));
            aggregateEdit.SuperTip.Items.Add(Geometry.Strings.GetText(493));
            waterEdit.SuperTip.Items.Clear();
            waterEdit.SuperTip.Items.AddTitle(Geometry.Strings.GetText(397));
            waterEdit.SuperTip.Items.Add(Geometry.Strings.GetText(493));
            admixtureEdit.SuperTip.Items.Clear();
            admixtureEdit.SuperTip.Items.AddTitle(Geometry.Strings.GetText(397));
            admixtureEdit.SuperTip.Items.Add(Geometry.Strings.GetText(493));

            extraOptionsCombo.Properties.Items[0].Description = Geometry.Strings.GetText(385);
            extraOptionsCombo.Properties.Items[1].Description = Geometry.Strings.GetText(386);
            extraOptionsCombo.Properties.Items[2].Description = Geometry.Strings.GetText(750);
            extraOptionsCombo.Properties.Items[3].Description = Geometry.Strings.GetText(751);

            // 設定分割視窗
            rightSplit.SplitterDistance = this.Height - 73;

            // The splitter set just above sits 73 pixels short of the form height; for example, a
            // 650-high form gives 577. The buttons are placed after it so they follow the new
            // layout.
            RepositionButtons();

            ((Control) ProfilePathEdit).Focus();
            // Editing is switched off before the data is loaded, so the transfers below run in
            // read-only mode.
            isReadOnly = true;
            // Keep these three calls in this order. The pass with true runs between two passes
            // with false, so the form ends on the false direction.
            TransferData(false);
            TransferData(true);
            TransferData(false);
            // Runs last so the control state reflects the data that was just loaded.
            RefreshState();
        }
    }
}
