using System.Runtime.Serialization;

namespace GalveZo
{
  [System.Serializable]
  public class IPdfMerge : System.Runtime.Serialization.ISerializable
  {
    public string m_desc;
    public string m_file;

    /// <summary>
    /// Deserialization constructor. Its key ids must match those in GetObjectData, or GetValue
    /// throws for a missing entry.
    /// </summary>
    public IPdfMerge(SerializationInfo info, StreamingContext ctxt)
    {
      m_desc = (string)info.GetValue(ConcreteDesign.StringTable.GetString(266488), typeof(string));
      m_file = (string)info.GetValue(ConcreteDesign.StringTable.GetString(272468), typeof(string));
    }
    public IPdfMerge()
    {
    }

    public IPdfMerge(string desc, string file)
    {
      m_desc = desc;
      m_file = file;
    }

    /// <summary>
    /// Changing either key id breaks restoring entries saved earlier.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
      info.AddValue(ConcreteDesign.StringTable.GetString(266488), this.m_desc);
      info.AddValue(ConcreteDesign.StringTable.GetString(272468), this.m_file);
    }

    public string File
    {
      get { return m_file; }
      set { m_file = value; }
    }

    public string Description
    {
      get { return this.m_desc; }
      set { this.m_desc = value; }
    }
  }
}
