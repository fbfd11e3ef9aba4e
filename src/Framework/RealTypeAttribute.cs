using System;

namespace RalveLia.Framework
{
    /// <summary>
    /// Marks a member or parameter of a built proxy whose declared type is the loose one (text)
    /// with the type the WSDL gives it, so that the editor can show either.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class RealTypeAttribute : Attribute
    {
        private readonly string m_typeName;

        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="typeName">Full name of the real type, e.g. "System.Int32".</param>
        public RealTypeAttribute(string typeName)
        {
            m_typeName = typeName;
        }

        /// <summary>
        /// Full name of the real type.
        /// </summary>
        public string TypeName
        {
            get { return m_typeName; }
        }
    }
}
