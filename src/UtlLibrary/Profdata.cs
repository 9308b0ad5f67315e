using System;
using System.Text;
using UtlLibrary;
using ConcreteDesign;
using System.Runtime.Serialization;

namespace UtlLibrary
{
    //Definition of Profiles Database Class
    [Serializable]
    public class Profdata : ISerializable
    {
        /// <summary>
        /// Only nrgroup, desc and the seven dimensions are saved; ShearModulus, group and material
        /// come back as 0 or null after loading.
        /// </summary>
        public int nrgroup;
        public string desc;

        public double Height;
        public double Width;
        public double WebThickness;
        public double FlangeThickness;
        public double Radius;
        public double FilletRadius;
        public double slope;
        // Older names of the dimensions above (root radius r, second radius r1).
        public double h { get { return Height; } set { Height = value; } }
        public double b { get { return Width; } set { Width = value; } }
        public double tf { get { return FlangeThickness; } set { FlangeThickness = value; } }
        public double tw { get { return WebThickness; } set { WebThickness = value; } }
        public double r { get { return Radius; } set { Radius = value; } }
        public double r1 { get { return FilletRadius; } set { FilletRadius = value; } }

        public double ShearModulus;
        public Group group;
        public Material material;

        public Profdata() { }

        /// <summary>
        /// Every key is required here, unlike the type entry in Material, so a missing dimension
        /// fails the load.
        /// </summary>
        public Profdata(SerializationInfo info, StreamingContext context) // DESERIALIZING
        {
            // Each key uses the same StringTable id on write and read; the desc key is shared with
            // Material, which is harmless since each object has its own SerializationInfo.
            nrgroup = (int)info.GetValue(StringTable.GetString(62261), typeof(int));
            desc = (string)info.GetValue(StringTable.GetString(60723), typeof(string));

            Height = (double)info.GetValue(StringTable.GetString(60732), typeof(double));
            Width = (double)info.GetValue(StringTable.GetString(46089), typeof(double));
            WebThickness = (double)info.GetValue(StringTable.GetString(62276), typeof(double));
            FlangeThickness = (double)info.GetValue(StringTable.GetString(62281), typeof(double));
            Radius = (double)info.GetValue(StringTable.GetString(62286), typeof(double));
            FilletRadius = (double)info.GetValue(StringTable.GetString(62289), typeof(double));
            slope = (double)info.GetValue(StringTable.GetString(62294), typeof(double));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt) // SERIALIZING    
        {
            info.AddValue(StringTable.GetString(62261), nrgroup);
            info.AddValue(StringTable.GetString(60723), desc);

            info.AddValue(StringTable.GetString(60732), Height);
            info.AddValue(StringTable.GetString(46089), Width);
            info.AddValue(StringTable.GetString(62276), WebThickness);
            info.AddValue(StringTable.GetString(62281), FlangeThickness);
            info.AddValue(StringTable.GetString(62286), Radius);
            info.AddValue(StringTable.GetString(62289), FilletRadius);
            info.AddValue(StringTable.GetString(62294), slope);
        }

    }
}
