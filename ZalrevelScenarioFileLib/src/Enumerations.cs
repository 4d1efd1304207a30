namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// The enumerated attribute types of the scenario file.
	/// </summary>
	public class Enumerations
	{
		public enum TrendCurveEnum
		{
			LINEAR
		}

		public enum FeedbackEnum
		{
			LOG_ONLY
		}
	}
}
