using System;
using System.Drawing;

using System.Windows.Forms;

using GalveZo;

namespace ConcreteDesign
{
  public partial class BeamDiagramControl : DevExpress.XtraEditors.XtraUserControl
  {
    private void ApplyEditCommand(object sender, MouseEventArgs e)
    {
      int x, y;
      System.Drawing.Point mlp = Control.MousePosition;
      x = mlp.X;
      y = mlp.Y;

      MainForm theContainer = AppConstants.MainForm;
      bool b_berekenH = false;
      bool b_berekenU = false;
      double d;
      // Read before the switch, so a profile change made below does not alter the floor applied to
      // the left beam's spacings afterwards.
      double ams = Model.m_ligger_rechts.m_p1_min;

      // Without a hovered label nothing is edited, and the control is only redrawn.
      if (theContainer.HoveredLabel != DragHandle.Niet)
      {
        // Built from the cursor's screen coordinates, which Control.MousePosition returns, not
        // from the position in e.
        theContainer.m_mlp = new InputDialog(x, y);
        switch (EditHandle(theContainer.HoveredLabel))
        {
          case DragHandle.Profiel:
            {
              ConcreteCoverForm theArgu = theContainer.CurrentProfile;
              IProfile prof = Model.m_prof;

              theArgu.ProfilePathEdit.Text = prof.m_desc;
              theArgu.plotType = (SectionShape)prof.m_shape;

              string s_desc = prof.m_desc;

              theArgu.Text = theContainer.translator.GetString(577);
              EditProfile(prof);

              // EditProfile changes prof in place. A changed description is the only sign of a new
              // profile; re-entering the same name triggers no recalculation.
              if (prof.m_desc != s_desc)
              {
                // The model is recalculated before the beams take over the new module, and before
                // shoring and plate thickness are brought back within range.
                RecalculateClick(sender, e);

                Model.m_ligger_rechts.SetModule(Model);
                Model.m_ligger_links.SetModule(Model);

                ClampShoring(Model.m_ligger_rechts);
                ClampShoring(Model.m_ligger_links);

                Model.m_ligger_rechts.UpdatePlateThickness();
                Model.m_ligger_links.UpdatePlateThickness();
              }
              break;
            }
          case DragHandle.BPlaatRechts:
            // The (int) casts in these cases drop any fraction the user types, for example 12.7
            // becomes 12.
            Model.m_ligger_rechts.m_bplaat = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.m_bplaat, 10.0);
            ClampShoring(Model.m_ligger_rechts);
            b_berekenH = true;
            break;
          case DragHandle.HPlaatRechts:
            {
              Model.m_ligger_rechts.m_hplaat = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.m_hplaat, 10.0);
              b_berekenH = true;
              break;
            }
          case DragHandle.TPlaatRechts:
            Model.m_ligger_rechts.m_tplaat = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.m_tplaat);
            b_berekenH = true;
            break;
          case DragHandle.SpleetRechts:
            Model.m_ligger_rechts.m_spleet = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.m_spleet);
            b_berekenH = true;
            break;
          case DragHandle.LtypeRechts:
            {
              ConcreteCoverForm theArgu = theContainer.CurrentProfile;
              IProfile prof = Model.m_ligger_rechts.m_prof;

              theArgu.ProfilePathEdit.Text = prof.m_desc;
              theArgu.plotType = (SectionShape)prof.m_shape;

              string s_desc = prof.m_desc;

              theArgu.Text = theContainer.translator.GetString(577);
              EditProfile(prof);

              if (prof.m_desc != s_desc)
              {
                Model.m_ligger_rechts.SetModule(Model);
                ClampShoring(Model.m_ligger_rechts);
                Model.m_ligger_rechts.ComputeBoltSpacings();
                Model.m_ligger_rechts.ComputePlateHeight();
              }
              b_berekenH = true;
              break;
            }
          case DragHandle.DeklaagRechts:
            {
              Model.m_ligger_rechts.WebWeldSize = (int)theContainer.PromptDouble(Model.m_ligger_rechts.WebWeldSize);
              // The (int) cast truncates first, for example 2.9 becomes 2. The weld size then
              // never drops below 3.
              Model.m_ligger_rechts.WebWeldSize = Math.Max(Model.m_ligger_rechts.WebWeldSize, 3.0);
              ClampShoring(Model.m_ligger_rechts);
              b_berekenH = true;
              break;
            }

          case DragHandle.ShorRechts:
            Model.m_ligger_rechts.m_shor = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.m_shor, 10.0);
            ClampShoring(Model.m_ligger_rechts);
            b_berekenH = true;
            break;
          case DragHandle.UstneeRechts:
            Model.m_ligger_rechts.ShearEdgeDistance = (int)theContainer.PromptDouble(Model.m_ligger_rechts.ShearEdgeDistance, 5.0);
            b_berekenH = true;
            break;
          case DragHandle.Cl1Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[0], 5.0);
            Model.m_ligger_rechts.BoltSpacings[0] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl2Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[1], 5.0);
            Model.m_ligger_rechts.BoltSpacings[1] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl3Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[2], 5.0);
            Model.m_ligger_rechts.BoltSpacings[2] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl4Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[3], 5.0);
            Model.m_ligger_rechts.BoltSpacings[3] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl5Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[4], 5.0);
            Model.m_ligger_rechts.BoltSpacings[4] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl6Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[5], 5.0);
            Model.m_ligger_rechts.BoltSpacings[5] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl7Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[6], 5.0);
            Model.m_ligger_rechts.BoltSpacings[6] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl8Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[7], 5.0);
            Model.m_ligger_rechts.BoltSpacings[7] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl9Rechts:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[8], 5.0);
            Model.m_ligger_rechts.BoltSpacings[8] = d;
            b_berekenH = true;
            break;
          case DragHandle.Cl10Rechts:
            Model.m_ligger_rechts.BoltSpacings[9] = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[9], 5.0);
            b_berekenH = true;
            break;
          case DragHandle.HwGlobRechts:
            {
              int ih = Model.m_ligger_rechts.m_nboutrijen;
              d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_rechts.BoltSpacings[ih], 5.0);
              // The spacing at index m_nboutrijen is not stored. Only its change is added to the
              // plate height, so BoltSpacings must hold more than m_nboutrijen entries. Example:
              // stored 40, entered 55, m_hplaat grows by 15.
              Model.m_ligger_rechts.m_hplaat = Model.m_ligger_rechts.m_hplaat + (d - Model.m_ligger_rechts.BoltSpacings[ih]);
              b_berekenH = true;
              break;
            }
          case DragHandle.BPlaatLinks:
            Model.m_ligger_links.m_bplaat = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.m_bplaat, 10.0);
            ClampShoring(Model.m_ligger_links);
            b_berekenU = true;
            break;
          case DragHandle.HPlaatLinks:
            Model.m_ligger_links.m_hplaat = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.m_hplaat, 10.0);
            b_berekenU = true;
            break;
          case DragHandle.TPlaatLinks:
            Model.m_ligger_links.m_tplaat = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.m_tplaat);
            b_berekenU = true;
            break;
          case DragHandle.SpleetLinks:
            Model.m_ligger_links.m_spleet = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.m_spleet);
            b_berekenU = true;
            break;
          case DragHandle.LtypeLinks:
            {
              ConcreteCoverForm theArgu = theContainer.CurrentProfile;
              IProfile prof = Model.m_ligger_links.m_prof;

              theArgu.ProfilePathEdit.Text = prof.m_desc;
              theArgu.plotType = (SectionShape)prof.m_shape;

              string s_desc = prof.m_desc;

              theArgu.Text = theContainer.translator.GetString(577);
              EditProfile(prof);

              if (prof.m_desc != s_desc)
              {
                Model.m_ligger_links.SetModule(Model);
                ClampShoring(Model.m_ligger_links);
                Model.m_ligger_links.ComputePlateHeight();
                Model.m_ligger_links.ComputeBoltSpacings();
              }
              b_berekenU = true;
              break;
            }
          case DragHandle.DeklaagLinks:
            Model.m_ligger_links.WebWeldSize = (int)theContainer.PromptDouble(Model.m_ligger_links.WebWeldSize);
            Model.m_ligger_links.WebWeldSize = Math.Max(Model.m_ligger_links.WebWeldSize, 3.0);
            ClampShoring(Model.m_ligger_links);
            b_berekenU = true;
            break;
          case DragHandle.ShorLinks:
            Model.m_ligger_links.m_shor = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.m_shor, 10.0);
            ClampShoring(Model.m_ligger_links);
            b_berekenU = true;
            break;
          case DragHandle.UstneeLinks:
            Model.m_ligger_links.ShearEdgeDistance = (int)theContainer.PromptDouble(Model.m_ligger_links.ShearEdgeDistance, 5.0);
            b_berekenU = true;
            break;
          case DragHandle.Cl1Links:
            {
              d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[0], 5.0);
              Model.m_ligger_links.BoltSpacings[0] = d;
              b_berekenU = true;
              break;
            }
          case DragHandle.Cl2Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[1], 5.0);
            Model.m_ligger_links.BoltSpacings[1] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl3Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[2], 5.0);
            Model.m_ligger_links.BoltSpacings[2] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl4Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[3], 5.0);
            Model.m_ligger_links.BoltSpacings[3] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl5Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[4], 5.0);
            Model.m_ligger_links.BoltSpacings[4] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl6Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[5], 5.0);
            Model.m_ligger_links.BoltSpacings[5] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl7Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[6], 5.0);
            Model.m_ligger_links.BoltSpacings[6] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl8Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[7], 5.0);
            Model.m_ligger_links.BoltSpacings[7] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl9Links:
            d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[8], 5.0);
            Model.m_ligger_links.BoltSpacings[8] = d;
            b_berekenU = true;
            break;
          case DragHandle.Cl10Links:
            Model.m_ligger_links.BoltSpacings[9] = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[9], 5.0);
            b_berekenU = true;
            break;
          case DragHandle.HwGlobLinks:
            {
              int ih = Model.m_ligger_links.m_nboutrijen;
              // Same rule as the right beam: only the difference goes into m_hplaat, and the
              // spacing entry keeps its old value.
              d = (int)theContainer.PromptPositiveDouble(Model.m_ligger_links.BoltSpacings[ih], 5.0);
              Model.m_ligger_links.m_hplaat = Model.m_ligger_links.m_hplaat + (d - Model.m_ligger_links.BoltSpacings[ih]);
              b_berekenU = true;
              break;
            }
          case DragHandle.VerbBoog_Rechts:
            // No right or left flag is set, so shear-force edits trigger no copy or mirror. Only
            // the redraw below runs.
            Model.m_VEdr = theContainer.PromptDouble(Model.m_VEdr);
            break;

          case DragHandle.VerbBoog_Links:
            Model.m_VEdl = theContainer.PromptDouble(Model.m_VEdl);
            break;

        }//switch (theContainer.HoveredLabel) 

        // Starts at 1, so the first left spacing is never raised to the floor. This runs whichever
        // handle was edited, including right-beam and shear-force edits.
        int ie = 1;
        while (ie < Model.m_ligger_links.BoltSpacings.Count)
        {
          Model.m_ligger_links.BoltSpacings[ie] = Math.Max(Model.m_ligger_links.BoltSpacings[ie], ams);
          ++ie;
        }

        // Right-beam flags win. With symmetric beams the left beam is then replaced by a copy of
        // the right one, and the floor applied just above to the left spacings no longer counts.
        if (b_berekenH)
          SyncSymmetricLeftBeam();
        else if (b_berekenU)
          MirrorGirders();

        visualiseerItem();
        AppConstants.MainForm.VisualiseerHele();
      }
      visualiseerItem();
      Canvas2.Invalidate();
    }//ApplyEditCommand

    /// <summary>
    /// Keeps m_shor between the clear width and the available width. The upper bound is applied
    /// last, so it wins when the two cross. Example: clear 120, available 100, shor 90 gives 120,
    /// then 100.
    /// </summary>
    private void ClampShoring(LiggerD L)
    {
      L.m_shor = Math.Max(L.m_shor, L.ComputeClearWidth());
      L.m_shor = Math.Min(L.m_shor, L.ComputeAvailableWidth());
    }

    private void ResetRightBeam(object sender, EventArgs e)
    {
      isUserInput(true);

      ClampShoring(Model.m_ligger_rechts);

      Model.m_ligger_rechts.ComputePlateHeight();

      // Called after the right beam's shoring and plate height are updated, so the copied left
      // beam carries them.
      SyncSymmetricLeftBeam();
      RecalculateClick(sender, e);
    }

    private void ResetLeftBeam(object sender, EventArgs e)
    {
      isUserInput(true);

      ClampShoring(Model.m_ligger_links);

      Model.m_ligger_links.ComputePlateHeight();

      // Called after the left beam is adjusted and before the model is recalculated.
      MirrorGirders();
      RecalculateClick(sender, e);
    }

    /// <summary>
    /// With symmetric beams the left beam becomes a new deep copy of the right one. Code still
    /// holding the old left object keeps seeing the old values.
    /// </summary>
    private void SyncSymmetricLeftBeam()
    {
      // When the beams are not symmetric the left beam is left as it is, and isUserInput is not
      // called.
      if (Model.m_bLiggersSymmetrisch)
      {
        // kopieer waarden naar achterspan
        Model.m_ligger_links = Model.m_ligger_rechts.DeepCopy();
        isUserInput(false);
      }
    }
  }
}
