using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ConcreteDesign;


namespace GalveZo
{
    [Serializable]
    public class Module204 : ISerializable
    {
        public IFrame2d m_frame = new IFrame2d();
        public IProfile m_prof;
        public int Length;
        public int BucklingLengthY, BucklingLengthZ, BucklingLength;
        public double AxialForce;
        public double MomentEnd1, MomentEnd2;
        public double LoadZ;
        public double EccentricityZ;
        public LoadDirection ZRef;
        public CalcEngine.BucklingMode m_buckling_mode;
        public int current_case = 0, current_combination = 0;

        private MainForm parent;
        
        public CalcEngine Calculator;
        public ResultSet Res;
        
        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;
        
        // special characters
        private char diam_symbol = 'Ø';
        private char half_symbol = '½';
        private char third_symbol = '⅓';
        private char eighth_symbol = '⅛';
        private char quarter_symbol = '¼';
        private char arrow_up_symbol = '▲';
        private char arrow_down_symbol = '▼';
        private char arrow_symbol = '→';

        public Module204() // Konstruktor
        {
            ResetDefaults();
        }
        
        /// <summary>
        /// Keys must match those written by GetObjectData, and enums are read back from int. If a
        /// read fails, fields read so far are kept, the rest keep their type defaults, and Res is
        /// still created.
        /// </summary>
        public Module204(SerializationInfo info, StreamingContext context) // Deserialised Konstruktor
        {
            try
            {
                this.m_prof = (IProfile)info.GetValue("m_prof", typeof(IProfile));
                this.Length = (int)info.GetValue("m_L", typeof(int));
                this.BucklingLengthY = (int)info.GetValue("m_Lcr_y", typeof(int));
                this.BucklingLengthZ = (int)info.GetValue("m_Lcr_z", typeof(int));
                this.BucklingLength = (int)info.GetValue("m_Lcr", typeof(int));
                this.AxialForce = (double)info.GetValue("m_NEd", typeof(double));
                this.MomentEnd1 = (double)info.GetValue("m_MyEd1", typeof(double));
                this.MomentEnd2 = (double)info.GetValue("m_MyEd2", typeof(double));
                this.m_buckling_mode = (CalcEngine.BucklingMode)info.GetValue("m_buckling_mode", typeof(int));
                this.LoadZ = (double)info.GetValue("m_qzd", typeof(double));
                this.EccentricityZ = (double)info.GetValue("m_z", typeof(double));
                this.ZRef = (LoadDirection)info.GetValue("m_zref", typeof(int));
            }
            catch{}
            
            Res = new ResultSet();
        }


        public void BuildGeometry()
        {
			int NodeNo = 0;
			int BeamNo = 0;

			INode node = new INode();
            node.m_nr = ++NodeNo;
			node.m_x = 0;
			node.m_z = 0;
            node.m_xres = "NxNP";
            node.m_zres = "NxNP";
			m_frame.INodes.Add(node);

			// The top node sits at z = Length and gets no z restraint string, unlike the base
			// node.
			node = new INode();
            node.m_nr = ++NodeNo;
            node.m_x = 0;
            node.m_z = Length;
            node.m_xres = "NxNP";
            m_frame.INodes.Add(node);

            IBeam beam = new IBeam();
            beam.m_nr = ++BeamNo;
            // Profile 1 refers to m_prof, added at the end of this method. It is the only profile
            // because Calculate starts from an empty frame.
            beam.m_prof = 1;
            beam.m_from = 1;
            beam.m_to = 2;
            beam.m_type = 1;
            m_frame.IBeam.Add(beam);

            m_frame.IProfile.Add(m_prof);
        }

        public void BuildLoads()
        {
			ICase c = new ICase();
			c.m_nr = 1;
			c.m_desc = "Case 1";

			c.m_loadtype = LoadType2.PointLoad;
			c.m_N = 10.0;

            // The member load is added only when LoadZ is noticeably non-zero, and it runs along
            // the full length.
            if (Math.Abs(LoadZ) > 0.0001)
            {
                IBeamLoad bl = new IBeamLoad(1, 1, LoadZ, LoadZ, 0, Length, 0, false, 0, LoadDirection.Downward);
                c.IBeamLoad.Add(bl);
            }

            INodeLoad nl = new INodeLoad();
            nl.m_node_nr = 1;
            nl.M = MomentEnd1;
            c.INodeLoad.Add(nl);

			nl = new INodeLoad();
			nl.m_node_nr = 2;
			// Axial force acts at the top node with its sign reversed.
			nl.Fz = -AxialForce;
            nl.M = MomentEnd2;
			c.INodeLoad.Add(nl);

            m_frame.ICase.Add(c);
		}


        public void ResetDefaults()
        {
            Res = new ResultSet();

            m_prof = new IProfile(); 
            m_prof.Description = "RHS 100x100x6.3";

            Length = 3200;
            BucklingLengthY = 3200;
            BucklingLengthZ = 3200;
            BucklingLength = 3200;
            AxialForce = 10.0;
            MomentEnd1 = 0; MomentEnd2 = 0;
            LoadZ = 0.0;
            EccentricityZ = 0.0;
            ZRef = LoadDirection.Centroid;
            m_buckling_mode = CalcEngine.BucklingMode.Unbraced;
        }


        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_prof", this.m_prof);
            info.AddValue("m_L", this.Length);
            info.AddValue("m_Lcr_y", this.BucklingLengthY);
            info.AddValue("m_Lcr_z", this.BucklingLengthZ);
            info.AddValue("m_Lcr", this.BucklingLength);
            info.AddValue("m_NEd", (double)this.AxialForce);
            info.AddValue("m_MyEd1", (double)this.MomentEnd1);
            info.AddValue("m_MyEd2", (double)this.MomentEnd2);
            info.AddValue("m_qzd", (double)this.LoadZ);
            info.AddValue("m_z", (double)this.EccentricityZ);
            info.AddValue("m_zref", (int)this.ZRef);
            info.AddValue("m_buckling_mode", (int)this.m_buckling_mode);
        }


        public Module204 CloneCase()
        {
            Module204 m102_clone = null;

            BinaryFormatter bf = new BinaryFormatter();
            System.IO.Stream stream = new System.IO.MemoryStream();

            using (stream)
            {
                bf.Serialize(stream, this);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                m102_clone = (Module204)bf.Deserialize(stream);
            }

            return m102_clone;
        }

        public void CollectResults(bool bDetailed)
        {
            int ir = 0;

            while (ir < Calculator.Results.Count)
            {
                if (Calculator.Results[ir].m_art != EN1993Library.e_checks_item_art.e_info)
                {
                    // Non-info checks get a bold heading framed by empty lines, with "e_" removed
                    // from the display name.
                    string s = string.Format("<FontColor=black><FontStyle=bold>{0}<FontColor=black><FontStyle=regular>", AppConstants.MainForm.GetDisplayName(Calculator.Results[ir].m_art).Replace("e_", ""));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(s));
                    Res.Messages.Add(new NamedKind(""));
                }

                List<EN1993Library.CalcResult> results;

                if (bDetailed)
                    results = Calculator.Results[ir].m_stresult;
                else
                    results = Calculator.Results[ir].m_sresult;


                int l = 0;
                while (l < results.Count)
                {
                    string msg = results[l].m_msg;

                    ResultInfo info = (ResultInfo)results[l].m_info;

                    Res.Messages.Add(new NamedKind(msg, info));

                    l++;
                }

                // Only checks with positive utilisation reach Warnings.
                if (Calculator.Results[ir].m_uc > 0)
                {
                    NamedValue uc = new NamedValue(Calculator.Results[ir].m_msg,
                                                   Calculator.Results[ir].m_uc,
                                                   (ResultInfo)Calculator.Results[ir].m_info);

                    Res.Warnings.Add(uc);
                }

                ir++;
            }

            // Clearing the engine results keeps a later call from repeating them. Res.Messages is
            // not cleared here; Calculate does that.
            Calculator.ClearResults();           
        }


        public void Calculate()
        {
            if (Res == null)
                return;

            parent = AppConstants.MainForm;

            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            // Each run starts from a fresh frame shared with the main form. BuildGeometry and
            // BuildLoads only append, so reusing the previous frame would duplicate nodes, beams,
            // profiles and cases.
            parent.Frame = m_frame = new IFrame2d();
            BuildGeometry();
            BuildLoads();

            AnnexCode national_annex = parent.Project.m_AnnexCode;

            Calculator = new CalcEngine(Application.StartupPath, national_annex,
                parent.translator, parent.Profiles);

            string path = System.AppDomain.CurrentDomain.BaseDirectory;

            SectionData optional_factor = parent.ToRecord(m_prof);

            Calculator.Init_ImperfectionFactor(optional_factor);
   
            // The default grade is written back to the profile, so it is also serialized.
            if (m_prof.m_materialname == null)
                m_prof.m_materialname = "S235";

            Calculator.Init_Steel(path, m_prof.m_materialname);

            double z_from = EccentricityZ;

            // Top adds half the section height and Top2 subtracts it, while Centroid keeps
            // EccentricityZ. With m_h 100 and no eccentricity they give 50 and -50.
            if (ZRef == LoadDirection.Top2)
            {
                z_from -= m_prof.m_h / 2;
            }
            else if (ZRef == LoadDirection.Top)
            {
                z_from += m_prof.m_h / 2;
            }

            double rotation = m_prof.m_angle;

            // The profile angle is in degrees. At 0 the Mz values and qy_Ed are zero; at 90 the
            // end moments and LoadZ act almost entirely about z.
            double rotationY = Math.Cos(rotation * Math.PI / 180);
            double rotationZ = Math.Sin(rotation * Math.PI / 180);

            double My1 = 0.0;
            double My2 = 0.0;
            double qzd = 0.0;

            // End moments are scaled by 1e6 before the check, so MomentEnd1 = 5 at angle 0 gives
            // 5000000.
            double My_Ed_1 = MomentEnd1 * 1.0e+6 * rotationY + My1 * rotationZ;
            double Mz_Ed_1 = My1 * rotationY + MomentEnd1 * 1.0e+6 * rotationZ;

            double My_Ed_2 = MomentEnd2 * 1.0e+6 * rotationY + My2 * rotationZ;
            double Mz_Ed_2 = My2 * rotationY + MomentEnd2 * 1.0e+6 * rotationZ;

            double qz_Ed = LoadZ * rotationY + qzd * rotationZ;
            double qy_Ed = qzd * rotationY + LoadZ * rotationZ;

            // End shear comes from the end moments plus half the distributed load. With Length
            // 3200, qz_Ed 2 and no end moments it is 3200, and the midspan moment below is
            // 2*3200*3200/8 = 2560000.
            double Vz_Ed_1 = (-My_Ed_1 - My_Ed_2) / Length + qz_Ed * Length / 2.0;
            double Vz_Ed_2 = qz_Ed * Length - Vz_Ed_1;
            double My_Ed_M = My_Ed_1 + Vz_Ed_1 * Length / 2.0 - qz_Ed * Length / 2.0 * Length / 4.0;

            double My_Ed_Z = 0.0;

            // The moment at the zero-shear point is computed only for a noticeable distributed
            // load. That also keeps qz_Ed in the division below away from zero. With the numbers
            // above, dx is 1600 and My_Ed_Z equals the midspan value.
            if (Math.Abs(qz_Ed) > 0.001)
            {
                double dx = Vz_Ed_1 / qz_Ed;
                My_Ed_Z = My_Ed_1 + Vz_Ed_1 * dx - qz_Ed * dx * dx / 2.0;
            }

            double Vy_Ed_1 = (-Mz_Ed_1 - Mz_Ed_2) / Length + qy_Ed * Length / 2.0;
            double Vy_Ed_2 = qy_Ed * Length - Vy_Ed_1;
            double Mz_Ed_M = Mz_Ed_1 + Vy_Ed_1 * Length / 2.0 - qy_Ed * Length / 2.0 * Length / 4.0;

            // lcr
            double lcry = Math.Abs(BucklingLengthY * rotationY + BucklingLengthZ * rotationZ);
            // Together with lcry above, the buckling lengths are turned with the profile and kept
            // positive. At 0 degrees they stay BucklingLengthY and BucklingLengthZ.
            double lcrz = Math.Abs(BucklingLengthZ * rotationY - BucklingLengthY * rotationZ);

            // Axial force enters negated and scaled by 1000, so AxialForce 10 becomes -10000.
            Calculator.Check_Steel_Section(-AxialForce * 1000.0,
                                         My_Ed_1, My_Ed_2,
                                         My_Ed_M, My_Ed_Z,
                                         Vz_Ed_1,  Vz_Ed_2, Math.Abs(lcry),
                                         Mz_Ed_1,  Mz_Ed_2,  Mz_Ed_M,  Vy_Ed_1, Vy_Ed_2, Math.Abs(lcrz),
                                         z_from,
                                         LoadZ, Length, BucklingLength,
                                         m_buckling_mode);

            // The option is read on every run to choose detailed or summary messages.
            bOutput_Detailed_Results = parent.OptionCheckItem.Checked;
           
            CollectResults(bOutput_Detailed_Results);
        }
    }
}
