using System;
using System.Collections.Generic;
using System.Globalization;

using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// One row of a cone penetration test: depth below the start level (m), cone resistance qc
    /// (MPa, as read, as used, and capped for the shaft), sleeve friction fs (MPa), friction
    /// ratio Rf (%), and what Calculate derives for a pile toe at this row.
    /// </summary>
    [Serializable]
    public class inlgefrij
    {
        public double diepte;
        public double sondinl;
        public double sondw;
        public double sondwmod;
        public double wrijving;
        public double wrijvrel;
        /// <summary>Soil type as index into the legend's entries; -1 when unknown.</summary>
        public int m_grdsrt = -1;
        /// <summary>
        /// Koppejan tip values for a toe at this row: [0] index of the last row of the zone below
        /// the toe, [1] qc,I,gem, [2] qc,II,gem, [3] qc,III,gem (MPa), [4] depth of that zone
        /// below the toe (m), [5] p_r,max,punt (MPa).
        /// </summary>
        public double[] voetspan = new double[6];
        /// <summary>Positive shaft resistance from the neutral level down to this row (kN).</summary>
        public double klfpos;
        /// <summary>Negative skin friction above the neutral level (kN).</summary>
        public double klfneg;
        /// <summary>Compression and tension resistance of a pile with its toe at this row (kN).</summary>
        public double druklast;
        public double treklast;
        public double Fdkar;
        public double veer;
        public double zett1;
        public double zett2;

        public double m_diepte { get { return diepte; } set { diepte = value; } }
        public double m_sondw { get { return sondw; } set { sondw = value; } }
    }

    /// <summary>
    /// Sounding record of Module501 read from a GEF file, with the pile levels the panel sets and
    /// the bearing capacity per toe depth (NEN 9997-1 7.6.2.3: Koppejan for the tip, qc for the
    /// shaft).
    /// </summary>
    [Serializable]
    public class inlgefformat
    {
        public string sondnaam = "";
        public string m_peiltxt = "";
        /// <summary>Level of the start of the sounding against the reference datum (m).</summary>
        public double m_Z;
        public double m_bovenbel;
        public double m_ontgraving;
        /// <summary>Level where negative skin friction turns into positive friction (m).</summary>
        public double m_posneg;
        public double m_paalkop;
        public double m_paalvoet;
        /// <summary>Largest compression resistance over the rows (kN).</summary>
        public double m_drukmax;
        /// <summary>Equivalent pile diameter (mm).</summary>
        public double m_diameter = 400;
        /// <summary>Pile tip factor αp, shaft factor αs, tension factor αt (driven precast pile).</summary>
        public double m_alfa_p = 0.7;
        public double m_alfa_s = 0.010;
        public double m_alfa_t = 0.007;
        public List<inlgefrij> sond = new List<inlgefrij>();

        public double ontgraving { get { return m_ontgraving; } set { m_ontgraving = value; } }

        /// <summary>Highest qc taken into account (MPa).</summary>
        private const double MaxConeResistance = 15.0;

        /// <summary>
        /// Reads a GEF text: header lines "#KEY= values" up to #EOH, then one record per line
        /// (or per record separator) with the columns #COLUMNINFO describes. Quantity 1 is the
        /// penetration length, 11 the corrected depth, 2 qc, 3 fs and 4 Rf.
        /// </summary>
        public void ParseContent(string content)
        {
            sond.Clear();
            string[] lines = content.Replace("\r", "").Split('\n');
            Dictionary<int, int> columnOfQuantity = new Dictionary<int, int>();
            Dictionary<int, double> voidOfColumn = new Dictionary<int, double>();
            char[] columnSeparators = new char[] { ' ', '\t', ';', ',' };
            string recordSeparator = null;
            int i = 0;
            for (; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (!line.StartsWith("#")) continue;
                int eq = line.IndexOf('=');
                string key = (eq < 0 ? line.Substring(1) : line.Substring(1, eq - 1)).Trim().ToUpperInvariant();
                string value = eq < 0 ? "" : line.Substring(eq + 1).Trim();
                string[] parts = value.Split(',');
                if (key == "EOH") { i++; break; }
                switch (key)
                {
                    case "TESTID":
                        sondnaam = value;
                        break;
                    case "ZID":
                        m_peiltxt = parts[0].Trim();
                        if (parts.Length > 1) m_Z = ParseNumber(parts[1]);
                        break;
                    case "COLUMNINFO":
                        if (parts.Length >= 4)
                            columnOfQuantity[(int)ParseNumber(parts[3])] = (int)ParseNumber(parts[0]) - 1;
                        break;
                    case "COLUMNVOID":
                        if (parts.Length >= 2)
                            voidOfColumn[(int)ParseNumber(parts[0]) - 1] = ParseNumber(parts[1]);
                        break;
                    case "COLUMNSEPARATOR":
                        if (value.Length > 0) columnSeparators = new char[] { value[0] };
                        break;
                    case "RECORDSEPARATOR":
                        if (value.Length > 0) recordSeparator = value;
                        break;
                }
            }

            int depthColumn = columnOfQuantity.ContainsKey(11) ? columnOfQuantity[11] : (columnOfQuantity.ContainsKey(1) ? columnOfQuantity[1] : 0);
            int qcColumn = columnOfQuantity.ContainsKey(2) ? columnOfQuantity[2] : 1;
            int fsColumn = columnOfQuantity.ContainsKey(3) ? columnOfQuantity[3] : -1;
            int rfColumn = columnOfQuantity.ContainsKey(4) ? columnOfQuantity[4] : -1;

            for (; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (recordSeparator != null) line = line.Replace(recordSeparator, "");
                if (line.Length == 0) continue;
                string[] cells = line.Split(columnSeparators, StringSplitOptions.RemoveEmptyEntries);
                double depth, qc;
                if (!TryCell(cells, depthColumn, voidOfColumn, out depth) || !TryCell(cells, qcColumn, voidOfColumn, out qc)) continue;
                double fs, rf;
                bool hasFs = TryCell(cells, fsColumn, voidOfColumn, out fs);
                bool hasRf = TryCell(cells, rfColumn, voidOfColumn, out rf);
                if (!hasFs) fs = 0;
                if (!hasRf) rf = (qc > 0 && hasFs) ? fs / qc * 100.0 : 0;

                inlgefrij row = new inlgefrij();
                row.diepte = Math.Abs(depth);
                row.sondinl = qc;
                row.sondw = qc;
                row.sondwmod = Math.Min(Math.Max(qc, 0), MaxConeResistance);
                row.wrijving = fs;
                row.wrijvrel = rf;
                sond.Add(row);
            }
        }

        private static bool TryCell(string[] cells, int column, Dictionary<int, double> voids, out double value)
        {
            value = 0;
            if (column < 0 || column >= cells.Length) return false;
            if (!double.TryParse(cells[column], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return false;
            double v;
            if (voids.TryGetValue(column, out v) && value == v) return false;
            return true;
        }

        private static double ParseNumber(string text)
        {
            double v;
            double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return v;
        }

        /// <summary>
        /// Bearing capacity of the pile for a toe at every row. Tip (Koppejan):
        /// p_r,max,punt = 0.5 αp (0.5 (qc,I + qc,II) + qc,III) ≤ 15 MPa, with qc,I the mean over
        /// 0.7 to 4 Deq below the toe (the depth giving the least resistance), qc,II the mean of
        /// the running minimum back up to the toe and qc,III the mean of the running minimum over
        /// 8 Deq above it. Shaft: αs qc (qc ≤ 15 MPa) times the perimeter, from the neutral level
        /// m_posneg down; above it the sleeve friction acts as negative skin friction. Tension:
        /// αt qc over the same length. The levels are taken against the reference level.
        /// </summary>
        public void Calculate(inlgefformat record, string pileName, LegendEntry legend, double reference)
        {
            double d = record.m_diameter / 1000.0;
            double tipArea = Math.PI * d * d / 4.0;
            double perimeter = Math.PI * d;
            int n = record.sond.Count;
            // Depth below the start of the sounding of the neutral level and of the excavation.
            double neutralDepth = record.m_Z - record.m_posneg;
            double topDepth = Math.Max(record.m_Z - reference, 0.0);
            double shaft = 0, tension = 0, negative = 0;
            record.m_drukmax = 0;
            for (int toe = 0; toe < n; toe++)
            {
                inlgefrij row = record.sond[toe];
                double dz = (toe == 0) ? 0.0 : row.diepte - record.sond[toe - 1].diepte;
                double qcShaft = row.sondwmod;
                if (row.diepte > neutralDepth)
                {
                    shaft += record.m_alfa_s * qcShaft * 1000.0 * perimeter * dz;
                    tension += record.m_alfa_t * qcShaft * 1000.0 * perimeter * dz;
                }
                else if (row.diepte > topDepth)
                {
                    negative += Math.Max(row.wrijving, 0) * 1000.0 * perimeter * dz;
                }
                record.TipResistance(toe, d);
                row.klfpos = shaft;
                row.klfneg = negative;
                row.druklast = row.voetspan[5] + shaft;
                row.treklast = tension;
                record.m_drukmax = Math.Max(record.m_drukmax, row.druklast);
            }
        }

        /// <summary>Koppejan values of a toe at row toe (see Calculate).</summary>
        private void TipResistance(int toe, double d)
        {
            inlgefrij tip = sond[toe];
            double toeDepth = tip.diepte;
            double best = double.MaxValue;
            int bestLast = toe;
            double bestI = 0, bestII = 0, minAtToe = tip.sondwmod;
            int last = toe;
            while (last + 1 < sond.Count && sond[last + 1].diepte <= toeDepth + 4.0 * d) last++;
            for (int k = toe; k <= last; k++)
            {
                if (sond[k].diepte < toeDepth + 0.7 * d && k < last) continue;
                double sumI = 0, sumII = 0, running = double.MaxValue;
                int count = k - toe + 1;
                for (int j = toe; j <= k; j++) sumI += sond[j].sondwmod;
                for (int j = k; j >= toe; j--)
                {
                    running = Math.Min(running, sond[j].sondwmod);
                    sumII += running;
                }
                double qcI = sumI / count, qcII = sumII / count;
                double p = 0.5 * (qcI + qcII);
                if (p < best)
                {
                    best = p; bestLast = k; bestI = qcI; bestII = qcII; minAtToe = running;
                }
            }
            double sumIII = 0, runIII = minAtToe;
            int countIII = 0;
            for (int j = toe; j >= 0 && sond[j].diepte >= toeDepth - 8.0 * d; j--)
            {
                runIII = Math.Min(runIII, sond[j].sondwmod);
                sumIII += runIII;
                countIII++;
            }
            double qcIII = countIII > 0 ? sumIII / countIII : 0;
            tip.voetspan[0] = bestLast;
            tip.voetspan[1] = bestI;
            tip.voetspan[2] = bestII;
            tip.voetspan[3] = qcIII;
            tip.voetspan[4] = sond[bestLast].diepte - toeDepth;
            // The tip force (kN) that the load-settlement analysis and the chart read: the tip
            // pressure (MPa, capped) over the toe area.
            tip.voetspan[5] = Math.Min(0.5 * m_alfa_p * (0.5 * (bestI + bestII) + qcIII), MaxConeResistance) * 1000.0 * Math.PI * d * d / 4.0;
        }

        /// <summary>Sets Fdkar of every row to its compression resistance less the negative skin friction.</summary>
        public void PostProcess(inlgefformat record)
        {
            foreach (inlgefrij row in record.sond)
            {
                row.Fdkar = row.druklast - row.klfneg;
            }
        }
    }
}
