using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace UtilLib
{
    public static class EnumHelper
    {

        /// <summary>
        /// Method which provides an array of a generic type enum.
        /// Type must be an enum
        /// </summary>
        /// <typeparam name="T">Generic type</typeparam>
        /// <returns>Returns an array of specified enumerator</returns>
        public static T[] GetValues<T>()
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.IsEnum == false)
            {
                throw (new ArgumentException("Type '" + enumType.Name + "' is not an enum"));
            }

            var enumList = new List<T>();

            // Silverlight has no Enum.GetValues, so values come from reflection: every enum member
            // is a public static literal field, while the instance value__ field is not literal
            // and is skipped.
            var enumValues = enumType.GetFields().Where(field => field.IsLiteral);

            foreach (var fieldInfo in enumValues)
            {
                // Literal fields are static, so the argument is ignored; the boxed value already
                // has type T, so the cast unboxes it.
                enumList.Add((T)fieldInfo.GetValue(enumType));
            }

            // Values come back in field order, and duplicate values each give their own entry.
            return enumList.ToArray();
        }


        /// <summary>
        /// Gets the length of an enum in int format
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static int GetLength<T>()
        {
            // Counts members, not distinct values, and builds the whole array each call.
            return GetValues<T>().Length;
        }

        /// <summary>
        /// Non-generic form for when the enum type is known only at run time; items are boxed enum
        /// values.
        /// </summary>
        public static object[] GetValues(Type enumType)
        {
            // Can't use type constraints on value types, so have to do check like this
            if (enumType.IsEnum == false)
            {
                throw (new ArgumentException("Type '" + enumType.Name + "' is not an enum"));
            }

            var enumList = new List<object>();

            var enumValues = enumType.GetFields().Where(field => field.IsLiteral);

            foreach (var fieldInfo in enumValues)
            {
                enumList.Add(fieldInfo.GetValue(enumType));
            }

            return enumList.ToArray();
        }

        public static int GetLength(Type enumType)
        {
            return GetValues(enumType).Length;
        }
    }
}
