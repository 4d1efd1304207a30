/*
 * Holds a trend setting as an XML-bound object, with a curve type and a duration in seconds as two
 * attributes that have no validity flags and are always present. Init sets the curve to LINEAR and
 * the duration to 0. Clone copies both value fields onto a new instance with the same element
 * name.
 */
#pragma warning disable 0108
#pragma warning disable 0168
#pragma warning disable 1701


using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib 
{
	// Template Block - Start
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Local, "InstantTrendType", "http://www.zalrevel.com/Scenario", true, false)]
	public class InstantTrendType : XmlCommonBase 
	{
	// Template Block - End
		// CODE ADDED AUTOMATICALLY BY THE XML SUITE
		#region LT internal variables
		protected Enumerations.TrendCurveEnum               m_CurveType;
		protected uint                                      m_Duration_Seconds;
		#endregion

		#region LT public constructors

		public InstantTrendType()
		{
			_elementName = "InstantTrendType";
			Init();
		}

		public InstantTrendType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_CurveType = Enumerations.TrendCurveEnum.LINEAR;
			m_Duration_Seconds = 0;
		}

		/// <summary>
		/// Only value fields exist, so a field-by-field copy gives a fully independent object.
		/// </summary>
		public override object Clone()
		{
			InstantTrendType e;
			e = new InstantTrendType(_elementName);
			e.m_CurveType = m_CurveType;
			e.m_Duration_Seconds = m_Duration_Seconds;
			return e;
		}
		#endregion

		#region Class Content
		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario";}
		}

		[AttributeInfoEnum("CurveType", "", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", null)]
		public Enumerations.TrendCurveEnum CurveType
		{
			get { return m_CurveType; }
			set 
			{
				// The enum setter runs no restriction check; CurveType counts as attribute 0,
				// which is why the duration below is checked as attribute 1.
				m_CurveType = value;
				NotifyPropertyChanged("CurveType");
			}
		}

		[AttributeInfoPrimitive("Duration_Seconds", "", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Duration_Seconds
		{
			get { return m_Duration_Seconds; }
			set 
			{
				// Any restriction on the duration is applied by CheckAttributeRestriction before
				// the field changes, so a rejected value never reaches the field or the
				// notification.
				CheckAttributeRestriction(1, value);
				m_Duration_Seconds = value;
				NotifyPropertyChanged("Duration_Seconds");
			}
		}
		#endregion
		
		#region LTInterface implementation

		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{
			return this;
		}
		#endregion
	// Template Block - Start
	}
	// Template Block - End
}
#pragma warning restore 1701
#pragma warning restore 0168
#pragma warning restore 0108
