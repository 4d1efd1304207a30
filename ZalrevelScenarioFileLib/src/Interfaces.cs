namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// An event of the scenario that the student's actions or the simulator can report.
	/// </summary>
	public interface IEventType
	{
	}

	/// <summary>
	/// An event that is reported with a value.
	/// </summary>
	public interface IValueEventType : IEventType
	{
	}

	/// <summary>
	/// An item that a view of the scenario lists.
	/// </summary>
	public interface IViewItemType
	{
	}

	/// <summary>
	/// A response to a reported event.
	/// </summary>
	public interface IResponseType
	{
	}
}
