// Stand-in for the metadata attributes of the XML data-binding runtime
// LiquidTechnologies.Runtime.Net40 (see XmlObjectBase.cs). With no serializer here, only the
// attribute facets are kept, for XmlObjectBase.CheckAttributeRestriction.
using System;
using System.Globalization;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using XmlElementGroupType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType;
using XmlElementType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType;

namespace LiquidTechnologies.Runtime.Net40
{
    [AttributeUsage(AttributeTargets.Class)]
    public class XmlObjectInfoAttribute : Attribute
    {
        public XmlObjectInfoAttribute(XmlElementGroupType groupType, XmlElementType elementType, string elementName, string elementNamespace)
        {
        }

        public XmlObjectInfoAttribute(XmlElementGroupType groupType, XmlElementType elementType, string elementName, string elementNamespace, bool hasAttributes, bool hasElements)
        {
        }

        public XmlObjectInfoAttribute(XmlElementGroupType groupType, XmlElementType elementType, string elementName, string elementNamespace, bool hasAttributes, bool hasElements, ConversionType contentType, string contentFormat, bool isMixed)
        {
        }
    }

    /// <summary>
    /// A simple-typed attribute with its facets; "" or "-1" means the facet is not set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeInfoPrimitiveAttribute : Attribute
    {
        public string Name { get; private set; }
        public string Pattern { get; private set; }
        public int MinLength { get; private set; }
        public int MaxLength { get; private set; }
        public int Length { get; private set; }

        public AttributeInfoPrimitiveAttribute(string name, string attributeNamespace, ConversionType type, string format, WhitespaceRule whitespace, string defaultValue,
            string pattern, string minLength, string maxLength, string minInclusive, string maxInclusive, string minExclusive, string maxExclusive,
            string length, string totalDigits, string fractionDigits)
            : this(name, attributeNamespace, null, type, format, whitespace, defaultValue, pattern, minLength, maxLength, minInclusive, maxInclusive, minExclusive, maxExclusive, length, totalDigits, fractionDigits)
        {
        }

        public AttributeInfoPrimitiveAttribute(string name, string attributeNamespace, string isValidPropertyName, ConversionType type, string format, WhitespaceRule whitespace, string defaultValue,
            string pattern, string minLength, string maxLength, string minInclusive, string maxInclusive, string minExclusive, string maxExclusive,
            string length, string totalDigits, string fractionDigits)
        {
            Name = name;
            Pattern = pattern;
            MinLength = int.Parse(minLength, CultureInfo.InvariantCulture);
            MaxLength = int.Parse(maxLength, CultureInfo.InvariantCulture);
            Length = int.Parse(length, CultureInfo.InvariantCulture);
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeInfoEnumAttribute : Attribute
    {
        public AttributeInfoEnumAttribute(string name, string attributeNamespace, Type enumerations, string fromStringMethod, string toStringMethod, string defaultValue)
        {
        }

        public AttributeInfoEnumAttribute(string name, string attributeNamespace, string isValidPropertyName, Type enumerations, string fromStringMethod, string toStringMethod, string defaultValue)
        {
        }
    }

    /// <summary>
    /// A mandatory child element of a sequence.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ElementInfoSeqClsMndAttribute : Attribute
    {
        public ElementInfoSeqClsMndAttribute(string elementName, string elementNamespace, XmlElementType elementType, Type childType, bool isAbstract)
        {
        }
    }

    /// <summary>
    /// An optional child element of a sequence.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ElementInfoSeqClsOptAttribute : Attribute
    {
        public ElementInfoSeqClsOptAttribute(string elementName, string elementNamespace, XmlElementType elementType, Type childType)
        {
        }
    }

    /// <summary>
    /// A repeated child element of a sequence.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ElementInfoSeqClsColAttribute : Attribute
    {
        public ElementInfoSeqClsColAttribute(string elementName, string elementNamespace, XmlElementType elementType)
        {
        }
    }
}
