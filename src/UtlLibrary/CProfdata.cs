using System;
using ConcreteDesign;

namespace UtlLibrary
{
	/// <summary>
	/// The outline of a concrete section: a rectangle b × h with a part at each corner, corner 1
	/// top left (h1, b1), 2 top right (h2, b2), 3 bottom right (h3, b3), 4 bottom left (h4, b4).
	/// A part of positive width stands out from the side (a flange), one of negative width is a
	/// notch cut into the corner. Top parts of negative height stand above the top face and are
	/// joined into one flange across the top (a stepped section). With b zero the outline is a
	/// circle of diameter h. X runs across with 0 at the middle, Y up with the top face at 0.
	/// Contour holds n_Contour vertices followed by a copy of the first one.
	/// </summary>
	[Serializable]
	public class CProfdata
	{
		public ContourPoint[] Contour;
		public int n_Contour;

		public CProfdata(string shapeCode, double h, double b, double h1, double b1, double h2, double b2, double h3, double b3, double h4, double b4)
		{
			System.Collections.Generic.List<double[]> points = new System.Collections.Generic.List<double[]>();
			if (b <= 0.0 && h > 0.0)
			{
				int divisions = 72;
				for (int i = 0; i < divisions; i++)
				{
					double phi = 2.0 * Math.PI * i / divisions;
					points.Add(new double[] { h / 2.0 * Math.Cos(phi), -h / 2.0 + h / 2.0 * Math.Sin(phi) });
				}
			}
			else
			{
				double left = -b / 2.0, right = b / 2.0, bottom = -h;
				double step = Math.Max(h1 < 0 ? -h1 : 0.0, h2 < 0 ? -h2 : 0.0);
				// Left side, upwards: bottom-left part, then top-left part.
				if (h4 > 0 && b4 != 0)
				{
					points.Add(new double[] { left - b4, bottom });
					points.Add(new double[] { left - b4, bottom + h4 });
					points.Add(new double[] { left, bottom + h4 });
				}
				else points.Add(new double[] { left, bottom });
				if (step > 0)
				{
					points.Add(new double[] { left, 0.0 });
					points.Add(new double[] { left - b1, 0.0 });
					points.Add(new double[] { left - b1, step });
					points.Add(new double[] { right + b2, step });
					points.Add(new double[] { right + b2, 0.0 });
					points.Add(new double[] { right, 0.0 });
				}
				else
				{
					if (h1 > 0 && b1 != 0)
					{
						points.Add(new double[] { left, -h1 });
						points.Add(new double[] { left - b1, -h1 });
						points.Add(new double[] { left - b1, 0.0 });
					}
					else points.Add(new double[] { left, 0.0 });
					// Right side, downwards: top-right part, then bottom-right part.
					if (h2 > 0 && b2 != 0)
					{
						points.Add(new double[] { right + b2, 0.0 });
						points.Add(new double[] { right + b2, -h2 });
						points.Add(new double[] { right, -h2 });
					}
					else points.Add(new double[] { right, 0.0 });
				}
				if (h3 > 0 && b3 != 0)
				{
					points.Add(new double[] { right, bottom + h3 });
					points.Add(new double[] { right + b3, bottom + h3 });
					points.Add(new double[] { right + b3, bottom });
				}
				else points.Add(new double[] { right, bottom });
			}
			n_Contour = points.Count;
			Contour = new ContourPoint[n_Contour == 0 ? 0 : n_Contour + 1];
			for (int i = 0; i < Contour.Length; i++)
			{
				double[] p = points[i % n_Contour];
				Contour[i] = new ContourPoint();
				Contour[i].X = p[0];
				Contour[i].Y = p[1];
			}
		}
	}
}
