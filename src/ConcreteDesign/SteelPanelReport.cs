using System;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Report and input steps shared by the plain steel panels (WeldParameterEditor, Module202Panel,
	/// Module207Panel, Module209Panel): their modules fill a ResultSet and write nothing themselves.
	/// </summary>
	internal static class SteelPanelReport
	{
		/// <summary>Heading with the calculation's description, then body font.</summary>
		public static void WriteHeading(Berekening calculation)
		{
			MainForm main = AppConstants.MainForm;
			MainForm.ReportWriter writer = main.Builder;
			writer.AddSpace(1f);
			writer.SetFont(main.HeadingFont);
			writer.WriteText(calculation.omschrijving, true, "");
			writer.SetFont(main.BodyFont);
			writer.NewLine();
		}

		/// <summary>One input line: symbol = value unit (the value alone where there is no symbol).</summary>
		public static void WriteInput(string symbol, object value, string unit)
		{
			string format = symbol.Length > 0 ? "{0} = {1} {2}" : "{1} {2}";
			AppConstants.MainForm.Builder.WriteText(string.Format(CultureInfo.CurrentCulture, format, symbol, value, unit), false, "");
			AppConstants.MainForm.Builder.NewLine();
		}

		/// <summary>
		/// The results block, the way MainForm writes a module's results: heading, annex line, the
		/// result lines, then the governing unity check as verdict and in the status bar.
		/// </summary>
		public static void WriteResults(ResultSet res)
		{
			MainForm main = AppConstants.MainForm;
			MainForm.ReportWriter writer = main.Builder;
			LanguageStrings text = main.translator;
			writer.AddSpace(1f);
			writer.SetFont(main.HeadingFont);
			writer.WriteText(text.GetText(180).ToUpper() + StringTable.GetFormat(3571) + text.GetText(694), false, "");
			writer.SetFont(main.BodyFont);
			writer.NewLine(2f);
			main.LogFirstDetail();
			main.BuildReportPages(res.ReportItems);
			if (res.Checks.Count > 0)
			{
				// Largest unity check first: it governs the verdict.
				res.Checks.Sort((first, second) => second.Value.CompareTo(first.Value));
				NamedValue governing = res.Checks[0];
				string ratio = governing.Value != 99999d ? string.Format(StringTable.GetFormat(192270), governing.Value) : "";
				main.infoLabel.Text = string.Format(StringTable.GetFormat(192315), ratio, governing.Name);
				main.placeholderImage.Image = governing.Kind == CheckStatus.Ok ? StatusIcons.bOk : StatusIcons.bCritical;
				writer.AddSpace(1f);
				writer.SetFont(main.HeadingFont);
				if (governing.Value <= 1d)
				{
					writer.WriteText(string.Format(StringTable.GetFormat(32972), text.GetText(5100), text.GetText(5101)), false, "");
				}
				else
				{
					writer.SetFont(main.boldFont);
					writer.SetTextColor(main.accentColor);
					writer.WriteText(string.Format(StringTable.GetFormat(32972), text.GetText(5100), text.GetText(5102)), false, "");
					writer.SetTextColor(Color.Black);
				}
				writer.SetFont(main.BodyFont);
			}
			else
			{
				main.infoLabel.Text = "";
				main.placeholderImage.Image = null;
			}
			writer.AddSpace(1f);
		}

		/// <summary>Reads a number from an editor; an empty or unreadable text keeps the old value.</summary>
		public static double ReadValue(BaseEdit edit, double old)
		{
			double v;
			string s = edit.Text;
			return double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out v) ? v : old;
		}

		/// <summary>Shows a number in an editor.</summary>
		public static void ShowValue(BaseEdit edit, double value)
		{
			edit.Text = value.ToString(CultureInfo.CurrentCulture);
		}
	}
}
