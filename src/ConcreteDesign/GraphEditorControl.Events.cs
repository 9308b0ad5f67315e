using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign

{
    //**************************************************************************************
    // Class
    //**************************************************************************************
    public partial class GraphEditorControl : XtraUserControl
    {
        // events
        private void DrawLevelMarkers(System.Drawing.Graphics graph, GalveZo.inlgefformat inlgef, string belasting)
        {
            // De lijnen bovenkant verstevigde funderingszone, peil van ontgraven, page en belasting.
            Pen p = new Pen(Color.Red);
            // GDI+ scales dash lengths by pen width, so at 1.5 the dashes and gaps are 7.5, 3,
            // 22.5 and 6 pixels.
            float[] dashValues = { 5, 2, 15, 4 };
            p.DashPattern = dashValues;
            p.Width = 1.5F;
            this.TopLevelBox.Text = inlgef.m_bovenbel.ToString("0.00");

            PointF p1 = chart.Projector.Transform(new PointF(chart.AxisOrigin.X, -0.5f));
            PointF p2 = chart.Projector.Transform(new PointF(chart.AxisTopLeft.X, -0.75F));
            if (inlgef.m_bovenbel != 0)
            {
                System.Drawing.Rectangle r = new System.Drawing.Rectangle();
                graph.FillRectangle(new SolidBrush(Color.Salmon), r);
            }

            this.ExcavationBox.Text = inlgef.m_ontgraving.ToString("0.00");

            // bepaal de tekenpunten
            p1 = chart.Projector.Compute(new PointF(chart.AxisOrigin.X, (float)(inlgef.m_ontgraving)), chart.ChartStartDepth);
            p2 = chart.Projector.Compute(new PointF(chart.AxisTopLeft.X, (float)(inlgef.m_ontgraving)), chart.ChartStartDepth);

            // teken de lijn
            graph.DrawLine(p, p1, p2);

            // Page
            p1 = chart.Projector.Compute(new PointF(chart.AxisOrigin.X, (float)(inlgef.m_posneg)), chart.ChartStartDepth);
            p2 = chart.Projector.Compute(new PointF(chart.AxisTopLeft.X, (float)(inlgef.m_posneg)), chart.ChartStartDepth);

            // teken de lijn
            graph.DrawLine(p, p1, p2);

            // page
            p1 = chart.Projector.Compute(new PointF(chart.AxisOrigin.X, (float)(inlgef.m_posneg)), chart.ChartStartDepth);
            p2 = chart.Projector.Compute(new PointF(chart.AxisTopLeft.X, (float)(inlgef.m_posneg)), chart.ChartStartDepth);

            // teken de lijn
            graph.DrawLine(p, p1, p2);

            // belasting op de fundering
            float fm;
            bool b2 = float.TryParse(belasting, out fm);

            p = new Pen(Color.Blue);
            p.Width = 2.0f;
            // When belasting does not parse, fm is 0, so the marker sits at level 0 while the text
            // still shows belasting. The line starts 20 units right of the axis origin before
            // projection.
            p1 = new PointF(chart.AxisOrigin.X + 20, fm);
            p1 = chart.Projector.Compute(p1, chart.ChartStartDepth);
            p2 = new PointF(chart.AxisTopLeft.X, fm);
            p2 = chart.Projector.Compute(p2, chart.ChartStartDepth);
            graph.DrawLine(p, p1, p2);
            Font ft = new Font("Tahoma", 7.0f);
            SolidBrush sb = new SolidBrush(Color.Blue);
            // Put "q = " one font height above the midpoint of the marker line and the value with
            // its unit on the line itself.
            p1.X = (p1.X + p2.X) / 2;
            p1.Y = p1.Y - ft.Height;
            graph.DrawString("q = ", ft, sb, p1);

            p1.Y = p1.Y + ft.Height;
            graph.DrawString(belasting + " kN/m2", ft, sb, p1);
            p.Dispose();
        }

        /// <summary>
        /// Sondeerdata worden opgeslagen in eenll-aanzichtpagina
        /// </summary>
        private void FillResultRow(GalveZo.inlgefformat inlgef, int iRij0)
        {
            string sOmschr;
            string sIn = "";
            Font ft = new Font("Tahoma", 8.25f);
            int ii = 0;
            // Advance to the first sounding entry whose diepte lies above -m_paalvoet + m_Z; with
            // m_paalvoet 12 and m_Z 1.5 that is the first diepte greater than -10.5, and every
            // column reads that entry.
            while( (inlgef.sond[ii].diepte <= -inlgef.m_paalvoet + inlgef.m_Z)) // zoek de laag net onder de Z=(paaldiep+fundzone)
            {
                ii++;
            }
            sOmschr = inlgef.sondnaam;

            for (int j = 1; j < 8; j++)
            {// aanzichtpagina vullen
                // Reset per column so a column without a matching case is blank rather than
                // repeating the previous value.
                sIn = "";

                // inhoud rijdata
                switch (j)
                {
                    case 1:
                     
                           // Unchecked secondaryRadio shows the values of the selected sounding
                           // layer; checked shows the input levels.
                           sIn = ((this.secondaryRadio.Checked ==false) ? inlgef.sond[ii].Fdkar.ToString("0.00") : 
                                inlgef.m_bovenbel.ToString("0.00"));
                        
                        break;
                    case 3:
                      
                            sIn = ((this.secondaryRadio.Checked == false) ? 
                            inlgef.sond[ii].zett1.ToString("0.00") : inlgef.m_posneg.ToString("0.00"));
                        
                        break;
                    case 2:
                        sIn = ((this.secondaryRadio.Checked == false) ?
                            inlgef.sond[ii].zett2.ToString("0.00") : inlgef.ontgraving.ToString("0.00"));
                        break;
                }

                // Paal en fundering uitschrijven
                switch ((this.calculationSettings.Diameter == 0) ? 0 : j)
                {
                    case 4:
                        sIn = (this.secondaryRadio.Checked == false) ?
                            inlgef.sond[ii].veer.ToString("0.00") : inlgef.m_paalkop.ToString("0.00");

                        break;
                    case 5:
                        sIn = inlgef.m_paalvoet.ToString("0.00");
                        break;
                    case 6:
                        sIn = inlgef.sond[ii].druklast.ToString("0.00");
                        break;
                    case 7:
                        sIn = inlgef.sond[ii].treklast.ToString("0.00");
                        break;


                }

                int lfals = (int)System.Windows.Forms.TextRenderer.MeasureText(sIn, ft).Width;

                // Pad with spaces until the value ends near the middle of column j: with bounds
                // 200 and 260 and a 30-pixel value, padding stops at 200, so the value ends near
                // 230. columnBounds needs at least 16 entries, up to index 15 for j = 7.
                while( System.Windows.Forms.TextRenderer.MeasureText(sOmschr + ".", ft).Width <
                     (columnBounds[2 * j] + columnBounds[2 * j + 1] - lfals * 2) / 2) sOmschr += " "; //lege ruimte toevoegen
                sOmschr += sIn;

            }
            ItemList.Items[iRij0] = "";
            ItemList.Items[iRij0] = sOmschr;
        }
        private void OnLabelTextChanged(object sender, EventArgs e)
        {
            string naam;
            // Only index 4 takes the remark from the level combo; other indexes store fixed text.
            if (calculationSettings.Index == 4)
            {
                naam = LevelSelectorCombo.Text;
            }
            else
            {
                naam = "naminvullenineditmateriaal";
            }
            calculationSettings.Remarks = naam;

            this.depthAdjusted = true;
        }

        private void OnCoefficient1Changed(object sender, EventArgs e)
        {
            coefficients[0] = numberParser.ParseValue(TopAnchor.Text);
        }

        private void OnCoefficient2Changed(object sender, EventArgs e)
        {
            coefficients[1] = numberParser.ParseValue(PileFootAnchor.Text);
        }

        private void OnCoefficient3Changed(object sender, EventArgs e)
        {
            coefficients[2] = numberParser.ParseValue(ExcavationAnchor.Text);
        }

        private void OnCoefficient4Changed(object sender, EventArgs e)
        {
            coefficients[3] = numberParser.ParseValue(TitleAnchor.Text);
        }

        private void OnCoefficient5Changed(object sender, EventArgs e)
        {
            coefficients[4] = numberParser.ParseValue(PileHeadAnchor.Text);
        }

        private void OnResetPlotClicked(object sender, EventArgs e)
        {
            // Restore the default scale of 64 and offset of 11, 22, then repaint the preview.
            chart.Projector.Origin = new PointF(64f, 64f);
            chart.Projector.Spacing = new PointF(11f, 22f);
            PreviewPicture.Refresh();
        }

        private void OnFirstNoOp(object sender, EventArgs e)
        {
        }

        private void OnSecondNoOp(object sender, EventArgs e)
        {
        }

        private void OnMethodSelectionChanged(object sender, EventArgs e)
        {
            currentIndex = methodListBox.SelectedIndex;
            // Cleared for every selection, including ones the switch does not handle.
            resultListBox.DataSource = null;
            // Items are offset by one: index 0 only clears the results, indexes 1 to 4 show rows
            // 0, 20, 4 and 6, and index 5 opens the options panel.
            switch (currentIndex - 1)
            {
                case 0: ShowRowDetails(0); break;
                case 1: ShowRowDetails((int)20.0); break;
                case 2: ShowRowDetails((int)4.0); break;
                case 3: ShowRowDetails((int)6.0); break;
                case 4: optionsPanel.Visible = true; break;
            }
        }
        private void OnThirdNoOp(object sender, EventArgs e)
        {
        }
        private void OnFourthNoOp(object sender, EventArgs e)
        {
        }
        private void OnLabelRadioChanged(object sender, EventArgs e)
        {
            // The label cannot stay on without a positive diameter; unchecking sends the code to
            // the else branch, which selects secondaryRadio.
            if (calculationSettings.Diameter <= 0)
            {
                labelRadioButton.Checked = false;
            }

            if (labelRadioButton.Checked)
            {
                painter.SetStatusLabel(this.titleLabel, true);
                this.calcDone = true;
            }
            else
            {
                painter.SetStatusLabel(this.titleLabel, false);
                this.secondaryRadio.Checked = true;
            }
            // Recompute the text stops for the current label text before the repaint uses them.
            ComputeTextStops(this.titleLabel.Text, new Font("Tahoma", 8.25f));
            PreviewPicture.Refresh();
        }
        //**************************************************************************************
        // Code for this module
        //**************************************************************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
