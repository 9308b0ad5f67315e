namespace ConcreteDesign
{
	public partial class LanguageStrings
	{
		/// <summary>Which page folder PageSelectForm shows its pages from.</summary>
		public FolderKind Folder = FolderKind.Default;
	}
}
