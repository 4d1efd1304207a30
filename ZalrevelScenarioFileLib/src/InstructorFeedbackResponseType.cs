/*
 * Describes one instructor feedback response as an XML-bound object that also implements
 * IResponseType. It has an optional delay, feedback type and color index, a mandatory translatable
 * Feedback text and an optional reporter-role child. Each optional attribute pairs a value with a
 * validity flag: reading it while the flag is false throws LtInvalidStateException, assigning it
 * sets the flag, and switching the flag resets the value first. Delay_Seconds differs from the
 * other two by starting present with 0, matching the default "0" declared in its attribute info.
 * Clone copies flags and values and deep-clones both children.
 */
#pragma warning disable 0108
#pragma warning disable 0168
#pragma warning disable 1701


using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib 
{
	// Template Block - Start
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Local, "InstructorFeedbackResponseType", "http://www.zalrevel.com/Scenario", true, true)]
	public class InstructorFeedbackResponseType : XmlCommonBase , IResponseType
	{
	// Template Block - End
		// CODE ADDED AUTOMATICALLY BY THE XML SUITE
		#region LT internal variables
		protected bool                                      m_IsValidDelay_Seconds;
		protected uint                                      m_Delay_Seconds;
		protected Enumerations.FeedbackEnum                 m_FeedbackType;
		protected bool                                      m_IsValidFeedbackType;
		protected bool                                      m_IsValidColorIndex;
		protected uint                                      m_ColorIndex;
		protected TranslatableStringType                    m_Feedback;
		protected ReporterRoleIdsType                       m_ReporterRoleIds;
		#endregion

		#region LT public constructors

		public InstructorFeedbackResponseType()
		{
			_elementName = "InstructorFeedbackResponseType";
			Init();
		}

		public InstructorFeedbackResponseType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The default delay is parsed from "0" with collapsed whitespace, the same form the
			// reset in IsValidDelay_Seconds uses, and it is marked valid, so a new response reads
			// Delay_Seconds as 0 without throwing.
			m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDelay_Seconds = true;
			// LOG_ONLY is stored but flagged absent, so FeedbackType throws until a value is
			// assigned.
			m_FeedbackType = Enumerations.FeedbackEnum.LOG_ONLY;
			m_IsValidFeedbackType = false;
			m_ColorIndex = 0;
			m_IsValidColorIndex = false;
			m_Feedback = new TranslatableStringType("Feedback");
			m_ReporterRoleIds = null;
		}

		/// <summary>
		/// Children are nulled first and cloned only when present, so a missing ReporterRoleIds
		/// stays missing in the copy while Init's fresh objects are discarded.
		/// </summary>
		public override object Clone()
		{
			InstructorFeedbackResponseType e;
			e = new InstructorFeedbackResponseType(_elementName);
			e.m_Delay_Seconds = m_Delay_Seconds;
			e.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
			e.m_FeedbackType = m_FeedbackType;
			e.m_IsValidFeedbackType = m_IsValidFeedbackType;
			e.m_ColorIndex = m_ColorIndex;
			e.m_IsValidColorIndex = m_IsValidColorIndex;
			e.m_Feedback = null;
			if (m_Feedback != null)
				e.m_Feedback = (TranslatableStringType)m_Feedback.Clone();
			e.m_ReporterRoleIds = null;
			if (m_ReporterRoleIds != null)
				e.m_ReporterRoleIds = (ReporterRoleIdsType)m_ReporterRoleIds.Clone();
			return e;
		}
		#endregion

		#region Class Content
		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario";}
		}

		[AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Delay_Seconds
		{
			get 
			{ 
				if (!m_IsValidDelay_Seconds)
					throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true"); 
				return m_Delay_Seconds;
			}
			set 
			{
				CheckAttributeRestriction(0, value);
				m_IsValidDelay_Seconds = true;
				m_Delay_Seconds = value;
				NotifyPropertyChanged("Delay_Seconds");
			}
		}

		public bool IsValidDelay_Seconds
		{
			get { return m_IsValidDelay_Seconds; }
			set
			{
				// Switching the flag passes through the setter, which makes the delay present with
				// 0, then stores the requested flag. Example: a present delay of 30 set to false
				// becomes an absent 0, and setting true again gives a present 0, not 30.
				if (value != m_IsValidDelay_Seconds)
				{
					Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidDelay_Seconds = value;
				}
			}
		}
	
		[AttributeInfoEnum("FeedbackType", "", "IsValidFeedbackType", typeof(Enumerations), "FeedbackEnumFromString", "FeedbackEnumToString", null)]
		public Enumerations.FeedbackEnum FeedbackType
		{
			get 
			{ 
				if (!m_IsValidFeedbackType)
					throw new LtInvalidStateException("The Property FeedbackType is not valid. Set FeedbackTypeValid = true"); 
				return m_FeedbackType;
			}
			set 
			{
				// Enum values skip CheckAttributeRestriction, so FeedbackType, attribute 1, is
				// never checked, while ColorIndex below is checked as attribute 2.
				m_FeedbackType = value;
				m_IsValidFeedbackType = true;
				NotifyPropertyChanged("FeedbackType");
			}
		}

		public bool IsValidFeedbackType
		{
			get { return m_IsValidFeedbackType; }
			set
			{
				if (value != m_IsValidFeedbackType)
				{
					// The reset value is LOG_ONLY, the same value Init stores.
					FeedbackType = Enumerations.FeedbackEnum.LOG_ONLY;
					m_IsValidFeedbackType = value;
				}
			}
		}
	
		[AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint ColorIndex
		{
			get 
			{ 
				if (!m_IsValidColorIndex)
					throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true"); 
				return m_ColorIndex;
			}
			set 
			{
				CheckAttributeRestriction(2, value);
				m_IsValidColorIndex = true;
				m_ColorIndex = value;
				NotifyPropertyChanged("ColorIndex");
			}
		}

		public bool IsValidColorIndex
		{
			get { return m_IsValidColorIndex; }
			set
			{
				// Same reset pattern as the delay, with 0 as the reset value and no earlier index
				// restored.
				if (value != m_IsValidColorIndex)
				{
					ColorIndex = 0;
					m_IsValidColorIndex = value;
				}
			}
		}
	
		[ElementInfoSeqClsMnd("Feedback", "", XmlObjectBase.XmlElementType.Local, typeof(TranslatableStringType), false)]
		public TranslatableStringType Feedback
		{
			get { return m_Feedback; }
			set 
			{ 
				// Feedback is mandatory: Init creates it, and the setter passes any assigned
				// object to SetElementName with "Feedback" before storing it.
				Throw_IfPropertyIsNull(value, "Feedback");
				if (value != null)
					SetElementName(value, "Feedback"); 
				m_Feedback = value;
				NotifyPropertyChanged("Feedback");
			}
		}

		[ElementInfoSeqClsOpt("ReporterRoleIds", "", XmlObjectBase.XmlElementType.Local, typeof(ReporterRoleIdsType))]
		public ReporterRoleIdsType ReporterRoleIds
		{
			get { return m_ReporterRoleIds; }
			set 
			{ 
				// Null removes the optional element, and the notification fires whether the child
				// is removed or replaced.
				if (value == null)
					m_ReporterRoleIds = null;
				else
				{
					SetElementName(value, "ReporterRoleIds"); 
					m_ReporterRoleIds = value;
				}
				NotifyPropertyChanged("ReporterRoleIds");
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
