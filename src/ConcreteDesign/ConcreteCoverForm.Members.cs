using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using UtlLibrary;

namespace ConcreteDesign
{
	public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>Last value each numeric edit held, kept while its text cannot be read.</summary>
		private readonly Dictionary<Control, double> lastValues = new Dictionary<Control, double>();
		/// <summary>The model value each numeric edit shows, used until the edit has been read once.</summary>
		private readonly Dictionary<Control, Func<double>> modelValues = new Dictionary<Control, Func<double>>();

		/// <summary>The contour profile of the dialog under the name the drawings use.</summary>
		public CProf Outline { get { return profile; } }

		/// <summary>Torsion constant (mm⁴) of one part of a built-up section, from its outline.</summary>
		public double TorsionConstant(ModelConfig part)
		{
			ContourOffsetter section = new ContourOffsetter();
			section.CalcCrossSection(new[] { part }, 1, 3);
			return section.TorsionConstant;
		}

		public List<ReinforcementBar> ParseBars(string text) { return ParseBarGroups(text); }
		public List<ReinforcementBar> ParseReinforcementBars(string text) { return ParseBarGroups(text); }

		public void ClearErrors() { validator.ClearErrors(); }

		/// <summary>
		/// Reads a number from edit. Text that is no number, or a number outside min..max, sets an
		/// error of the given level on the edit; text that is no number gives the edit's last
		/// value (its model value before the first read). With allowEmpty an empty text gives min
		/// without an error.
		/// </summary>
		private double ReadCheckedValue(Control edit, string name, double min, double max, bool allowEmpty, DevExpress.XtraEditors.DXErrorProvider.ErrorType level)
		{
			string text = edit.Text == null ? "" : edit.Text.Trim();
			double value;
			if (text.Length == 0 && allowEmpty)
			{
				validator.SetError(edit, null);
				return min;
			}
			if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
				&& !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				validator.SetError(edit, name, level);
				if (lastValues.TryGetValue(edit, out value)) return value;
				Func<double> model;
				return modelValues.TryGetValue(edit, out model) ? model() : min;
			}
			lastValues[edit] = value;
			if (value < min || value > max)
				validator.SetError(edit, name, level);
			else
				validator.SetError(edit, null);
			return value;
		}

		/// <summary>
		/// Checks the bar text of an edit: a group that gives no bar of positive size sets a
		/// warning on the edit. With check set an empty text is an error too.
		/// </summary>
		public bool CheckBarPositions(Control edit, bool check)
		{
			string text = edit.Text == null ? "" : edit.Text.Trim();
			if (text.Length == 0)
			{
				if (check) validator.SetError(edit, Geometry.Strings.GetText(397), ErrorLevelSecondary);
				else validator.SetError(edit, null);
				return !check;
			}
			foreach (ReinforcementBar bar in ParseBarGroups(text))
			{
				if (bar.Area <= 0.0)
				{
					validator.SetError(edit, Geometry.Strings.GetText(397), ErrorLevelSecondary);
					return false;
				}
			}
			validator.SetError(edit, null);
			return true;
		}

		public bool ValidateBarText(Control edit, bool check) => CheckBarPositions(edit, check);
		public List<ReinforcementBar> ParseBarSpacings(string text) => ParseBarGroups(text);

		/// <summary>Clears the marks the bar-text checks left on the edits.</summary>
		public void ResetState() => validator.ClearErrors();

		/// <summary>Checks the bar text of a main or second layer (top or bottom face).</summary>
		private void f_convertBijleggingNaarEquivalenteWap(ButtonEdit edit, bool top)
		{
			CheckBarPositions(edit, false);
		}

		/// <summary>
		/// Ends the rules of the element kind shown so far when the kind changes: the layer and
		/// distribution-bar settings of a slab do not apply to a beam.
		/// </summary>
		private void f_EindigOudeElementRekenFormule()
		{
			CoverMode chosen = (CoverMode)((int)sizeCombo.SelectedIndex + 1);
			if (chosen == ConcreteProfile.m_element || chosen != CoverMode.Beam) return;
			ConcreteProfile.m_laag_hoofdwapening_boven = 1;
			ConcreteProfile.m_laag_hoofdwapening_onder = 1;
			ConcreteProfile.m_diameter_verdeelwapening_boven = 0;
			ConcreteProfile.m_diameter_verdeelwapening_onder = 0;
		}

		/// <summary>Clears errors, edit flags and the hovered dimension before the form loads.</summary>
		private void ResetInputs()
		{
			lastValues.Clear();
			ResetEditFlags();
			hoveredHandle = DragHandle.None;
			IsDirty = false;
		}

		/// <summary>After the data transfer: enables what depends on it and redraws the active page.</summary>
		private void RefreshState()
		{
			isCheckingInput = false;
			modulusEdit.Enabled = OverrideEnabled;
			aggregateEdit.Enabled = ConcreteProfile.m_bwap_boven2de;
			admixtureEdit.Enabled = ConcreteProfile.m_bwap_onder2de;
			if (ActiveTab == MaterialType.Concrete)
			{
				UpdateSectionProperties();
				UpdateCoverPreview();
			}
			else
			{
				UpdateSectionReport();
				Preview.Invalidate();
			}
		}

		private void UpdateCoverPreview()
		{
			IsDirty = false;
			UpdateSectionProperties();
			coverPicture.Invalidate();
		}

		/// <summary>Sets the mean modulus Ecm (EN 1992-1-1, Table 3.1) of a concrete strength class.</summary>
		private void LoadConcreteModulus(string grade)
		{
			if (string.IsNullOrEmpty(grade)) return;
			SectionCalculator.SectionData concrete = (SectionCalculator.SectionData)(object)new Material().Create(Material.MaterialType.Rolled, grade, ConcreteProfile.m_kruip, AppConstants.Services.ProjectSettings.m_AnnexCode, false);
			ElasticModulus = concrete.Results[5];
		}

		/// <summary>The shapes of the steel page, in the order SelectShapeIndex uses.</summary>
		private void UpdateShapeItems()
		{
			SectionShape[] shapes = { SectionShape.Standard, SectionShape.Channel, SectionShape.Angle, SectionShape.Tee, SectionShape.Box,
				SectionShape.Round, SectionShape.Custom, SectionShape.Pipe, SectionShape.Rail };
			shapeCombo.Properties.Items.Clear();
			for (int i = 0; i < shapes.Length; i++)
				shapeCombo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(shapes[i].ToString(), shapes[i], i));
		}

		/// <summary>Fills the grade lists: steel (EN 1993-1-1, Table 3.1), concrete (EN 1992-1-1, Table 3.1), reinforcing steel and timber classes.</summary>
		public void UpdateMaterialList()
		{
			string[] steel = { "S235", "S275", "S355", "S420", "S460" };
			string[] concrete = { "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50", "C45/55", "C50/60", "C55/67", "C60/75", "C70/85", "C80/95", "C90/105" };
			string[] rebar = { "B500A", "B500B", "B500C" };
			gradeCombo.Properties.Items.Clear();
			gradeCombo.Properties.Items.AddRange(steel);
			foreach (ComboBoxEdit combo in new ComboBoxEdit[] { ultimateCombo, modulusCombo, concreteGradeComboBox })
			{
				combo.Properties.Items.Clear();
				combo.Properties.Items.AddRange(concrete);
			}
			yieldCombo.Properties.Items.Clear();
			yieldCombo.Properties.Items.AddRange(rebar);
			optionThreeCombo.Properties.Items.Clear();
			if (TimberModel != null)
			{
				foreach (En1995Model.StrengthClass strength in Enum.GetValues(typeof(En1995Model.StrengthClass)))
					optionThreeCombo.Properties.Items.Add(TimberModel.GetStrengthClassText(strength));
			}
		}

		/// <summary>
		/// Fills the grade lists and selects the product of the active material, without running
		/// the change handlers (the caller has set modulus and density).
		/// </summary>
		public void UpdateMaterial()
		{
			bool checking = isCheckingInput;
			isCheckingInput = true;
			UpdateMaterialList();
			if (SelectedProduct != null)
			{
				if (ActiveTab == MaterialType.GeneralTab || ActiveTab == MaterialType.Wood) gradeCombo.Text = SelectedProduct;
				else if (ActiveTab == MaterialType.Concrete || ActiveTab == MaterialType.Glulam) concreteGradeComboBox.Text = SelectedProduct;
				else if (ActiveTab == MaterialType.SectionTab) optionThreeCombo.Text = SelectedProduct;
			}
			isCheckingInput = checking;
		}

		public void RefreshMaterial() { UpdateMaterial(); }
		public void ApplyMaterial() { UpdateMaterial(); }
		public void LoadMaterial() { UpdateMaterial(); }
		public void ResetComboMaterials() { UpdateMaterial(); }
		public void ClearSelection() { ClearSelectedItems(); }

		/// <summary>
		/// Replaces the bars of the section by the bars of each group: at the group's level (the outer face of
		/// the bars, so a top bar's centre lies half a diameter lower), across the width the
		/// contour has at that level less the side cover and the stirrup. A count of bars is
		/// spread evenly, bars at a spacing are centred, an area per metre becomes one bar of that
		/// area in the middle.
		/// </summary>
		public void BuildLayers(SectionSolver section, List<BarGroupEntry> groups)
		{
			Material steel = new Material().Create(Material.MaterialType.Welded, ConcreteProfile.m_betonstaalsoort, AppConstants.Services.ProjectSettings.m_AnnexCode);
			section.Bars.Clear();
			section.Samples.Clear();
			double inset = ConcreteProfile.m_c_zijkant + (section.Mode == CoverMode.Beam ? ConcreteProfile.m_bgldiam : 0);
			for (int g = 0; g < groups.Count; g++)
			{
				BarGroupEntry group = groups[g];
				foreach (ReinforcementBar parsed in ParseBarGroups(group.Text))
				{
					double d = parsed.Kind == LoadType.Area ? Math.Sqrt(4.0 * parsed.Area / Math.PI) : parsed.Diameter;
					if (d <= 0.0) continue;
					double y = group.Position == BarPosition.Top ? group.Level - d / 2.0 : group.Level + d / 2.0;
					double width, left, right;
					if (profileData == null || ContourWidth(y, out width, out left, out right) == 0) continue;
					double xl = left + inset + d / 2.0, xr = right - inset - d / 2.0;
					List<double> positions = new List<double>();
					if (parsed.Kind == LoadType.Bar)
					{
						for (int i = 0; i < parsed.Count; i++)
							positions.Add(parsed.Count == 1 ? (xl + xr) / 2.0 : xl + (xr - xl) * i / (parsed.Count - 1));
					}
					else if (parsed.Kind == LoadType.Stud && parsed.Spacing > 0.0)
					{
						int n = (int)Math.Floor((xr - xl) / parsed.Spacing + 1e-9) + 1;
						double start = (xl + xr - (n - 1) * parsed.Spacing) / 2.0;
						for (int i = 0; i < n; i++) positions.Add(start + i * parsed.Spacing);
					}
					else positions.Add((xl + xr) / 2.0);
					foreach (double x in positions)
					{
						ReinforcementBar bar = parsed.Kind == LoadType.Stud ? new ReinforcementBar((int)Math.Round(d), parsed.Spacing) : new ReinforcementBar(1, (int)Math.Round(d));
						bar.Kind = parsed.Kind;
						bar.X = x;
						bar.Y = y;
						section.AddBar(bar, x, y, d, steel, g);
					}
				}
			}
		}

		private int ContourWidth(double level, out double width, out double left, out double right)
		{
			return new ContourOffsetter().FindExtremes(profileData.Contour, profileData.n_Contour, level, out width, out left, out right);
		}

		private void OnCoverPaint(object sender, PaintEventArgs e)
		{
			DrawSection(e.Graphics, coverPicture.Width, coverPicture.Height, DrawMode.Active, true, true);
		}

		private void OnCoverMouseMove(object sender, MouseEventArgs e)
		{
			mouseX = e.X;
			mouseY = e.Y;
			coverPicture.Invalidate();
		}

		/// <summary>The steel page shape combo: the chosen shape is drawn and reported.</summary>
		private void OnShapeChanged(object sender, EventArgs e)
		{
			if (isCheckingInput || shapeCombo.SelectedIndex < 0) return;
			plotType = (SectionShape)shapeCombo.Properties.Items[shapeCombo.SelectedIndex].Value;
			IsDirty = false;
			UpdateSectionReport();
			Preview.Invalidate();
		}

		/// <summary>The rotation choices -90, 0, 90 and 180 degrees; the last choice keeps the typed angle.</summary>
		private void OnAngleModeChanged(object sender, EventArgs e)
		{
			if (isCheckingInput) return;
			double[] angles = { -90.0, 0.0, 90.0, 180.0 };
			if (modeGroup.SelectedIndex >= 0 && modeGroup.SelectedIndex < angles.Length)
				nameEdit.Text = angles[modeGroup.SelectedIndex].ToString(CultureInfo.CurrentCulture);
			OnSectionRefresh(sender, e);
			UpdateSectionReport();
		}
	}
}
