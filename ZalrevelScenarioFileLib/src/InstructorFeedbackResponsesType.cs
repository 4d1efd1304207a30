/*
 * Wraps a list of InstructorFeedbackResponse elements as an XML-bound object. Init creates the
 * collection empty, and the property has only a getter, so callers add and remove responses on the
 * returned collection rather than replacing it. Clone builds a new instance and adds a clone of
 * each response in order, so the copy shares no response objects with the source.
 */
#pragma warning disable 0108
#pragma warning disable 0168
#pragma warning disable 1701


using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib 
{
	// Template Block - Start
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Local, "InstructorFeedbackResponsesType", "http://www.zalrevel.com/Scenario", true, false)]
	public class InstructorFeedbackResponsesType : XmlCommonBase 
	{
	// Template Block - End
		// CODE ADDED AUTOMATICALLY BY THE XML SUITE
		#region LT internal variables
		protected XmlObjectCollection<InstructorFeedbackResponseType> m_InstructorFeedbackResponseCol;
		#endregion

		#region LT public constructors

		public InstructorFeedbackResponsesType()
		{
			_elementName = "InstructorFeedbackResponsesType";
			Init();
		}

		public InstructorFeedbackResponsesType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The collection is created with the element name InstructorFeedbackResponse, the same
			// name the collection property's attribute declares.
			m_InstructorFeedbackResponseCol = new XmlObjectCollection<InstructorFeedbackResponseType>("InstructorFeedbackResponse", "", 1, -1, false);
		}

		public override object Clone()
		{
			InstructorFeedbackResponsesType e;
			e = new InstructorFeedbackResponsesType(_elementName);
			// Adds to the collection that the new instance's Init created, keeping the source
			// order.
			foreach(InstructorFeedbackResponseType p in m_InstructorFeedbackResponseCol)
				e.m_InstructorFeedbackResponseCol.Add((InstructorFeedbackResponseType)p.Clone());
			return e;
		}
		#endregion

		#region Class Content
		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario";}
		}

		[ElementInfoSeqClsCol("InstructorFeedbackResponse", "", XmlObjectBase.XmlElementType.Local)]
		public XmlObjectCollection<InstructorFeedbackResponseType> InstructorFeedbackResponseCol
		{
			get { return m_InstructorFeedbackResponseCol; }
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
