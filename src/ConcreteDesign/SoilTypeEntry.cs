using System;
using System.Collections.Generic;
using System.Linq;

namespace ConcreteDesign
{
    /// <summary>
    /// One soil-type row with ranges for two measured values, a fallback threshold and an anchor
    /// code pair. The parameterless instance also holds the full table.
    /// </summary>
    public class SoilTypeEntry
    {
        public double LowerBoundValue;

        public double UpperBoundValue;

        public double MinOffsetValue;

        public double MaxOffsetValue;

        public double ThresholdValue;

        public string LabelValue;

        public System.Drawing.Point AnchorValue;

        public bool UsesCommaDecimal;

        public List<SoilTypeEntry> Entries = new List<SoilTypeEntry>();

        public SoilTypeEntry(string label, double lowerBound, double upperBound, double minOffset, double maxOffset, double threshold, System.Drawing.Point anchor)
        {
            this.LabelValue = label;
            LowerBoundValue = lowerBound;
            UpperBoundValue = upperBound;
            MinOffsetValue = minOffset;
            MaxOffsetValue = maxOffset;
            ThresholdValue = threshold;
            AnchorValue = anchor;
        }

        /// <summary>
        /// Entries are built with the other constructor, which does not fill Entries or detect the
        /// separator. Only this table-holding instance has a populated list and a set
        /// UsesCommaDecimal.
        /// </summary>
        public SoilTypeEntry()
        {
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(210509), 4, 30, 0.2, 0.5, 0, new System.Drawing.Point(0, 5)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222193), 2, 45, 0.4, 0.6, 0.6, new System.Drawing.Point(6, 6)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(211048), 1, 25, 0.9, 1, 0.8, new System.Drawing.Point(7, 8)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222212), 1.5, 4, 0.8, 1.4, 1.1, new System.Drawing.Point(9, 9)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222235), 1, 2, 1, 2, 1.8, new System.Drawing.Point(10, 10)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(211360), 1, 3, 2, 4, 2.2, new System.Drawing.Point(11, 14)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222258), 2, 4, 2, 4, 2.2, new System.Drawing.Point(15, 15)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222277), 1, 2, 3, 5, 3.3, new System.Drawing.Point(16, 16)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222298), 0.5, 1, 4, 6, 4, new System.Drawing.Point(17, 17)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222317), 2, 5, 5, 7, 5, new System.Drawing.Point(17, 17)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(222332), 0.1, 0.5, 5, 8, 8.1, new System.Drawing.Point(22, 23)));
            Entries.Add(new SoilTypeEntry(ResourceText.GetFormat(212700), 0.1, 2, 5, 10, 10, new System.Drawing.Point(24, 24)));
            DetectDecimalSeparator();
        }

        /// <summary>
        /// Formats a sample number with the current culture to learn which decimal separator
        /// parsing will expect.
        /// </summary>
        void DetectDecimalSeparator()
        {
            string sample = string.Format(ResourceText.GetFormat(2693), 1.23);
            UsesCommaDecimal = sample.Contains(ResourceText.GetFormat(35518));
        }

        public string Label
        {
            get
            {
                return LabelValue;
            }

            set
            {
                LabelValue = value;
            }
        }

        public double LowerBound
        {
            get
            {
                return LowerBoundValue;
            }

            set
            {
                LowerBoundValue = value;
            }
        }

        public double UpperBound
        {
            get
            {
                return UpperBoundValue;
            }

            set
            {
                UpperBoundValue = value;
            }
        }

        public double MinOffset
        {
            get
            {
                return MinOffsetValue;
            }

            set
            {
                MinOffsetValue = value;
            }
        }

        public double MaxOffset
        {
            get
            {
                return MaxOffsetValue;
            }

            set
            {
                MaxOffsetValue = value;
            }
        }

        public double Threshold
        {
            get
            {
                return ThresholdValue;
            }

            set
            {
                ThresholdValue = value;
            }
        }

        public System.Drawing.Point Anchor
        {
            get
            {
                return AnchorValue;
            }
            set
            {
                AnchorValue = value;
            }
        }

        /// <summary>
        /// Returns the larger Anchor coordinate of the chosen entry, or -1 when nothing matches.
        /// The first value selects every entry whose LowerBound..UpperBound range holds it. The
        /// second value then keeps only those whose MinOffset..MaxOffset range also holds it. Ties
        /// go to the highest index, so the table order decides the result. For example, first 3 and
        /// second 0.5 keep only entry 1, giving 6.
        /// </summary>
        public int FindIndex(double first, double second, double emptyValue)
        {
            // Seeded with -1 so that Max never runs on an empty list and -1 stands for no match.
            List<int> candidates = new List<int>() { -1 };

            int secondIndex = -1;
            int firstIndex = -1;
            if (first != emptyValue)
            {
                // Starts at 1, so entry 0 is never chosen by range and only serves as the lower
                // threshold of entry 1.
                for (int i = 1; i < Entries.Count; i++)
                {
                    if (first >= Entries[i].LowerBound)
                    {
                        if (first <= Entries[i].UpperBound)
                        {
                            candidates.Add(i);
                        }
                    }
                }
                firstIndex = candidates.Max();
            }
            if (second != emptyValue)
            {
                if (candidates.Count > 1)
                {
                    int j = 1;
                    while (j < candidates.Count)
                    {
                        if (!(Entries[candidates[j]].MinOffset <= second && second <= Entries[candidates[j]].MaxOffset))
                        {
                            candidates[j] = -1;
                        }
                        j++;
                    }
                    secondIndex = candidates.Max();
                }
            }
            // Fallback when no range pair matched: the second value is placed between the
            // Threshold of entry k-1 and that of entry k. A value of 0.7 falls between 0.6 and 0.8
            // and picks entry 2, giving 8. A value on a boundary such as 0.8 matches two entries
            // and the higher one wins, giving 9.
            if (candidates.Max() == -1)
            {
                int k = 1;
                while (k < Entries.Count)
                {
                    if (Entries[k - 1].Threshold <= second)
                    {
                        if (second <= Entries[k].Threshold)
                        {
                            candidates.Add(k);
                        }
                    }
                    k++;
                }
                secondIndex = candidates.Max();
            }
            // A match on both values takes priority over a match on the first value alone.
            int result = secondIndex == -1 ? firstIndex : secondIndex;


            if (result <= -1)
            {
                return -1;
            }
            else
            {
                result = Math.Max(Entries[result].Anchor.X, Entries[result].Anchor.Y);
                return result;
            }
        }

        /// <summary>
        /// Codes in the same range as FindIndex returns. For codes 15 to 17 the factor rises
        /// linearly from 0.02 at 2.0 to 0.03 at 2.5 and is constant outside that span, so it is
        /// continuous; 2.25 gives 0.025. Any other code not listed returns the passed-in correction
        /// unchanged.
        /// </summary>
        public double GetCorrection(double value, int code, double correction)
        {
            if (code >= 15 && code <= 17)
            {
                if (value > 2.5)
                {
                    correction = 0.03;
                }

                if (value < 2.0)
                {
                    correction = 0.02;
                }

                if (value >= 2.0 && value <= 2.5)
                {
                    correction = 0.02 * (value - 1);
                }
            }
            if (code >= 11 && code <= 14)
            {
                correction = 0.025;
            }
            if (code == 24)
            {
                correction = 0;
            }
            return correction;
        }

        /// <summary>
        /// Swaps the separator to the one the current culture uses and ignores everything from the
        /// first cut-off marker onward. TryParse yields 0 on failure, so unparseable text is
        /// indistinguishable from a typed zero.
        /// </summary>
        public double Parse(string text) { return ParseValue(text); }

        public double ParseValue(string text)
        {
            text = UsesCommaDecimal ? text.Replace(ResourceText.GetFormat(45254), ResourceText.GetFormat(35518)) : text.Replace(ResourceText.GetFormat(35518), ResourceText.GetFormat(45254));
            double result;
            if (text.IndexOf(ResourceText.GetFormat(32137)) != -1)
            {
                double.TryParse(text.Substring(0, text.IndexOf(ResourceText.GetFormat(32137))), out result);
            }
            else
            {
                double.TryParse(text, out result);
            }
            return result;
        }
    }

    internal class ChartDrawer
    {
        public ChartDrawer()
        {
        }

        public void DrawGradientBackground(System.Drawing.Graphics graphics, System.Drawing.Point point, System.Drawing.Size size, System.Drawing.Color startColor, System.Drawing.Color endColor, System.Drawing.Drawing2D.LinearGradientMode mode)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(point, size);
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, endColor, mode);
            graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }

        public void DrawText(System.Drawing.Graphics graphics, string text, System.Drawing.Point point, System.Drawing.Font font, System.Drawing.Color color)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
            System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(text, font);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(point, textSize);
            graphics.DrawString(text, font, brush, point);
            brush.Dispose();
        }

        public void DrawRotatedText(System.Drawing.Graphics graphics, System.Drawing.PointF point, System.Drawing.Font font, string text)
        {
            System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(text, font);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), textSize);
            // Saving and restoring the state keeps the rotation from affecting later drawing on
            // the same Graphics.
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            System.Drawing.SizeF measured = graphics.MeasureString(text, font);
            point.X = point.X - rect.Size.Width / 10;
            graphics.RotateTransform(-90);
            // Append applies the move after the -90 degree rotation, so text drawn at the origin
            // lands at point and reads bottom to top. Width / 10 is integer division.
            graphics.TranslateTransform(point.X, point.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            graphics.DrawString(text, font, System.Drawing.Brushes.Black, 0, 0);
            graphics.Restore(state);
        }

        public void DrawFormattedText(System.Drawing.Graphics graphics, string text, System.Drawing.Point point, System.Drawing.Color color, System.Drawing.Font baseFont, System.Drawing.Font scriptFont)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
            int start;
            int index;
            // NoPadding keeps the measured width tight; the explicit 2-pixel gap is the only
            // spacing between parts.
            System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.NoPadding;
            System.Drawing.Size maxSize = new System.Drawing.Size(int.MaxValue, int.MaxValue);
            if (text.IndexOf(ResourceText.GetFormat(222355)) != -1)
            {
                index = text.IndexOf(ResourceText.GetFormat(222355));
                string part = text.Substring(0, index);
                graphics.DrawString(part, baseFont, brush, point);
                // The script part is drawn half a base-font height lower, and the position is
                // moved back up afterwards for the remaining text.
                point = new System.Drawing.Point(point.X + System.Windows.Forms.TextRenderer.MeasureText(graphics, part, baseFont, maxSize, flags).Width + 2, point.Y + baseFont.Height / 2);
                // Skips 5 characters past the opening marker and later 6 past the closing one.
                // These counts must match the marker lengths, and only the first marked span is
                // handled.
                start = index + 5;
                index = text.IndexOf(ResourceText.GetFormat(222366));
                part = text.Substring(start, index - start);
                graphics.DrawString(part, scriptFont, brush, point);
                point = new System.Drawing.Point(point.X + System.Windows.Forms.TextRenderer.MeasureText(graphics, part, scriptFont, maxSize, flags).Width + 2, point.Y - baseFont.Height / 2);
                start = index + 6;
                index = text.Length;
                part = text.Substring(start, index - start);
                graphics.DrawString(part, baseFont, brush, point);
            }
            if (text.IndexOf(ResourceText.GetFormat(222379)) != -1)
            {
                index = text.IndexOf(ResourceText.GetFormat(222379));
                string part = text.Substring(0, index);
                graphics.DrawString(part, baseFont, brush, point);
                point = new System.Drawing.Point(point.X + System.Windows.Forms.TextRenderer.MeasureText(graphics, part, baseFont, maxSize, flags).Width + 2, point.Y - baseFont.Height / 2);
                start = index + 5;
                index = text.IndexOf(ResourceText.GetFormat(222366));
                part = text.Substring(start, index - start);
                graphics.DrawString(part, scriptFont, brush, point);
                point = new System.Drawing.Point(point.X + System.Windows.Forms.TextRenderer.MeasureText(graphics, part, scriptFont, maxSize, flags).Width + 2, point.Y + baseFont.Height / 2);
                start = index + 6;
                index = text.Length;
                part = text.Substring(start, index - start);
                graphics.DrawString(part, baseFont, brush, point);
            }
            // Text with neither marker is drawn unchanged in the base font.
            if (text.IndexOf(ResourceText.GetFormat(222379)) == -1)
            {
                if (text.IndexOf(ResourceText.GetFormat(222355)) == -1)
                {
                    graphics.DrawString(text, baseFont, brush, point);
                }
            }
        }

        /// <summary>
        /// Appends five single-cell header rows to the end of rows without clearing it.
        /// </summary>
        public void PopulateTable(System.Collections.Generic.List<System.Collections.Generic.List<string>> rows)
        {
            List<string> row = new List<string>();
            row.Add(ResourceText.GetFormat(222390));
            rows.Add(row);
            row = new List<string>();
            row.Add(ResourceText.GetFormat(222407));
            rows.Add(row);
            row = new List<string>();
            row.Add(ResourceText.GetFormat(222488));
            rows.Add(row);
            row = new List<string>();
            row.Add(ResourceText.GetFormat(222523));
            rows.Add(row);
            row = new List<string>();
            row.Add(ResourceText.GetFormat(222542));
            rows.Add(row);
        }

        public void SetStatusLabel(System.Windows.Forms.Label label, bool active)
        {
            if (active)
            {
                label.Text = ResourceText.GetFormat(222607);
                return;
            }
            label.Text = ResourceText.GetFormat(223105);
        }

    }
}
