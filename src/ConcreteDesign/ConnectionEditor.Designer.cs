using ConcreteDesign;
namespace ConcreteDesign
{
    partial class ConnectionEditor
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void HandleLeftLinkChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                SaveModule();
                Model.m_ligger_links.ApplyModule(Model);
                Model.m_ligger_links.Calculate();
                HandleLeftGirderChanged(sender, e);
            }
        }
        private void HandleRightLinkChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                SaveModule();
                Model.m_ligger_links.ApplyModule(Model);
                Model.m_ligger_links.Calculate();
                HandleLeftGirderChanged(sender, e);
            }
        }
        private void HandleLinkReinforcementChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                SaveModule();
                if (Model.m_ligger_links.m_liggerversterking_boven == ReinforcementType.Haunch ||
                    Model.m_ligger_links.m_liggerversterking_boven == ReinforcementType.DoubleHaunch)
                {
                    Model.m_type_kopplaat = CouplingType.Flush;
                }
                Model.m_ligger_links.ApplyModule(Model);
                Model.m_ligger_links.Calculate();
                HandleLeftGirderChanged(sender, e);
            }
        }

        private void HandleToolTipShowing(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            var texts = AppConstants.Services.Strings;
            if (toolTips.ToolTipType == DevExpress.Utils.ToolTipType.Standard)
            {
                e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
            }
            if (toolTips.ToolTipType == DevExpress.Utils.ToolTipType.SuperTip)
            {
                var superTip = new DevExpress.Utils.SuperToolTip();
                var setupArgs =
                   new DevExpress.Utils.SuperToolTipSetupArgs
                   {
                       Title = { Text = texts.GetText(4904) },
                       Contents = { Text = texts.GetText(4905) }
                   };
                superTip.Setup(setupArgs);
                if (!IsEditable)
                {
                    superTip.Items.Clear();
                }
                e.SuperTip = superTip;
            }
            IsEditable = false;
        }

        private void UpdateLinkCheckStates()
        {
            if (LeftBeamBottomStiffenerCombo.SelectedIndex == 2 || RangeCombo.SelectedIndex == 2)
            {
                LeftBeamStiffenedCheck.Enabled = true;
            }
            else
            {
                LeftBeamStiffenedCheck.Enabled = false;
            }
            if (RightBeamBottomStiffenerCombo.SelectedIndex == 2 || RightBeamTopStiffenerCombo2.SelectedIndex == 2)
            {
                NotesCheck.Enabled = true;
            }
            else
            {
                NotesCheck.Enabled = false;
            }
        }

        private void UpdateDependentEditors()
        {
            bool enabled = ConnectionCombo.SelectedIndex == 0;
            LeftBoltRowsSpin.Enabled = LeftBoltCombo.Enabled =
            RightBoltCombo.Enabled = BoltQualityCombo.Enabled =
            LeftBackingPlatesCheck.Enabled = OptionCheckB.Enabled = enabled;
            RightBoltRowsSpin.Enabled = enabled;
        }

        private void HandleConnectionTypeChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                UpdateDependentEditors();
                OnViewChanged(sender, e);
            }
        }

        private void HandleFullRefresh(object sender, System.EventArgs e)
        {
            OnViewChanged(sender, e);
            Model.m_ligger_rechts.Calculate();
            Model.m_ligger_links.Calculate();
            OnViewChanged(sender, e);
        }
    }
}
