using System;

namespace ConcreteDesign
{
    /// <summary>Dense matrix helpers of the frame analysis (2-D members, 3 degrees of freedom per node).</summary>
    public class MatrixMath2
    {
        /// <summary>
        /// Rotation of a member with direction cosines (cos, sin): for each end node the block
        /// [c s 0; -s c 0; 0 0 1], so that local = T global.
        /// </summary>
        public static void BuildTransform(double cos, double sin, double[,] t)
        {
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 6; j++)
                    t[i, j] = 0d;
            for (int n = 0; n < 6; n += 3)
            {
                t[n, n] = cos;
                t[n, n + 1] = sin;
                t[n + 1, n] = -sin;
                t[n + 1, n + 1] = cos;
                t[n + 2, n + 2] = 1d;
            }
        }
        /// <summary>BuildTransform with the sine first.</summary>
        public static void FrameKmatrix(double sin, double cos, double[,] t) => BuildTransform(cos, sin, t);

        /// <summary>b = a transposed; a is n x m.</summary>
        public static void Transpose(double[,] a, double[,] b, int n, int m)
        {
            double[,] result = new double[m, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < m; j++)
                    result[j, i] = a[i, j];
            for (int i = 0; i < m; i++)
                for (int j = 0; j < n; j++)
                    b[i, j] = result[i, j];
        }

        /// <summary>y = A x; A is n x m.</summary>
        public static void Multiply(double[,] a, double[] x, double[] y, int n, int m)
        {
            double[] result = new double[n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < m; j++)
                    result[i] += a[i, j] * x[j];
            for (int i = 0; i < n; i++) y[i] = result[i];
        }
        public static void MatrixAPB(double[,] a, double[] x, double[] y, int n, int m) => Multiply(a, x, y, n, m);
        public static void ceabdd24d59e788ad1adb7cf8d1808f99(double[,] a, double[] x, double[] y, int n, int m) => Multiply(a, x, y, n, m);

        /// <summary>C = A B; A is n x m, B is m x k.</summary>
        public static void Multiply(double[,] a, double[,] b, double[,] c, int n, int m, int k)
        {
            double[,] result = new double[n, k];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < k; j++)
                    for (int l = 0; l < m; l++)
                        result[i, j] += a[i, l] * b[l, j];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < k; j++)
                    c[i, j] = result[i, j];
        }
    }
}
