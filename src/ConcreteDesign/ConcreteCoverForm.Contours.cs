namespace ConcreteDesign
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;

	public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
	{
		private bool isCheckingInput = false;

		/// <summary>
		/// With a positive strip, this fills BottomLoads from the reduced section, then calls
		/// itself with a zero strip so TopLoads receives the full section. The inner call never
		/// recurses again.
		/// </summary>
		public void BuildSectionContours(double stripWidth, double stripHeight, AnnexCode annexCode)
		{
            UtlLibrary.Material Material1 = new UtlLibrary.Material();
            UtlLibrary.Material Material2 = new UtlLibrary.Material();

            double h = ConcreteProfile.m_h;
            double b = ConcreteProfile.m_b;
			double h1 = ConcreteProfile.m_h1;
			double b1 = ConcreteProfile.m_b1;
			double h2 = ConcreteProfile.m_h2;
			double b2 = ConcreteProfile.m_b2;
			double h3 = ConcreteProfile.m_h3;
			double b3 = ConcreteProfile.m_b3;
			double h4 = ConcreteProfile.m_h4;
			double b4 = ConcreteProfile.m_b4;
			ProfileShape Shape = ConcreteProfile.m_shape;

			Material1 = Material1.Create(UtlLibrary.Material.MaterialType.Rolled, ConcreteProfile.m_betonkwaliteit, ConcreteProfile.m_kruip, annexCode, false);

			// Returns before the segments are cleared, so earlier layers stay in place.
			if ((h < 1) || (b < 1)) // no profile defined
			{
				return;
			}

			// Dimensions of parts that are not in the shape are zeroed. Inverted shapes negate the
			// widths of the remaining parts. A shape with no case keeps all four parts.
			switch (Shape)
			{
				case ProfileShape.Rectangle:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					break;
				case ProfileShape.Part2:
					h1 = 0;
					b1 = 0;
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					break;
				case ProfileShape.Part1:
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					break;
				case ProfileShape.Part3:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					h4 = 0;
					b4 = 0;
					break;
				case ProfileShape.Part4:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					break;
				case ProfileShape.Parts12:
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					break;
				case ProfileShape.Parts34:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					break;
				case ProfileShape.Parts23:
					h1 = 0;
					b1 = 0;
					h4 = 0;
					b4 = 0;
					break;
				case ProfileShape.Parts14:
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					break;
				case ProfileShape.Part2Inverted:
					h1 = 0;
					b1 = 0;
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					b2 = -b2;
					break;
				case ProfileShape.Part1Inverted:
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					b1 = -b1;
					break;
				case ProfileShape.Part3Inverted:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					h4 = 0;
					b4 = 0;
					b3 = -b3;
					break;
				case ProfileShape.Part4Inverted:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					b4 = -b4;
					break;
				case ProfileShape.Parts12Inverted:
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					b1 = -b1;
					b2 = -b2;
					break;
				case ProfileShape.Parts34Inverted:
					h1 = 0;
					b1 = 0;
					h2 = 0;
					b2 = 0;
					b3 = -b3;
					b4 = -b4;
					break;
				case ProfileShape.Parts23Inverted:
					h1 = 0;
					b1 = 0;
					h4 = 0;
					b4 = 0;
					b2 = -b2;
					b3 = -b3;
					break;
				case ProfileShape.Parts14Inverted:
					h2 = 0;
					b2 = 0;
					h3 = 0;
					b3 = 0;
					b1 = -b1;
					b4 = -b4;
					break;
				case ProfileShape.AllInverted:
					b1 = -b1;
					b2 = -b2;
					b3 = -b3;
					b4 = -b4;
					break;
				// Stepped: h loses h1, then h1 is negated and copied into h2 while b2 keeps its
				// value. For example, h=600 and h1=100 give h=500 and h1=h2=-100.
				case ProfileShape.Stepped:
					h = h - h1;
					h1 = -h1;
					h2 = h1;
					h3 = 0;
					b3 = 0;
					h4 = 0;
					b4 = 0;
					break;
			}

			// adjust d for hstrip
			bool bHstrip = false;
			// Both strip sizes must be positive. Width is taken off both sides, so b=300 with
			// stripWidth=50 gives 200.
			if ((stripWidth > 0) && (stripHeight > 0))
			{
				bHstrip = true;
				h = h - stripHeight;
				b = b - 2 * stripWidth;
			}

			// create profile data for checks
			profileData = new UtlLibrary.CProfdata(StringTable.GetFormat(178690), h, b, h1, b1, h2, b2, h3, b3, h4, b4);

			// This shifts the stepped contour by the already negated h1, which is -100 in the
			// example above.
			if (Shape == ProfileShape.Stepped)
			{
				for (int i = 0; i < profileData.n_Contour; i++)
				{
					profileData.Contour[i].y += h1;
				}
			}

			// 1. line elements
			TopLoads.Segments.Clear();
			TopLoads.SetElement(ConcreteProfile.m_element);

			// 2. figure elements

			if (ConcreteProfile.m_bDruklaag && (ConcreteProfile.m_hDruklaag > 1))
			{
				ContourOffsetter FigParams = new ContourOffsetter();

				double splitLevel = -(ConcreteProfile.m_hDruklaag);

				Material2 = Material2.Create(UtlLibrary.Material.MaterialType.Rolled, ConcreteProfile.m_betonkwaliteitDruklaag, ConcreteProfile.m_kruip, annexCode, false);

				if (!bHstrip)
				{
					FigParams.SplitContour(profileData.Contour, profileData.n_Contour, splitLevel, out contourPartsA, out contourPartsACount, out contourPartsB, out contourPartsBCount);

					TopLoads.AddLayer(new ContourLayer(Material2, contourPartsACount, contourPartsA));
					TopLoads.AddLayer(new ContourLayer(Material1, contourPartsBCount, contourPartsB));
				}
				else
				{
					FigParams.SplitContour(profileData.Contour, profileData.n_Contour, splitLevel, out contourPartsC, out contourPartsCCount, out bottomPoints, out bottomCount);

					BottomLoads.AddLayer(new ContourLayer(Material2, contourPartsCCount, contourPartsC));
					BottomLoads.AddLayer(new ContourLayer(Material1, bottomCount, bottomPoints));
				}
			}
			else // normaal figure, return line element in figure kern
			{
				if (!bHstrip)
				{
					TopLoads.AddLayer(new ContourLayer(Material1, profileData.n_Contour, profileData.Contour));
					// The array is shared with profileData, not copied.
					contourPartsA = profileData.Contour;
					contourPartsACount = profileData.n_Contour;
				}
				else
				{
					BottomLoads.AddLayer(new ContourLayer(Material1, profileData.n_Contour, profileData.Contour));
					contourPartsC = profileData.Contour;
					contourPartsCCount = profileData.n_Contour;
				}
			}

			if (bHstrip)
			{
				// restrained region for hstrip
				BuildSectionContours(0, 0, AppConstants.Services.ProjectSettings.m_AnnexCode);
			}
		}

		private void UpdateSectionProperties()
		{
			// Nothing is computed until contours exist, nor for a steel or timber profile, whose values
			// UpdateSectionReport gives (the two share IsDirty: the first to run would win).
			if (TopLoads.Segments.Count == 0 || ActiveTab != MaterialType.Concrete)
			{
				return;
			}

			// The first computation sets IsDirty, and later calls return at once until IsDirty is
			// set false again.
			if (IsDirty)
			{
				return;
			}

			IsDirty = true;
			TopLoads.ComputeProperties();

			SectionArea = TopLoads.BaseArea;

			SectionCalculator.SectionData ConcreteStrength;

			// geometric values
			// maximum overall depth of section ( mm )
			double hmax = Math.Max(ConcreteProfile.m_b, ConcreteProfile.m_h);

			// minimum overall depth of section ( mm )
			double hmin = Math.Min(ConcreteProfile.m_b, ConcreteProfile.m_h);
			// Rectangular torsion constant from the overall b and h only, ignoring the parts. For
			// 600×300: 600·300³·(1/3 − 0.21·0.5·(1 − 0.0625/12)) ≈ 3.71e9 mm⁴.
			double Iy = hmax * Math.Pow(hmin, 3) * ((1.00 / 3.00) - 0.21 * (hmin / hmax) * (1 - (Math.Pow(hmin, 4) / (12 * Math.Pow(hmax, 4)))));

			// b * b ^ 3 * ( 1 / 3 - 0.21 * ( b / h ) * ( 1 - b ^ 4 / ( 12 * h ^ 4 ) ) )
			TorsionalConstant = Iy;

			Inertia = TopLoads.BaseInertia;

			AxialForce = TopLoads.BaseOffset;

			UtlLibrary.Material czal = new UtlLibrary.Material();

			AppConstants.Services.Context.Refresh(false);

			// The cast goes through object, so a result that is not SectionData throws
			// InvalidCastException.
			ConcreteStrength = (SectionCalculator.SectionData)(object)czal.Create(UtlLibrary.Material.MaterialType.Rolled, ConcreteProfile.m_betonkwaliteit, ConcreteProfile.m_kruip, AppConstants.Services.ProjectSettings.m_AnnexCode, false);

			ElasticModulus = ConcreteStrength.Results[5];

			// The flag is true only while code writes the text.
			isCheckingInput = true;
			modulusEdit.Text = string.Format(StringTable.GetFormat(173927), ElasticModulus);
			isCheckingInput = false;

			// Inertia divided by the distance from the centroid to each outer edge. Abs keeps both
			// ratios positive, and a zero distance gives infinity.
			TopSectionModulus = Math.Abs(TopLoads.BaseInertia / (TopLoads.EndX - TopLoads.CentroidX2));
			BottomSectionModulus = Math.Abs(TopLoads.BaseInertia / (TopLoads.CentroidX2 - TopLoads.LowerBound));

			// With area in mm², the division by 1,000,000 gives m². For example, 180,000 mm² with
			// a density of 25 gives 4.5.
			Weight = TopLoads.BaseArea * Density / 1000000;
		}

		public void DrawProfile(System.Drawing.Graphics graphics, double offsetX, double offsetY, DrawMode mode, bool showDimensions)
		{
			DrawSection(graphics, offsetX, offsetY, mode, showDimensions, true);
		}
	}
}
