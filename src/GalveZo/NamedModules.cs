/*
 * Eight serializable types share one shape: a parameterless constructor for a new sheet, a
 * deserialization constructor and a GetObjectData that writes nothing. Because GetObjectData adds
 * no entries, a saved instance carries only its type, and the deserialization constructor has
 * nothing to read back. A round trip through a binary formatter therefore returns an object equal
 * in every field to a freshly made one, since none of these types declares a field.
 */
using System;
using System.Runtime.Serialization;

namespace GalveZo
{
    // The calculations below exist only as names (CalcKind, the Berekening wrappers and their
    // panels): nothing says what they compute. Each is a class that can be created, saved and
    // loaded; it holds no input and opens as an empty sheet.

    [Serializable]
    public class Module305 : ISerializable
    {
        public Module305()
        {
        }

        /// <summary>
        /// A formatter rebuilds ISerializable types through this constructor and throws on load
        /// without it, so it must stay even though it reads nothing.
        /// </summary>
        public Module305(SerializationInfo info, StreamingContext ctxt)
        {
        }

        /// <summary>
        /// Any field added to a class here must also be written in this method and read in the
        /// constructor above, or it is lost on save and clone.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    /// <summary>
    /// Module305's rules hold here and for each class below.
    /// </summary>
    [Serializable]
    public class Module306 : ISerializable
    {
        public Module306()
        {
        }

        public Module306(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    [Serializable]
    public class Module403 : ISerializable
    {
        public Module403()
        {
        }

        public Module403(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    [Serializable]
    public class Module404 : ISerializable
    {
        public Module404()
        {
        }

        public Module404(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    [Serializable]
    public class Module502 : ISerializable
    {
        public Module502()
        {
        }

        public Module502(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    [Serializable]
    public class Module503 : ISerializable
    {
        public Module503()
        {
        }

        public Module503(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    [Serializable]
    public class Module504 : ISerializable
    {
        public Module504()
        {
        }

        public Module504(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }

    [Serializable]
    public class Module505 : ISerializable
    {
        public Module505()
        {
        }

        public Module505(SerializationInfo info, StreamingContext ctxt)
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
        }
    }
}
