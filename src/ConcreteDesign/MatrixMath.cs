namespace ConcreteDesign {
    /// <summary>
    /// RowCount and ColumnCount hold the sizes measured by the most recent call. Any call made from
    /// inside another method here overwrites them.
    /// </summary>
    class MatrixMath {
        public int RowCount;
        public int ColumnCount;

        public MatrixMath() { }

        public int CountRows(double[,] matrix) {
            return matrix.GetLength(0);
        }

        public int CountRows(double[] matrix) {
            return matrix.GetLength(0);
        }

        public int CountColumns(double[,] matrix) {
            return matrix.GetLength(1);
        }

        /// <summary>
        /// A one-dimensional array gives its length as both its row and its column count.
        /// </summary>
        public int CountColumns(double[] matrix) {
            return matrix.GetLength(0);
        }

        /// <summary>
        /// 二维数组改写的部分功能
        /// </summary>
        /// <param name="matrix"></param>
        /// <param name="row">第一维的指标 -1则取得整列数据</param>
        /// <param name="column">第二维的指标 -1则取得整行数据</param>
        /// <returns></returns>
        public double[] Slice(double[,] matrix, int row, int column) {

            RowCount = CountRows(matrix);
            ColumnCount = CountColumns(matrix);

            // With row set to -1 this returns column `column`, whose length is the row count.
            // Otherwise it returns row `row` and ignores `column`. For a 3x4 matrix, Slice(m, -1,
            // 2) gives 3 values and Slice(m, 1, -1) gives 4.
            double[] result = new double[row == -1 ? RowCount : ColumnCount];

            if (row == -1) {
                for (int i = 0; i < RowCount; i++) {
                    result[i] = matrix[i, column];
                }
            } else {
                for (int i = 0; i < ColumnCount; i++) {
                    result[i] = matrix[row, i];
                }
            }
            return result;
        }

        /// <summary>
        /// 二维数组修改转置的功能
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="matrix"></param>
        /// <param name="row">第一维的指标 -1则取得整列数据</param>
        /// <param name="column">第二维的指标 -1则取得整行数据</param>
        /// <returns></returns>
        public double[,] SetSlice(double[] vector, double[,] matrix, int row, int column) {
            RowCount = CountRows(matrix);
            ColumnCount = CountColumns(matrix);

            // Writes into `matrix` in place and returns that same array. `vector` must be at least
            // as long as the row or column being written.
            if (row == -1) {
                for (int i = 0; i < RowCount; i++) {
                    matrix[i, column] = vector[i];
                }
            } else {
                for (int i = 0; i < ColumnCount; i++) {
                    matrix[row, i] = vector[i];
                }
            }
            return matrix;
        }

        /// <summary>
        /// 二维数组的列向量点乘
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public double Dot(double[] left, double[] right) {
            // The loop length comes from `left`, so `right` must have at least as many entries.
            RowCount = CountRows(left);
            double resultValue = 0;
            for (int i = 0; i < RowCount; i++) {
                resultValue += left[i] * right[i];
            }
            return resultValue;
        }

        /// <summary>
        /// 二维数组与一个列向量的乘法
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public double[] Multiply(double[,] left, double[] right) {
            RowCount = CountRows(left);
            double[] resultValue = new double[RowCount];
            for (int i = 0; i < resultValue.Length; i++) {
                resultValue[i] =
                    Dot(
                        Slice(left, i, -1), right);
            }
            return resultValue;
        }

        /// <summary>
        /// 二维列数组之间的乘法
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public double[,] Multiply(double[,] left, double[,] right) {
            // The product is built one column at a time: column i of the result is `left` times
            // column i of `right`. A 2x3 times a 3x4 gives a 2x4.
            RowCount = CountRows(left);
            ColumnCount = CountColumns(right);
            double[,] resultValue = new double[RowCount, ColumnCount];
            for (int i = 0; i < ColumnCount; i++) {
                resultValue =
                    SetSlice(
                        Multiply
                            (left,
                                Slice(right, -1, i)),
                        resultValue, -1, i);
                ;
            }
            return resultValue;
        }

        /// <summary>
        /// 列向量加法
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public double[] Add(double[] left, double[] right) {
            RowCount = CountRows(left);
            double[] resultValue = new double[RowCount];
            for (int i = 0; i < RowCount; i++) {
                resultValue[i] = left[i] + right[i];
            }
            return resultValue;
        }

        /// <summary>
        /// 二维数组按列相加
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public double[,] Add(double[,] left, double[,] right) {
            // The size comes from `left`, so `right` must be at least as large in both dimensions.
            RowCount = CountRows(left);
            ColumnCount = CountColumns(left);
            double[,] resultValue = new double[RowCount, ColumnCount];
            for (int i = 0; i < ColumnCount; i++) {
                resultValue =
                    SetSlice(
                        Add(
                            Slice(left, -1, i),
                            Slice(right, -1, i)),
                        resultValue, -1, i);
                ;
            }
            return resultValue;
        }

        /// <summary>
        /// 通过一个已经成型的二维矩阵 来刷新矩阵的大小
        /// </summary>
        /// <param name="matrix"></param>
        /// <param name="columnCount"></param>
        /// <param name="rowCount"></param>
        public void Resize(ref double[,] matrix, int columnCount, int rowCount) {
            // Note the argument order: columns come before rows. Array.Copy walks both arrays in
            // flat row-major order, so a changed column count moves values into other rows. For
            // example, [a b; c d] resized to 2 rows and 3 columns becomes [a b c; d 0 0]. If the
            // new array holds fewer elements than the old one, the copy throws.
            double[,] resized = new double[rowCount, columnCount];
            System.Array.Copy(matrix, resized, matrix.Length);
            matrix = resized;
        }

        /// <summary>
        /// 弦截法求解单变量函数的零点
        /// </summary>
        /// <param name="function"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        public double SolveRoot(System.Func<double, double> function, double lowerBound, double upperBound, double tolerance) {
            // False position method: each step replaces one end of the bracket with the point
            // where the chord through both ends crosses zero.
            double root = 0;
            double value;
            double width = upperBound - lowerBound;
            double[] line = new double[2];
            double[] lowerPoint = new double[2];
            double[] upperPoint = new double[2];
            lowerPoint[0] = lowerBound;
            lowerPoint[1] = function(lowerBound);
            upperPoint[0] = upperBound;
            upperPoint[1] = function(upperBound);
            double distance;

            while (width > tolerance) {
                line = LineThroughPoints(lowerPoint, upperPoint);
                // The line is y = line[0] + line[1]·x, so it crosses zero at -line[0]/line[1]. For
                // (1,-1) and (3,3), slope 2 and intercept -3 give 1.5.
                root = -line[0] / line[1];
                value = function(root);

                // A positive ratio means the new value has the same sign as the lower end's value,
                // so it replaces the lower end. Otherwise it replaces the upper end.
                if (value / lowerPoint[1] > 0) {
                    distance = System.Math.Abs(lowerPoint[0] - root);
                    lowerPoint[0] = root;
                    lowerPoint[1] = value;
                } else {
                    distance = System.Math.Abs(upperPoint[0] - root);
                    upperPoint[0] = root;
                    upperPoint[1] = value;
                }
                // The loop ends once the replaced end moves no more than `tolerance`. For a convex
                // or concave function one end stays put, so the bracket itself need not shrink.
                width = distance;
            }

            return root;
        }

        /// <summary>
        /// 获取线性表达式中的a,b参数 首先 判断0 然后反解出那个斜率 最后计算b
        /// </summary>
        /// <param name="firstPoint"></param>
        /// <param name="secondPoint"></param>
        /// <returns></returns>
        public double[] LineThroughPoints(double[] firstPoint, double[] secondPoint) {
            // line[0] is the intercept and line[1] is the slope.
            double[] line = new double[2];
            try {
                line[1] = (secondPoint[1] - firstPoint[1]) / (secondPoint[0] - firstPoint[0]);
                line[0] = firstPoint[1] - firstPoint[0] * line[1];
            } catch {
                line[1] = double.MaxValue;
                line[0] = firstPoint[0];
            }
            return line;
        }

        /// <summary>
        /// 最小二乘法求解斜率
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public double ProjectionScalar(double[] x, double[] y) {
            // Least-squares slope of a line through the origin: Σxy / Σx². For x = {1, 2} and y =
            // {2, 4} this gives 10 / 5 = 2.
            double numerator = Dot(y, x);
            double denominator = Dot(x, x);
            return numerator / denominator;
        }
    }
}
