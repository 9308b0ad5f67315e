using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GalveZo;
using System.Drawing.Drawing2D;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Layout;


namespace ConcreteDesign
{
    //**********************************************
    public partial class AnnexEditorView : DevExpress.XtraEditors.XtraUserControl
    {
       #region case
       /// <summary>
       /// Writes two bordered tables to the report: one of load cases, then one of combinations
       /// with a factor column per case.
       /// </summary>
       private void FillReport(Module104 module)
        {
            MainForm.ReportWriter g = AppConstants.MainForm.Builder;
            Translator tr = AppConstants.MainForm.translator;

            //normal info
            g.AddTitle(tr.Translate(817), false, "");
            g.NewLine(1f);

            // The first header row has no bottom border, so it and the second header row read as
            // one header block.
            BorderSide bs = BorderSide.Left | BorderSide.Top | BorderSide.Right;
            float f_width2 = 39.37008f;
            float f_width3 = 118.11024f;
            float f_width1 = 118.11024f;
            float f_width4 = 354.33072f;

            g.CellStyle.BorderColor = Color.DarkGray;
            g.CellStyle.BorderWidth = 1.1811024f;
            g.SetBackColor(Color.LightGray);
            g.AddCell(f_width2, tr.Translate(52), StringAlignment.Center, bs);
            g.AddCell(f_width3, tr.Translate(4102));
            g.AddCell(f_width1, tr.Translate(59));
            // Seven equal slots of 354.33/7 ≈ 50.62 each. Without eccentricity only four are
            // filled, so the row ends short of the full width.
            g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192381));
            // Substring(0, 4) throws ArgumentOutOfRangeException if a translated text is shorter
            // than four characters.
            g.AddCell(f_width4 / 7f, tr.Translate(5228).Substring(0, 4));
            g.AddCell(f_width4 / 7f, tr.Translate(5229).Substring(0, 4));
            g.AddCell(f_width4 / 7f, tr.Translate(5230).Substring(0, 4));
            if (module.m_excentriciteit == EccentricityClass.Biaxial)
            {
                g.AddCell(f_width4 / 7f, tr.Translate(5231).Substring(0, 4));
                g.AddCell(f_width4 / 7f, tr.Translate(5232).Substring(0, 4));
                g.AddCell(f_width4 / 7f, tr.Translate(5233).Substring(0, 4));
            }
            g.NewLine(1f);

            bs = BorderSide.Left | BorderSide.Right;
            // The blank cells under the first three columns keep only side borders, so those
            // headers appear to span both header rows.
            g.AddCell(f_width2, "", StringAlignment.Center, bs);
            g.AddCell(f_width3, "");
            g.AddCell(f_width1, "");
            g.AddCell(f_width4 / 7f, ResourceText.GetFormat(14337));
            g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192386));
            g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192386));
            g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192386));
            if (module.m_excentriciteit == EccentricityClass.Biaxial)
            {
                g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192386));
                g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192386));
                g.AddCell(f_width4 / 7f, ResourceText.GetFormat(192386));
            }
            g.NewLine(1f);

            g.SetBackColor(Color.White);

            int i = 0;
            foreach (ICase c in module.m_case)
            {
                bs = BorderSide.Left | BorderSide.Right;
                // The first row closes the top and the last row closes the bottom. With a single
                // case, one row gets both.
                if (i == 0)
                {
                    bs = bs | BorderSide.Top;
                }
                if (i == module.m_case.Count - 1)
                {
                    bs = bs | BorderSide.Bottom;
                }
                g.AddCell(f_width2, String.Format("{0}", c.m_nr), StringAlignment.Far, bs);
                g.AddCell(f_width3, String.Format("{0}", c.m_desc), StringAlignment.Near);
                g.AddCell(f_width1, String.Format("{0}", AppConstants.MainForm.GetLabel(c.m_loadtype)), StringAlignment.Near);
                g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_N), StringAlignment.Far);
                g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_Mx_top), StringAlignment.Far);
                g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_Mx_centre), StringAlignment.Far);
                g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_Mx_bottom), StringAlignment.Far);
                if (module.m_excentriciteit == EccentricityClass.Biaxial)
                {
                    g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_My_top), StringAlignment.Far);
                    g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_My_centre), StringAlignment.Far);
                    g.AddCell(f_width4 / 7f, String.Format("{0}", c.m_My_bottom), StringAlignment.Far);
                }
                g.NewLine(1f);
                g.NewRow(AppConstants.MainForm.BodyFont);
                i++;
            }
            g.NewLine(1f);


            // Ends the case table before the combination title, so the second table starts with
            // its own layout.
            g.NewTable(false);
            g.SetAutoLayout(true);

            //combination info
            g.AddTitle(tr.Translate(807), false, "");
            g.NewLine(1f);

            bs = BorderSide.Left | BorderSide.Top | BorderSide.Right;
            f_width4 = 354.33072f;
            g.SetBackColor(Color.LightGray);
            g.AddCell(f_width2, tr.Translate(52), StringAlignment.Center, bs);
            g.AddCell(f_width3, tr.Translate(4102));
            g.AddCell(f_width1, tr.Translate(59));
            g.AddCell(f_width4, tr.Translate(817) + ResourceText.GetFormat(192414));
            g.NewLine(1f);

            bs = BorderSide.Left | BorderSide.Right;
            g.AddCell(f_width2, "", bs);
            g.AddCell(f_width3, "");
            g.AddCell(f_width1, "");
            // Each case column gets 354.33 divided by the case count, e.g. 4 cases give ≈ 88.58
            // each. With no cases this loop never divides.
            for (i = 0; i < module.m_case.Count; i++)
            {
                // bs is never reset in this loop, so every case header cell keeps the Top border
                // once it is added.
                bs = bs | BorderSide.Top;
                g.AddCell(f_width4 / module.m_case.Count, String.Format("{0}-{1}", i + 1, module.m_case[i].m_desc), bs);
            }
            g.NewLine(1f);

            g.SetBackColor(Color.White);

            i = 0;
            foreach (ICombination c in module.m_combination)
            {
                bs = BorderSide.Left | BorderSide.Right;
                if (i == 0)
                {
                    bs = bs | BorderSide.Top;
                }
                if (i == module.m_combination.Count - 1)
                {
                    bs = bs | BorderSide.Bottom;
                }
                g.AddCell(f_width2, String.Format("{0}", c.m_nr), StringAlignment.Far, bs);
                g.AddCell(f_width3, String.Format("{0}", c.m_desc), StringAlignment.Near);
                g.AddCell(f_width1, String.Format("{0}", AppConstants.MainForm.GetMessageText(c.m_comtype)), StringAlignment.Near);
                // Cells follow the order of c.m_cases. An entry whose m_nr matches no listed case
                // adds no cell at all.
                foreach (ICombinationCases cc in c.m_cases)
                {
                    double psi = cc.m_psi;
                    double loadfactor = cc.m_loadfactor;
                    bool b_exist = false;
                    for (int j = 0; j < module.m_case.Count; j++)
                    {
                        if (module.m_case[j].m_nr == cc.m_nr)
                        {
                            b_exist = true;
                            break;
                        }
                    }
                    if (b_exist)
                    {
                        // A zero or negative product of psi and load factor leaves the cell blank.
                        if (psi * loadfactor > 0)
                        {
                            string str1 = String.Format("{0}*{1}", psi, loadfactor);
                            // Above five cases the columns narrow, e.g. 354.33/6 ≈ 59.06, so the
                            // '*' separator is dropped to save width.
                            if (module.m_case.Count > 5)
                            {
                                str1 = str1.Replace("*", "");
                            }
                            g.AddCell(f_width4 / module.m_case.Count, str1, StringAlignment.Center);
                        }
                        else
                        {
                            g.AddCell(f_width4 / module.m_case.Count, "");
                        }
                    }
                }
                g.NewLine(1f);
                g.NewRow(AppConstants.MainForm.BodyFont);
                i++;
            }

            // Resets the border width so content written after this annex is not drawn with
            // borders.
            g.CellStyle.BorderWidth = 0f;
            g.NewTable(false);
            g.SetAutoLayout(true);
        }
       #endregion case

        private void OnHostLoad(object sender, EventArgs e)
        {
            // A calculation is requested only while isLoaded is false.
            if (!isLoaded)
            {
                AppConstants.MainForm.RequestCalculation();
            }
        }//endfunction

        private void OnTitleChanged(object sender, EventArgs e)
        {
            // The text goes to the host and the group caption on every change. Modified is set
            // only while isLoaded is false.
            AppConstants.MainForm.SetTextValue("", DescriptionEdit.Text);
            AppConstants.MainForm.detailsGroup.Text = DescriptionEdit.Text;
            if (!isLoaded)
            {
                AppConstants.MainForm.Modified = true;
            }
        }//endfunction
    }//endclass
}//endnamespace
