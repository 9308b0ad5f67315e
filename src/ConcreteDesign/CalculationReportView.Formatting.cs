using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing;
using System;

namespace ConcreteDesign
{
    public partial class CalculationReportView : XtraUserControl
    {
        //-------------------------------------------------------
        /// <summary>
        /// Formats the value divided by a power of ten
        /// </summary>
        /// <param name="m"> source m </param> 
        /// <param name="v"> power of ten of the unit </param>
        /// <param name="b"> magnitude that sets the number of digits after point </param>
        /// <returns>
        /// m/10^v as text
        /// </returns>
        public string FormatValue(double m, int v, int b)
        {
            double value = Math.Pow(10, v);
            double unit = m / value;
            double digit = Math.Pow(10, b - 1);

            // The test uses the unscaled m, so any m under 0.0001 in size shows "0.0" whatever v
            // is. A larger m can still scale to a tiny unit and get four decimals.
            if (Math.Abs(m) < 0.0001)
            {
                return "0.0";
            }
            else
            {
                if (Options.DataFolder == Translator.FolderKind.Standard)
                {
                    // A unit exactly equal to digit, digit/10 or digit/100 matches none of the
                    // earlier tests and gets four decimals, as does any negative unit. Example:
                    // v=3, b=2 gives digit 10, so m=12345 gives unit 12.345 and the text "12.3".
                    if (unit > digit)
                    {
                        return string.Format("{0:0.0}", unit);
                    }
                    else if (unit > digit / 10 && unit < digit)
                    {
                        return string.Format("{0:0.00}", unit);
                    }
                    else if (unit > digit / 100 && unit < digit / 10)
                    {
                        return string.Format("{0:0.000}", unit);
                    }
                    else
                    {
                        return string.Format("{0:0.0000}", unit);
                    }
                }
                else
                {
                    if (unit > digit)
                    {
                        return string.Format("{0:0.0}", unit);
                    }
                    else if (unit > digit / 10 && unit < digit)
                    {
                        return string.Format("{0:0.00}", unit);
                    }
                    else if (unit > digit / 100 && unit < digit / 10)
                    {
                        return string.Format("{0:0.000}", unit);
                    }
                    else
                    {
                        return string.Format("{0:0.0000}", unit);
                    }

                }
            }
        }
        //---------------------------------------------------------
        public void ApplyLocalizedText()
        {
            inputGroup.Text = AppConstants.Services.Strings.Get(1441);
            resultGroup.Text = AppConstants.Services.Strings.Get(3206);
            // The same caption goes to the label and to the fifth radio item, so the group needs
            // at least five items.
            unitLabel.Text = unitRadioGroup.Properties.Items[4].Description = AppConstants.Services.Strings.Get(207);
            firstLargeItem.Caption = firstItem.Caption = AppConstants.Services.Strings.Get(27);
            fixedPointLargeItem.Caption = fixedPointItem.Caption = AppConstants.Services.Strings.Get(25);
            engineeringLargeItem.Caption = scientificItem.Caption = AppConstants.Services.Strings.Get(29);
            scientificLargeItem.Caption = kilogramItem.Caption = AppConstants.Services.Strings.Get(26);
            grammeLargeItem.Caption = grammeItem.Caption = AppConstants.Services.Strings.Get(24);
            tonLargeItem.Caption = tonItem.Caption = AppConstants.Services.Strings.Get(28);
            copyItem.Caption = AppConstants.Services.Strings.Get(576);
            resetItem.Caption = AppConstants.Services.Strings.Get(543);
            saveItem.Caption = AppConstants.Services.Strings.Get(229);
            printItem.Caption = AppConstants.Services.Strings.Get(525);
            applyButton.Text = AppConstants.Services.Strings.Get(570);
            closeButton.Text = AppConstants.Services.Strings.Get(229);
            helpButton.Text = AppConstants.Services.Strings.Get(102);
            cancelButton.Text = AppConstants.Services.Strings.Get(31);
            roundCheck.Text = AppConstants.Services.Strings.Get(3453);
            (copyEdit.SuperTip.Items).Clear();
            // The tooltip is cleared just above, so calling this again does not add a second title
            // and text.
            ToolTipTitleItem toolTipTitleItem1 = copyEdit.SuperTip.Items.AddTitle(AppConstants.Services.Strings.Get(46));
            copyEdit.SuperTip.Items.Add(AppConstants.Services.Strings.Get(2000));

        }



        //-------------------------------------------------------
        private void SyncInputText(object sender, EventArgs e)
        {
            AppConstants.MainForm.SetSourceFile("", valueEdit.Text);
            AppConstants.MainForm.FileNameControl.Text = valueEdit.Text;
            // When suppressChanges is set, the text is still passed on, but the main window is not
            // marked modified.
            if (!suppressChanges)
                AppConstants.MainForm.IsModified = true;
        }
        //---------------------------------------------------------
        private Color GetFillColor(MaterialType createFileType)
        {
            switch (createFileType)
            {
                case MaterialType.GeneralTab:
                    return Color.LightSteelBlue;
                case MaterialType.Object:
                case MaterialType.Effect:
                    return Color.LightGray;
                case MaterialType.SectionTab:
                    return Color.BurlyWood;
                case MaterialType.Dat:
                    return Color.Khaki;
            }
            // Any type not listed gets the same fill as GeneralTab.
            return Color.LightSteelBlue;
        }
        //-------------------------------------------------------------
        private Color GetBorderColor(MaterialType createFileType)
        {

            switch (createFileType)
            {
                case MaterialType.GeneralTab:
                    return Color.SteelBlue;
                case MaterialType.Object:
                case MaterialType.Effect:
                    return Color.Gray;
                case MaterialType.SectionTab:
                    return Color.Peru;
                case MaterialType.Dat:
                    return Color.DarkKhaki;
            }
            // Any type not listed gets the same border as GeneralTab. Keep these cases in step
            // with GetFillColor so each fill keeps its matching border.
            return Color.SteelBlue;
        }
    }
}
