// Stand-in for the commercial XML data-binding runtime LiquidTechnologies.Runtime.Net40, which no
// package registry serves: only the members that the scenario file classes call. It reads and
// writes no XML.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace LiquidTechnologies.Runtime.Net40
{
    public interface XmlObjectInterface
    {
        string Namespace { get; }

        XmlObjectBase GetBase();
    }

    /// <summary>
    /// Base of every generated class: the element name it is written under, its namespace and the
    /// checks its property setters run.
    /// </summary>
    public abstract class XmlObjectBase : XmlObjectInterface, ICloneable
    {
        public enum XmlElementGroupType { None, Sequence, Part }

        public enum XmlElementType { Element, Local, Class }

        protected internal string _elementName;

        // The attribute properties' facets of each class, in declaration order (null for an enum).
        private static readonly ConcurrentDictionary<Type, AttributeInfoPrimitiveAttribute[]> attributeInfos = new ConcurrentDictionary<Type, AttributeInfoPrimitiveAttribute[]>();

        protected abstract void Init();

        public abstract object Clone();

        public abstract string Namespace { get; }

        public abstract XmlObjectBase GetBase();

        protected abstract string TargetNamespace { get; }

        /// <summary>
        /// Renames a child object to the element name it is stored under.
        /// </summary>
        protected void SetElementName(XmlObjectBase child, string elementName)
        {
            child._elementName = elementName;
        }

        protected void Throw_IfPropertyIsNull(object value, string propertyName)
        {
            if (value == null)
            {
                throw new LtInvalidStateException("The Property " + propertyName + " is mandatory and can not be null");
            }
        }

        /// <summary>
        /// Checks a value against the facets of the attribute with that index, counted in the
        /// order the class declares its attribute properties.
        /// </summary>
        protected void CheckAttributeRestriction(int attributeIndex, object value)
        {
            string text = value as string;
            if (text == null)
            {
                return;
            }
            AttributeInfoPrimitiveAttribute info = attributeInfos.GetOrAdd(GetType(), type => type.GetProperties()
                .Where(p => p.IsDefined(typeof(AttributeInfoPrimitiveAttribute), true) || p.IsDefined(typeof(AttributeInfoEnumAttribute), true))
                .OrderBy(p => p.MetadataToken)
                .Select(p => p.GetCustomAttribute<AttributeInfoPrimitiveAttribute>(true))
                .ToArray()).ElementAtOrDefault(attributeIndex);
            if (info == null)
            {
                return;
            }
            if ((info.Length >= 0 && text.Length != info.Length)
                || (info.MinLength >= 0 && text.Length < info.MinLength)
                || (info.MaxLength >= 0 && text.Length > info.MaxLength)
                || (info.Pattern != "" && !Regex.IsMatch(text, "^(" + info.Pattern + ")$")))
            {
                throw new LtInvalidStateException("The value '" + text + "' does not meet the restrictions of the attribute " + info.Name);
            }
        }
    }

    public class LtInvalidStateException : Exception
    {
        public LtInvalidStateException(string message) : base(message)
        {
        }
    }
}
