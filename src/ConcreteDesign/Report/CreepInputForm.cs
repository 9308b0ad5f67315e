using System;
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>
	/// Input of the creep coefficient phi(t, t0) of EN 1992-1-1 Annex B: relative humidity,
	/// notional size h0, age at loading t0 and cement class. The coefficient is worked out for
	/// the concrete given (SectionCalculator.CalculateCreep) at the end age and shown; it may be
	/// overwritten. CreepCoefficient holds the result after OK.
	/// </summary>
	public class CreepInputForm : Form
	{
		readonly NumericUpDown humidity;
		readonly NumericUpDown notionalSize;
		readonly NumericUpDown loadingAge;
		readonly ComboBox cement;
		readonly NumericUpDown creep;

		/// <summary>The concrete whose mean strength the coefficient uses.</summary>
		public SectionCalculator.SectionData Concrete;

		/// <summary>Age t (days) the coefficient is worked out for.</summary>
		public double EndTime = 100000.0;

		public CreepInputForm()
		{
			DialogRows.Begin(this);
			humidity = DialogRows.Number(this, "RH [%]");
			notionalSize = DialogRows.Number(this, "h0 [mm]");
			loadingAge = DialogRows.Number(this, "t0 [d]");
			cement = DialogRows.Add(this, "S / N / R", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			cement.Items.AddRange(new object[] { "S", "N", "R" });
			creep = DialogRows.Number(this, "\u03c6(t,t0)");
			DialogRows.End(this);
			StartPosition = FormStartPosition.CenterParent;
			humidity.Minimum = 0m;
			humidity.Maximum = 100m;
			cement.SelectedIndex = 1;
			EventHandler update = (s, e) => Calculate();
			humidity.ValueChanged += update;
			notionalSize.ValueChanged += update;
			loadingAge.ValueChanged += update;
			cement.SelectedIndexChanged += update;
		}

		/// <summary>Works the coefficient out from the inputs and shows it.</summary>
		void Calculate()
		{
			if (Concrete == null) return;
			SectionCalculator calculator = new SectionCalculator(null, default(AnnexCode));
			DialogRows.Set(creep, Math.Round(calculator.CalculateCreep(Concrete, NotionalSize, RelativeHumidity, LoadingAge, CementClass, EndTime), 3));
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (CreepCoefficient == 0.0) Calculate();
		}

		public double RelativeHumidity
		{
			get { return DialogRows.Get(humidity); }
			set { DialogRows.Set(humidity, value); }
		}

		public double NotionalSize
		{
			get { return DialogRows.Get(notionalSize); }
			set { DialogRows.Set(notionalSize, value); }
		}

		public double LoadingAge
		{
			get { return DialogRows.Get(loadingAge); }
			set { DialogRows.Set(loadingAge, value); }
		}

		/// <summary>Cement class: 0 S (slow), 1 N (normal), 2 R (rapid).</summary>
		public SectionCalculator.Axis CementClass
		{
			get { return (SectionCalculator.Axis)cement.SelectedIndex; }
			set { cement.SelectedIndex = Math.Max(0, Math.Min(2, (int)value)); }
		}

		public double CreepCoefficient
		{
			get { return DialogRows.Get(creep); }
			set { DialogRows.Set(creep, value); }
		}

		public SectionCalculator.Axis Cement
		{
			get { return CementClass; }
			set { CementClass = value; }
		}

		public double FinalAge
		{
			get { return EndTime; }
			set { EndTime = value; }
		}
	}
}
