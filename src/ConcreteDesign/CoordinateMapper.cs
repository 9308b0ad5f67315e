using DevExpress.XtraEditors;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraNavBar;

namespace ConcreteDesign {
    class CoordinateMapper {
        /// <summary>
        /// 缩放系数 opengl 是以中心位置为原点的 这就解决了相对位置的不同
        /// </summary>
        public PointF Scale;

        /// <summary>
        /// 中心线顶点
        /// </summary>
        public PointF Offset;

        public CoordinateMapper() { }

        /// <summary>Other names callers use: Origin/PanOffset for Offset, Spacing for Scale.</summary>
        public ref PointF Origin => ref Offset;
        public ref PointF PanOffset => ref Offset;
        public ref PointF Spacing => ref Scale;
        public PointF ToScreen(PointF point) { return Apply(point); }
        public Point ToScreen(Point point) { return Apply(point); }
        public PointF ToWorld(PointF point) { return Invert(point); }
        public PointF Transform(PointF point) { return Apply(point); }
        public PointF ScreenToGrid(PointF point) { return Invert(point); }
        public PointF Compute(PointF point, float shift) { return MapWithYFlip(point, shift); }
        public PointF ScreenToWorld(PointF point, float shift) { return UnmapWithYFlip(point, shift); }

        /// <summary>
        /// 初始化缩放系数
        /// </summary>
        /// <param name="size"></param>
        public void SetScale(PointF size) {
            // Sized from the shorter side, with the Y factor always twice the X factor. For (800,
            // 600) the scale is (300, 600); for (400, 600) it is (400, 800).
            Scale = size.Y <= size.X ?
                new PointF(size.Y / 2, size.Y) :
                new PointF(size.X, size.X * 2);
        }

        /// <summary>
        /// 局部坐标转为opengl坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF Apply(PointF point) {
            // screen = local·Scale + Offset. Invert undoes this step, and a zero Scale component
            // makes Invert divide by zero.
            return new PointF(point.X * Scale.X + Offset.X, point.Y * Scale.Y + Offset.Y);
        }

        /// <summary>
        /// opengl计算坐标转为局部坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF Invert(PointF point) {
            return new PointF((point.X - Offset.X) / Scale.X, (point.Y - Offset.Y) / Scale.Y);
        }

        /// <summary>
        /// 局部坐标转为相对坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF DivideByScale(PointF point) {
            return new PointF(point.X / Scale.X, point.Y / Scale.Y);
        }

        /// <summary>
        /// 局部坐标转为opengl坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Point Apply(Point point) {
            // The int casts drop the fractional part, truncating toward zero.
            return new Point(
                (int)(point.X * Scale.X + Offset.X),
                (int)(point.Y * Scale.Y + Offset.Y));
        }

        /// <summary>
        /// opengl计算坐标转为局部坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public PointF Invert(Point point) {
            return new PointF((point.X - Offset.X) / Scale.X, (point.Y - Offset.Y) / Scale.Y);
        }

        /// <summary>
        /// 相对坐标转向上
        /// </summary>
        /// <param name="value"></param>
        /// <param name="shift"></param>
        /// <returns></returns>
        public double ComputeNegatedSum(double value, double shift) {
            // Maps v to shift − v, so applying it twice with the same shift gives v back. With
            // shift 10, 3 becomes 7 and then 3 again.
            return -value + shift;
        }

        /// <summary>
        /// 相对坐标转向上
        /// </summary>
        /// <param name="value"></param>
        /// <param name="shift"></param>
        /// <returns></returns>
        public double NegatedSumOffset(double value, double shift) {
            return -value + shift;
        }

        /// <summary>
        /// 局部坐标整体上移
        /// </summary>
        /// <param name="point"></param>
        /// <param name="shift"></param>
        /// <returns></returns>
        public PointF UnmapWithYFlip(PointF point, float shift) {
            // This is the exact inverse of MapWithYFlip when both use the same shift, because y' =
            // (−y + shift)·S + O gives back (O − y')/S + shift = y.
            return new PointF((point.X - Offset.X) / Scale.X, (-point.Y + Offset.Y) / Scale.Y + shift);
        }

        /// <summary>
        /// 局部坐标整体下移
        /// </summary>
        /// <param name="point"></param>
        /// <param name="shift"></param>
        /// <returns></returns>
        public PointF MapWithYFlip(PointF point, float shift) {
            return new PointF(point.X * Scale.X + Offset.X, (-point.Y + shift) * Scale.Y + Offset.Y);
        }
    }
}
