namespace ConcreteDesign
{
	/// <summary>Group under which PageSelectForm lists an entry.</summary>
	public enum EntryGroup { Overview, Tools, Pages, Options, Extras }

	/// <summary>
	/// An entry of PageSelectForm: the module number (Id; as text the tree node key, Label), its
	/// group, caption, image index and tool tip.
	/// </summary>
	public class ListEntry
	{
		public int Id;
		public EntryGroup Group;
		public string Name;
		public int Position;
		public string Note = "";

		public ListEntry(int id, EntryGroup group, string name, int position)
		{
			Id = id;
			Group = group;
			Name = name;
			Position = position;
		}

		public string Label { get { return Id.ToString(); } }
	}
}
