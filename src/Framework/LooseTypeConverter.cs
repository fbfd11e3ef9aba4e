using System.CodeDom;
using System.Collections.Generic;

namespace RalveLia.Framework
{
    /// <summary>
    /// Rewrites a generated proxy so that every simple value (numbers, dates, enumerations,
    /// binary data) is declared as text that takes anything, each member and parameter marked
    /// with <see cref="RealTypeAttribute"/> naming the type the WSDL gives it. The client classes
    /// derive from <see cref="SoapClientProtocol"/>.
    /// </summary>
    internal static class LooseTypeConverter
    {
        private const string cSoapHttpClientProtocol = "System.Web.Services.Protocols.SoapHttpClientProtocol";
        private const string cSpecifiedSuffix = "Specified";

        /// <summary>
        /// Types whose values are written as one piece of text.
        /// </summary>
        private static readonly string[] cSimpleTypes = new string[] {
            "System.Boolean", "System.Byte", "System.SByte", "System.Char", "System.Int16",
            "System.UInt16", "System.Int32", "System.UInt32", "System.Int64", "System.UInt64",
            "System.Single", "System.Double", "System.Decimal", "System.DateTime", "System.TimeSpan",
            "System.Guid" };

        /// <summary>
        /// Converts the types of a generated namespace.
        /// </summary>
        internal static void Convert(CodeNamespace codeNamespace)
        {
            List<string> enumNames = new List<string>();
            foreach (CodeTypeDeclaration type in codeNamespace.Types)
            {
                if (type.IsEnum)
                    enumNames.Add(type.Name);
            }

            foreach (CodeTypeDeclaration type in codeNamespace.Types)
            {
                if (type.IsEnum)
                    continue;

                bool isClient = type.BaseTypes.Count > 0 && type.BaseTypes[0].BaseType == cSoapHttpClientProtocol;
                if (isClient)
                    type.BaseTypes[0] = new CodeTypeReference(typeof(SoapClientProtocol));

                List<CodeTypeMember> specifiedFields = new List<CodeTypeMember>();
                foreach (CodeTypeMember member in type.Members)
                {
                    CodeMemberField field = member as CodeMemberField;
                    CodeMemberMethod method = member as CodeMemberMethod;
                    if (field != null && !isClient)
                    {
                        string realType;
                        CodeTypeReference loose = GetLooseType(field.Type, codeNamespace.Name, enumNames, out realType);
                        if (loose == null)
                            continue;

                        field.Type = loose;
                        field.InitExpression = null;
                        MarkRealType(field.CustomAttributes, realType);
                        CodeTypeMember specified = FindMember(type, field.Name + cSpecifiedSuffix);
                        if (specified != null)
                            specifiedFields.Add(specified);
                    }
                    else if (method != null && isClient && !(method is CodeConstructor))
                    {
                        ConvertMethod(method, codeNamespace.Name, enumNames);
                    }
                }

                // Text that is null is left out of the message, so the flags that said whether a
                // value was given are no longer needed.
                foreach (CodeTypeMember specified in specifiedFields)
                    type.Members.Remove(specified);
            }
        }

        /// <summary>
        /// Converts a web method's parameters and return value, and rebuilds its body for them.
        /// </summary>
        private static void ConvertMethod(CodeMemberMethod method, string namespaceName, List<string> enumNames)
        {
            string realType;
            foreach (CodeParameterDeclarationExpression parameter in method.Parameters)
            {
                CodeTypeReference loose = GetLooseType(parameter.Type, namespaceName, enumNames, out realType);
                if (loose == null)
                    continue;

                parameter.Type = loose;
                MarkRealType(parameter.CustomAttributes, realType);
            }

            CodeTypeReference looseReturn = GetLooseType(method.ReturnType, namespaceName, enumNames, out realType);
            if (looseReturn != null)
            {
                method.ReturnType = looseReturn;
                DropTypeDetails(method.ReturnTypeCustomAttributes);
            }

            // object[] results = this.Invoke("Name", new object[] { in parameters });
            List<CodeExpression> inputs = new List<CodeExpression>();
            foreach (CodeParameterDeclarationExpression parameter in method.Parameters)
            {
                if (parameter.Direction != FieldDirection.Out)
                    inputs.Add(new CodeArgumentReferenceExpression(parameter.Name));
            }
            method.Statements.Clear();
            method.Statements.Add(new CodeVariableDeclarationStatement(typeof(object[]), "results",
                new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "Invoke",
                    new CodePrimitiveExpression(method.Name),
                    new CodeArrayCreateExpression(typeof(object), inputs.ToArray()))));

            // The return value comes first in the results, then the out and ref values.
            bool hasReturn = method.ReturnType.BaseType != typeof(void).FullName;
            int index = hasReturn ? 1 : 0;
            foreach (CodeParameterDeclarationExpression parameter in method.Parameters)
            {
                if (parameter.Direction != FieldDirection.In)
                    method.Statements.Add(new CodeAssignStatement(new CodeArgumentReferenceExpression(parameter.Name),
                        Result(parameter.Type, index++)));
            }
            if (hasReturn)
                method.Statements.Add(new CodeMethodReturnStatement(Result(method.ReturnType, 0)));
        }

        /// <summary>
        /// ((type)(results[index]))
        /// </summary>
        private static CodeExpression Result(CodeTypeReference type, int index)
        {
            return new CodeCastExpression(type, new CodeArrayIndexerExpression(
                new CodeVariableReferenceExpression("results"), new CodePrimitiveExpression(index)));
        }

        /// <summary>
        /// Gets the loose type of a simple type, an enumeration or an array of them.
        /// </summary>
        /// <returns>The loose type; null when the type stays.</returns>
        private static CodeTypeReference GetLooseType(CodeTypeReference type, string namespaceName,
            List<string> enumNames, out string realType)
        {
            realType = null;
            if (type.ArrayRank > 0)
            {
                if (type.ArrayRank == 1 && type.ArrayElementType.ArrayRank == 0 &&
                    type.ArrayElementType.BaseType == typeof(byte).FullName)
                {
                    realType = typeof(byte[]).FullName;
                    return new CodeTypeReference(typeof(string));
                }

                string realElementType;
                CodeTypeReference looseElement = GetLooseType(type.ArrayElementType, namespaceName, enumNames, out realElementType);
                if (looseElement == null)
                    return null;

                realType = realElementType + "[" + new string(',', type.ArrayRank - 1) + "]";
                return new CodeTypeReference(looseElement, type.ArrayRank);
            }

            if (type.BaseType == typeof(System.Nullable<>).FullName && type.TypeArguments.Count == 1)
                return GetLooseType(type.TypeArguments[0], namespaceName, enumNames, out realType);

            if (System.Array.IndexOf(cSimpleTypes, type.BaseType) >= 0)
                realType = type.BaseType;
            else if (enumNames.Contains(type.BaseType))
                realType = namespaceName + "." + type.BaseType;
            else
                return null;

            return new CodeTypeReference(typeof(string));
        }

        /// <summary>
        /// Drops what no longer fits text and adds the RealType mark.
        /// </summary>
        private static void MarkRealType(CodeAttributeDeclarationCollection attributes, string realType)
        {
            DropTypeDetails(attributes);
            attributes.Add(new CodeAttributeDeclaration(new CodeTypeReference(typeof(RealTypeAttribute)),
                new CodeAttributeArgument(new CodePrimitiveExpression(realType))));
        }

        /// <summary>
        /// Drops what no longer fits text: the XML data type and the default value.
        /// </summary>
        private static void DropTypeDetails(CodeAttributeDeclarationCollection attributes)
        {
            for (int i = attributes.Count - 1; i >= 0; i--)
            {
                CodeAttributeDeclaration attribute = attributes[i];
                if (attribute.Name.EndsWith("DefaultValueAttribute"))
                {
                    attributes.RemoveAt(i);
                    continue;
                }
                for (int j = attribute.Arguments.Count - 1; j >= 0; j--)
                {
                    if (attribute.Arguments[j].Name == "DataType")
                        attribute.Arguments.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// Finds a member of a type by name.
        /// </summary>
        private static CodeTypeMember FindMember(CodeTypeDeclaration type, string name)
        {
            foreach (CodeTypeMember member in type.Members)
            {
                if (member.Name == name)
                    return member;
            }
            return null;
        }
    }
}
