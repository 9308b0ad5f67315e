using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// One node of the project tree. The node holds no references to other nodes: id, parentid and
    /// level are plain ints. It is saved through custom serialization, so any new field must be
    /// added both to GetObjectData and to the constructor that takes SerializationInfo.
    /// </summary>
    [Serializable]
    public class STree : ISerializable
    {
        public int id;
        public int parentid;
        public string desc;
        public int level;
        public Berekening berekening;

        public STree (int _id, int _parentid, string _desc, int _level, Berekening _berekening)
        {
            id = _id;
            parentid = _parentid;
            desc = _desc;
            level = _level;
            berekening = _berekening;
        }

        /// <summary>
        /// Called by the formatter when an STree is read back. The keys read here must match the
        /// names written in GetObjectData, because values are looked up by name and not by
        /// position.
        /// </summary>
        public STree(SerializationInfo info, StreamingContext ctxt)
        {
            id = (int)info.GetValue("id", typeof(int));
            parentid = (int)info.GetValue("parentid", typeof(int));
            desc = (String)info.GetValue("desc", typeof(string));
            level = (int)info.GetValue("level", typeof(int));
            berekening = (Berekening)info.GetValue("berekening", typeof(Berekening));
            // Data that has no "mod" entry still loads: GetValue throws, the exception is
            // swallowed, and mod keeps the value that came with the Berekening's own fields.
            try
            {
                // The kind is stored as a plain int, so it is read as int and cast back to
                // CalcKind.
                berekening.mod = (CalcKind)info.GetValue("mod", typeof(int));
            }
            catch
            {
            }
        }

        /// <summary>
        /// berekening must not be null when saving, because the "mod" line dereferences it. Key
        /// names are the contract with the deserialization constructor above, so renaming one
        /// breaks loading of existing data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("id", id);
            info.AddValue("parentid", parentid);
            info.AddValue("desc", desc);
            info.AddValue("level", level);
            info.AddValue("berekening", berekening);
            // mod is also written here as a separate int, beside the copy inside the Berekening
            // object, so the constructor can restore it on its own.
            info.AddValue("mod", (int)berekening.mod);
        }
    }

    /// <summary>
    /// Root of the saved data. A new instance starts with an empty list rather than null, so
    /// callers can add items without a check.
    /// </summary>
    [Serializable]
    public class SData
    {
        public List<STree> stree;

        public SData()
        {
            stree = new List<STree>();
        }

        /// <summary>
        /// Makes a full copy by serializing the whole list into memory and reading it back. Every
        /// object reachable from the list must be [Serializable], or Serialize throws. References
        /// shared inside the graph stay shared in the copy but are never shared with the original.
        /// </summary>
        public object DeepCopy()
        {
            SData s = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.Stream ms = new System.IO.MemoryStream())
            {
                bf.Serialize(ms, this); // serialize it.
                // Serialize leaves the position at the end of the stream. Without rewinding,
                // Deserialize would find nothing to read.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                s = (SData)bf.Deserialize(ms);
            }
            return s;
        }
    }

     /// <summary>
     /// Base for every calculation held in a tree node. GetKind reports the kind from the runtime
     /// type, while mod is a stored field. The subclasses in this file never assign mod, so it
     /// stays none unless it is set elsewhere or loaded.
     /// </summary>
     [Serializable]
    public class Berekening
    {
        public string omschrijving;
        public CalcKind mod;
        public bool bPrint;

		/// <summary>
		/// Defaults: an empty description, kind none, and printing switched on. The subclass
		/// constructors rely on these defaults through the implicit base call.
		/// </summary>
		public Berekening()
        {
            omschrijving = "";
            mod = CalcKind.none;
            bPrint = true;
        }

        /// <summary>
        /// Subclasses override this to report their own module kind. A plain Berekening reports
        /// none.
        /// </summary>
        public virtual CalcKind GetKind()
        {
            return CalcKind.none;
        }

        /// <summary>
        /// Same memory round trip as SData.DeepCopy, but for a single calculation. The result is
        /// typed object, so callers must cast it. The runtime subclass is kept, so the copy's
        /// GetKind matches the original's.
        /// </summary>
        public object DeepCopy()
        {
            Berekening b = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.Stream ms = new System.IO.MemoryStream())
            {
                bf.Serialize(ms, this); // serialize it.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                b = (Berekening)bf.Deserialize(ms);
            }
            return b;
        }
    }

    [Serializable]
    public class Berekening_Project : Berekening
    {
        public Project project;

        /// <summary>
        /// project starts null and must be assigned before it is used. Serialization and DeepCopy
        /// accept the null.
        /// </summary>
        public Berekening_Project()
        {
            project = null;
        }

        public override CalcKind GetKind()
        {
            return CalcKind.project;
        }
    }

    [Serializable]
    public class Berekening_Module1 : Berekening
    {
        public Module1 module1;

        /// <summary>
        /// module1 starts null, as with Berekening_Project, and must be assigned before use.
        /// </summary>
        public Berekening_Module1()
        {
            module1 = null;
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module1;
        }
    }

    #region SOM
    /// <summary>
    /// Each module wrapper below follows one pattern: the constructor stores the description and
    /// creates a fresh, empty module, and GetKind returns the matching CalcKind. A new wrapper
    /// needs [Serializable] and its module type must be serializable as well, or saving and
    /// DeepCopy throw.
    /// </summary>
    [Serializable]
    public class Berekening_Module101 : Berekening
    {
        public Module101 module;

        public Berekening_Module101(string s)
        {
            omschrijving = s;
            module = new Module101();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module101;
        }
    }

    [Serializable]
    public class Berekening_Module102 : Berekening
    {
        public Module102 module;

        public Berekening_Module102(string s)
        {
            omschrijving = s;
            module = new Module102();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module102;
        }
    }

    [Serializable]
    public class Berekening_Module103 : Berekening
    {
        public Module103 module;

        public Berekening_Module103(string s)
        {
            omschrijving = s;
            module = new Module103();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module103;
        }
    }

    [Serializable]
    public class Berekening_Module104 : Berekening
    {
        public Module104 module;

        public Berekening_Module104(string s)
        {
            omschrijving = s;
            module = new Module104();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module104;
        }
    }

    [Serializable]
    public class Berekening_Module105 : Berekening
    {
        public Module105 module;

        public Berekening_Module105(string s)
        {
            omschrijving = s;
            module = new Module105();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module105;
        }
    }

    [Serializable]
    public class Berekening_Module106 : Berekening
    {
        public Module106 module;

        public Berekening_Module106(string s)
        {
            omschrijving = s;
            module = new Module106();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module106;
        }
    }

    #endregion

    #region Keet
    [Serializable]
    public class Berekening_Module201 : Berekening
    {
        public Module201 module;

        public Berekening_Module201(string s)
        {
            omschrijving = s;
            module = new Module201();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module201;
        }
    }
    [Serializable]
    public class Berekening_Module202 : Berekening
    {
        public Module202 module;

        public Berekening_Module202(string s)
        {
            omschrijving = s;
            module = new Module202();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module202;
        }
    }

    [Serializable]
    public class Berekening_Module203 : Berekening
    {
        public Module203 module;

        public Berekening_Module203(string s)
        {
            omschrijving = s;
            module = new Module203();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module203;
        }
    }

    [Serializable]
    public class Berekening_Module204 : Berekening
    {
        public Module204 module;

        public Berekening_Module204(string s)
        {
            omschrijving = s;
            module = new Module204();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module204;
        }
    }

    [Serializable]
    public class Berekening_Module205 : Berekening
    {
        public Module205 module;

        public Berekening_Module205(string s)
        {
            omschrijving = s;
            module = new Module205();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module205;
        }
    }

    [Serializable]
    public class Berekening_Module206 : Berekening
    {
        public Module206 module;

        public Berekening_Module206(string s)
        {
            omschrijving = s;
            module = new Module206();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module206;
        }
    }

    [Serializable]
    public class Berekening_Module207 : Berekening
    {
        public Module207 module;

        public Berekening_Module207(string s)
        {
            omschrijving = s;
            module = new Module207();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module207;
        }
    }

    [Serializable]
    public class Berekening_Module209 : Berekening
    {
        public Module209 module;

        public Berekening_Module209(string s)
        {
            omschrijving = s;
            module = new Module209();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module209;
        }
    }

    [Serializable]
    public class Berekening_Module210 : Berekening
    {
        public Module210 module;

        public Berekening_Module210(string s)
        {
            omschrijving = s;
            module = new Module210();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module210;
        }
    }

    [Serializable]
    public class Berekening_Module211 : Berekening
    {
        public Module211 module;

        public Berekening_Module211(string s)
        {
            omschrijving = s;
            module = new Module211();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module211;
        }
    }
    #endregion

    #region Verlichting
    [Serializable]
    public class Berekening_Module301 : Berekening
    {
        public Module301 module;

        public Berekening_Module301(string s)
        {
            omschrijving = s;
            module = new Module301();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module301;
        }
    }

    [Serializable]
    public class Berekening_Module302 : Berekening
    {
        public Module302 module;

        public Berekening_Module302(string s)
        {
            omschrijving = s;
            module = new Module302();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module302;
        }
    }

    [Serializable]
    public class Berekening_Module303 : Berekening
    {
        public Module303 module;

        public Berekening_Module303(string s)
        {
            omschrijving = s;
            module = new Module303();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module303;
        }
    }

    [Serializable]
    public class Berekening_Module304 : Berekening
    {
        public Module304 module;

        public Berekening_Module304(string s)
        {
            omschrijving = s;
            module = new Module304();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module304;
        }
    }

    [Serializable]
    public class Berekening_Module305 : Berekening
    {
        public Module305 module;

        public Berekening_Module305(string s)
        {
            omschrijving = s;
            module = new Module305();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module305;
        }
    }

    [Serializable]
    public class Berekening_Module306 : Berekening
    {
        public Module306 module;

        public Berekening_Module306(string s)
        {
            omschrijving = s;
            module = new Module306();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module306;
        }
    }
    #endregion

    #region Koeling
    [Serializable]
    public class Berekening_Module401 : Berekening
    {
        public Module401 module;

        public Berekening_Module401(string s)
        {
            omschrijving = s;
            module = new Module401();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module401;
        }
    }

    [Serializable]
    public class Berekening_Module402 : Berekening
    {
        public Module402 module;

        public Berekening_Module402(string s)
        {
            omschrijving = s;
            module = new Module402();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module402;
        }
    }

    [Serializable]
    public class Berekening_Module403 : Berekening
    {
        public Module403 module;

        public Berekening_Module403(string s)
        {
            omschrijving = s;
            module = new Module403();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module403;
        }
    }

    [Serializable]
    public class Berekening_Module404 : Berekening
    {
        public Module404 module;

        public Berekening_Module404(string s)
        {
            omschrijving = s;
            module = new Module404();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module404;
        }
    }

    #endregion

    #region Ventilatie
    [Serializable]
    public class Berekening_Module501 : Berekening
    {
        public Module501 module;

        public Berekening_Module501(string s)
        {
            omschrijving = s;
            module = new Module501();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module501;
        }
    }

    [Serializable]
    public class Berekening_Module502 : Berekening
    {
        public Module502 module;

        public Berekening_Module502(string s)
        {
            omschrijving = s;
            module = new Module502();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module502;
        }
    }

    [Serializable]
    public class Berekening_Module503 : Berekening
    {
        public Module503 module;

        public Berekening_Module503(string s)
        {
            omschrijving = s;
            module = new Module503();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module503;
        }
    }

    [Serializable]
    public class Berekening_Module504 : Berekening
    {
        public Module504 module;

        public Berekening_Module504(string s)
        {
            omschrijving = s;
            module = new Module504();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module504;
        }
    }

    [Serializable]
    public class Berekening_Module505 : Berekening
    {
        public Module505 module;

        public Berekening_Module505(string s)
        {
            omschrijving = s;
            module = new Module505();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module505;
        }
    }

    #endregion

    #region Bijlages
    [Serializable]
    public class Berekening_Module901 : Berekening
    {
        public Module901 module;

        public Berekening_Module901(string s)
        {
            omschrijving = s;
            module = new Module901();
        }

        public override CalcKind GetKind()
        {
            return CalcKind.module901;
        }
    }
    #endregion
}
