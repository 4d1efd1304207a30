namespace UnifiedTools_CS
{
	/// <summary>
	/// Comparison used to evaluate an installation condition between two values.
	/// </summary>
	public enum InstallationConditionOperatorEnum
	{
		/// <summary>
		/// Describes the simple check for the condition if both values are equal
		/// </summary>
		EQUAL,

		/// <summary>
		/// Describes the simple check for a condition if both values are not equal
		/// </summary>
		NOT_EQUAL
	}
}
