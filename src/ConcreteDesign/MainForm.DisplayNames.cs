using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.DXErrorProvider;
using System.IO;

namespace ConcreteDesign
{
    public partial class MainForm : RibbonForm
    {
        #region MenuBar Functions

        /// <summary>
        /// The five annex writers share one format and one translated prefix. They differ only in
        /// the text source and the trailing space, which is one unit here and in the fourth and
        /// fifth, and two in the second and third.
        /// </summary>
        public void LogFirstDetail()
        {
            Builder.WriteText(string.Format(StringTable.GetFormat(264292), translator.GetString(483), GetAnnexHeading()), false, "");
            Builder.AddSpace(1f);
        }

        public void LogSecondDetail()
        {
            Builder.WriteText(string.Format(StringTable.GetFormat(264292), translator.GetString(483), GetAnnexSubheading()), false, "");
            Builder.AddSpace(1f);
            Builder.AddSpace(1f);
        }

        public void LogThirdDetail()
        {
            Builder.WriteText(string.Format(StringTable.GetFormat(264292), translator.GetString(483), GetAnnexFooter()), false, "");
            Builder.AddSpace(1f);
            Builder.AddSpace(1f);
        }

        public void LogFourthDetail()
        {
            Builder.WriteText(string.Format(StringTable.GetFormat(264292), translator.GetString(483), GetAnnexLabel()), false, "");
            Builder.AddSpace(1f);
        }
                
        public void LogFifthDetail()
        {
            Builder.WriteText(string.Format(StringTable.GetFormat(264292), translator.GetString(483), GetAnnexSummary()), false, "");
            Builder.AddSpace(1f);
        }
        #endregion

        #region checkItemsClick
        /// <summary>
        /// Despite its name, this writes the current language, the stored value and the option
        /// state into the settings section, then saves the window bounds.
        /// </summary>
        private void LoadSettings()
        {
            Config.WriteString(StringTable.GetFormat(35030), ProfileState.LanguageKey, ProfileState.FormatLanguage(ProfileState.CurrentLanguage));
            Config.WriteString(StringTable.GetFormat(35030), StringTable.GetFormat(264476), storedValue);
            SaveWindowBounds();


            Config.WriteBool(StringTable.GetFormat(35030), StringTable.GetFormat(264507), OptionCheckItem.Checked);
            // Runs only after the option state has been written, so ApplyOptions works from the
            // value just persisted.
            ApplyOptions();
        }
        /// <summary>
        /// Reads the language from settings, falling back to the installed Windows UI culture name
        /// when none is stored.
        /// </summary>
        private void InitializeCulture()
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InstalledUICulture;
            ProfileState.CurrentLanguage = ProfileState.ParseLanguage(Config.ReadString(StringTable.GetFormat(35030), ProfileState.LanguageKey, culture.Name));
            // With no stored entry, storedValue becomes an empty string, not null.
            storedValue = Config.ReadString(StringTable.GetFormat(35030), StringTable.GetFormat(264476), "");
        }
        #endregion

        private void FilterFileLines(string sourcePath, string targetPath)
        {

            StreamReader reader;
            StreamWriter writer;
            string line = null;
            // Only IOException is caught, and then the method returns without copying; any other
            // exception from opening the files reaches the caller.
            try
            {
                reader = new System.IO.StreamReader(sourcePath);
                writer = new System.IO.StreamWriter(targetPath);
            }
            catch (System.IO.IOException)
            {
                return;
            }
            // ReadLine strips each line ending and WriteLine appends Environment.NewLine, so the
            // copy always uses the platform newline and ends with one, even if the source's last
            // line had none.
            while ((line = reader.ReadLine()) != null)
            {
                // The removal runs on the already replaced line, so it also strips any of its text
                // that the first replacement produced.
                line = line.Replace(StringTable.GetFormat(62441), StringTable.GetFormat(3571)).Replace(StringTable.GetFormat(21760), "");
                writer.WriteLine(line);
            }
            if (reader != null)
            {
                reader.Close();
            }

            if (writer != null)
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Maps an element kind to its translated name. None and any value not listed give an empty
        /// string.
        /// </summary>
        public string GetDisplayName(ElementKind kind)
        {
            switch (kind)
            {
                case ElementKind.Element01:
                    return translator.GetString(4550);
                case ElementKind.Element02:
                    return translator.GetString(4551);
                case ElementKind.Element03:
                    return translator.GetString(4552);
                case ElementKind.Element04:
                    return translator.GetString(4553);
                case ElementKind.Element05:
                    return translator.GetString(4554);
                case ElementKind.Element06:
                    return translator.GetString(4555);
                // Element07 to Element10 share one translated name, so callers cannot tell them
                // apart by this text.
                case ElementKind.Element07:
                case ElementKind.Element08:
                case ElementKind.Element09:
                case ElementKind.Element10:
                    return translator.GetString(4556);
                case ElementKind.Element11:
                    return translator.GetString(4557);
                case ElementKind.Element12:
                    return translator.GetString(4558);
                case ElementKind.Element13:
                    return translator.GetString(4559);
                case ElementKind.Element14:
                    return translator.GetString(4566);
                case ElementKind.Element15:
                    return translator.GetString(4780);
                case ElementKind.Element16:
                    return translator.GetString(4760);
                case ElementKind.Element17:
                    return translator.GetString(4761);
                case ElementKind.Element18:
                    return translator.GetString(4773);
                case ElementKind.Element19:
                    return translator.GetString(4762);
                case ElementKind.Element20:
                    return translator.GetString(4763);
                case ElementKind.Element21:
                    return translator.GetString(4764);
                case ElementKind.Element22:
                    return translator.GetString(4765);
                case ElementKind.Element23:
                    return translator.GetString(4766);
                case ElementKind.Element24:
                    return translator.GetString(4767);
                case ElementKind.Element25:
                    return translator.GetString(4768);
                case ElementKind.None:
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Maps a section kind to its translated name. The string ids run in step with the
        /// sections, from 1031000 for Section01 to 1031011 for Section12. None and unlisted values
        /// give an empty string.
        /// </summary>
        public string GetDisplayName(SectionKind kind)
        {
            switch (kind)
            {
                case SectionKind.Section01:
                    return translator.GetString(1031000);
                case SectionKind.Section02:
                    return translator.GetString(1031001);
                case SectionKind.Section03:
                    return translator.GetString(1031002);
                case SectionKind.Section04:
                    return translator.GetString(1031003);
                case SectionKind.Section05:
                    return translator.GetString(1031004);
                case SectionKind.Section06:
                    return translator.GetString(1031005);
                case SectionKind.Section07:
                    return translator.GetString(1031006);
                case SectionKind.Section08:
                    return translator.GetString(1031007);
                case SectionKind.Section09:
                    return translator.GetString(1031008);
                case SectionKind.Section10:
                    return translator.GetString(1031009);
                case SectionKind.Section11:
                    return translator.GetString(1031010);
                case SectionKind.Section12:
                    return translator.GetString(1031011);
                case SectionKind.None:
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Only Element01 to Element13 have a description. Every other kind, including None, gives
        /// an empty string.
        /// </summary>
        public string GetDescription(ElementKind kind)
        {
            switch (kind)
            {
                case ElementKind.Element01:
                    return StringTable.GetFormat(32087);
                case ElementKind.Element02:
                    return StringTable.GetFormat(32098);
                case ElementKind.Element03:
                    return StringTable.GetFormat(264333);
                case ElementKind.Element04:
                    return StringTable.GetFormat(264344);
                case ElementKind.Element05:
                    return StringTable.GetFormat(264355);
                case ElementKind.Element06:
                    return StringTable.GetFormat(264366);
                case ElementKind.Element07:
                    return StringTable.GetFormat(264377);
                case ElementKind.Element08:
                    return StringTable.GetFormat(264388);
                case ElementKind.Element09:
                    return StringTable.GetFormat(264403);
                case ElementKind.Element10:
                    return StringTable.GetFormat(264418);
                case ElementKind.Element11:
                    return StringTable.GetFormat(264433);
                case ElementKind.Element12:
                    return StringTable.GetFormat(264446);
                case ElementKind.Element13:
                    return StringTable.GetFormat(264461);
            }
            return "";
        }
    }
}
