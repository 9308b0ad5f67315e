using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign
{
	/// <summary>Start-up check result (MainForm.CheckSystemRequirements).</summary>
	public enum SystemStatus { Ok, RequirementsNotMet, WrongPlatform }

	/// <summary>Support kinds of a frame node, by its restraint codes (MainForm.Nodes DrawNode).</summary>
	public enum Phase { Slot0, Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, Slot7 }

	/// <summary>Which load of a stack carries the label: the first (Mode0) or the last (Mode1).</summary>
	public enum LoadLabelMode { Mode0, Mode1 }

	/// <summary>How the frame diagram is laid out in its box.</summary>
	public enum Orientation2 { Horizontal2, Vertical2 }

	/// <summary>
	/// Kind of a load case. The order is the order of the load-type list (MainForm.GetItemText
	/// indexes it) and of the label texts 270-281 (MainForm.GetLabel); it is saved with the cases.
	/// </summary>
	public enum LoadType2
	{
		PointLoad, LineLoad, PartialLineLoad, TriangleLoad, TrapezoidLoad, Moment, AxialForce, Torsion, Temperature, Settlement, Prestress, Custom, Roof,
		Default2 = PointLoad, DistributedLoad = LineLoad,
	}

	/// <summary>Kind of a load combination, in the order of the combination-type list (MainForm.GetItemName).</summary>
	public enum CombinationType
	{
		Type1, Type2, Type3, Type4,
		Fundamental = Type1, UGT_Trans = Type1, Characteristic = Type2, OverGang = Type2, QuasiPermanent = Type3, DUWA = Type3,
	}

	/// <summary>Heading kind of a steel check line (MainForm.GetDisplayName, texts 4550-4768); None has no heading.</summary>
	public enum ElementKind
	{
		None, Element01, Element02, Element03, Element04, Element05, Element06, Element07, Element08, Element09, Element10, Element11, Element12,
		Element13, Element14, Element15, Element16, Element17, Element18, Element19, Element20, Element21, Element22, Element23, Element24, Element25,
	}

	/// <summary>Where the data folder of the program lies (Options.DataFolder).</summary>
	public static class Options
	{
		public static Translator.FolderKind DataFolder = Translator.FolderKind.Local;
		public static Translator.FolderKind CurrentFolderKind => DataFolder;
	}

	/// <summary>The language and the design code of the user's settings.</summary>
	public static class ProfileState
	{
		public static string LanguageKey = StringTable.GetFormat(264483);
		public static System.Globalization.CultureInfo CurrentLanguage = System.Globalization.CultureInfo.InvariantCulture;
		public static LanguageStrings.Norms CurrentNorm = LanguageStrings.Norms.Eurocode;
		public static string FormatLanguage(System.Globalization.CultureInfo culture) => culture.Name;
		public static System.Globalization.CultureInfo ParseLanguage(string name)
		{
			try
			{
				return System.Globalization.CultureInfo.GetCultureInfo(name);
			}
			catch (System.Globalization.CultureNotFoundException)
			{
				return System.Globalization.CultureInfo.InvariantCulture;
			}
		}
	}

	/// <summary>Texts of the display settings, looked up by id like LanguageStrings.</summary>
	public static class VisningsSettings
	{
		public static int GuiLanguageType;
		public static string GetString(int id, int language) => StringTable.GetFormat(id);
	}
	public static class VCB008 { public const int ID = 8; }
	public static class VCB009 { public const int ID = 9; }
	public static class VCB010 { public const int ID = 10; }
	public static class VCB011 { public const int ID = 11; }
	public static class VCB012 { public const int ID = 12; }
	public static class VCB013 { public const int ID = 13; }
	public static class VCB014 { public const int ID = 14; }
	public static class VCB015 { public const int ID = 15; }
	public static class VCB016 { public const int ID = 16; }

	/// <summary>A settings file of sections and keys (key=value lines under [section]).</summary>
	public class ConfigStore
	{
		private readonly string path;
		private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

		public ConfigStore(string path)
		{
			this.path = path;
			if (!File.Exists(path))
			{
				return;
			}
			Dictionary<string, string> section = null;
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					section = Section(line.Substring(1, line.Length - 2));
				}
				else if (section != null && line.Contains("="))
				{
					section[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
			}
		}

		private Dictionary<string, string> Section(string name)
		{
			if (!sections.TryGetValue(name, out Dictionary<string, string> section))
			{
				sections[name] = section = new Dictionary<string, string>();
			}
			return section;
		}

		public string ReadString(string section, string key, string defaultValue) => Section(section).TryGetValue(key, out string value) ? value : defaultValue;

		public int ReadInt(string section, string key, string defaultValue) => int.TryParse(ReadString(section, key, defaultValue), out int value) ? value : 0;

		public void WriteString(string section, string key, string value)
		{
			Section(section)[key] = value ?? "";
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, sections.SelectMany(s => new[] { "[" + s.Key + "]" }.Concat(s.Value.Select(v => v.Key + "=" + v.Value))));
		}

		public void WriteValue(string section, string key, int value) => WriteString(section, key, value.ToString());

		public void WriteBool(string section, string key, bool value) => WriteString(section, key, value.ToString());
	}

	/// <summary>The recent files, most recent first, shown in the recent-files list of the bars.</summary>
	public class HistoryList
	{
		private readonly IList<string> entries;
		public HistoryList(IList<string> entries) { this.entries = entries; }
		public int Count => entries.Count;
		public string this[int index] => entries[index];

		/// <summary>Puts a file at the top; a file already listed moves up. A line of the history
		/// file that names no existing file (its line format is a string-table text) is not listed.</summary>
		public void AddEntry(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return;
			}
			entries.Remove(fileName);
			entries.Insert(0, fileName);
		}

		/// <summary>The date the file was last written, as a second column of the history file.</summary>
		public string GetEntryInfo(string fileName) => File.Exists(fileName) ? File.GetLastWriteTime(fileName).ToString("s") : "";
	}

	/// <summary>A program node of the tree with its description.</summary>
	public class ProgramEntry
	{
		public string Description;
		public TreeListNode Node;
		public ProgramEntry(string description, TreeListNode node) { Description = description; Node = node; }
	}

	/// <summary>A calculation copied with Ctrl+C, to be put in place of another.</summary>
	public class CopyBuffer
	{
		public GalveZo.Berekening Calculation;
	}

	/// <summary>A point of a drawing in screen pixels.</summary>
	public class ScreenPoint
	{
		public double X, Y;
		public ScreenPoint(double x, double y) { X = x; Y = y; }
	}

	/// <summary>Where a drag on a drawing now is.</summary>
	public class DragCurrentInfo : ScreenPoint
	{
		public DragCurrentInfo(double x, double y) : base(x, y) { }
	}

	/// <summary>
	/// The user's profile: the folder under the program's settings where the settings, the profile
	/// catalogue and the recent files of that user are kept. The chosen profile is remembered.
	/// </summary>
	public class ProfileManager : Form
	{
		/// <summary>Runtime version the program needs (the major version of the .NET runtime).</summary>
		public int RequiredLevel = 4;
		/// <summary>Half the bits of the process the program needs (32: a 64-bit process).</summary>
		public int SystemLevel = 32;
		private readonly ComboBox names = new ComboBox { Dock = DockStyle.Top };
		private string selection;
		private bool saving;

		/// <param name="root">The program's settings folder; each profile is a folder in it.</param>
		public ProfileManager(string root)
		{
			Root = root;
			Size = new Size(320, 120);
			StartPosition = FormStartPosition.CenterParent;
			var ok = new SimpleButton { Text = "\u2713", Dock = DockStyle.Bottom };
			ok.Click += (s, e) => { if (names.Text.Trim().Length > 0) { Select(names.Text.Trim()); DialogResult = DialogResult.OK; } };
			Controls.Add(names);
			Controls.Add(ok);
			AcceptButton = ok;
			selection = File.Exists(SelectionFile) ? File.ReadAllText(SelectionFile).Trim() : null;
			ReloadProfiles();
		}

		private readonly string Root;
		private string SelectionFile => Root + "profile";

		/// <summary>Chooses a profile (a new name makes a new profile) and remembers the choice.</summary>
		public void Select(string name)
		{
			selection = name;
			Write();
		}

		private void Write()
		{
			Directory.CreateDirectory(Root + selection);
			File.WriteAllText(SelectionFile, selection);
		}

		public bool HasSelection() => !string.IsNullOrEmpty(selection);

		/// <summary>Makes the chosen profile the one whose folder the program uses.</summary>
		public void ApplySelection() => MainForm.profileFolderName = selection ?? "";

		/// <summary>Lists the profiles found in the settings folder.</summary>
		public void ReloadProfiles()
		{
			names.Items.Clear();
			if (Directory.Exists(Root))
			{
				names.Items.AddRange(Directory.GetDirectories(Root).Select(Path.GetFileName).ToArray());
			}
			names.Text = selection ?? "";
		}

		public void BeginSave() => saving = true;

		public void EndSave()
		{
			if (saving && HasSelection())
			{
				Write();
			}
			saving = false;
		}
	}

	/// <summary>The program's options: where its data folder lies.</summary>
	public class OptionsForm : Form
	{
		public OptionsForm(MainForm owner)
		{
			Size = new Size(320, 200);
			StartPosition = FormStartPosition.CenterParent;
			var kinds = new RadioGroup { Dock = DockStyle.Fill };
			foreach (Translator.FolderKind kind in new[] { Translator.FolderKind.Local, Translator.FolderKind.Standard, Translator.FolderKind.Shared, Translator.FolderKind.Custom })
			{
				kinds.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(kind, kind.ToString()));
			}
			kinds.EditValue = Options.DataFolder;
			var ok = new SimpleButton { Text = "\u2713", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			ok.Click += (s, e) => Options.DataFolder = (Translator.FolderKind)kinds.EditValue;
			Controls.Add(kinds);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}

	/// <summary>About the program: its name and version.</summary>
	public class AboutForm : Form
	{
		public AboutForm(MainForm owner)
		{
			Size = new Size(360, 160);
			StartPosition = FormStartPosition.CenterParent;
			Text = Application.ProductName;
			Controls.Add(new LabelControl { Text = Application.ProductName + " " + Application.ProductVersion, Dock = DockStyle.Fill });
		}
	}

	/// <summary>Progress of a batch over files.</summary>
	public class ProgressForm : Form
	{
		public LabelControl statusLabel = new LabelControl { Dock = DockStyle.Top };
		public ProgressBarControl progressBar = new ProgressBarControl { Dock = DockStyle.Top };

		public ProgressForm()
		{
			Size = new Size(400, 100);
			Controls.Add(progressBar);
			Controls.Add(statusLabel);
		}
	}

	/// <summary>The PDF files appended to the report of the project (Project.m_PdfMerge).</summary>
	public class MergeForm : Form
	{
		public MergeForm()
		{
			Size = new Size(480, 300);
			StartPosition = FormStartPosition.CenterParent;
			List<GalveZo.IPdfMerge> merges = AppConstants.MainForm.Project.m_PdfMerge;
			var list = new ListBox { Dock = DockStyle.Fill };
			list.Items.AddRange(merges.Select(m => (object)m.m_file).ToArray());
			var add = new SimpleButton { Text = "+", Dock = DockStyle.Bottom };
			add.Click += (s, e) =>
			{
				using (var dialog = new OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf" })
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						merges.Add(new GalveZo.IPdfMerge(Path.GetFileNameWithoutExtension(dialog.FileName), dialog.FileName));
						list.Items.Add(dialog.FileName);
						AppConstants.MainForm.Modified = true;
					}
				}
			};
			var remove = new SimpleButton { Text = "-", Dock = DockStyle.Bottom };
			remove.Click += (s, e) =>
			{
				if (list.SelectedIndex >= 0)
				{
					merges.RemoveAt(list.SelectedIndex);
					list.Items.RemoveAt(list.SelectedIndex);
					AppConstants.MainForm.Modified = true;
				}
			};
			Controls.Add(list);
			Controls.Add(add);
			Controls.Add(remove);
		}
	}

	/// <summary>The psi and load factor of one case in a combination.</summary>
	public class LoadFactorDialog : Form
	{
		public double Psi { get => (double)psiEdit.Value; set => psiEdit.Value = (decimal)value; }
		public double LoadFactor { get => (double)factorEdit.Value; set => factorEdit.Value = (decimal)value; }
		private readonly SpinEdit psiEdit = new SpinEdit { Dock = DockStyle.Top };
		private readonly SpinEdit factorEdit = new SpinEdit { Dock = DockStyle.Top };

		public LoadFactorDialog()
		{
			Size = new Size(240, 140);
			StartPosition = FormStartPosition.Manual;
			psiEdit.Properties.Increment = 0.1m;
			factorEdit.Properties.Increment = 0.05m;
			var ok = new SimpleButton { Text = "\u2713", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			Controls.Add(factorEdit);
			Controls.Add(psiEdit);
			Controls.Add(ok);
			AcceptButton = ok;
		}

		/// <summary>The factors of a case of a combination, as the combination's grid holds them.</summary>
		public void SetValues(CombinationType combination, LoadType2 loadType, double psi, double loadFactor)
		{
			Psi = psi;
			LoadFactor = loadFactor;
		}
		public void Initialize(CombinationType combination, LoadType2 loadType, double psi, double loadFactor) => SetValues(combination, loadType, psi, loadFactor);
	}
}

namespace ConcreteDesign
{
	/// <summary>A load of a beam as the frame drawing stacks it: its place in the case's list, its level in the stack and where its label goes.</summary>
	public class LoadItem
	{
		public int Index;
		public GalveZo.IBeamLoad BeamLoad;
		public int Level;
		public float LabelOffset;
		public int Concentrated;
	}

	/// <summary>Loads in drawing order: by start, the longer of two at one start first, so shorter loads stack on it.</summary>
	public class LoadOrderComparer : IComparer<LoadItem>
	{
		public int Compare(LoadItem x, LoadItem y)
		{
			int byStart = x.BeamLoad.a.CompareTo(y.BeamLoad.a);
			return byStart != 0 ? byStart : (y.BeamLoad.b - y.BeamLoad.a).CompareTo(x.BeamLoad.b - x.BeamLoad.a);
		}
	}

	/// <summary>Labels in drawing order: level by level, then along the beam.</summary>
	public class LabelOrderComparer : IComparer<LoadItem>
	{
		public int Compare(LoadItem x, LoadItem y)
		{
			int byLevel = x.Level.CompareTo(y.Level);
			return byLevel != 0 ? byLevel : x.LabelOffset.CompareTo(y.LabelOffset);
		}
	}

	/// <summary>
	/// A shape drawn on the frame canvas that the mouse can hit: its outline in screen pixels and
	/// the load it belongs to (Index; AddFilledShape sets it as LoadIndex). XMin..XMax is the span a
	/// label covers along the beam.
	/// </summary>
	public class PathSegment
	{
		public PointF[] Points;
		public float XMin, XMax;
		public bool HasRange;
		public int Index = -1;
		public int LoadIndex { get => Index; set => Index = value; }
		public int PreviousIndex = -1, NextIndex = -1;
		public int ItemType, SecondaryType;

		/// <summary>Whether the point lies inside the outline (even-odd rule).</summary>
		public bool Contains(double x, double y)
		{
			bool inside = false;
			for (int i = 0, j = Points.Length - 1; i < Points.Length; j = i++)
			{
				if ((Points[i].Y > y) != (Points[j].Y > y) && x < (Points[j].X - Points[i].X) * (y - Points[i].Y) / (Points[j].Y - Points[i].Y) + Points[i].X)
				{
					inside = !inside;
				}
			}
			return inside;
		}
	}
}
