using System;
using ConcreteDesign;
using Xunit;

namespace ConcreteDesign.Tests
{
    public class MatrixMathTests
    {
        [Fact]
        public void SliceTakesARowOrAColumnAndDotSumsTheProducts()
        {
            var math = new MatrixMath();
            var table = new double[,] { { 1, 2, 3 }, { 4, 5, 6 } };
            Assert.Equal(new double[] { 4, 5, 6 }, math.Slice(table, 1, -1));
            Assert.Equal(new double[] { 3, 6 }, math.Slice(table, -1, 2));
            Assert.Equal(32, math.Dot(math.Slice(table, 1, -1), new double[] { 1, 2, 3 }));
        }

        [Fact]
        public void MultiplyGivesTheMatrixVectorProduct()
        {
            var math = new MatrixMath();
            double[] product = math.Multiply(new double[,] { { 2, 1 }, { 1, 3 } }, new double[] { 1, 2 });
            Assert.Equal(new double[] { 4, 7 }, product);
            // More columns than rows: the row loop took its bound from the last row's length.
            Assert.Equal(new double[] { 14, 32 }, math.Multiply(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } }, new double[] { 1, 2, 3 }));
        }

        // x^2 - 2 over 0..2: a bracket from 0 was taken as already narrow enough, and with the end at 2 never
        // replaced (a convex function) the bracket never shrank below the tolerance.
        [Fact]
        public void SolveRootFindsTheRootOfAConvexFunctionFromABracketStartingAtZero()
        {
            Assert.Equal(Math.Sqrt(2), new MatrixMath().SolveRoot(x => x * x - 2, 0, 2, 1e-12), 9);
        }
    }
}
