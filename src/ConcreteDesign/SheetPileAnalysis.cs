using System;
using System.Drawing;
using System.Collections.Generic;

using GalveZo;

namespace ConcreteDesign
{
    /// <summary>
    /// Computes tip and shaft mobilisation against settlement, draws the grid chart and curves, and
    /// writes results into the sounding record.
    /// </summary>
    class SheetPileAnalysis
    {
        private int gridStepX;
        private int columnCount;
        private int gridStepY;
        private int rowCount;
        private int splitColumn;
        private int baseRow;
        private int soundingIndex;

        private double[] leftCoefficients;
        private double[] rightCoefficients;
        private double[] mobilisationLimits;

        private List<double> loadScale;
        private List<double> settlementScale;
        private List<double> pileLevels;

        private MatrixMath matrixMath = new MatrixMath();
        public AxisPlotter plot = new AxisPlotter();

        public double waterLevel = 5.0; // hz treshold in meter
        public double bendingStiffness = 1400.0;   // fm
        /// <summary>Names the panel uses for waterLevel, plot and CheckWaterLevel.</summary>
        public double Level { get { return waterLevel; } set { waterLevel = value; } }
        public AxisPlotter Geometry { get { return plot; } }
        public void HitTestLevel(float screenY, out bool isNear, out double level) { CheckWaterLevel(screenY, out isNear, out level); }

        private double[,] curve = new double[1, 4];  // 0 ylengte, 1 hor, 2 vert, 3 hmob
        private List<double> neutralLoads = new List<double>() { 0.0, 0.0 };  // 0 hoek 1 y mob

        public double[,] leftSoilTable = new double[3, 4] { {0.013,   0.384,  -0.002493,0},
                                                                   {0.061,  0.252,  -0.0007712,0},
                                                                   {0.0053, 0.242,  -0.0002242,0} };     //  polycoeffs

        public double[,] rightSoilTable = new double[3, 4] { {0.013, 0.384,  -0.002493,0},
                                                                   {0.015,  0.249,  -0.000384,0},
                                                                   {0.015,  0.249,  -0.000384,0} };


        public double[,] anchorTable = new double[2, 3] { { 10.0, 20.0, 20.0 }, // rows moddertreshold / columns skinfrictions
            { 10.0, 25.0, 25.0 } };

        /// <summary>
        /// 12 by 6 cells of 2 units gives a 24 by 12 world-unit grid, drawn at 11 px per unit from
        /// (100,100).
        /// </summary>
        public SheetPileAnalysis()
        {
            gridStepX = 2;
            gridStepY = 2;
            columnCount = 12;
            rowCount = 6;
            baseRow = 0;

            plot.pointTransform.Scale = new PointF(11.0F, 11.0F);
            plot.pointTransform.Origin = new PointF(100.0F, 100.0F);
        }
        private double[] PolynomialTerms(double value)
        {
            double[] terms;

            // Basis ln v, sqrt v, v squared and a constant 2, so the fourth coefficient counts
            // double. v must be positive: 0 gives a log of negative infinity, and negatives give
            // NaN.
            terms = new double[4] { Math.Log(value), Math.Sqrt(value), value * value, 2 };
            return terms;
        }
        private double EvaluatePolynomial(double value, int row, string side)
        {
            double[] coefficients, terms;
            double result;

            // Anything other than "Q" selects the right-hand table.
            if (side == "Q")
            {
                coefficients = matrixMath.Slice(leftSoilTable, row, -1);
            }
            else
            {
                coefficients = matrixMath.Slice(rightSoilTable, row, -1);
            }

            terms = PolynomialTerms(value);

            result = matrixMath.Dot(coefficients, terms);

            return result;
        }

        private void DrawGrid(Graphics graphics) // grid lines
        {
            Pen gridPen;

            gridPen = new Pen(Color.LightSteelBlue, 0.5F);
            Point startPoint;
            Point endPoint;
            int i;

            // One loop covers both directions. Rows stop at rowCount and columns at columnCount.
            for (i = 0; i <= Math.Max(columnCount, rowCount); i += 1)
            {
                if (i <= rowCount)
                {
                    startPoint = plot.pointTransform.ToScreen(new Point(0, i * gridStepY));
                    endPoint = plot.pointTransform.ToScreen(new Point(columnCount * gridStepX, i * gridStepY));
                    graphics.DrawLine(gridPen, startPoint, endPoint);
                }
                if (i <= columnCount)
                {
                    startPoint = plot.pointTransform.ToScreen(new Point(i * gridStepX, 0));
                    endPoint = plot.pointTransform.ToScreen(new Point(i * gridStepX, rowCount * gridStepY));
                    graphics.DrawLine(gridPen, startPoint, endPoint);
                }
            }
            gridPen.Dispose();
        }
        private void DrawScale(Graphics graphics)
        {
            Pen axisPen;
            Pen gridPen;
            PointF startPoint, endPoint;
            Font font;
            SolidBrush brush;

            axisPen = new Pen(Color.Black, 1.5F);
            gridPen = new Pen(Color.LightSteelBlue, 0.5F);
            gridPen = axisPen;

            font = new Font("Verdana", 7);
            brush = new SolidBrush(Color.Black);

            startPoint = plot.pointTransform.ToScreen(new PointF(0.0F, baseRow * gridStepY));
            endPoint = plot.pointTransform.ToScreen(new PointF(columnCount * gridStepX, baseRow * gridStepY));
            graphics.DrawLine(axisPen, startPoint, endPoint);

            string text;
            float labelX;

            text = "Positief";
            labelX = ((columnCount + splitColumn) * gridStepX) / 2 - 2.0F;
            startPoint = plot.pointTransform.ToScreen(new PointF(labelX, -3.0F));
            graphics.DrawString(text, font, brush, startPoint);

            text = "NEGATIEF";
            labelX = ((float)(splitColumn) * gridStepX - 5.0f) / 2.0F;
            startPoint = plot.pointTransform.ToScreen(new PointF(labelX, -3.0F));
            graphics.DrawString(text, font, brush, startPoint);


            startPoint = plot.pointTransform.ToScreen(new PointF(splitColumn * gridStepY, 0.0F));
            endPoint = plot.pointTransform.ToScreen(new PointF(splitColumn * gridStepY, rowCount * gridStepY));
            graphics.DrawLine(axisPen, startPoint, endPoint);

            int i, maxIndex;
            double value;

            maxIndex = Math.Max(splitColumn, columnCount - splitColumn);
            maxIndex = Math.Max(rowCount, maxIndex);
            for (i = 0; i <= maxIndex; i += 1)
            {
                if (i <= (columnCount - splitColumn))
                {
                    value = i * gridStepX * loadScale[0];
                    text = value.ToString("0");
                    // The last tick shows the stored total, which equals i*step*scale up to
                    // rounding.
                    if (i == (columnCount - splitColumn))
                    {
                        value = loadScale[2];
                        text = value.ToString("0");
                    }
                    startPoint = plot.pointTransform.ToScreen(new PointF((i + splitColumn) * gridStepX - 0.5F, -1.5F));
                    graphics.DrawString(text, font, brush, startPoint);
                }
                if (i <= splitColumn)
                {
                    value = i * gridStepX * loadScale[1];
                    text = value.ToString("0");
                    if (i == splitColumn)
                    {
                        value = loadScale[3];
                        text = value.ToString("0");
                    }
                    startPoint = plot.pointTransform.ToScreen(new PointF((-i + splitColumn) * gridStepX - 0.5F, -1.5F));
                    graphics.DrawString(text, font, brush, startPoint);

                }
                if (i <= rowCount)
                {
                    value = i * gridStepY * settlementScale[0];
                    text = value.ToString("0");
                    if (i == rowCount)
                    {
                        text = text + "m";
                    }
                    startPoint = plot.pointTransform.ToScreen(new PointF(splitColumn * gridStepX - 1.2F, (float)(i * gridStepY - 0.5)));
                    graphics.DrawString(text, font, brush, startPoint);
                }
            }

            gridPen.Dispose();
        }
        private void DrawLoadLines(Graphics graphics) // yline dikte krachtmeting
        {
            Pen pen;
            PointF startPoint, endPoint;
            double columnX;

            pen = new Pen(Color.Black, 2.0F);
            columnX = splitColumn * gridStepX;
            endPoint = plot.pointTransform.ToScreen(new PointF((float)columnX, 0.0F));

            PointF previousPoint;
            PointF currentPoint;

            currentPoint = plot.pointTransform.ToScreen(new PointF((float)columnX, 0.0F));
            int i = 1;
            // Both lines start at the split column at zero settlement. Tip goes right, and shaft
            // is mirrored left by its negated load.
            while (i < (curve.GetLength(0)))
            {
                previousPoint = currentPoint;
                currentPoint = plot.pointTransform.ToScreen(new PointF((float)(curve[i, 1] / loadScale[0] + columnX), (float)(curve[i, 0] / settlementScale[0])));
                graphics.DrawLine(pen, previousPoint, currentPoint);
                startPoint = endPoint;
                endPoint = plot.pointTransform.ToScreen(new PointF((float)(-curve[i, 2] / loadScale[1] + columnX), (float)(curve[i, 0] / settlementScale[0])));
                graphics.DrawLine(pen, startPoint, endPoint);
                i += 1;
            }
            pen.Dispose();
        }

        private List<double> GetMobilisation(double settlement, double diameter, double[] leftCoefficients, double[] rightCoefficients, List<double> mobilisation)
        {
            // Returns full mobilisation 1 at or past the limit. Below it, the value is not
            // clamped. Tip uses settlement as a percent of diameter, shaft uses raw settlement.
            // Writes into the passed list and returns that same list.
            mobilisation[0] = settlement < mobilisationLimits[0] ? matrixMath.Dot(leftCoefficients, PolynomialTerms(settlement / diameter * 100.0)) : 1;
            mobilisation[1] = settlement < mobilisationLimits[1] ? matrixMath.Dot(rightCoefficients, PolynomialTerms(settlement)) : 1;

            return mobilisation;
        }
        private double ElasticShortening(double upperLength, double lowerLength, double load, double tipLoad, double stiffness)
        {
            double shortening;

            // The upper length carries the full head load, and the lower part the mean of head and
            // tip load. Upper 2, lower 10, load 1000, tip 600, stiffness 1400 give (2000 +
            // 0.5*8*1600)/1400 = 6.0.
            shortening = (upperLength * load + 0.5 * (lowerLength - upperLength) * (load + tipLoad)) / stiffness;
            return shortening;
        }
        private void ApplyElasticShortening(double stiffness)
        {
            for (int i = 0; i < curve.GetLength(0); i += 1)
            {
                curve[i, 3] = ElasticShortening(-pileLevels[1] + pileLevels[0], -pileLevels[2],
                (curve[i, 1] + curve[i, 2]), curve[i, 1], stiffness);
            }
        }

        public void RunAnalysis(Graphics graphics, inlgefformat input, PipeSection section, List<double> factors)
        {
            soundingIndex = 100;

            // Moves to the first sounding record at or below the pile-tip depth. There must be
            // such a record at index 100 or later, or the indexer throws.
            while (input.sond[soundingIndex].diepte < -input.m_paalvoet + input.m_Z)
            {
                soundingIndex += 1;
            }
            double tipLoad, shaftLoad;

            // factors needs at least four entries, and entries 1 and 3 must be non-zero.
            tipLoad = input.sond[soundingIndex].voetspan[5] / factors[1] / factors[3];
            shaftLoad = input.sond[soundingIndex].klfpos / factors[1] / factors[3];
            pileLevels = new List<double>() { input.m_paalkop, input.m_posneg, input.m_paalvoet };

            // Shaft share of the 12 columns, truncated. Shaft 300 and tip 900 give 300*12/1200 =
            // 3. A zero shaft or tip load makes the split 0 or 12, and one loadScale entry then
            // divides by zero to infinity.
            splitColumn = (int)(shaftLoad * columnCount / (shaftLoad + tipLoad));

            // [0] tip load per grid unit, [1] shaft load per grid unit, [2] total tip, [3] total
            // shaft. Tip 900 with split 3 gives 900/((12-3)*2) = 50.
            loadScale = new List<double>() { tipLoad / ((columnCount - splitColumn) * gridStepX), shaftLoad / (splitColumn * gridStepX),
tipLoad, shaftLoad };

            // Stages selects the column and soil-table row, so it must be 1 to 3. [0] is
            // settlement per grid unit: anchorTable[0,s] percent of Diameter spread over 6*2 = 12
            // units. [3] is the diameter.
            settlementScale = new List<double>() { anchorTable[0,section.Stages-1] * section.Diameter / 100.0 / (rowCount * gridStepY),
                                             anchorTable[0, section.Stages-1],
                                             anchorTable[1, section.Stages-1], section.Diameter };

            leftCoefficients = matrixMath.Slice(leftSoilTable, section.Stages - 1, -1);
            rightCoefficients = matrixMath.Slice(rightSoilTable, section.Stages - 1, -1);
            mobilisationLimits = matrixMath.Slice(anchorTable, -1, section.Stages - 1);
            // Tip limit is scaled by the diameter. Shaft limit stays as taken from the table.
            mobilisationLimits[0] = mobilisationLimits[0] * section.Diameter / 100.0;

            double maxSettlement, settlementStep;

            maxSettlement = settlementScale[1] * settlementScale[3] / 100.0;
            settlementStep = maxSettlement / 20.0;
            List<double> mobilisation = new List<double>() { 0, 0 };

            curve[0, 0] = 0.0;
            curve[0, 1] = 0.0;
            curve[0, 2] = 0.0;

            int rows = curve.GetLength(0);
            int columns = curve.GetLength(1);
            // About 20 steps up to anchorTable[0,s] percent of the diameter. Floating-point
            // rounding decides whether the 20th step passes the test. Steps start at 1 so the log
            // term never sees zero.
            for (int step = 1; (step * settlementStep) <= maxSettlement; step += 1)
            {
                mobilisation = GetMobilisation(step * settlementStep, settlementScale[3], leftCoefficients, rightCoefficients, mobilisation);

                if (step >= rows)
                {
                    // curve grows one row at a time and keeps rows from earlier runs. Row 0 is
                    // reset above.
                    matrixMath.Resize(ref curve, columns, rows += 1);
                }
                curve[step, 0] = step * settlementStep;
                curve[step, 1] = mobilisation[0] * loadScale[2];
                curve[step, 2] = mobilisation[1] * loadScale[3];
            }

            Draw(graphics, input);
        }
        private void DrawSettlementCurve(Graphics graphics, inlgefformat input)
        {
            int pointCount, lastBelowIndex;
            List<double> xRange, yRange;
            List<int> tickCounts;
            List<string> units, axisTitles;
            List<float> axisScales;

            Font font;
            SolidBrush brush;
            string text;

            pointCount = curve.GetLength(0);
            lastBelowIndex = 0;

            xRange = new List<double>() { 0.0, columnCount };
            yRange = new List<double>() { 0.0, rowCount };
            tickCounts = new List<int>() { 6, 4 };
            units = new List<string>() { "m", "MPa" };
            axisTitles = new List<string>() { "Breedte d (m)", "Lengte l (m)" };
            // Chosen so the last point lands on the far corner of axes spanning 0..columnCount and
            // 0..rowCount. A zero final settlement or load makes the scale 0 and the plotted
            // points infinite or NaN.
            axisScales = new List<float>() { (float)((curve[pointCount - 1, 0] + curve[pointCount - 1, 3]) / columnCount),
                                                                    (float)((curve[pointCount - 1, 1] + curve[pointCount - 1, 2]) / rowCount) };

            PointF savedOrigin = plot.pointTransform.Origin;
            // Temporarily shifts 400 px down and flips Y so loads plot upward. Restored below,
            // because CheckWaterLevel relies on the grid transform.
            plot.pointTransform.Origin.Y = plot.pointTransform.Origin.Y + 400.0F;

            PointF savedScale = plot.pointTransform.Scale;
            plot.pointTransform.Scale = new PointF(25.0F, -25.0F);

            font = new Font("Verdana", 7);
            brush = new SolidBrush(Color.Black);
            plot.DrawAxes(graphics, xRange, yRange, tickCounts, units, axisTitles, axisScales);

            Pen totalPen, settlementPen, shorteningPen, dashedPen;
            totalPen = new Pen(Color.Black, 1.5F);
            settlementPen = new Pen(Color.LightBlue, 0.75F);
            shorteningPen = new Pen(Color.LightGray, 0.75F);

            dashedPen = new Pen(Color.DarkBlue, 0.75F);

            dashedPen.DashPattern = new float[] { 4, 2, 1, 3 };

            PointF nextPoint;
            PointF totalPoint = new PointF((float)(curve[0, 0]), (float)(curve[0, 1] + curve[0, 2]));
            PointF startPoint = plot.pointTransform.ToScreen(totalPoint);
            PointF settlementPoint, shorteningPoint = startPoint;
            settlementPoint = startPoint;

            totalPoint = startPoint;

            for (int i = 1; i < pointCount; i += 1)
            {
                // neutralLoads[0] holds the total load at the water-level settlement, set by
                // DrawWaterLevel. From the first point that exceeds it, all three lines use the
                // dashed pen and never switch back. lastBelowIndex ends as the last i of at least
                // 1 at or under the threshold, or 0 if there is none.
                if ((curve[i, 1] + curve[i, 2]) > neutralLoads[0])
                {
                    shorteningPen = dashedPen;
                    settlementPen = dashedPen;
                    totalPen = dashedPen;
                }
                else
                {
                    lastBelowIndex = i;
                }
                nextPoint = plot.pointTransform.ToScreen(new PointF((float)(curve[i, 0] + curve[i, 3]) / axisScales[0],
                    (float)(curve[i, 1] + curve[i, 2]) / axisScales[1]));
                graphics.DrawLine(totalPen, totalPoint, nextPoint);

                totalPoint = nextPoint;
                nextPoint = plot.pointTransform.ToScreen(new PointF((float)(curve[i, 0]) / axisScales[0],
                    (float)(curve[i, 1] + curve[i, 2]) / axisScales[1]));
                graphics.DrawLine(settlementPen, settlementPoint, nextPoint);

                settlementPoint = nextPoint;
                nextPoint = plot.pointTransform.ToScreen(new PointF((float)(-curve[i, 3]) / axisScales[0],
                    (float)(curve[i, 1] + curve[i, 2]) / axisScales[1]));
                graphics.DrawLine(shorteningPen, shorteningPoint, nextPoint);

                shorteningPoint = nextPoint;
            }

            double[] sums, loads;

            // The slope fit uses only points 0..lastBelowIndex, total load against settlement plus
            // shortening.
            sums = matrixMath.Add(matrixMath.Slice(curve, -1, 1), matrixMath.Slice(curve, -1, 2));
            loads = new double[lastBelowIndex + 1];
            for (int j = 0; j < (lastBelowIndex + 1); j += 1) { loads[j] = sums[j]; }


            sums = matrixMath.Add(matrixMath.Slice(curve, -1, 0), matrixMath.Slice(curve, -1, 3));
            double[] settlements = new double[lastBelowIndex + 1];
            for (int j = 0; j < (lastBelowIndex + 1); j += 1) { settlements[j] = sums[j]; }

            double slope;
            slope = matrixMath.ProjectionScalar(settlements, loads);

            Pen slopePen;
            slopePen = new Pen(Color.Red, 0.75F);
            totalPoint = new PointF((float)(curve[0, 0]), (float)(curve[0, 0] * slope));
            totalPoint = plot.pointTransform.ToScreen(totalPoint);
            settlementPoint = new PointF((float)(curve[lastBelowIndex, 0] + curve[lastBelowIndex, 3]) / axisScales[0],
                (float)(curve[lastBelowIndex, 0] + curve[lastBelowIndex, 3]) * (float)(slope) / axisScales[1]);
            settlementPoint = plot.pointTransform.ToScreen(settlementPoint);
            graphics.DrawLine(slopePen, totalPoint, settlementPoint);
            text = "Scheefstand (" + (slope * 1000).ToString("0") + " mm/m)";
            totalPoint = plot.pointTransform.ToScreen(new PointF(6.0F, 3.0F));
            graphics.DrawString(text, font, brush, totalPoint);

            //  waarden opslaan

            totalPen.Dispose();

            plot.pointTransform.Origin = savedOrigin;
            plot.pointTransform.Scale = savedScale;

            // If no point stays at or below the threshold, row 0 is used. Otherwise zett1 and
            // zett2 take the tip load and shortening of the point just before lastBelowIndex.
            input.sond[soundingIndex].zett1 = curve[Math.Max(lastBelowIndex - 1, 0), 1];
            input.sond[soundingIndex].zett2 = curve[Math.Max(lastBelowIndex - 1, 0), 3];
            input.sond[soundingIndex].veer = slope * 1000.0;
        }
        private void DrawWaterLevel(Graphics graphics, inlgefformat input)
        {
            Pen pen;
            List<double> mobilisation = new List<double>() { 0.0, 0.0 };
            float neutralX;

            string text;
            Font font;
            SolidBrush brush;

            pen = new Pen(Color.Black, 2.0F);
            font = new Font("Verdana", 7);
            brush = new SolidBrush(Color.Black);

            neutralX = splitColumn * gridStepX;

            PointF leftPoint, rightPoint;
            // Result is used through the list filled in place. waterLevel is passed as a
            // settlement.
            GetMobilisation(waterLevel, settlementScale[3], leftCoefficients, rightCoefficients, mobilisation);

            neutralLoads[0] = mobilisation[1] * loadScale[3] / loadScale[1];
            neutralLoads[1] = mobilisation[0] * loadScale[2] / loadScale[0];
            leftPoint = plot.pointTransform.ToScreen(new PointF((float)(-neutralLoads[0] + neutralX), (float)(waterLevel / settlementScale[0])));

            rightPoint = plot.pointTransform.ToScreen(new PointF((float)(neutralLoads[1] + neutralX), (float)(waterLevel / settlementScale[0])));
            graphics.DrawLine(pen, leftPoint, rightPoint);
            // Overwrites the shaft value, in grid units, with the total tip plus shaft load in
            // load units. That total is the label value and the threshold for the settlement
            // curve. neutralLoads[1] stays in grid units.
            neutralLoads[0] = mobilisation[1] * loadScale[3] + mobilisation[0] * loadScale[2];

            text = "NV      " + waterLevel.ToString("0") + "m";
            rightPoint = plot.pointTransform.ToScreen(new PointF((float)(neutralLoads[1] + neutralX + 3.0), (float)(waterLevel / settlementScale[0] - 1.0)));
            graphics.DrawString(text, font, brush, rightPoint);

            text = "Hor. " + neutralLoads[0].ToString("0") + "MPa";
            rightPoint = plot.pointTransform.ToScreen(new PointF((float)(neutralLoads[1] + neutralX + 3.0), (float)(waterLevel / settlementScale[0] + 0.5)));
            graphics.DrawString(text, font, brush, rightPoint);

            pen.Dispose();

            // Draw later calls DrawSettlementCurve, which overwrites zett1.
            input.sond[soundingIndex].zett1 = waterLevel;
            input.sond[soundingIndex].Fdkar = neutralLoads[0] + neutralLoads[1];
        }

        public void Draw(Graphics graphics, inlgefformat input)
        {
            DrawGrid(graphics);
            DrawScale(graphics);
            DrawLoadLines(graphics);
            DrawWaterLevel(graphics, input);

            // Order matters. DrawWaterLevel sets the threshold and column 3 must be filled before
            // DrawSettlementCurve reads them. Everything here uses loadScale and settlementScale,
            // so RunAnalysis must have run first.
            ApplyElasticShortening(bendingStiffness);

            DrawSettlementCurve(graphics, input);
        }

        public void CheckWaterLevel(float screenY, out bool isNear, out double level)
        {
            isNear = false;
            // Screen Y back to world units, then to metres through settlementScale[0]. Near means
            // strictly within 1 m of waterLevel. Requires a prior RunAnalysis.
            level = plot.pointTransform.ToWorld(new PointF(0.0F, screenY)).Y * settlementScale[0];

            if (level - 1.0 < waterLevel)
            {
                if (level + 1.0 > waterLevel)
                {
                    isNear = true;
                }
            }

        }
        public double GetSoilReaction(double settlement, out double reaction)
        {
            List<double> mobilisation;
            bool useLeft = false, useRight = false;

            mobilisation = new List<double>() { 0.0, 0.0 };

            // mobilisation starts at 0, so both branches always run. Each value is capped at 1.
            // Settlement must be positive for the log term.
            if (mobilisation[0] < 1.0) { useLeft = true; }
            if (mobilisation[1] < 1.0) { useRight = true; }

            if (useLeft)
            {
                mobilisation[0] = matrixMath.Dot(leftCoefficients, PolynomialTerms(settlement / settlementScale[3] * 100.0));
                if (mobilisation[0] > 1) { mobilisation[0] = 1.0; }

            }
            if (useRight)
            {
                mobilisation[1] = matrixMath.Dot(rightCoefficients, PolynomialTerms(settlement));
                if (mobilisation[1] > 1.0) { mobilisation[1] = 1.0; }
            }
            // The total tip and shaft loads, as the curve of RunAnalysis takes them.
            reaction = mobilisation[0] * loadScale[2] + mobilisation[1] * loadScale[3];
            return reaction;
        }
    }
}
