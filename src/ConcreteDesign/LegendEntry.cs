using System.Drawing;
using System.Collections.Generic;

namespace ConcreteDesign {
    /// <summary>
    /// Holds one legend row (category, title, subtitle, fifteen text fields and a tint). An
    /// instance made with the parameterless constructor also serves as the catalogue: it owns the
    /// full list of rows in Entries and turns them into menu labels.
    /// </summary>
    public  class LegendEntry {
		public string CategoryRaw;
		public string TitleRaw;
		public string SubtitleRaw;
        public string PrefixRaw;
		public string SuffixRaw;
		public string UnitRaw;
		public string NotesRaw;
		public string SourceRaw;
		public string TargetRaw;
		public string OwnerRaw;
		public string GroupRaw;
		public string SymbolRaw;
		public string VersionRaw;
		public string TagRaw;
		public string CodeRaw;
		public Color TintRaw;

		/// <summary>
		/// Every instance gets its own empty list. Only the parameterless constructor fills it, so
		/// a row built with the field constructor has no children, and building the catalogue does
		/// not recurse.
		/// </summary>
		public List<LegendEntry> Entries = new List<LegendEntry>();
		/// <summary>
		/// Stores each argument as given, with no checks. A null subtitle is accepted here but
		/// makes BuildLabels throw when it calls Trim.
		/// </summary>
		public LegendEntry( string category, string title, string subtitle, string prefix, string suffix, string unit, string notes, string source, string target, string owner, string group, string symbol, string version, string tag, string code, Color tint){
            CategoryRaw = category;
            TitleRaw=title;
            SubtitleRaw=subtitle;
            PrefixRaw=prefix;
            SuffixRaw=suffix;
            UnitRaw=unit;
            NotesRaw=notes;
            SourceRaw=source;
            TargetRaw=target;
            OwnerRaw=owner;
            GroupRaw=group;
            SymbolRaw=symbol;
            VersionRaw=version;
            TagRaw=tag;
            CodeRaw=code;
            TintRaw = tint;
        }
    /// <summary>
    /// Builds the catalogue in display order. Rows of one category must stay next to each other,
    /// because BuildLabels adds a separator wherever the category changes from one row to the next.
    /// Each Color.FromArgb(r, g, b) call gives an opaque colour, and every component must be 0 to
    /// 255 or it throws ArgumentException.
    /// </summary>
    public LegendEntry(){           
Entries.Add(new LegendEntry(ResourceText.GetFormat(210509),ResourceText.GetFormat(210520),ResourceText.GetFormat(210543),ResourceText.GetFormat(210550),ResourceText.GetFormat(210555),ResourceText.GetFormat(210560),ResourceText.GetFormat(210565),ResourceText.GetFormat(210572),ResourceText.GetFormat(210575),ResourceText.GetFormat(55256),ResourceText.GetFormat(210588),ResourceText.GetFormat(210601),ResourceText.GetFormat(210606),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(128,100,75)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(210509),ResourceText.GetFormat(210520),ResourceText.GetFormat(210628),ResourceText.GetFormat(210639),ResourceText.GetFormat(179963),ResourceText.GetFormat(181204),ResourceText.GetFormat(210644),ResourceText.GetFormat(210572),ResourceText.GetFormat(210653),ResourceText.GetFormat(55256),ResourceText.GetFormat(210666),ResourceText.GetFormat(183151),ResourceText.GetFormat(210679),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(128,110,100)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(210509),ResourceText.GetFormat(210520),ResourceText.GetFormat(210688),ResourceText.GetFormat(210697),ResourceText.GetFormat(210708),ResourceText.GetFormat(207645),ResourceText.GetFormat(210719),ResourceText.GetFormat(210572),ResourceText.GetFormat(210738),ResourceText.GetFormat(55256),ResourceText.GetFormat(210765),ResourceText.GetFormat(210792),ResourceText.GetFormat(210805),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(128,128,128)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(210509),ResourceText.GetFormat(210820),ResourceText.GetFormat(210543),ResourceText.GetFormat(210639),ResourceText.GetFormat(179963),ResourceText.GetFormat(179705),ResourceText.GetFormat(210845),ResourceText.GetFormat(210572),ResourceText.GetFormat(210852),ResourceText.GetFormat(55256),ResourceText.GetFormat(210865),ResourceText.GetFormat(207645),ResourceText.GetFormat(210878),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(200,150,50)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(210509),ResourceText.GetFormat(210820),ResourceText.GetFormat(210628),ResourceText.GetFormat(210555),ResourceText.GetFormat(210887),ResourceText.GetFormat(210560),ResourceText.GetFormat(210892),ResourceText.GetFormat(210572),ResourceText.GetFormat(210899),ResourceText.GetFormat(55256),ResourceText.GetFormat(210912),ResourceText.GetFormat(210601),ResourceText.GetFormat(210606),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(200,180,175)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(210509),ResourceText.GetFormat(210820),ResourceText.GetFormat(210688),ResourceText.GetFormat(210925),ResourceText.GetFormat(210936),ResourceText.GetFormat(181204),ResourceText.GetFormat(210951),ResourceText.GetFormat(210572),ResourceText.GetFormat(210970),ResourceText.GetFormat(55256),ResourceText.GetFormat(210997),ResourceText.GetFormat(211024),ResourceText.GetFormat(211037),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(200,200,200)));
// The category changes here, at index 6, so BuildLabels puts a separator row before this entry.
Entries.Add(new LegendEntry(ResourceText.GetFormat(211048),ResourceText.GetFormat(211057),ResourceText.GetFormat(210543),ResourceText.GetFormat(210550),ResourceText.GetFormat(210555),ResourceText.GetFormat(46092),ResourceText.GetFormat(183116),ResourceText.GetFormat(210572),ResourceText.GetFormat(211070),ResourceText.GetFormat(55256),ResourceText.GetFormat(210899),ResourceText.GetFormat(210560),ResourceText.GetFormat(210878),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(255,255,190)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211048),ResourceText.GetFormat(211057),ResourceText.GetFormat(210628),ResourceText.GetFormat(210639),ResourceText.GetFormat(179963),ResourceText.GetFormat(210560),ResourceText.GetFormat(210892),ResourceText.GetFormat(210572),ResourceText.GetFormat(210899),ResourceText.GetFormat(55256),ResourceText.GetFormat(210912),ResourceText.GetFormat(210601),ResourceText.GetFormat(210606),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(255,255,147)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211048),ResourceText.GetFormat(211057),ResourceText.GetFormat(210688),ResourceText.GetFormat(210697),ResourceText.GetFormat(210708),ResourceText.GetFormat(181204),ResourceText.GetFormat(210951),ResourceText.GetFormat(210572),ResourceText.GetFormat(210970),ResourceText.GetFormat(55256),ResourceText.GetFormat(210997),ResourceText.GetFormat(211024),ResourceText.GetFormat(211037),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(255,255,99)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211048),ResourceText.GetFormat(211083),ResourceText.GetFormat(50588),ResourceText.GetFormat(211122),ResourceText.GetFormat(210925),ResourceText.GetFormat(181194),ResourceText.GetFormat(211133),ResourceText.GetFormat(210572),ResourceText.GetFormat(211148),ResourceText.GetFormat(55256),ResourceText.GetFormat(211175),ResourceText.GetFormat(211202),ResourceText.GetFormat(211213),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(255,255,107)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211048),ResourceText.GetFormat(211228),ResourceText.GetFormat(50588),ResourceText.GetFormat(211122),ResourceText.GetFormat(210925),ResourceText.GetFormat(181191),ResourceText.GetFormat(211269),ResourceText.GetFormat(210572),ResourceText.GetFormat(211284),ResourceText.GetFormat(55256),ResourceText.GetFormat(211311),ResourceText.GetFormat(211338),ResourceText.GetFormat(211349),ResourceText.GetFormat(55256),ResourceText.GetFormat(210615),Color.FromArgb(255,226,147)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211360),ResourceText.GetFormat(211369),ResourceText.GetFormat(211392),ResourceText.GetFormat(210555),ResourceText.GetFormat(210555),ResourceText.GetFormat(33779),ResourceText.GetFormat(181204),ResourceText.GetFormat(211401),ResourceText.GetFormat(211408),ResourceText.GetFormat(211421),ResourceText.GetFormat(211434),ResourceText.GetFormat(35956),ResourceText.GetFormat(211447),ResourceText.GetFormat(55256),ResourceText.GetFormat(183156),Color.FromArgb(220,225,200)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211360),ResourceText.GetFormat(211369),ResourceText.GetFormat(210628),ResourceText.GetFormat(179963),ResourceText.GetFormat(179963),ResourceText.GetFormat(35956),ResourceText.GetFormat(210601),ResourceText.GetFormat(211466),ResourceText.GetFormat(211475),ResourceText.GetFormat(211488),ResourceText.GetFormat(211501),ResourceText.GetFormat(35959),ResourceText.GetFormat(211512),ResourceText.GetFormat(33779),ResourceText.GetFormat(183144),Color.FromArgb(220,200,200)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211360),ResourceText.GetFormat(211369),ResourceText.GetFormat(210688),ResourceText.GetFormat(210708),ResourceText.GetFormat(210708),ResourceText.GetFormat(35959),ResourceText.GetFormat(211531),ResourceText.GetFormat(211544),ResourceText.GetFormat(211563),ResourceText.GetFormat(211590),ResourceText.GetFormat(211617),ResourceText.GetFormat(211644),ResourceText.GetFormat(211651),ResourceText.GetFormat(211670),ResourceText.GetFormat(211685),Color.FromArgb(255,200,170)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211360),ResourceText.GetFormat(211700),ResourceText.GetFormat(50588),ResourceText.GetFormat(210697),ResourceText.GetFormat(210697),ResourceText.GetFormat(35956),ResourceText.GetFormat(211725),ResourceText.GetFormat(211736),ResourceText.GetFormat(211755),ResourceText.GetFormat(211782),ResourceText.GetFormat(211809),ResourceText.GetFormat(211834),ResourceText.GetFormat(211651),ResourceText.GetFormat(211841),ResourceText.GetFormat(211848),Color.FromArgb(255,200,140)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211057),ResourceText.GetFormat(211392),ResourceText.GetFormat(211870),ResourceText.GetFormat(211870),ResourceText.GetFormat(211875),ResourceText.GetFormat(183811),ResourceText.GetFormat(211882),ResourceText.GetFormat(211887),ResourceText.GetFormat(211900),ResourceText.GetFormat(211913),ResourceText.GetFormat(33779),ResourceText.GetFormat(211926),ResourceText.GetFormat(55256),ResourceText.GetFormat(181204),Color.FromArgb(175,225,100)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211057),ResourceText.GetFormat(210628),ResourceText.GetFormat(210550),ResourceText.GetFormat(211935),ResourceText.GetFormat(33779),ResourceText.GetFormat(210560),ResourceText.GetFormat(211940),ResourceText.GetFormat(211947),ResourceText.GetFormat(211960),ResourceText.GetFormat(211475),ResourceText.GetFormat(35956),ResourceText.GetFormat(211926),ResourceText.GetFormat(46092),ResourceText.GetFormat(183156),Color.FromArgb(220,225,100)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211057),ResourceText.GetFormat(210688),ResourceText.GetFormat(210697),ResourceText.GetFormat(210697),ResourceText.GetFormat(35956),ResourceText.GetFormat(211349),ResourceText.GetFormat(211973),ResourceText.GetFormat(211988),ResourceText.GetFormat(212015),ResourceText.GetFormat(212042),ResourceText.GetFormat(212069),ResourceText.GetFormat(212078),ResourceText.GetFormat(212093),ResourceText.GetFormat(212104),Color.FromArgb(220,225,50)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211369),ResourceText.GetFormat(211392),ResourceText.GetFormat(210560),ResourceText.GetFormat(210560),ResourceText.GetFormat(212119),ResourceText.GetFormat(179705),ResourceText.GetFormat(212126),ResourceText.GetFormat(212133),ResourceText.GetFormat(212142),ResourceText.GetFormat(212155),ResourceText.GetFormat(212168),ResourceText.GetFormat(212175),ResourceText.GetFormat(55256),ResourceText.GetFormat(181214),Color.FromArgb(170,225,200)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211369),ResourceText.GetFormat(210628),ResourceText.GetFormat(210639),ResourceText.GetFormat(210639),ResourceText.GetFormat(212168),ResourceText.GetFormat(179963),ResourceText.GetFormat(212184),ResourceText.GetFormat(212191),ResourceText.GetFormat(210575),ResourceText.GetFormat(212202),ResourceText.GetFormat(35959),ResourceText.GetFormat(212175),ResourceText.GetFormat(46092),ResourceText.GetFormat(211882),Color.FromArgb(190,225,150)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211369),ResourceText.GetFormat(210688),ResourceText.GetFormat(210925),ResourceText.GetFormat(210925),ResourceText.GetFormat(212215),ResourceText.GetFormat(212222),ResourceText.GetFormat(212233),ResourceText.GetFormat(212248),ResourceText.GetFormat(212273),ResourceText.GetFormat(212300),ResourceText.GetFormat(212327),ResourceText.GetFormat(212336),ResourceText.GetFormat(212093),ResourceText.GetFormat(212355),Color.FromArgb(255,160,150)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(211700),ResourceText.GetFormat(50588),ResourceText.GetFormat(212370),ResourceText.GetFormat(212370),ResourceText.GetFormat(33779),ResourceText.GetFormat(212381),ResourceText.GetFormat(212394),ResourceText.GetFormat(212411),ResourceText.GetFormat(212436),ResourceText.GetFormat(212463),ResourceText.GetFormat(212490),ResourceText.GetFormat(211512),ResourceText.GetFormat(211841),ResourceText.GetFormat(212497),Color.FromArgb(210,160,150)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(212506),ResourceText.GetFormat(211392),ResourceText.GetFormat(212525),ResourceText.GetFormat(212525),ResourceText.GetFormat(212530),ResourceText.GetFormat(212537),ResourceText.GetFormat(207645),ResourceText.GetFormat(212544),ResourceText.GetFormat(212557),ResourceText.GetFormat(212570),ResourceText.GetFormat(211875),ResourceText.GetFormat(210560),ResourceText.GetFormat(211841),ResourceText.GetFormat(179705),Color.FromArgb(255,160,150)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(211861),ResourceText.GetFormat(212506),ResourceText.GetFormat(210628),ResourceText.GetFormat(212583),ResourceText.GetFormat(212583),ResourceText.GetFormat(211875),ResourceText.GetFormat(212594),ResourceText.GetFormat(212605),ResourceText.GetFormat(212616),ResourceText.GetFormat(212639),ResourceText.GetFormat(212666),ResourceText.GetFormat(212693),ResourceText.GetFormat(210560),ResourceText.GetFormat(211841),ResourceText.GetFormat(211349),Color.FromArgb(210,160,150)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(212700),ResourceText.GetFormat(212709),ResourceText.GetFormat(211392),ResourceText.GetFormat(212740),ResourceText.GetFormat(212740),ResourceText.GetFormat(212751),ResourceText.GetFormat(212758),ResourceText.GetFormat(212769),ResourceText.GetFormat(212780),ResourceText.GetFormat(212803),ResourceText.GetFormat(212830),ResourceText.GetFormat(212857),ResourceText.GetFormat(210560),ResourceText.GetFormat(212872),ResourceText.GetFormat(212883),Color.FromArgb(100,80,25)));
Entries.Add(new LegendEntry(ResourceText.GetFormat(212700),ResourceText.GetFormat(212894),ResourceText.GetFormat(210628),ResourceText.GetFormat(212927),ResourceText.GetFormat(212927),ResourceText.GetFormat(212530),ResourceText.GetFormat(212938),ResourceText.GetFormat(212951),ResourceText.GetFormat(212962),ResourceText.GetFormat(212985),ResourceText.GetFormat(213012),ResourceText.GetFormat(213039),ResourceText.GetFormat(210560),ResourceText.GetFormat(213050),ResourceText.GetFormat(211349),Color.FromArgb(100,100,25)));
// This is the last row. BuildLabels loops only to Entries.Count - 2, so this row never gets a menu
// label. It passes empty strings for six fields, which the label text never uses.
Entries.Add(new LegendEntry(ResourceText.GetFormat(33779),ResourceText.GetFormat(213061),ResourceText.GetFormat(213078),ResourceText.GetFormat(213097),ResourceText.GetFormat(213097),ResourceText.GetFormat(33779),"","","","","","",ResourceText.GetFormat(213104),ResourceText.GetFormat(213113),ResourceText.GetFormat(213122),Color.FromArgb(169,169,169)));
}
		/// <summary>
		/// The properties only read and write the matching public fields. Setting either the
		/// property or the field changes the same state.
		/// </summary>
		public string Category{
			get{ 				
				return CategoryRaw;
			}
			set{
				CategoryRaw = value;			
			}
		}
		public string Title{
			get{
				return TitleRaw;				
			}
			set{
				TitleRaw=value;			
			}
		}
		public string Subtitle{
			get{	
				return SubtitleRaw;				
			}
			set{
				SubtitleRaw=value;					
			}
		}
		public string Prefix{
			get{
				return PrefixRaw;				
			}
			set{
			  PrefixRaw=value;		
			}
		}
		public string Suffix{
			get{		
				return SuffixRaw;				
			}
			set{
			  SuffixRaw=value;			
			}
		}
		public string Unit{
			get{
				return UnitRaw ;				
			}
			set{
			  UnitRaw=value;		
			}
		}
		public string Notes{
			get{
				return NotesRaw;				
			}
			set{
				NotesRaw=value;			
			}
		}
		public string Source{
			get{
			    return SourceRaw;			    
			}
			set{
   			  SourceRaw=value;			
			}
		}
		public string Target{
			get{	
				return TargetRaw ;				
			}
			set{
			  TargetRaw=value;			
			}
		}
		public string Owner{
			get{
			    return OwnerRaw;			    
			}
			set{
			  OwnerRaw=value;			
			}
		}
		public string Group{
			get{
				return GroupRaw;				
			}
			set{
			 GroupRaw =value;			
			}
		}
		public string Symbol{
			get{
				return SymbolRaw;				
			}
			set{
			  SymbolRaw=value;			
			}
		}
		public string Version{
			get{
				return VersionRaw;				
			}
			set{
			  VersionRaw=value;			
			}
		}
		public string Tag{
			get{
				return TagRaw;				
			}
			set{
			  TagRaw=value;			
			}
		}
		public string Code{
			get{
				return CodeRaw ;				
			}
			set{
			  CodeRaw=value;			
			}
		}
		public Color Tint{
			get{
				return TintRaw;				
			}
			set{
			  TintRaw=value;			
			}
		}


		/// <summary>
		/// Appends to both caller-supplied lists without clearing them, so they must arrive empty
		/// (or already aligned). Each call adds one index per label, which keeps the two lists the
		/// same length. A list at position k in labels has its Entries index at position k in
		/// indices, or -1 for rows that are not entries. With the current catalogue the indices
		/// start -1, -1, 0, 1, 2, 3, 4, 5, -1, 6, ...
		/// </summary>
		public void BuildLabels(List<int> indices,List<string> labels){
			// The first fixed row is marked -1 so callers can tell it apart from an entry.
			labels.Add(ResourceText.GetFormat(210417));
			indices.Add(-1);
			// This separator row uses the same text as the separators between categories.
			labels.Add(ResourceText.GetFormat(210442));
			indices.Add(-1); 
			// Starts at -1 so that the first entry, after the increment, gets index 0.
			int i=-1;
			// The upper bound is Count - 1, so the final row is left out. With an empty Entries
			// list the loop does not run and only the two fixed rows are added.
			for (int e = 0;e<Entries.Count-1; e++){
				
				// The category comparison only starts at index 2. Rows 0 and 1 share a category,
				// so this skips no separator with the current data.
				if (e>1){
					// This is an ordinal string comparison. Categories that differ only in case or
					// spacing still count as a change and get a separator.
					if (Entries[e].CategoryRaw!=Entries[e-1].CategoryRaw){
						labels.Add(ResourceText.GetFormat(210442));
						indices.Add(-1);  
					}
				}
				
				// This is raised once per entry and never for separators, so it always equals e.
				// That makes it the position in Entries, not the position in labels.
				i+=1;
				string h="";
				// A subtitle that is empty or only whitespace is left out together with its
				// joining text, giving "category, joiner, title". SubtitleRaw must not be null,
				// because Trim is called on it.
				if (Entries[e].SubtitleRaw.Trim()==""){
					h=h+Entries[e].CategoryRaw+ResourceText.GetFormat(41084)+Entries[e].TitleRaw;			
				}else{
					// With a subtitle the label reads "category, joiner, title, joiner, subtitle".
					// The same resource text joins both pairs.
					h=h+Entries[e].CategoryRaw+ResourceText.GetFormat(41084)+Entries[e].TitleRaw+ResourceText.GetFormat(41084)+Entries[e].SubtitleRaw;			
				}
				labels.Add(h);
				indices.Add(i);
			}
		}
    }
}
