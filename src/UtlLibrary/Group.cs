using System;
using System.Text;
using ConcreteDesign;
using System.Runtime.Serialization;

namespace UtlLibrary
{
    //Definition of Profiles Group Class
    [Serializable]
    public class Group : ISerializable
    {
        public int Number;
        public string desc_short;
        public string desc_long;
        public int code;
        public int material;
        public SectionShape shape;

        public Group() { }

        /// <summary>
        /// Reads the same keys GetObjectData writes; every entry is required, so data missing any
        /// of them fails to load.
        /// </summary>
        public Group(SerializationInfo info, StreamingContext context) // DESERIALIZING
        {
            Number = (int)info.GetValue(StringTable.GetString(62151), typeof(int));
            desc_short = (string)info.GetValue(StringTable.GetString(62184), typeof(string));
            desc_long = (string)info.GetValue(StringTable.GetString(62205), typeof(string));
            code = (int)info.GetValue(StringTable.GetString(62224), typeof(int));
            material = (int)info.GetValue(StringTable.GetString(62233), typeof(int));
            shape = (SectionShape)info.GetValue(StringTable.GetString(62250), typeof(int));
            
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt) // SERIALIZING    
        {
            info.AddValue(StringTable.GetString(62151), Number);
            info.AddValue(StringTable.GetString(62184), desc_short);
            info.AddValue(StringTable.GetString(62205), desc_long);
            info.AddValue(StringTable.GetString(62224), code);
            info.AddValue(StringTable.GetString(62233), material);
            // Shape is stored as an int and cast back on load, so the enum's numeric values must
            // stay stable.
            info.AddValue(StringTable.GetString(62250), (int) shape);
        }

    }//endGroup
}
