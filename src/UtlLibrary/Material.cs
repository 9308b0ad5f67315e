using System;
using System.Text;
using UtlLibrary;
using ConcreteDesign;
using System.Runtime.Serialization;

namespace UtlLibrary
{
    /// <summary>
    /// Serialized by hand: the deserializing constructor and GetObjectData must use the same
    /// StringTable keys, or a saved material will not load.
    /// </summary>
    [Serializable]
    public class Material : ISerializable
    {
        public int Number;
        public string desc;
        public double ElasticModulus;
        public enum MaterialType
        {
            Unspecified,
            Rolled,
            Welded
        }

        public MaterialType materialtype;

        public Material() { }

        public Material(SerializationInfo info, StreamingContext context) // DESERIALIZING
        {
            Number = (int)info.GetValue(StringTable.GetString(62151), typeof(int));
            desc = (string)info.GetValue(StringTable.GetString(60723), typeof(string));
            ElasticModulus = (double)info.GetValue(StringTable.GetString(62156), typeof(double));

            // A missing or unreadable type entry does not fail the load; the material comes back
            // as Unspecified.
            try
            {
                materialtype = (MaterialType)info.GetValue(StringTable.GetString(62159), typeof(int));
            }
            catch
            {
                materialtype = MaterialType.Unspecified;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt) // SERIALIZING    
        {
            info.AddValue(StringTable.GetString(62151), Number);
            info.AddValue(StringTable.GetString(60723), desc);
            info.AddValue(StringTable.GetString(62156), ElasticModulus);
            info.AddValue(StringTable.GetString(62159), materialtype);
        }

        public Material Create(Material.MaterialType type, string description, double value, ConcreteDesign.AnnexCode standard, bool scale = false)
        {

            return CreateCore(type, description, value, standard, scale);
        }
        /// <summary>
        /// Same as the full overload with value 0 and no scaling.
        /// </summary>
        public Material Create(Material.MaterialType type, string description, ConcreteDesign.AnnexCode standard)
        {

            return CreateCore(type, description, 0, standard, false);
        }

        /// <summary>
        /// Builds the result from the calculator; fields of this instance are neither read nor set.
        /// </summary>
        public Material CreateCore(Material.MaterialType type, string description, double value, ConcreteDesign.AnnexCode standard, bool scale = false)
        {
            Material material = null;
            ConcreteDesign.SectionCalculator calculator = null;
            switch (type)
            {
                case Material.MaterialType.Rolled:
                    calculator = new ConcreteDesign.SectionCalculator(null, standard);
                    // Scaling is applied before the section data is read, and only rolled
                    // materials honour it.
                    if (scale) { calculator.ScaleConcreteFactor(); };
                    ConcreteDesign.SectionCalculator.SectionData data = calculator.GetSectionData(description, value);
                    material = data; material.ElasticModulus = data.ElasticModulus2; break;
                case Material.MaterialType.Welded:
                    calculator = new ConcreteDesign.SectionCalculator(null, standard);
                    ConcreteDesign.SectionCalculator.Reinforcement reinforcement = calculator.GetReinforcement(description);
                    // Welded materials ignore value and scale; the modulus is taken from the
                    // reinforcement pitch.
                    material = reinforcement; material.ElasticModulus = reinforcement.Pitch; break;
                case Material.MaterialType.Unspecified:
                    material = new Material(); break;
            }
            ;
            // Type and description are set after the switch, so the passed description replaces
            // whatever the calculator returned.
            material.materialtype = type;
            material.desc = description;
            return material;
        }
    } //end Material
}
