namespace ConcreteDesign
{
    /// <summary>
    /// Application-wide state. MainForm and Services are set first thing in MainForm's
    /// constructor, because panels and dialogs read them while they are built.
    /// </summary>
    public static partial class AppConstants
    {
        public static MainForm MainForm;
        public static MainForm Services;
        /// <summary>Tag that check titles carry and that is removed before they are shown.</summary>
        public static string csTag = StringTable.GetFormat(8);
        /// <summary>Default bolt size of a new connection.</summary>
        public static string DefaultBolt = StringTable.GetFormat(9);
        /// <summary>File or address the alert's button opens.</summary>
        public static string Footnote = StringTable.GetFormat(10);
    }
}
