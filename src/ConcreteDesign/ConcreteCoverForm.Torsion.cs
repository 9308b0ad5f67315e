using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class ConcreteCoverForm : XtraForm { 
        private void HandleResize(object sender, EventArgs e)
        {
            RepositionButtons();
        }
        private void RepositionButtons()
        {
            Point p = new Point(0, 0);
            // The gap is read before either button moves, so the pair keeps its spacing however
            // wide the window gets.
            int d = PrimaryButton.Location.X - SecondaryButton.Location.X;
            // This keeps a 20 px right margin. For example, with Width 500 and a 75 px button, X
            // is 405, and a gap of 85 puts the secondary button at 320.
            p.X = (base.Width - 20) - PrimaryButton.Width;
            p.Y = PrimaryButton.Location.Y;
            PrimaryButton.Location = p;
            p.X = p.X - d;
            SecondaryButton.Location = p;
            // Forces the preview to redraw at the new size.
            Preview.Invalidate();
        }
        /// <summary>
        /// Returns 0 for any shape with no branch below, and for a Standard profile whose limbs or
        /// thicknesses differ.
        /// </summary>
        public double CalculateTorsionalConstant(ModelConfig config)
        {
            double tmp = 0;
            if (config.Options== ProfileShape.Standard)
            {
                if(config.Factor2==config.Factor3 && config.Factor4 == config.Factor5)
                {
                    //Λ-shape with equal limbs
                    double L = config.Factor2;
                    double t = config.Factor4;
                    double h = config.Factor1-config.Factor4-config.Factor5;
                    double d = config.Factor6;
                    double r = config.Factor8;
                    double t_min = Math.Min(t,d);
                    double t_max = Math.Max(t,d);
                    double It_1 = L * Math.Pow(t, 3) * (1.0 / 3.0 - 0.21 * (t / L) * (1.0 - Math.Pow(t, 4) / (12.0 * Math.Pow(L, 4))));
                    double It_2 = (1.0 / 3.0) * h * Math.Pow(d, 3);
                    double It_3 = (t_min / t_max) * (0.15 + 0.1 * r / t);
                    double Rt = (Math.Pow(t + r, 2) + r * d + Math.Pow(d, 2) / 4) / (2 * r + t);
                    // Both equal limbs and both junctions count twice. The single middle part
                    // counts once.
                    tmp = 2 * It_1 + It_2 + 2 * It_3 * Math.Pow(Rt, 4);
                }
            }
            // A Standard profile matches none of the branches in this chain, so its value from
            // above is kept.
            if (config.Options == ProfileShape.ZShape || config.Options == ProfileShape.UShape)
            {
                //Z-Shape and U Shape
                double L = config.Factor2;
                double t = config.Factor4;
                double h = config.Factor1-config.Factor4;
                double d = config.Factor6;
                double r = config.Factor8;
                double It_1 = L*Math.Pow(t,3)*(1.0/3.0-0.21*(t/L)*(1.0-Math.Pow(t,4)/(12.0*Math.Pow(L,4))));
                double It_2 = h*Math.Pow(d,3)*(1.0/3.0-0.105*(d/h)*(1.0-Math.Pow(d,4)/(192.0*Math.Pow(h,4))));
                double It_3 = (d/t)*(0.07+0.076*r/t);
                double Rt = 2*(d+t+3*r-Math.Sqrt(2*(2*r+t)*(2*r+d)));
                tmp = It_1+It_2+It_3*Math.Pow(Rt, 4);
            }
            else if(config.Options == ProfileShape.CShape || config.Options == ProfileShape.VerticalLips || config.Options == ProfileShape.LGirder)
            {
                //C-shape, VerticalLips and LGirder
                double L = config.Factor2;
                double t = config.Factor4;
                // Half of Factor1 is used because the final sum is doubled to cover both halves.
                double h = config.Factor1 / 2 - config.Factor4;
                double d = config.Factor6;
                double r = config.Factor8;
                double It_1 = L*Math.Pow(t,3)*(1.0/3.0-0.21*(t/L)*(1-Math.Pow(t,4)/(12.0*Math.Pow(L,4))));
                double It_2 = h*Math.Pow(d,3)*(1.0/3.0-0.105*(d/h)*(1-Math.Pow(d,4)/(192.0*Math.Pow(h,4))));
                double It_3 = (d/t)*(0.07+0.076*r/t);
                double Rt = 2*(d+t+3*r-Math.Sqrt(2*(2*r+t)*(2*r+d)));
                tmp = 2*(It_1 + It_2+It_3*Math.Pow(Rt, 4));
            }
            else if(config.Options == ProfileShape.UnequalAngle)
            {
                //Λ-Shape with different limbs
                double L = config.Factor2;
                double t1 = config.Factor4;
                double h = config.Factor1-config.Factor4;
                double d = config.Factor6;
                double r = config.Factor8;
                double t_min = Math.Min(t1,d);
                double t_max = Math.Max(t1,d);
                double It_1 = L*Math.Pow(t1,3)*(1.0/3.0-0.21*(t1/L)*(1.0 - Math.Pow(t1,4)/(12.0*Math.Pow(L,4))));
                double It_2 = h*Math.Pow(d,3)*(1.0/3.0-0.105*(d/h)*(1.0 - Math.Pow(d,4)/(192.0*Math.Pow(h,4))));
                double It_3 = (t_min/t_max)*(0.15+0.1*r/t1);
                double Rt = (Math.Pow(t1+r,2)+r*d+Math.Pow(d,2)/4)/(2*r+t1);
                tmp = It_1+It_2+It_3*Math.Pow(Rt, 4);
            }
            else if(config.Options == ProfileShape.Custom)
            {
                double L = config.Factor2;
                double t = config.Factor4;
                tmp = L*Math.Pow(t,3)*(1.0/3.0-0.21*(t/L)*(1-Math.Pow(t,4)/(12.0*Math.Pow(L,4))));
            }
            else if(config.Options == ProfileShape.Tube)
            {
                // Factor1 is the outer diameter, and Factor4 is the wall thickness.
                double R = config.Factor1/2;
                double r = R-config.Factor4;
                // For example, with diameter 100 and wall 10, R is 50 and r is 40, which gives
                // 0.5π(6,250,000 − 2,560,000) ≈ 5,796,238.
                tmp = 0.5*Math.PI*(Math.Pow(R,4)-Math.Pow(r,4));
            }
            else if(config.Options == ProfileShape.Rod)
            {
                double R = config.Factor1/2;
                tmp = 0.5*Math.PI*Math.Pow(R,4);
            }
            else if(config.Options == ProfileShape.RectangularTube)
            {
                double l = config.Factor2;
                double w = config.Factor1;
                double t1 = config.Factor6;
                double t2 = config.Factor4;
                // The walls must be thinner than the sides, or the squared terms and the
                // denominator stop describing a hollow section.
                tmp = (2.0*t1*t2*Math.Pow(l-t1,2)*Math.Pow(w-t2,2))/(l*t1+w*t2-Math.Pow(t1,2)-Math.Pow(t2,2));
            }


            return tmp;
        }
    }
}
