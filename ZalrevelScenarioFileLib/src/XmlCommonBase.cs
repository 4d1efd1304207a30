using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFile
{
	/// <summary>
	/// Base of the scenario file classes: a data-binding object that tells its listeners which
	/// property changed.
	/// </summary>
	public abstract class XmlCommonBase : XmlObjectBase, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Set by every scenario file object when it is initialised.
	/// </summary>
	public static class Registration
	{
		public static int iRegistrationIndicator;
	}
}
