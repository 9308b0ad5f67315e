using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class GraphEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        private void OnGraphMouseMove(object sender, MouseEventArgs e)
        {
            // The graph follows only the first checked record, so nothing happens while none is
            // checked.
            if (checkedIndexes.Count > 0){ 
                // A level counts as hit when the cursor lies within 0.2 world units of it. With
                // the reference at -2.00, a cursor at -2.15 hits and one at -2.25 misses.
                double toleD = 0.2; // tolerance
                double gefy = 15;
                PointF svgxy;
                int wwaIndex = checkedIndexes[0];
                Cursor = Cursors.Default;

                // With no left button held, this pass only hit-tests and records in m_gefsel which
                // handle lies under the cursor. A left-button drag then acts on that choice, so
                // the handle picked before the press stays fixed for the whole drag.
                if (e.Button != MouseButtons.Left)
                {
                    m_gefsel = -1;
                    if (secondaryRadio.Checked)
                    {
                        // X is passed as 0 because only the world Y of the cursor is needed.
                        svgxy = chart.CoordinateMapper.ScreenToWorld(new PointF(0, e.Y), chart.Transform);
                        gefy = svgxy.Y;
                        // These tests run in order and are not exclusive, so when levels lie
                        // within tolerance of each other the later one wins: 3 over 2 over 1.
                        double refLevel;
                        if (double.TryParse(referenceBox.Text, out refLevel) && svgxy.Y - toleD < refLevel && svgxy.Y + toleD > refLevel) { m_gefsel = 1; Cursor = Cursors.SizeNS; }
                        if (gefy - toleD < pileRecords[wwaIndex].m_ontgraving && gefy + toleD > pileRecords[wwaIndex].m_ontgraving) { m_gefsel = 2; Cursor = Cursors.SizeNS; }
                        if (gefy - toleD < pileRecords[wwaIndex].m_posneg && gefy + toleD > pileRecords[wwaIndex].m_posneg) { m_gefsel = 3; Cursor = Cursors.SizeNS; }

                        if (calculationSettings.Diameter > 0)
                        {
                            // Inside the plot area this block decides the result. A hit on head or
                            // foot gives 5 or 6; anything else gives 4 and replaces a match from
                            // the tests above.
                            if (chart.PlotArea.Contains(new Point(e.X, e.Y)))
                            {
                                if (gefy - toleD < pileRecords[wwaIndex].m_paalkop && gefy + toleD > pileRecords[wwaIndex].m_paalkop) { m_gefsel = 5; Cursor = Cursors.SizeNS; }
                                else if (gefy - toleD < pileRecords[wwaIndex].m_paalvoet && gefy + toleD > pileRecords[wwaIndex].m_paalvoet) { m_gefsel = 6; Cursor = Cursors.SizeNS; }
                                else { m_gefsel = 4; Cursor = Cursors.SizeWE; }
                            }
                        }
                    }

                    if (labelRadioButton.Checked)
                    {
                        bool bcork = true;
                        gefy = emptyPainter.Level;
                        // Both out values are always overwritten by this call, so their starting
                        // values do not matter.
                        emptyPainter.HitTestLevel(e.Y, out bcork, out gefy);
                        if (bcork)
                        {
                            Cursor = Cursors.SizeNS;
                            m_gefsel = 7;
                        }
                    }

                }

                if (e.Button == MouseButtons.Left)
                {
                    // m_gefsel stays at -1 after mouse-up and whenever nothing was hit, so a drag
                    // over empty space pans.
                    switch (m_gefsel)
                    {
                        case 3:
                            break;
                        case 1:
                            referenceBox.Text = chart.CoordinateMapper.ScreenToWorld(e.Location, chart.Transform).Y.ToString(ResourceText.GetFormat(217909));
                            break;
                        case 2:
                            ExcavationBox.Text = chart.CoordinateMapper.ScreenToWorld(e.Location, chart.Transform).Y.ToString(ResourceText.GetFormat(217909));
                            break;
                        case 4:
                            svgxy = chart.CoordinateMapper.ScreenToGrid(e.Location);
                            // The grid X is truncated toward zero to an integer scale.
                            calculationSettings.Scale = (int)svgxy.X;
                            break;
                        case 5:     // sectie kop
                            PileHeadBox.Text = chart.CoordinateMapper.ScreenToWorld(e.Location, chart.Transform).Y.ToString(ResourceText.GetFormat(217909));
                            break;
                        case 6:     // sectie voet
                            PileFootBox.Text = chart.CoordinateMapper.ScreenToWorld(e.Location, chart.Transform).Y.ToString(ResourceText.GetFormat(217909));
                            break;
                        case 7:
                            bool bcork = true;
                            emptyPainter.HitTestLevel(e.Y, out bcork, out gefy);
                            emptyPainter.Level = gefy;
                            break;
                        default:
                            Cursor = Cursors.Hand;
                            if (secondaryRadio.Checked)
                            {
                                // The pan moves by the offset since the previous move event.
                                // pt_muis is updated after the switch, so each step adds only the
                                // new movement.
                                chart.CoordinateMapper.PanOffset = new PointF(chart.CoordinateMapper.PanOffset.X + (e.X - pt_muis.X), chart.CoordinateMapper.PanOffset.Y + (e.Y - pt_muis.Y));
                            }
                            if (labelRadioButton.Checked)
                            {
                                emptyPainter.Geometry.CoordinateMapper.PanOffset = new PointF(emptyPainter.Geometry.CoordinateMapper.PanOffset.X + (e.X - pt_muis.X), emptyPainter.Geometry.CoordinateMapper.PanOffset.Y + (e.Y - pt_muis.Y));
                            }
                            break;
                    }
                }

                // This must run after the switch, or the next pan delta would be measured from a
                // stale point.
                pt_muis = (PointF)e.Location;

                if (double.TryParse(referenceBox.Text, out _)) ProcessCheckedSoundings();
                PreviewPicture.Refresh();
            }
        }

        private void OnGraphMouseUp(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Default;
            m_gefsel = -1;
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex > -1)
            {
                ShowRowDetails(e.RowIndex);
            }
        }

        private void ShowRowDetails(int paalId)
        {
            projectName = calculationSettings.Sections[paalId].Finish;
            if (projectName.IndexOf(ResourceText.GetFormat(35498)) != -1)
            {
                projectName = projectName.Substring(0, projectName.IndexOf(ResourceText.GetFormat(35498)));
            }

            calculationSettings.Index = paalId;
            tbx_paal.Visible = true;
            resultListBox.Visible = lb_beschik.Visible = true;
            FirstAnchorLabel.Text = calculationSettings.Sections[paalId].InnerDiameter.ToString();
            SecondAnchorLabel.Text = calculationSettings.Sections[paalId].Roughness.ToString();
            ThirdAnchorLabel.Text = calculationSettings.Sections[paalId].Clearance.ToString();
            FirstLevelBox.Text = ResourceText.GetFormat(33779);
            SecondLevelBox.Text = ResourceText.GetFormat(33779);
            calculationSettings.Passes = calculationSettings.Sections[paalId].Stages;
            calculationSettings.Designation = calculationSettings.Sections[paalId].NominalSize;
            calculationSettings.Standard = calculationSettings.Sections[paalId].MaterialGrade;
            calculationSettings.Finish = calculationSettings.Sections[paalId].ScheduleCode;

            // Rows map to tables as follows: 0 to table 0; 1–2 and 6–12 to table 2; 3–5 and 13–19
            // to table 1; 20 and up to table 3. The branches below must keep the same mapping.
            if (paalId == 0)
                resultListBox.DataSource = calculationSettings.Tables[0];
            else if (paalId == 1 || paalId == 2)
                resultListBox.DataSource = calculationSettings.Tables[2];
            else if (paalId > 2 && paalId < 6)
                resultListBox.DataSource = calculationSettings.Tables[1];
            else if (paalId > 5 && paalId < 13)
                resultListBox.DataSource = calculationSettings.Tables[2];
            else if (paalId > 12 && paalId < 20)
                resultListBox.DataSource = calculationSettings.Tables[1];
            else
                resultListBox.DataSource = calculationSettings.Tables[3];

            lb_paaldef.Properties.Items.Clear();

            if (paalId == 0)
            {
                // Starts at 1, so the first entry of each table is left out of lb_paaldef, while
                // resultListBox shows it.
                for (int i = 1; i < calculationSettings.Tables[0].Count; i++)
                {
                    lb_paaldef.Properties.Items.Add(calculationSettings.Tables[0][i]);
                }
            }
            else if (paalId == 1 || paalId == 2 || paalId > 5 && paalId < 13)
            {
                for (int i = 1; i < calculationSettings.Tables[2].Count; i++)
                {
                    lb_paaldef.Properties.Items.Add(calculationSettings.Tables[2][i]);
                }
            }
            else if (paalId > 2 && paalId < 6 || paalId > 12 && paalId < 20)
            {
                for (int i = 1; i < calculationSettings.Tables[1].Count; i++)
                {
                    lb_paaldef.Properties.Items.Add(calculationSettings.Tables[1][i]);
                }
            }
            else
            {
                for (int i = 1; i < calculationSettings.Tables[3].Count; i++)
                {
                    lb_paaldef.Properties.Items.Add(calculationSettings.Tables[3][i]);
                }
            }

            // Index was just set to paalId, so only row 4 selects the second level.
            LevelSelectorCombo.SelectedIndex = (calculationSettings.Index == 4) ? 1 : 0;
        }

        private void OnItemListMouseUp(object sender, MouseEventArgs e)
        {
            int beschik;
            string loc = resultListBox.SelectedItem.ToString();
            string code = methodListBox.SelectedValue.ToString();
            // The search starts at offset 13, so code must be at least 13 characters long.
            if (code.IndexOf(ResourceText.GetFormat(3571), 13) != -1)
            {
                code = code.Substring(0, code.IndexOf(ResourceText.GetFormat(3571), 13));
            }

            if (tbx_paal.Visible == true)
            {
                loc = tbx_paal.Text;
                tbx_paal.Visible = false;
                tbx_paal.Text = "";
            }

            // loc must be at least 3 characters long for this test.
            if (loc.Length >= 3 && loc.Substring(1, 2) == ResourceText.GetFormat(274527))
            {
                tbx_paal.Visible = true;
                tbx_paal.Text = loc;
            }
            else
            {
                // At most the first 10 characters are parsed.
                beschik = Math.Min(10, loc.Length);
                string locName;
                calculationSettings.ParseSize(loc.Substring(0, beschik), out locName, out calculationSettings.Flow);
                RemarkBox.Text = locName;
                FirstLevelBox.Text = calculationSettings.Flow.ToString();
                if (loc.Length > 9)
                {
                    loc = loc.Substring(0, 9).Trim();
                }
                // Pads code so loc starts at column 20. A code of 8 characters gets 12 spaces, and
                // code must not exceed 20 characters.
                string strr = new string(' ', 20 - code.Length);

                beschik = methodListBox.SelectedIndex;
                m_lijstpakket.Clear();
                // Refilled from Notes each time, so only the selected entry differs from it.
                m_lijstpakket.AddRange(calculationSettings.Notes);
                m_lijstpakket[beschik] = code + strr + loc;
                // Clearing DataSource first forces a rebind, because the same list instance is
                // assigned again.
                methodListBox.DataSource = null;
                methodListBox.DataSource = m_lijstpakket;
                methodListBox.SetSelected(beschik, true);
                calculationSettings.Alias = loc;
            }

            if (PileHeadBox.Text == "")
            {
                if (checkedIndexes.Count > 0)
                {
                    PileHeadBox.Text = pileRecords[checkedIndexes[0]].m_ontgraving.ToString();
                    // The foot is placed four diameters below m_posneg, with Diameter divided by
                    // 1000. For 600 the foot lies 2.4 below.
                    PileFootBox.Text = (pileRecords[checkedIndexes[0]].m_posneg - 4d * calculationSettings.Diameter / 1000d).ToString();
                    // Indexes pileRecords by ItemList position, so pileRecords needs at least as
                    // many entries. A level of 0 is treated as unset and filled.
                    for (int g = 0; g < ItemList.Items.Count; g++)
                    {
                        if (pileRecords[g].m_paalkop == 0)
                        {
                            pileRecords[g].m_paalkop = double.Parse(PileHeadBox.Text);
                        }

                        if (pileRecords[g].m_paalvoet == 0)
                        {
                            pileRecords[g].m_paalvoet = double.Parse(PileFootBox.Text);
                        }
                    }
                }
            }

            PreviewPicture.Refresh();
        }

        private void OnListBoxDrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            if (e.Index == methodListBox.SelectedIndex)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void OnFirstValueChanged(object sender, EventArgs e)
        {
            calculationSettings.Length = numberParser.Parse(RemarkBox.Text);
            RemarkBox.Text = calculationSettings.Length.ToString(ResourceText.GetFormat(210412));

            if (RemarkBox.Text.Trim().Length > 0)
            {
                depthAdjusted = true;
            }
            else
            {
                depthAdjusted = false;
            }
        }

        private void OnMinValueChanged(object sender, EventArgs e)
        {
            calculationSettings.OuterDiameter = numberParser.Parse(FirstAnchorLabel.Text);

            // The text is reformatted only when it differs from the marker string. dataChanged is
            // set only once a diameter exists.
            if (FirstAnchorLabel.Text != ResourceText.GetFormat(3571))
            {
                FirstAnchorLabel.Text = calculationSettings.OuterDiameter.ToString(ResourceText.GetFormat(274532));
            }

            if (calculationSettings.Diameter > 0)
            {
                dataChanged = true;
            }
        }

        private void OnMaxValueChanged(object sender, EventArgs e)
        {
            calculationSettings.WallThickness = numberParser.Parse(SecondAnchorLabel.Text);
            if (SecondAnchorLabel.Text != ResourceText.GetFormat(3571))
            {
                SecondAnchorLabel.Text = calculationSettings.WallThickness.ToString(ResourceText.GetFormat(274532));
            }
            if (calculationSettings.Diameter > 0)
            {
                dataChanged = true;
            }
        }

        private void OnStepValueChanged(object sender, EventArgs e)
        {
            calculationSettings.Elevation = numberParser.Parse(ThirdAnchorLabel.Text);
            if (ThirdAnchorLabel.Text != ResourceText.GetFormat(3571))
            {
                ThirdAnchorLabel.Text = calculationSettings.Elevation.ToString(ResourceText.GetFormat(274532));
            }
            if (calculationSettings.Diameter > 0)
            {
                dataChanged = true;
            }
        }
    }
}
