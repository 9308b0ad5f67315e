using System;
using System.Windows.Forms;
using UtlLibrary;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace ConcreteDesign {
	public class SectionCatalog
	{
		private string textPath;
		private string binaryPath;
		// Profilliste aus txt-Datei
		private List<Material> materials;
		private List<Group> groups;
		public List<Profdata> Profiles;
		private BinaryCursor binaryFile;
		private int profileCount;	//Anzahl Profildaten sätze in binär-Datei
        private int profileStart;	//Startposition Profildatensätze in binär-Datei

		public SectionCatalog(string directory) {
			textPath = directory + StringTable.GetFormat(62502);
			binaryPath = directory + StringTable.GetFormat(62541);
			materials = new List<Material>();
			groups = new List<Group>();
			Profiles = new List<Profdata>();
			// Without the text table, the existing record file is used as it is.
			if (File.Exists(textPath)) {
				LoadText();
			}
		}

		public bool TryGetProfile(string name, double y, double x, double z, ref Profdata profile) {
			return TryFindProfile(name, ref profile);
		}

		public void LoadText()	//read text database
		{
			StreamReader reader;
			string line = null;
			try {
				reader = new StreamReader(textPath);
			} catch (IOException exception) {
				DialogResult result = MessageBox.Show(exception.Message);
				return;
			}
			const System.Globalization.NumberStyles style = NumberStyles.Any;
			// The installed UI culture is copied with only the decimal separator replaced, so the
			// decimal separator does not depend on the machine setting.
			NumberFormatInfo format = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
			format.NumberDecimalSeparator = StringTable.GetFormat(45254);
			string errors = "";
			int lineNumber = 0;
			int groupNumber = 1;
			// Section 3 matches no branch, so rows before the first section header are ignored.
			int section = 3;
			while ((line = reader.ReadLine()) != null)
			{
				lineNumber++;
				if (line.Length == 0) continue;
				if (line.Substring(0, 1) == StringTable.GetFormat(32131)) continue;
				// A group header line sets the group number for the profile rows that follow. It
				// is not skipped and also goes through the checks below.
				if (line.IndexOf(StringTable.GetFormat(62305)) != -1)
				{
					int separator = line.IndexOf(StringTable.GetFormat(62318));
					bool parsed = int.TryParse(line.Substring(separator + 1), out groupNumber);
				}
				if (line == StringTable.GetFormat(32131)) continue;
				if (line == StringTable.GetFormat(62321))
				{
					section = 0;
					continue;
				}
				if (line == StringTable.GetFormat(62338))
				{
					section = 1;
					continue;
				}
				if (line == StringTable.GetFormat(62349))
				{
					section = 2;
					continue;
				}
				// A comma always splits fields, so a comma inside a description or a number splits
				// it too.
				string[] parts = line.Split(new char[]{';', '|', ','});
				if (section == 0)
				{
					// Rows with any other field count are dropped without a message.
					if (parts.Length == 3)
					{
						Material material = new Material();
						// A failed parse is noted in errors and leaves the field at zero. The row
						// is still added.
						if (!int.TryParse(parts[0], out material.Number))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[0]);
						}
						material.desc = parts[1].Replace(StringTable.GetFormat(62441), StringTable.GetFormat(3571)).Trim();
						if (!double.TryParse(parts[2], style, format, out material.ElasticModulus))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[2]);
						}
						materials.Add(material);
					}
				}
				else if (section == 1)
				{
					if (parts.Length == 6)
					{
						Group group = new Group();
						if (!int.TryParse(parts[0], out group.Number))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[0]);
						}
						group.desc_short = parts[1].Replace(StringTable.GetFormat(62441), StringTable.GetFormat(3571)).Trim();
						group.desc_long = parts[2].Replace(StringTable.GetFormat(62441), StringTable.GetFormat(3571)).Trim();
						if (!int.TryParse(parts[3], out group.code))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[3]);
						}
						if (!int.TryParse(parts[4], out group.material))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[4]);
						}
						int shapeValue;
						if (!int.TryParse(parts[5], out shapeValue))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[5]);
						}
						group.shape = (SectionShape)shapeValue;
						groups.Add(group);
					}
				}
				else if (section == 2)
				{
					// An eighth field is the fillet radius; with seven fields it stays zero. The
					// text has the shear modulus fourth, while the record file stores it last.
					if (parts.Length == 7 || parts.Length == 8)
					{
						Profdata profile = new Profdata();
						profile.nrgroup = groupNumber;
						profile.desc = parts[0].ToUpper().Replace(StringTable.GetFormat(62441), StringTable.GetFormat(3571)).Trim();
						int index = 1;
						if (!double.TryParse(parts[index], style, format, out profile.Height))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
						}
						index++;
						if (!double.TryParse(parts[index], style, format, out profile.Width))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
						}
						index++;
						if (!double.TryParse(parts[index], style, format, out profile.WebThickness))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
						}
						index++;
						if (!double.TryParse(parts[index], style, format, out profile.ShearModulus))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
						}
						index++;
						if (!double.TryParse(parts[index], style, format, out profile.FlangeThickness))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
						}
						index++;
						if (!double.TryParse(parts[index], style, format, out profile.Radius))
						{
							errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
						}
						if (parts.Length == 8)
						{
							index++;
							if (!double.TryParse(parts[index], style, format, out profile.FilletRadius))
							{
								errors += string.Format(StringTable.GetFormat(62364), lineNumber, parts[index]);
							}
						}
						// groups is indexed by groupNumber - 1. Groups must therefore be listed
						// before the profiles, numbered from 1 without gaps.
						if (groups[groupNumber - 1].shape == SectionShape.Tube)
						{
							// For tubes, width follows height and flange thickness follows web
							// thickness.
							profile.Width = profile.Height;
							profile.FlangeThickness = profile.WebThickness;
						}
						Profiles.Add(profile);
					}
				}
			}
			// The record file must be sorted by description, with the same CompareTo, for the
			// binary search in TryFindProfile.
			Profiles.Sort(delegate(Profdata left, Profdata right) { return left.desc.CompareTo(right.desc); });
			if (reader != null) reader.Close();
			// The text table is written to the record file on every load.
			SaveBinary();
		}		// LoadText

		private void OpenBinary() {	//öffne binärdatei zum lesen
			if (binaryFile == null) {
				// All records share this length, so the largest layout, a profile record, must fit
				// in it.
				int recordLength = 200;
				binaryFile = new BinaryCursor(binaryPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, recordLength);
			}
		}

		private void CloseBinary() {	//schließe binärdatei zum lesen
			binaryFile.Close();
			binaryFile = null;
		}		// CloseBinary

		public void SaveBinary() {	//write binary database
			byte[] bytes;
			int[] shortDesc = new int [10];  //short desc
			int[] longDesc = new int [35];  //long desc
			// Layout, one fixed-length record each: material count, materials, group count,
			// groups, profile count, profiles. LoadBinary and the searches rely on this order.
			int record = 0;	//record position
			if (binaryFile != null) CloseBinary();
			binaryFile = new BinaryCursor(binaryPath, FileMode.Create, FileAccess.ReadWrite, 200);
			binaryFile.Seek(record);
			binaryFile.Write(materials.Count);
			record++;
			for (int i = 0; i < materials.Count; i++) {
				binaryFile.Seek(record);
				bytes = System.Text.Encoding.ASCII.GetBytes(materials[i].desc);
				// Descriptions are stored as one int per ASCII character, zero-padded. Text longer
				// than the array is cut.
				for (int j = 0; j < longDesc.Length; j++) longDesc[j] = 0;
				System.Array.Copy(bytes, longDesc, Math.Min(bytes.Length, longDesc.Length));
				binaryFile.Write(materials[i].Number);
				binaryFile.Write(longDesc);
				binaryFile.Write(materials[i].ElasticModulus);
				record++;
			}
			binaryFile.Seek(record);
			binaryFile.Write(groups.Count);
			record++;
			for (int i = 0; i < groups.Count; i++) {
				binaryFile.Seek(record);
				binaryFile.Write(groups[i].Number);
				bytes = System.Text.Encoding.ASCII.GetBytes(groups[i].desc_short);
				for (int j = 0; j < shortDesc.Length; j++) shortDesc[j] = 0;
				System.Array.Copy(bytes, shortDesc, Math.Min(bytes.Length, shortDesc.Length));
				binaryFile.Write(shortDesc);
				bytes = System.Text.Encoding.ASCII.GetBytes(groups[i].desc_long);
				for (int j = 0; j < longDesc.Length; j++) longDesc[j] = 0;
				System.Array.Copy(bytes, longDesc, Math.Min(bytes.Length, longDesc.Length));
				binaryFile.Write(longDesc);
				binaryFile.Write(groups[i].code);
				binaryFile.Write(groups[i].material);
				binaryFile.Write((int)groups[i].shape);
				binaryFile.Flush();
				record++;
			}
			binaryFile.Seek(record);
			binaryFile.Write(Profiles.Count);
			record++;
			for (int i = 0; i < Profiles.Count; i++) {
				binaryFile.Seek(record);
				bytes = System.Text.Encoding.ASCII.GetBytes(Profiles[i].desc);
				for (int j = 0; j < longDesc.Length; j++) longDesc[j] = 0;
				System.Array.Copy(bytes, longDesc, Math.Min(bytes.Length, longDesc.Length));
				binaryFile.Write(longDesc);
				binaryFile.Write(Profiles[i].nrgroup);
				binaryFile.Write(Profiles[i].Height);
				binaryFile.Write(Profiles[i].Width);
				binaryFile.Write(Profiles[i].WebThickness);
				binaryFile.Write(Profiles[i].FlangeThickness);
				binaryFile.Write(Profiles[i].Radius);
				binaryFile.Write(Profiles[i].FilletRadius);
				binaryFile.Write(Profiles[i].ShearModulus);
				binaryFile.Flush();
				record++;
			}
			CloseBinary();
			// The lists are emptied and the counts zeroed, so the next lookup reads the header
			// back from the record file.
			materials.Clear();
			groups.Clear();
			Profiles.Clear();
			profileCount = 0;
			profileStart = 0;
		}		//SaveBinary write binary database

		public void LoadBinary()	//read binary database
		{
			byte[] bytes = new byte[35];
			int[] longDesc = new int [35];
			int[] shortDesc = new int [10];
			int record = 0;	//record position
			int count = 0;
			materials.Clear();
			groups.Clear();
			// binaryFile must already be open; callers call OpenBinary first.
			binaryFile.Seek(record);
			binaryFile.Read(ref count);
			record++;
			for (int n = 0; n < count; n++) {
				Material material = new Material();
				binaryFile.Seek(record);
				binaryFile.Read(ref material.Number);
				binaryFile.Read(longDesc);
				for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(longDesc[i]);
				string text = System.Text.Encoding.ASCII.GetString(bytes);
				material.desc = text.Substring(0, text.IndexOf('\0'));
				binaryFile.Read(ref material.ElasticModulus);
				record++;
				materials.Add(material);
			}
			int groupCount = 0;
			binaryFile.Seek(record);
			binaryFile.Read(ref groupCount);
			record++;
			for (int n = 0; n < groupCount; n++) {
				Group group = new Group();
				binaryFile.Seek(record);
				binaryFile.Read(ref group.Number);
				binaryFile.Read(shortDesc);
				for (int i = 0; i < shortDesc.Length; i++) bytes[i] = Convert.ToByte(shortDesc[i]);
				string shortText = System.Text.Encoding.ASCII.GetString(bytes);
				group.desc_short = shortText.Substring(0, shortText.IndexOf('\0'));
				binaryFile.Read(longDesc);
				for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(longDesc[i]);
				string longText = System.Text.Encoding.ASCII.GetString(bytes);
				int longEnd = longText.IndexOf('\0');
				group.desc_long = longEnd < 0 ? longText : longText.Substring(0, longEnd);
				binaryFile.Read(ref group.code);
				binaryFile.Read(ref group.material);
				int shapeValue = 0;
				binaryFile.Read(ref shapeValue);
				group.shape = (SectionShape)shapeValue;
				record++;
				groups.Add(group);
			}
			binaryFile.Seek(record);
			binaryFile.Read(ref profileCount);
			record++;
			// Profile records are not read here. Only their first record and their count are kept
			// for searching.
			profileStart = record;
		}		// LoadBinary read binary database

		/// <summary>
		/// Three 3-character prefixes are rewritten to one common prefix plus a suffix per prefix.
		/// Names of five characters or fewer are returned unchanged.
		/// </summary>
		private string ExpandCutBeam(string name) {
			if (name.Length > 5) {
				if (name.Substring(0, 3) == StringTable.GetFormat(62444)) {
					return StringTable.GetFormat(62451) + name.Substring(3) + StringTable.GetFormat(3441);
				}
			}
			if (name.Length > 5) {
				if (name.Substring(0, 3) == StringTable.GetFormat(62456)) {
					return StringTable.GetFormat(62451) + name.Substring(3) + StringTable.GetFormat(62463);
				}
			}
			if (name.Length > 5) {
				if (name.Substring(0, 3) == StringTable.GetFormat(62466)) {
					name = StringTable.GetFormat(62451) + name.Substring(3) + StringTable.GetFormat(1982);
				}
			}
			return name;
		}

		public bool TryFindProfile(string name, ref Profdata profile) {
			OpenBinary();
			// Counts of zero mean the header of the record file has not been read since the last
			// save.
			if (materials.Count == 0 || groups.Count==0 || profileCount==0) LoadBinary();
			string search;
			double offset=0;
			bool isCutBeam = false;
			bool swapLegs = false;
			if (name.Length < 2) return false;
			name = name.ToUpper();
			name = name.Replace(StringTable.GetFormat(3571), "");
			name = name.Replace(StringTable.GetFormat(32137), StringTable.GetFormat(1376));
			name = ExpandCutBeam(name);
			if (name[0] == 'K' && name.Length > 1 && name[1] >= '0' && name[1] <= '9') {	//K.. #.#
				name = StringTable.GetFormat(62473) + name.Substring(1);
			} else if (name[0] == 'B' && name.Length > 1 && name[1] >= '0' && name[1] <= '9') {	//B.. #.#
				name = StringTable.GetFormat(62484) + name.Substring(1);
			} else if (name.Length > 4 && name.Substring(0, 3) == StringTable.GetFormat(62495)) {
				name = name.Substring(3);
				// A '-' after the fourth character sets a cut offset, and a '+' sets a negative
				// one. A hyphen within the first four characters is not read as an offset.
				int position = name.IndexOf('-');
				if (position > 3)
				{
					double.TryParse(name.Substring(position + 1), out offset);
					name = name.Substring(0, position);
				}
				position = name.IndexOf('+');
				if (position > 3)
				{
					double.TryParse(name.Substring(position + 1), out offset);
					offset = -offset;
					name = name.Substring(0, position);
				}
				name = ExpandCutBeam(name);
				isCutBeam = true;
			} else if (name[0] == 'L' && name.Length > 1 && name[1] >= '0' && name[1] <= '9') {	//L40x30x3
				string[] legs = name.Substring(1).Split(new char[]{'X'});
				if (legs.Length == 3) {
					int leg1 = 0;
					int leg2 = 0;
					bool parsed1 = int.TryParse(legs[0], out leg1);
					bool parsed2 = int.TryParse(legs[1], out leg2);
					// Angles are stored with the longer leg first. A request with legs 30 and 40
					// is looked up as 40 and 30, and Height and Width are exchanged back after the
					// match.
					if (leg1 < leg2) {
						name = StringTable.GetFormat(5114) + legs[1] + StringTable.GetFormat(1376) + legs[0] + StringTable.GetFormat(1376) + legs[2];
						swapLegs = true;
					}
				}
			}
			search = name;
			// low and high are exclusive bounds around the profile records. The search ends when
			// no record lies between them.
			int low = profileStart - 1;
			int high = profileStart + profileCount;
			byte[] bytes = new byte [35];	//desc
			int[] descInts = new int [35];	//desc
			do {	//binäre Suche
				int middle = (int)((low + high) / 2 + 0.1);
				if (middle == low) break;
				binaryFile.Seek(middle);
				binaryFile.Read(descInts);
				for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(descInts[i]);
				string text = System.Text.Encoding.ASCII.GetString(bytes);
				string desc = text.Substring(0, text.IndexOf('\0'));
				// This must be the same comparison as the sort in LoadText, or the binary search
				// misses records.
				int comparison = search.CompareTo(desc);
				if (comparison == -1) {
					high = middle;
				} else if (comparison == 1) {
					low = middle;
				} else {
					profile.desc = desc;
					// The cursor continues right after the description, so these reads must follow
					// the write order in SaveBinary.
					binaryFile.Read(ref profile.nrgroup);
					binaryFile.Read(ref profile.Height);
					binaryFile.Read(ref profile.Width);
					binaryFile.Read(ref profile.WebThickness);
					binaryFile.Read(ref profile.FlangeThickness);
					binaryFile.Read(ref profile.Radius);
					binaryFile.Read(ref profile.FilletRadius);
					binaryFile.Read(ref profile.ShearModulus);
					// The group is copied into a new object, so setting HalfBeam below leaves the
					// cached group unchanged.
					Group group = new Group();
					for (int i = 0; i < groups.Count; i++) {
						if (groups[i].Number == profile.nrgroup) {
							group.code = groups[i].code;
							group.desc_long = groups[i].desc_long;
							group.desc_short = groups[i].desc_short;
							group.material = groups[i].material;
							group.Number = groups[i].Number;
							group.shape = groups[i].shape;
							// Only groups of the Standard shape can be halved. Any other group
							// makes the lookup fail.
							if (group.shape != SectionShape.Standard && isCutBeam) return false;	//Träger
							for (int j = 0; j < materials.Count; j++) {
								// If no material matches, profile.material keeps the value the
								// caller passed in.
								if (materials[j].Number == groups[i].material) {
									profile.material = materials[j];
									break;
								}
							}
							break;
						}
					}
					profile.group = group;
					if (swapLegs) {
						double height = profile.Height;
						profile.Height = profile.Width;
						profile.Width = height;
					}
					if (isCutBeam) {
						if(offset>0) {
							// A positive offset is capped so the cut stays below the flange and
							// root radius. Height 300, tf 10.7 and radius 27 cap it at 112.3. An
							// offset of 20 then gives a height of 130, and "+20" gives 170.
							offset = Math.Min(offset, profile.Height / 2.0 - profile.FlangeThickness-profile.Radius);
						}
						profile.Height = profile.Height / 2.0-offset;
						profile.group.shape = SectionShape.HalfBeam;
					}
					return true;
				}
			} while (low != high);
			return false;
        }		// TryFindProfile liefert Profil

		/// <summary>
		/// Lists all sizes in the group of the named profile and overwrites Profiles. The list is
		/// empty if the name is not found.
		/// </summary>
		public List<string> ProfileNamesFor(string name) {
			List<string> names = new List<string>();
			Profdata profile= new Profdata();
			if (TryFindProfile(name, ref profile)) {
				if (LoadGroupProfiles(profile.group.Number)) {
					for (int i = 0; i < Profiles.Count; i++) {
						names.Add(Profiles[i].desc);
					}
				}
			}
			return names;
		}		// ProfileNamesFor liefert Profilliste zu Profilgruppe


		/// <summary>
		/// Replaces Profiles with all sizes of one group, by a full scan of the profile records.
		/// </summary>
		public bool LoadGroupProfiles(int groupNumber)
		{	//liefere Liste der Profile

			bool found = false;
			OpenBinary();
			if (materials.Count == 0 || groups.Count==0 || profileCount==0)	//read binary database if not yet
				LoadBinary();

			int startRecord = profileStart;
			int endRecord = profileStart + profileCount; 

			byte[] bytes = new byte [35];	//desc
			int[] descInts = new int [35];	//desc
			Profiles.Clear();
			int recordGroup = 0;
			for (int record = startRecord; record < endRecord; record++)
			{
				binaryFile.Seek(record);
				binaryFile.Read(descInts);
				for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(descInts[i]);
				string text = System.Text.Encoding.ASCII.GetString(bytes);
				binaryFile.Read(ref recordGroup);
				if (groupNumber == recordGroup)
				{
					Profdata profile= new Profdata();
					profile.desc = text.Substring(0, text.IndexOf('\0'));
					profile.nrgroup = recordGroup;
					binaryFile.Read(ref profile.Height);
					binaryFile.Read(ref profile.Width);
					binaryFile.Read(ref profile.WebThickness);
					binaryFile.Read(ref profile.FlangeThickness);
					binaryFile.Read(ref profile.Radius);
					binaryFile.Read(ref profile.FilletRadius);
					binaryFile.Read(ref profile.ShearModulus);
					found = true;
					Profiles.Add(profile);
					// Group 19 gets a second entry per size, with the first two legs exchanged in
					// its name. Height and Width are copied unchanged.
					if (recordGroup == 19)
					{	//doppel-LU
						Profdata mirrored = new Profdata();
						string[] legs = profile.desc.Substring(1).Split(new char[]{'X'});
						if (legs.Length == 3)
						{
							mirrored.desc = StringTable.GetFormat(5114) + legs[1] + StringTable.GetFormat(1376) + legs[0] + StringTable.GetFormat(1376) + legs[2];
							mirrored.Height = profile.Height;
							mirrored.Width = profile.Width;
							mirrored.WebThickness = profile.WebThickness;
							mirrored.FlangeThickness = profile.FlangeThickness;
							mirrored.Radius = profile.Radius;
							mirrored.FilletRadius = profile.FilletRadius;
							mirrored.ShearModulus = profile.ShearModulus;
							Profiles.Add(mirrored);
						}
					}
				}
			}
			// Sorted by Height, then Width, then FlangeThickness. List.Sort is not stable, so
			// entries with equal keys, such as a size and its mirror, may come in either order.
			Profiles.Sort(delegate(Profdata left, Profdata right) {
				if (left.Height < right.Height) return -1;
				if (left.Height > right.Height) return 1;
				if (left.Width < right.Width) return -1;
				if (left.Width > right.Width) return 1;
				if (left.FlangeThickness < right.FlangeThickness) return -1;
				if (left.FlangeThickness > right.FlangeThickness) return 1;
				return 0;
			});
			return found;
		}

		public bool BuildSectionOutline(SectionShape shape, double height,
			double width,
			double width2,
			double tf,
			double tf2,
			double tw,
			double r1,
			double r2,
			double wedge1,
			double wedge2,
			ref ContourPoint[] contour,
			ref int contourCount,
			ref Arc[] segments,
			ref int segmentCount) {
			//berechne eine Reihe von Positionen
			//aus Parametern für einen beliebigen Querschnitt

			SectionCatalog.Vertex[] pts=new SectionCatalog.Vertex[30];  //hilfsarray
			for (int i = 0; i < pts.Length; i++) pts[i] = new SectionCatalog.Vertex();
			int index;
			// When the contour runs out of room it grows by this many entries at a time.
			int growth=25;	//Anzahl zus. Zeilen
			int size = growth;	//Anz. zusätzlicher Zeilen
			int vertexCount = 0;	//Zeilennr
			segments = new Arc[30];
			segmentCount = 0;
			contour=null;
			Array.Resize<ContourPoint>(ref contour, size);
			for (int i = 0; i < contour.Length; i++) contour[i] = new ContourPoint();
			if (shape == SectionShape.Standard) {	//Profildaten liegen nicht vor (ID_I)
				pts[0].X = 0;
				pts[0].Y = height / 2.0;
				pts[1].X = width / 2.0;
				pts[1].Y = height / 2.0;
				pts[2].X = width / 2.0;
				// wedge1 is the flange slope in percent, and tf is the thickness at a quarter of
				// the width, so the tip is thinner by slope × width/4. Width 200 and wedge1 14
				// give 0.14 × 50 = 7.
				pts[2].Y = height / 2.0 - tf + wedge1 / 100.0 * width / 4.0;
				pts[2].Bulge = r1;
				pts[3].X = width / 4.0;
				pts[3].Y = height / 2.0 - tf;
				pts[4].X = tw / 2.0;
				pts[4].Y = height / 2.0 - tf - wedge1 / 100.0 * (width / 4.0 - tw / 2.0);
				pts[4].Bulge = r2;
				pts[5].X = pts[4].X;
				pts[5].Y = 0;
				pts[6].X = pts[4].X;
				pts[6].Y = -height / 2.0 + tf2 + wedge1 / 100.0 * (width2 / 4.0 - tw / 2.0);
				pts[6].Bulge = r2;
				pts[7].X = width2 / 4.0;
				pts[7].Y = -height / 2.0 + tf2;
				pts[8].X = width2 / 2.0;
				pts[8].Y = -height / 2.0 + tf2 - wedge1 / 100.0 * width2 / 4.0;
				pts[8].Bulge = r1;
				pts[9].X = pts[8].X;
				pts[9].Y = -height / 2.0;
				pts[10].X = 0;
				pts[10].Y = pts[9].Y;
				// The left half mirrors the right half, so pts[1] to pts[9] must be set first. The
				// last point repeats the first to close the outline.
				pts[11].X = -pts[9].X;
				pts[11].Y = pts[9].Y;
				pts[12].X = -pts[8].X;
				pts[12].Y = pts[8].Y;
				pts[12].Bulge = r1;
				pts[13].X = -pts[7].X;
				pts[13].Y = pts[7].Y;
				pts[14].X = -pts[6].X;
				pts[14].Y = pts[6].Y;
				pts[14].Bulge = r2;
				pts[15].X = -pts[5].X;
				pts[15].Y = pts[5].Y;
				pts[16].X = -pts[4].X;
				pts[16].Y = pts[4].Y;
				pts[16].Bulge = r2;
				pts[17].X = -pts[3].X;
				pts[17].Y = pts[3].Y;
				pts[18].X = -pts[2].X;
				pts[18].Y = pts[2].Y;
				pts[18].Bulge = r1;
				pts[19].X = -pts[1].X;
				pts[19].Y = pts[1].Y;
				pts[20].X = pts[0].X;
				pts[20].Y = pts[0].Y;
				vertexCount = 21;
				//Triangles erzeugen
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, tw / 2.0 + r2, height / 2.0 - tf / 2.0, width / 2.0, height / 2.0 - tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, -(tw / 2.0 + r2), height / 2.0 - tf / 2.0, -(width / 2.0), height / 2.0 - tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf2, tw / 2.0 + r2, -(height / 2.0 - tf2 / 2.0), width2 / 2.0, -(height / 2.0 - tf2 / 2.0));
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf2, -(tw / 2.0 + r2), -(height / 2.0 - tf2 / 2.0), -(width2 / 2.0), -(height / 2.0 - tf2 / 2.0));
				segments[segmentCount++] = new Arc(SegmentKind.Web, tw, 0, height / 2.0 - tf - r2, 0, -(height / 2.0 - tf2 - r2));
			}
			else if (shape == SectionShape.FlatAsymmetric)
			{	//Flach unsymmetrisch
				pts[0].X = 0;
				pts[0].Y = height / 2.0;
				pts[1].X = width;
				pts[1].Y = height / 2.0;
				pts[2].X = width;
				pts[2].Y = height / 2.0 - tf + wedge1 / 100.0 * width / 2.0;
				pts[2].Bulge = r1;
				pts[3].X = width / 2.0;
				pts[3].Y = height / 2.0 - tf;
				pts[4].X = tw;
				pts[4].Y = height / 2.0 - tf - wedge1 / 100.0 * (width / 2.0 - tw);
				pts[4].Bulge = r2;
				pts[5].X = pts[4].X;
				pts[5].Y = 0;
				pts[6].X = pts[4].X;
				pts[6].Y = -height / 2.0 + tf2 + wedge1 / 100.0 * (width2 / 2.0 - tw);
				pts[6].Bulge = r2;
				pts[7].X = width2 / 2.0;
				pts[7].Y = -height / 2.0 + tf2;
				pts[8].X = width2;
				pts[8].Y = -height / 2.0 + tf2 - wedge1 / 100.0 * width2 / 2.0;
				pts[8].Bulge = r1;
				pts[9].X = pts[8].X;
				pts[9].Y = -height / 2.0;
				pts[10].X = 0;
				pts[10].Y = pts[9].Y;
				pts[11].X = pts[0].X;
				pts[11].Y = pts[0].Y;
				vertexCount = 12;
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, tw + r2, height / 2.0 - tf / 2.0, width, height / 2.0 - tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf2, tw + r2, -(height / 2.0 - tf2 / 2.0), width2, -(height / 2.0 - tf2 / 2.0));
				segments[segmentCount++] = new Arc(SegmentKind.Web, tw, tw / 2.0, height / 2.0 - tf - r2, tw / 2.0, -(height / 2.0 - tf2 - r2));
			}
			else if (shape == SectionShape.TaperedTee)
			{
				pts[0].X = 0;
				pts[0].Y = 0;
				pts[1].X = width / 2.0;
				pts[1].Y = 0;
				pts[2].X = width / 2.0;
				pts[2].Y = -tf + wedge1 / 100.0 * width / 4.0;
				pts[2].Bulge = r1;
				pts[3].X = width / 4.0;
				pts[3].Y = -tf;
				pts[4].X = tw / 2.0 + wedge2 / 100.0 * (height / 2.0 - tf);
				pts[4].Y = -tf - wedge1 / 100.0 * (width / 4.0 - tw / 2.0);
				pts[4].Bulge = r2;
				pts[5].X = tw / 2.0;
				pts[5].Y = -height / 2.0;
				pts[6].X = tw / 2.0 - wedge2 / 100.0 * (height / 2.0);
				pts[6].Y = -height;
				pts[6].Bulge = r1 / 2.0;
				pts[7].X = 0;
				pts[7].Y = -height;
				pts[8].X = -pts[6].X;
				pts[8].Y = pts[6].Y;
				pts[8].Bulge = pts[6].Bulge;
				pts[9].X = -pts[5].X;
				pts[9].Y = pts[5].Y;
				pts[10].X = -pts[4].X;
				pts[10].Y = pts[4].Y;
				pts[10].Bulge = pts[4].Bulge;
				pts[11].X = -pts[3].X;
				pts[11].Y = pts[3].Y;
				pts[12].X = -pts[2].X;
				pts[12].Y = pts[2].Y;
				pts[12].Bulge = pts[2].Bulge;
				pts[13].X = -pts[1].X;
				pts[13].Y = pts[1].Y;
				pts[14].X = -pts[0].X;
				pts[14].Y = pts[0].Y;
				vertexCount = 15;
				//Triangles erzeugen
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, tw / 2.0 + r2, -tf / 2.0, width / 2.0, -tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, -(tw / 2.0 + r2), -tf / 2.0, -(width / 2.0), -tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tw, 0, -tf - r2, 0, -height);
	}
			else if (shape == SectionShape.HalfBeam) {
				//halbierter Träger
				pts[0].X = 0;
				pts[0].Y = 0;
				pts[1].X = width / 2.0;
				pts[1].Y = 0;
				pts[2].X = width / 2.0;
				pts[2].Y = -tf + wedge1 / 100.0 * width / 4.0;
				pts[2].Bulge = r1;
				pts[3].X = width / 4.0;
				pts[3].Y = -tf;
				pts[4].X = tw / 2.0;
				pts[4].Y = -tf - wedge1 / 100.0 * (width / 4.0 - tw / 2.0);
				pts[4].Bulge = r2;
				pts[5].X = tw / 2.0;
				pts[5].Y = -height;
				pts[6].X = -pts[5].X;
				pts[6].Y = pts[5].Y;
				pts[7].X = -pts[4].X;
				pts[7].Y = pts[4].Y;
				pts[7].Bulge = pts[4].Bulge;
				pts[8].X = -pts[3].X;
				pts[8].Y = pts[3].Y;
				pts[9].X = -pts[2].X;
				pts[9].Y = pts[2].Y;
				pts[9].Bulge = pts[2].Bulge;
				pts[10].X = -pts[1].X;
				pts[10].Y = pts[1].Y;
				pts[11].X = -pts[0].X;
				pts[11].Y = pts[0].Y;
				vertexCount = 12;
				//Triangles erzeugen
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, tw / 2.0 + r2, -tf / 2.0, width / 2.0, -tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tf, -(tw / 2.0 + r2), -tf / 2.0, -(width / 2.0), -tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Flange, tw, 0, -tf - r2, 0, -height);
			}
			else if (shape == SectionShape.HollowRectangle) {
				//Hohlprofil
				pts[0].X = 0;
				pts[0].Y = height / 2.0;
				pts[1].X = width / 2.0;
				pts[1].Y = height / 2.0;
				pts[1].Bulge = r2;
				pts[2].X = pts[1].X;
				pts[2].Y = 0;
				pts[3].X = pts[1].X;
				pts[3].Y = -height / 2.0;
				pts[3].Bulge = r2;
				pts[4].X = 0;
				pts[4].Y = pts[3].Y;
				pts[5].X = -pts[3].X;
				pts[5].Y = pts[3].Y;
				pts[5].Bulge = r2;
				pts[6].X = -pts[2].X;
				pts[6].Y = pts[2].Y;
				pts[7].X = -pts[1].X;
				pts[7].Y = pts[1].Y;
				pts[7].Bulge = r2;
				pts[8].X = pts[0].X;
				pts[8].Y = pts[0].Y;
				pts[9].X = 0;
				pts[9].Y = height / 2.0 - tf;
				pts[10].X = -width / 2.0 + tw;
				pts[10].Y = pts[9].Y;
				pts[10].Bulge = r1;
				pts[11].X = pts[10].X;
				pts[11].Y = 0;
				pts[12].X = pts[10].X;
				pts[12].Y = -height / 2.0 + tf2;
				pts[12].Bulge = r1;
				pts[13].X = 0;
				pts[13].Y = pts[12].Y;
				pts[14].X = -pts[12].X;
				pts[14].Y = pts[12].Y;
				pts[14].Bulge = pts[12].Bulge;
				pts[15].X = -pts[11].X;
				pts[15].Y = pts[11].Y;
				pts[16].X = -pts[10].X;
				pts[16].Y = pts[10].Y;
				pts[16].Bulge = pts[10].Bulge;
				pts[17].X = pts[9].X;
				pts[17].Y = pts[9].Y;
				pts[18].X = pts[0].X;
				pts[18].Y = pts[0].Y;
				vertexCount = 19;
				//Triangles erzeugen
				segments[segmentCount++] = new Arc(SegmentKind.Web, tf, -(width / 2.0 - tw - r1), height / 2.0 - tf / 2.0, width / 2.0 - tw - r1, height / 2.0 - tf / 2.0);
				segments[segmentCount++] = new Arc(SegmentKind.Web, tf2, -(width / 2.0 - tw - r1), -(height / 2.0 - tf2 / 2.0), width / 2.0 - tw - r1, -(height / 2.0 - tf2 / 2.0));
				segments[segmentCount++] = new Arc(SegmentKind.Web, tw, -(width / 2.0 - tw / 2.0), height / 2.0 - tf - r1, -(width / 2.0 - tw / 2.0), -(height / 2.0 - tf2 - r1));
				segments[segmentCount++] = new Arc(SegmentKind.Web, tw, width / 2.0 - tw / 2.0, height / 2.0 - tf - r1, width / 2.0 - tw / 2.0, -(height / 2.0 - tf2 - r1));
			} else {
				if(shape == SectionShape.Tube) {	//KON-Profildaten vorhanden (ID_H_RIGHT)
					double start, end, segmentLength, phi, radius, step;
					double angleStart = wedge1;
					double angleEnd = wedge2;
					// Angles are in degrees and put in ascending order, so exchanging wedge1 and
					// wedge2 gives the same arc.
					if (angleStart > angleEnd) {
						double swap = angleStart; angleStart = angleEnd; angleEnd = swap;
					}
					double sweep = (angleEnd - angleStart) * Math.PI / 180.0;
					start = angleStart * Math.PI / 180.0;	
					end = angleEnd * Math.PI / 180.0;
					segmentLength = 10.0;
					radius = height/2.0;
					// One division per 10 units of arc length, clamped to 25..180 and rounded up
					// to a multiple of 4. A full circle of diameter 200 gives 628 / 10 = 62,
					// rounded up to 64.
					int divisions = Math.Max(Math.Abs((int)(sweep * radius / segmentLength)),25);
					divisions= Math.Min(divisions, 180);
					divisions = (int)(Math.Ceiling(divisions / 4.0) * 4.0);
					step = sweep / divisions;
					// The inner start point, divisions outer points, the outer end point and
					// divisions + 1 inner points fill 2 · divisions + 3 slots.
					size = 2 * divisions + 4;
					Array.Resize<ContourPoint>(ref contour, size);
					for (int i = 0; i < contour.Length; i++) contour[i] = new ContourPoint();
					index = 0;
					contour[index].Y = (radius - tf) * Math.Cos(end);
					contour[index].Z = (radius - tf) * Math.Sin(end);
					contour[index].Kind = 0;
					for (int n = 1; n < divisions + 1; n++) {
						phi = end - ((n - 1) * step);
						index++;
						contour[index].Y = radius * Math.Cos(phi);
						contour[index].Z = radius * Math.Sin(phi);
						contour[index].Kind = 0;
					}
					index++;
					contour[index].Y = radius * Math.Cos(start);
					contour[index].Z = radius * Math.Sin(start);
					contour[index].Kind = 0;
					for (int n = 1; n < divisions + 2; n++) {
						phi = start + ((n - 1) * step);
						index++;
						contour[index].Y = (radius - tf) * Math.Cos(phi);
						contour[index].Z = (radius - tf) * Math.Sin(phi);
						contour[index].Kind = 0;
					}
					contourCount = index;
					segments[segmentCount++] = new Arc(SegmentKind.Wall, tf, 0, -height / 2.0, 0, height / 2.0);
					return true;
				} else if(shape == SectionShape.Round) {
					double start, end, segmentLength, phi, radius, step;
					double angleStart = wedge1;
					double angleEnd = wedge2;
					if (angleStart > angleEnd) {
						double swap = angleStart; angleStart = angleEnd; angleEnd = swap;
					}
					double sweep = (angleEnd - angleStart) * Math.PI / 180.0;
					start = angleStart * Math.PI / 180.0;	
					end = angleEnd * Math.PI / 180.0;
					segmentLength = 10.0;
					radius = height/2.0;
					int divisions = Math.Max(Math.Abs((int)(sweep * radius / segmentLength)), 25);
					divisions = Math.Min(divisions, 180);
					divisions = (int)(Math.Ceiling(divisions / 4.0) * 4.0);
					step = sweep / divisions;
					size = divisions + 2;
					Array.Resize<ContourPoint>(ref contour, size);
					for (int i = 0; i < contour.Length; i++) contour[i] = new ContourPoint();
					index = 0;
					contour[index].Y = radius * Math.Cos(end);
					contour[index].Z = radius * Math.Sin(end);
					contour[index].Kind = 0;
					for (int n = 1; n < divisions + 1; n++) {
						phi = end - ((n - 1) * step);
						index++;
						contour[index].Y = radius * Math.Cos(phi);
						contour[index].Z = radius * Math.Sin(phi);
						contour[index].Kind = 0;
					}
					index++;
					contour[index].Y = radius * Math.Cos(start);
					contour[index].Z = radius * Math.Sin(start);
					contour[index].Kind = 0;
					contourCount = index;
					return true;
				}
				else if(shape == SectionShape.Custom) {	//flache Keilscheibe
					pts[0].X = 0;
					pts[0].Y = tf / 2.0;
					pts[1].X = width / 2.0;
					pts[1].Y = pts[0].Y;
					pts[2].X = pts[1].X;
					pts[2].Y = -pts[0].Y;
					pts[3].X = -pts[2].X;
					pts[3].Y = pts[2].Y;
					pts[4].X = -pts[1].X;
					pts[4].Y = pts[1].Y;
					pts[5].X = pts[0].X;
					pts[5].Y = pts[0].Y;
					vertexCount = 6;
					// The plate strip runs along the longer side, with the shorter side as its
					// thickness.
					if(width> tf) 
						segments[segmentCount++] = new Arc(SegmentKind.Plate, tf, -(width / 2.0), 0, width / 2.0, 0);
					else 
						segments[segmentCount++] = new Arc(SegmentKind.Plate, width, 0, -(tf / 2.0), 0, tf / 2.0);
				}
				else if (shape == SectionShape.FlatBar) {
					//flache Keilscheibe
					pts[0].X = 0;
					pts[0].Y = tf / 2.0;
					pts[1].X = -width / 2.0;
					pts[1].Y = pts[0].Y;
					pts[2].X = pts[1].X;
					pts[2].Y = -pts[0].Y;
					pts[3].X = -pts[2].X;
					pts[3].Y = pts[2].Y;
					pts[4].X = -pts[1].X;
					pts[4].Y = pts[1].Y;
					pts[5].X = pts[0].X;
					pts[5].Y = pts[0].Y;
					vertexCount = 6;
				}
				else if (shape == SectionShape.Triangle) {
					//Deltaprofil mit Radius
					pts[0].X = 0;
					pts[0].Y = 0;
					pts[1].X = pts[0].X;
					pts[1].Y = height;
					pts[2].X = width2;
					pts[2].Y = 0;
					pts[3].X = 0;
					pts[3].Y = 0;
					vertexCount = 4;
				}
				else if (shape == SectionShape.Angle) {
					//e-Profil mit Radien
					pts[0].X = 0;
					pts[0].Y = 0;
					pts[1].X = pts[0].X;
					pts[1].Y = height;
					pts[2].X = tw;
					pts[2].Y = pts[1].Y;
					pts[2].Bulge = r1;
					// Two zero radii would divide by zero, so the midpoint is used instead.
					if (Math.Abs(r1 + r2) < 0.000001) {
						pts[3].X = pts[2].X;
						pts[3].Y = height / 2.0;
					} else {
						// The point between the two radii on the web face splits the straight part
						// in the ratio r2 : r1. Equal radii with height 100 and tf2 10 put it at
						// 55.
						double yDiff = r2 / (r1 + r2) * (height - tf2) + tf2;
						pts[3].X = pts[2].X;
						pts[3].Y = yDiff;
					}
					pts[4].X = pts[2].X;
					pts[4].Y = tf2;
					pts[4].Bulge = r2;
					if (Math.Abs(r1 + r2) < 0.000001) {
						pts[5].X = width2 / 2.0;
						pts[5].Y = pts[4].Y;
					} else {
						double xDiff = r2 / (r1 + r2) * (width2 - tw) + tw;
						pts[5].X = xDiff;
						pts[5].Y = pts[4].Y;
					}
					pts[6].X = width2;
					pts[6].Y = pts[4].Y;
					pts[6].Bulge = r1;
					pts[7].X = pts[6].X;
					pts[7].Y = 0;
					pts[8].X = pts[0].X;
					pts[8].Y = pts[0].Y;
					vertexCount = 9;
					segments[segmentCount++] = new Arc(SegmentKind.Flange, tw, tw / 2.0, tf2 + r2, tw / 2.0, height);
					segments[segmentCount++] = new Arc(SegmentKind.Flange, tf2, tw + r2, tf2 / 2.0, width2, tf2 / 2.0);
				}
				else if (shape == SectionShape.Channel) {
					pts[0].X = 0;
					pts[0].Y = height;
					pts[1].X = tw;
					pts[1].Y = pts[0].Y;
					pts[2].X = tw;
					pts[2].Y = tf2;
					pts[2].Bulge = r2;
					pts[3].X = width2;
					pts[3].Y = tf2;
					pts[4].X = width2;
					pts[4].Y = 0;
					pts[5].X = 0;
					pts[5].Y = 0;
					pts[5].Bulge = r2 + tf2;
					pts[6].X = 0;
					pts[6].Y = height;
					vertexCount = 7;
				}
				else if (shape == SectionShape.Tee) {
					//T-Profil
					pts[0].X = 0;
					pts[0].Y = 0;
					pts[1].X = 0;
					pts[1].Y = height / 2.0;
					pts[1].Bulge = r2 + tw;
					pts[2].X = width / 2.0;
					pts[2].Y = height / 2.0;
					pts[3].X = width;
					pts[3].Y = height / 2.0;
					pts[3].Bulge = r2 + tw;
					pts[4].X = width;
					pts[4].Y = height / 2.0 - r1;
					pts[5].X = width - tw;
					pts[5].Y = height / 2.0 - r1;
					pts[6].X = width - tw;
					pts[6].Y = height / 2.0 - tf;
					pts[6].Bulge = r2;
					pts[7].X = width / 2.0;
					pts[7].Y = height / 2.0 - tf;
					pts[8].X = tw;
					pts[8].Y = height / 2.0 - tf;
					pts[8].Bulge = r2;
					pts[9].X = tw;
					pts[9].Y = 0;
					pts[10].X = tw;
					pts[10].Y = -height / 2.0 + tf2;
					pts[10].Bulge = r2;
					pts[11].X = width2 / 2.0;
					pts[11].Y = -height / 2.0 + tf2;
					pts[12].X = width2 - tf2;
					pts[12].Y = -height / 2.0 + tf2;
					pts[12].Bulge = r2;
					pts[13].X = width2 - tf2;
					pts[13].Y = -height / 2.0 + r1;
					pts[14].X = width2;
					pts[14].Y = -height / 2.0 + r1;
					pts[15].X = width2;
					pts[15].Y = -height / 2.0;
					pts[15].Bulge = r2 + tf2;
					pts[16].X = width2 / 2.0;
					pts[16].Y = -height / 2.0;
					pts[17].X = 0;
					pts[17].Y = -height / 2.0;
					pts[17].Bulge = r2 + tf2;
					pts[18].X = 0;
					pts[18].Y = 0;
					vertexCount = 19;
				}
				else if (shape == SectionShape.Cross) {	//X-Profil
					pts[0].X = 0;
					pts[0].Y = 0;
					pts[1].X = 0;
					pts[1].Y = height / 2.0;
					pts[1].Bulge = r2 + tw;
					pts[2].X = width;
					pts[2].Y = height / 2.0;
					pts[3].X = width;
					pts[3].Y = height / 2.0 - tf;
					pts[4].X = tw;
					pts[4].Y = height / 2.0 - tf;
					pts[4].Bulge = r2;
					pts[5].X = tw;
					pts[5].Y = 0;
					pts[6].X = tw;
					pts[6].Y = -height / 2.0 + tf;
					pts[6].Bulge = r2;
					pts[7].X = width2;
					pts[7].Y = -height / 2.0 + tf2;
					pts[8].X = width2;
					pts[8].Y = -height / 2.0;
					pts[9].X = 0;
					pts[9].Y = -height / 2.0;
					pts[9].Bulge = r2 + tw;
					pts[10].X = 0;
					pts[10].Y = 0;
					vertexCount = 11;
				}
				else {
					// A shape without a branch here produces no outline.
					contourCount = 0;
					return false;
				}
			}
			index = -1;
			for (int k = 0; k < vertexCount; k++) {
				// A vertex with a Bulge is rounded using its neighbours k-1 and k+1, so the first
				// and last vertex of every shape must have zero Bulge.
				if (Math.Abs(pts[k].Bulge) > 0.01) {	//wellig
					double prevX = pts[k - 1].X;
					double prevY = pts[k - 1].Y;
					double curX = pts[k].X;
					double curY = pts[k].Y;
					double nextX = pts[k + 1].X;
					double nextY = pts[k + 1].Y;
					double bulge = pts[k].Bulge;
					double dx1 = curX - prevX;
					double dy1 = curY - prevY;
					double dx2 = nextX - curX;
					double dy2 = nextY - curY;
					double chord = Math.Sqrt((dx1 + dx2) * (dx1 + dx2) + (dy1 + dy2) * (dy1 + dy2));
					double length1 = Math.Sqrt(dx1 * dx1 + dy1 * dy1);
					double length2 = Math.Sqrt(dx2 * dx2 + dy2 * dy2);
					double semi = (chord + length1 + length2) / 2.0;
					double phi1 = 0;
					double radius = bulge;	 //durch zur vom Radius tangierten Geraden
					// When the chord equals the semi-perimeter, the three points are collinear.
					// Such a vertex then adds no point at all, since it lies on the straight line.
					if (Math.Abs(chord - semi) > 0.000001) {
						// Half-angle formula on the triangle prev–vertex–next, with the chord
						// opposite the vertex: tanHalf is the tangent of half the inner corner
						// angle. A right-angled corner gives tanHalf = 1.
						double tanHalf = Math.Sqrt((semi - length1) * (semi - length2) / (semi * (semi - chord)));
						phi1 = Math.Atan(tanHalf);
						// The tangent length radius / tanHalf may not exceed either adjacent edge,
						// so the radius shrinks to fit. At a 90° corner with an edge of length 6,
						// a radius of 10 becomes 6.
						if (radius / tanHalf > length1) radius = length1 * tanHalf;
						if (radius / tanHalf > length2) radius = length2 * tanHalf;
						double sin = dy1 / length1;
						double cos = dx1 / length1;
						double tangentLength = radius / tanHalf;
						// Start of the arc, tangentLength back from the vertex along the incoming
						// edge, taken relative to the last point emitted.
						double yAux = dx1 * (length1 - tangentLength) / length1;	//kürzeste Strecke der Tangente rechnen
						double zAux = dy1 * (length1 - tangentLength) / length1;

						index++;
						// Grow by growth entries while fewer than two free slots remain, so index
						// and the next write stay in range.
						if (index + 1 >= contour.Length) {
							int oldLength = contour.Length;
							Array.Resize<ContourPoint>(ref contour, contour.Length + growth);
							for (int i = oldLength; i < contour.Length; i++) 
								contour[i] = new ContourPoint();
						}
						contour[index].Y = yAux + contour[index - 1].Y;
						contour[index].Z = zAux + contour[index - 1].Z;
						contour[index].Kind = 0;

						double sign = 1.0;
						// The sign of the cross product of the incoming direction and the outgoing
						// edge tells whether the corner turns left or right. It flips the sideways
						// offset of the arc.
						if (-sin * dx2 + cos * dy2 < 0) sign = -1;
						double halfAngle = phi1;
						// The arc turns through π minus the inner angle, and halfAngle is half of
						// that. A 90° corner turns through 90°.
						if (phi1 < Math.PI / 2.0) halfAngle = (Math.PI - 2.0 * phi1) / 2.0;
						double stepLength = 1;
						// About one step per unit of arc length, clamped to 9..72. A radius of 10
						// at a 90° corner gives 10 · 0.785 = 7, which is raised to 9.
						int divisions = (int)(radius * halfAngle / stepLength);
						if (divisions < 9) divisions = 9;
						if (divisions > 72) divisions = 72;
						double increment = 2.0 * halfAngle / divisions;
						for (int n = 1; n <= divisions; n++) {
							// The chord of each step is found in the edge's local frame (along and
							// across), then rotated by the direction of the incoming edge.
							double along = radius * (Math.Sin(increment * n) - Math.Sin(increment * (n - 1)));
							double across = radius * (1.0 - Math.Cos(increment * n) - (1.0 - Math.Cos(increment * (n - 1)))) * sign;
							double deltaY = cos * along - sin * across;
							double deltaZ = sin * along + cos * across;
							index++;
							if (index + 1 >= contour.Length) {
								int oldLength = contour.Length;
								Array.Resize<ContourPoint>(ref contour, contour.Length + growth);
								for (int i = oldLength; i < contour.Length; i++) 
									contour[i] = new ContourPoint();
							}
							contour[index].Y = deltaY + contour[index - 1].Y;
							contour[index].Z = deltaZ + contour[index - 1].Z;
							contour[index].Kind = 0;
						}
					}
				} else {
					index++;	//nicht wellig
					if (index + 1 >= contour.Length) {
						int oldLength = contour.Length;
						Array.Resize<ContourPoint>(ref contour, contour.Length + growth);
						for (int i = oldLength; i < contour.Length; i++) 
							contour[i] = new ContourPoint();
					}
					contour[index].Y = pts[k].X;
					contour[index].Z = pts[k].Y;
					contour[index].Kind = 0;
				}
			}
			// contourCount is the index of the last point, one less than the number of points. The
			// Tube and Round branches follow the same rule.
			contourCount = index;
			return true;
		}		// BuildSectionOutline

		public bool GetContour(SectionShape shape, double height, double width, double width2, double tf, double tf2, double tw, double r1, double r2, double wedge1, double wedge2, ref ContourPoint[] contour, ref int contourCount, ref Arc[] segments, ref int segmentCount) { return BuildSectionOutline(shape, height, width, width2, tf, tf2, tw, r1, r2, wedge1, wedge2, ref contour, ref contourCount, ref segments, ref segmentCount); }
		public bool CreateEllipse(SectionShape shape, double height, double width, double width2, double tf, double tf2, double tw, double r1, double r2, double wedge1, double wedge2, ref ContourPoint[] contour, ref int contourCount, ref Arc[] segments, ref int segmentCount) { return BuildSectionOutline(shape, height, width, width2, tf, tf2, tw, r1, r2, wedge1, wedge2, ref contour, ref contourCount, ref segments, ref segmentCount); }
		public bool CreateContour(SectionShape shape, double height, double width, double width2, double tf, double tf2, double tw, double r1, double r2, double wedge1, double wedge2, ref ContourPoint[] contour, ref int contourCount, ref Arc[] segments, ref int segmentCount) { return BuildSectionOutline(shape, height, width, width2, tf, tf2, tw, r1, r2, wedge1, wedge2, ref contour, ref contourCount, ref segments, ref segmentCount); }
		public bool GenerateProfile(SectionShape shape, double height, double width, double width2, double tf, double tf2, double tw, double r1, double r2, double wedge1, double wedge2, ref ContourPoint[] contour, ref int contourCount, ref Arc[] segments, ref int segmentCount) { return BuildSectionOutline(shape, height, width, width2, tf, tf2, tw, r1, r2, wedge1, wedge2, ref contour, ref contourCount, ref segments, ref segmentCount); }
		public enum SearchMode {
			Exact,
			Prefix,
			Suffix,
			Contains
		}		// SearchMode
		/// <summary>
		/// Bulge is the corner radius at this vertex. Values up to 0.01 count as a sharp corner.
		/// </summary>
		private class Vertex {
			public double X;
			public double Y, Bulge;
		}		// SectionCatalog.Vertex
	}
}
