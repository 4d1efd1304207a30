/*
 * Binds a scenario schema element type with no values of its own: an instance knows only its
 * element name, which defaults to the type name, and reports the scenario namespace through both
 * namespace properties.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Local, "DrugAdminType", "http://www.zalrevel.com/Scenario", true, false)]
	public class DrugAdminType : XmlCommonBase
	{
		public DrugAdminType()
		{
			_elementName = "DrugAdminType";
			Init();
		}

		/// <summary>
		/// The name is taken as given, null and empty included.
		/// </summary>
		public DrugAdminType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
		}

		/// <summary>
		/// The copy holds the same element name and nothing else, because the type keeps no other
		/// state.
		/// </summary>
		public override object Clone()
		{
			return new DrugAdminType(_elementName);
		}

		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
