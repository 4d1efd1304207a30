namespace Zalrevel.UnifiedLogLib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;
	using LiquidTechnologies.Runtime.Net40;

	/// <summary>
	/// <para>Xsd Annotation</para>
	/// <para>Type name: IGradeableLogItemType</para>
	/// </summary>
	public interface IGradeableLogItemType : XmlObjectInterface, System.ICloneable
	{
		/// <summary>
		/// <para>Xsd Annotation</para>
		/// <para>Type name: NumericGrade</para>
		/// </summary>
		System.Int32 NumericGrade
		{
			get;
			set;
		}

		/// <summary>
		/// Returns whether the value contained in 'NumericGrade' is set to a valid value, according to the constraints imposed by the schema upon the value of 'NumericGrade'.
		/// </summary>
		System.Boolean IsValidNumericGrade
		{
			get;
			// The setter is declared on the interface, so an implementation can have this flag
			// written directly, not only derived from the grade value.
			set;
		}

		/// <summary>
		/// <para>Xsd Annotation</para>
		/// <para>Type name: StringGrade</para>
		/// </summary>
		System.String StringGrade
		{
			get;
			set;
		}

		/// <summary>
		/// Returns whether the value contained in 'StringGrade' is set to a valid value, according to the constraints imposed by the schema upon the value of 'StringGrade'.
		/// </summary>
		System.Boolean IsValidStringGrade
		{
			get;
			// Each grade carries its own validity flag; the interface does not require exactly one
			// of the two grades to be valid.
			set;
		}
	}
}
