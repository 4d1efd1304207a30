// Stand-in for the conversions and whitespace rules of the XML data-binding runtime
// LiquidTechnologies.Runtime.Net40 (see XmlObjectBase.cs).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LiquidTechnologies.Runtime.Net40
{
    public static class Conversions
    {
        public enum ConversionType { None, String, UInt, Boolean }

        [Flags]
        public enum TypeFlags { None = 0 }

        /// <summary>
        /// Reads an xs:boolean: "true" or "1", "false" or "0".
        /// </summary>
        public static bool booleanFromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            switch (WhitespaceUtils.Apply(value, rule))
            {
                case "true":
                case "1":
                    return true;
                case "false":
                case "0":
                    return false;
                default:
                    throw new FormatException("'" + value + "' is not a boolean");
            }
        }

        /// <summary>
        /// Reads an xs:unsignedInt.
        /// </summary>
        public static uint ui4FromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            return uint.Parse(WhitespaceUtils.Apply(value, rule), NumberStyles.None, CultureInfo.InvariantCulture);
        }
    }

    public static class WhitespaceUtils
    {
        public enum WhitespaceRule { Preserve, Collapse }

        /// <summary>
        /// The preserve rule: the value is kept as it is.
        /// </summary>
        public static string Preserve(string value)
        {
            return value;
        }

        internal static string Apply(string value, WhitespaceRule rule)
        {
            return rule == WhitespaceRule.Collapse ? Regex.Replace(value, @"\s+", " ").Trim() : Preserve(value);
        }
    }
}
