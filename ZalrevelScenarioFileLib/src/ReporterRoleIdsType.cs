/*
 * Binds an element type of the scenario XML schema that holds no values itself, so an instance
 * keeps only the element name it is written under; both namespace properties return one and the
 * same scenario namespace.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Local, "ReporterRoleIdsType", "http://www.zalrevel.com/Scenario", true, false)]
	public class ReporterRoleIdsType : XmlCommonBase
	{
		public ReporterRoleIdsType()
		{
			_elementName = "ReporterRoleIdsType";
			Init();
		}

		/// <summary>
		/// The name is stored unchecked, letting this type be written under any element name.
		/// </summary>
		public ReporterRoleIdsType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
		}

		/// <summary>
		/// Copies the element name only, the single piece of state here; Init runs again in the
		/// copy.
		/// </summary>
		public override object Clone()
		{
			return new ReporterRoleIdsType(_elementName);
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
