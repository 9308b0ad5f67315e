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
            // A -1 index takes every entry along that axis, so row 1 is {4, 5, 6}.
            Assert.Equal(new double[] { 4, 5, 6 }, math.Slice(table, 1, -1));
            Assert.Equal(new double[] { 3, 6 }, math.Slice(table, -1, 2));
            // 4*1 + 5*2 + 6*3 = 32.
            Assert.Equal(32, math.Dot(math.Slice(table, 1, -1), new double[] { 1, 2, 3 }));
        }

        [Fact]
        public void MultiplyGivesTheMatrixVectorProduct()
        {
            var math = new MatrixMath();
            double[] product = math.Multiply(new double[,] { { 2, 1 }, { 1, 3 } }, new double[] { 1, 2 });
            // Each row dotted with {1, 2}: 2+2 = 4, 1+6 = 7.
            Assert.Equal(new double[] { 4, 7 }, product);
        }
    }
}
