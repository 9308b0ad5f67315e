using System;
using System.Collections.Generic;

using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// 2D frame model: nodes, beams, profiles, load cases and combinations. Stored in module files
    /// (Module204, Module301) and drawn by MainForm's frame canvas (MainForm.Frame).
    /// </summary>
    [Serializable]
    public class IFrame2d
    {
        public List<INode> INodes = new List<INode>();
        public List<IBeam> IBeam = new List<IBeam>();
        public List<IProfile> IProfile = new List<IProfile>();
        public List<ICase> ICase = new List<ICase>();
        public List<ICombination> ICombination = new List<ICombination>();
        public List<IReinforcementLong> IReinforcementLong = new List<IReinforcementLong>();
        /// <summary>Index into ICase of the case shown on the canvas.</summary>
        public int current_case = 0;
    }

    /// <summary>Frame node; m_xres/m_zres/m_rres are the restraint strings (null or "--" when free).</summary>
    [Serializable]
    public class INode
    {
        public int m_nr;
        public double m_x;
        public double m_z;
        public double m_angle;
        /// <summary>Direction of the node (x and z components), used to orient its loads.</summary>
        public double m_dx;
        public double m_dz;
        public string m_xres;
        public string m_zres;
        public string m_rres;
    }

    /// <summary>Beams that belong together (numbers of IBeam.m_nr).</summary>
    [Serializable]
    public class IBeamGroup
    {
        public List<int> m_nrs = new List<int>();
    }

    /// <summary>Frame member between node numbers m_from and m_to, with profile number m_prof.</summary>
    [Serializable]
    public class IBeam
    {
        public int m_nr;
        public int m_prof;
        public int m_from;
        public int m_to;
        public int m_type;
        public IBeamGroup m_group = new IBeamGroup();

        /// <summary>Length between the end nodes in the frame on the canvas (MainForm.Frame).</summary>
        public double BeamLength()
        {
            IFrame2d frame = AppConstants.MainForm.Frame;
            INode from = frame.INodes.Find(n => n.m_nr == m_from);
            INode to = frame.INodes.Find(n => n.m_nr == m_to);
            if (from == null || to == null)
                return 0.0;
            return Math.Sqrt((to.m_x - from.m_x) * (to.m_x - from.m_x) + (to.m_z - from.m_z) * (to.m_z - from.m_z));
        }
    }

    /// <summary>Longitudinal reinforcement record of the frame, found by m_id.</summary>
    [Serializable]
    public class IReinforcementLong
    {
        public int m_id;
    }

    /// <summary>
    /// Member load on beam m_beam_nr: m_load1 at distance a, m_load2 at a + L (trapezium), m_type
    /// the load kind, m_z the depth below reference m_zref, m_angle the load angle.
    /// </summary>
    [Serializable]
    public class IBeamLoad
    {
        public int m_beam_nr;
        public int m_type;
        public double m_load1;
        public double m_load2;
        public double a;
        public double L;
        public double m_angle;
        public bool m_bcustom_L;
        public double m_z;
        public LoadDirection m_zref;

        public IBeamLoad()
        {
        }

        public IBeamLoad(int beam_nr, int type, double load1, double load2, double a, double L, double angle, bool bcustom_L, double z, LoadDirection zref)
        {
            this.m_beam_nr = beam_nr;
            this.m_type = type;
            this.m_load1 = load1;
            this.m_load2 = load2;
            this.a = a;
            this.L = L;
            this.m_angle = angle;
            this.m_bcustom_L = bcustom_L;
            this.m_z = z;
            this.m_zref = zref;
        }

        public int Beam_nr { get { return m_beam_nr; } set { m_beam_nr = value; } }
        public int Type { get { return m_type; } set { m_type = value; } }
        public double Load1 { get { return m_load1; } set { m_load1 = value; } }
        public double Load2 { get { return m_load2; } set { m_load2 = value; } }
        public double angle { get { return m_angle; } set { m_angle = value; } }
        /// <summary>End of the load along the beam.</summary>
        public double b { get { return a + L; } }
    }

    /// <summary>Node load on node m_node_nr: forces m_Fx, m_Fz and moment m_M.</summary>
    [Serializable]
    public class INodeLoad
    {
        public int m_node_nr;
        public double m_Fx;
        public double m_Fz;
        public double m_M;

        public double Fx { get { return m_Fx; } set { m_Fx = value; } }
        public double Fz { get { return m_Fz; } set { m_Fz = value; } }
        public double M { get { return m_M; } set { m_M = value; } }
    }

    /// <summary>Load case: number, description, load type, axial force and moments, its loads and ψ0.</summary>
    [Serializable]
    public class ICase
    {
        public int m_nr;
        public string m_desc = "";
        public LoadType2 m_loadtype;
        public double m_N;
        /// <summary>First-order moments (kNm) at the top, centre and bottom of a column, about x and y.</summary>
        public double m_Mx_top, m_Mx_centre, m_Mx_bottom;
        public double m_My_top, m_My_centre, m_My_bottom;
        public double m_psi0;
        public List<IBeamLoad> IBeamLoad = new List<IBeamLoad>();
        public List<INodeLoad> INodeLoad = new List<INodeLoad>();

        public int Nr { get { return m_nr; } set { m_nr = value; } }
        public string Desc { get { return m_desc; } set { m_desc = value; } }
        public LoadType2 LoadType { get { return m_loadtype; } set { m_loadtype = value; } }
        public double N { get { return m_N; } set { m_N = value; } }
        public double MxTop { get { return m_Mx_top; } set { m_Mx_top = value; } }
        public double MxCentre { get { return m_Mx_centre; } set { m_Mx_centre = value; } }
        public double MxBottom { get { return m_Mx_bottom; } set { m_Mx_bottom = value; } }
        public double MyTop { get { return m_My_top; } set { m_My_top = value; } }
        public double MyCentre { get { return m_My_centre; } set { m_My_centre = value; } }
        public double MyBottom { get { return m_My_bottom; } set { m_My_bottom = value; } }
        public double Psi0 { get { return m_psi0; } set { m_psi0 = value; } }
        public string NrDescription { get { return string.Format("{0} {1}", m_nr, m_desc); } }
    }

    /// <summary>One case in a combination: case number, load factor and ψ.</summary>
    [Serializable]
    public class ICombinationCases
    {
        public int m_nr;
        public double m_loadfactor = 1.0;
        public double m_psi = 1.0;
    }

    /// <summary>
    /// Load combination. A new one holds an entry for each case column of the grids (15), so
    /// m_cases[i] can be indexed directly for case i + 1.
    /// </summary>
    [Serializable]
    public class ICombination
    {
        public const int MaxCases = 15;

        public int m_nr;
        public string m_desc = "";
        public CombinationType m_comtype;
        public List<ICombinationCases> m_cases = new List<ICombinationCases>();

        public int Nr { get { return m_nr; } set { m_nr = value; } }
        public string Desc { get { return m_desc; } set { m_desc = value; } }
        public CombinationType ComType { get { return m_comtype; } set { m_comtype = value; } }

        public ICombination()
        {
            for (int i = 0; i < MaxCases; i++)
                m_cases.Add(new ICombinationCases() { m_nr = i + 1 });
        }
    }
}
