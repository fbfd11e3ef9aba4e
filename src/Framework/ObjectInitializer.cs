using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace RalveLia.Framework
{
    /// <summary>
    /// Creates fresh values of proxy types and deep copies of the values the user edits.
    /// </summary>
    public static class ObjectInitializer
    {
        #region Initialize

        /// <summary>
        /// Creates a fresh value of a type: empty text, a zero value, the first member of an
        /// enumeration, an empty array, or an instance of a class whose public fields are
        /// initialized in turn. A class that contains itself gets null at the inner level.
        /// </summary>
        public static void Initialize(Type type, out object obj)
        {
            obj = Initialize(type, new List<Type>());
        }

        private static object Initialize(Type type, List<Type> typesInProgress)
        {
            if (type.IsByRef)
                type = type.GetElementType();

            if (type == typeof(string))
                return string.Empty;
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsEnum)
            {
                Array values = Enum.GetValues(type);
                return values.Length > 0 ? values.GetValue(0) : Activator.CreateInstance(type);
            }
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            if (type.IsAbstract || Tools.IsSystemType(type) || typesInProgress.Contains(type) ||
                type.GetConstructor(Type.EmptyTypes) == null)
                return null;

            object instance = Activator.CreateInstance(type);
            typesInProgress.Add(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!field.IsInitOnly)
                    field.SetValue(instance, Initialize(field.FieldType, typesInProgress));
            }
            typesInProgress.Remove(type);
            return instance;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Makes a deep copy: arrays and the project's and proxy's own classes are copied field
        /// by field; text, values, the framework's objects and the proxy instance are shared.
        /// </summary>
        public static void Clone(object source, out object copy)
        {
            copy = Clone(source, new Dictionary<object, object>(new ReferenceComparer()));
        }

        private static object Clone(object source, Dictionary<object, object> copies)
        {
            if (source == null)
                return null;

            Type type = source.GetType();
            if (type.IsValueType || source is string || source is MarshalByRefObject ||
                source is Delegate || (!type.IsArray && Tools.IsSystemType(type)))
                return source;

            object copy;
            if (copies.TryGetValue(source, out copy))
                return copy;

            if (type.IsArray)
            {
                Array array = (Array)source;
                Array arrayCopy = Array.CreateInstance(type.GetElementType(), array.Length);
                copies.Add(source, arrayCopy);
                for (int i = 0; i < array.Length; i++)
                    arrayCopy.SetValue(Clone(array.GetValue(i), copies), i);
                return arrayCopy;
            }

            copy = FormatterServices.GetUninitializedObject(type);
            copies.Add(source, copy);
            for (Type current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (FieldInfo field in current.GetFields(BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(copy, Clone(field.GetValue(source), copies));
                }
            }
            return copy;
        }

        /// <summary>
        /// Compares objects by reference, so that an object met twice is copied once.
        /// </summary>
        private class ReferenceComparer : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            int IEqualityComparer<object>.GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        #endregion
    }
}
