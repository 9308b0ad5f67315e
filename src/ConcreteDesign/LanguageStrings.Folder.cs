namespace ConcreteDesign
{
	public partial class LanguageStrings
	{
		/// <summary>Which page folder PageSelectForm shows its pages from: the data folder chosen in the options.</summary>
		public FolderKind Folder => Options.DataFolder;
	}
}
