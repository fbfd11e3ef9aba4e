using System;

namespace RalveLia.Framework
{
    /// <summary>
    /// Type tests that the object editor branches on.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// True for the framework's own types (namespace System or below), such as int, string,
        /// DateTime or XmlElement, which are edited as one value.
        /// </summary>
        public static bool IsSystemType(Type type)
        {
            if (type.IsByRef)
                type = type.GetElementType();
            return type.Namespace != null &&
                (type.Namespace == "System" || type.Namespace.StartsWith("System."));
        }

        /// <summary>
        /// True for an enumeration.
        /// </summary>
        public static bool IsEnumType(Type type)
        {
            if (type.IsByRef)
                type = type.GetElementType();
            return type.IsEnum;
        }
    }
}
