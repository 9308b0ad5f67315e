using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ConcreteDesign
{
    /// <summary>
    /// Lets a project file name only the types a project holds: the program's own types, primitive
    /// values, strings and enums, and arrays and lists of them. Any other type stops the read
    /// before an object of it is made, so a file cannot have an outside type built.
    /// </summary>
    internal sealed class ProjectFileBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, true);
            if (!IsProjectType(type))
                throw new SerializationException(typeName);
            return type;
        }

        private static bool IsProjectType(Type type)
        {
            if (type.IsArray)
                return IsProjectType(type.GetElementType());
            bool own = type.Assembly == typeof(ProjectFileBinder).Assembly;
            if (type.IsGenericType)
                return (own || type.GetGenericTypeDefinition() == typeof(List<>)) && Array.TrueForAll(type.GetGenericArguments(), IsProjectType);
            return own || type.IsPrimitive || type.IsEnum || type == typeof(string);
        }
    }
}
