using DevExpress.XtraPrinting;
using EN1992Library;
using System.Collections.Generic;
using System.Drawing;

namespace ConcreteDesign
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void DrawHeader(ReportWriter prt)
        {
            LanguageStrings xTS = AppConstants.Services.Strings;
            prt.Print(leftMargin + unitWidth / 5 + unitWidth / 5 + topMargin, "", BorderSide.None);
            prt.Print(unitWidth / 5 + unitWidth / 5,
                xTS.GetRtParam(4731),
                StringAlignment.Near);
            prt.SetLineSize(1f);
            prt.SetBackColor(headerColor);
            prt.Print(leftMargin,
                xTS.GetRtParam(4729),
                StringAlignment.Center
                , BorderSide.Left | BorderSide.Top | BorderSide.Right);
            prt.Print(unitWidth / 5, ResourceText.GetFormat(242853));
            prt.Print(unitWidth / 5, ResourceText.GetFormat(242870));
            prt.SetBackColor(Color.White);
            // This white cell without top or bottom borders separates the two bordered header
            // groups.
            prt.Print(topMargin, "", BorderSide.Left | BorderSide.Right);
            prt.SetBackColor(headerColor);
            prt.Print(unitWidth / 5, ResourceText.GetFormat(242853), StringAlignment.Center,
                BorderSide.Left | BorderSide.Top | BorderSide.Right);
            prt.Print(unitWidth / 5, ResourceText.GetFormat(242870));
            prt.Print(unitWidth / 5, ResourceText.GetFormat(242887));
            prt.Print(footerTop, ResourceText.GetFormat(242900));
            prt.Print(footerBottom, ResourceText.GetFormat(242905));
            prt.SetLineSize(1f);

            // The second header row closes with bottom borders the cells that the first row opened
            // with top borders.
            prt.Print(leftMargin, "", BorderSide.Left | BorderSide.Right | BorderSide.Bottom);
            prt.Print(unitWidth / 5, ResourceText.GetFormat(14337));
            prt.Print(unitWidth / 5, ResourceText.GetFormat(14337));
            prt.Print(topMargin, "");
            prt.Print(unitWidth / 5, ResourceText.GetFormat(14337));
            prt.Print(unitWidth / 5, ResourceText.GetFormat(14337));
            prt.Print(unitWidth / 5, ResourceText.GetFormat(14337));
            prt.Print(footerTop, ResourceText.GetFormat(5648));
            prt.Print(footerBottom, ResourceText.GetFormat(192386), StringAlignment.Center);
            prt.SetLineSize(1f);
            prt.SetBackColor(Color.White);
        }

        public void BuildReportPages(List<CalcResult> items)
        {
            SizeF s = Builder.Graphics.ClientPageSize;
            // Two font line heights are kept free at the page bottom, so a page break is triggered
            // before the body runs into that margin.
            float h = s.Height - 2 * Builder.Graphics.Font.GetHeight();
            bool prev = false;
            bool small = false;
            for (int i = 0; i < items.Count; i++)
            {
                bool compute = false;
                if (items[i].m_msg.Length > 0)
                {
                    if (items[i].m_info == ChartErrorKind.Data)
                    {
                        Builder.SetFont(boldFont);
                        Builder.SetForeColor(Color.Red);
                    }
                    else if (items[i].m_info == ChartErrorKind.Result)
                    {
                        Builder.SetFont(warningFont);
                        Builder.SetForeColor(warningColor);
                    }
                    string t = items[i].m_msg;
                    t = t.Replace(ResourceText.GetFormat(242916), ResourceText.GetFormat(242923));
                    if (t.Contains(ResourceText.GetFormat(796)) || t.Contains(ResourceText.GetFormat(242230)) || t.Contains(ResourceText.GetFormat(242241)))
                    {
                        compute = true;
                        Builder.AddEmptyLines(2);
                        if (Builder.Y < 50f)
                        {
                            Builder.SetLineSize(1f);
                        }
                    }
                    if (prev && compute)
                    {
                        Builder.SetLineSize(1f);
                        prev = false;
                    }
                    bool neg = false;
                    bool sum = false;
                    // A two-character prefix marks a heading or a sum line and is cut off before
                    // printing; a text of exactly two characters keeps its prefix.
                    if (t.Length > 2 && t.Substring(0, 2) == ResourceText.GetFormat(242250))
                    {
                        Builder.SetFont(HeadingFont);
                        t = t.Substring(2);
                        neg = true;
                    }
                    else if (t.Length > 2 && t.Substring(0, 2) == ResourceText.GetFormat(242930))
                    {
                        Builder.SetFont(HeadingFont);
                        t = t.Substring(2);
                        neg = true;
                    }
                    else if (t.Length > 2 && t.Substring(0, 2) == ResourceText.GetFormat(242935))
                    {
                        t = t.Substring(2);
                        sum = true;
                    }
                    // This one text gets no extra blank lines; every other message is preceded by
                    // two.
                    if (t != ResourceText.GetFormat(20528))
                    {
                        Builder.AddEmptyLines(2);
                    }
                    // Font and colour are reset only after PrintLine, so the warning or heading
                    // style covers just this one message.
                    Builder.SetInline(true);
                    Builder.PrintLine(t, false, "");
                    if (neg)
                    {
                        Builder.SetFont(BodyFont);
                    }
                    if (items[i].m_info == ChartErrorKind.Data ||
                        items[i].m_info == ChartErrorKind.Result)
                    {
                        Builder.SetFont(BodyFont);
                        Builder.SetForeColor(Color.Black);
                    }
                    if (sum)
                    {
                        // The sum underline runs from x = 400 to the right edge at the current Y,
                        // below the text that was just printed.
                        PointF start = new PointF();
                        PointF end = new PointF();
                        start.X = 400f;
                        start.Y = Builder.CurrentY;
                        end.X = Builder.MaxX;
                        end.Y = Builder.CurrentY;
                        LineBrick br = Builder.Graphics.DrawLine(start, end, Color.Black, .1f);
                        sum = false;
                    }
                    if (small)
                    {
                        Builder.SetLineSize(0.4f);
                    }
                    else
                    {
                        Builder.SetLineSize(0.5f);
                    }
                }
                else
                {
                    if (small)
                    {
                        Builder.SetLineSize(0.6f);
                    }
                    else
                    {
                        Builder.SetLineSize(0.75f);
                    }
                }
                // A page break happens only on a line that contains one of the three compute
                // markers; other lines never start a new page, however low they sit.
                if (Builder.Y > h && compute)
                {
                    if (compute)
                    {
                        Builder.SetLineSize(1f);
                    }
                    Builder.StartNewPage();
                    // This flag makes the next compute line after the break set a full line size
                    // and then clear the flag again.
                    prev = true;
                }
            }
        }
    }
}
