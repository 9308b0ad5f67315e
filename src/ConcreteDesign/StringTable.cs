namespace ConcreteDesign
{
    /// <summary>
    /// The program's invariant string table, looked up by id. The table itself is not part of
    /// this source: every lookup returns a marker made from the id alone, "#id|*". It is stable,
    /// so serialization keys match on write and read, harmless as a format string and valid as a
    /// file-dialog filter. ResourceText and Labels are other names of this class.
    /// </summary>
    public static class StringTable
    {
        public static string GetFormat(int id) => "#" + id + "|*";
        public static string Get(int id) => GetFormat(id);
        public static string GetString(int id) => GetFormat(id);
        public static string T(int id) => GetFormat(id);
    }

    /// <summary>
    /// The language-dependent texts, looked up by id (one instance: MainForm.translator).
    /// Like StringTable it returns the id's marker. Translator is another name of this class.
    /// </summary>
    [System.Serializable]
    public partial class LanguageStrings
    {
        public enum FolderKind { Default, Standard, Alternate, Extended, Custom, Legacy, Local = Default, Shared = Alternate }
        public enum Norms { Eurocode }

        public string tEnglish_Finput_fcd = StringTable.GetFormat(11);

        public string GetText(int id) => StringTable.GetFormat(id);
        public string GetString(int id) => GetText(id);
        public string Get(int id) => GetText(id);
        public string get(int id) => GetText(id);
        public string Translate(int id) => GetText(id);
        public string Get_Text(int id) => GetText(id);
        public string GetWord(int id) => GetText(id);
        public string FL(int id) => GetText(id);
        public string GetTextByKey(int id) => GetText(id);
        public string Text(int id) => GetText(id);
        public string err(int id) => GetText(id);
        public string GetRtParam(int id) => GetText(id);
        public string GetLabel(int id) => GetText(id);
    }
}
