/*
 * Holds one input dialog of a scenario as an XML-bound object. It has six attributes that are
 * always present and five optional attributes, each paired with a validity flag. It also has two
 * mandatory translatable text children, a mandatory buttons child and an optional reporter-role
 * child. Both constructors run Init, which puts every field in its empty state, so Clone can start
 * from a fresh instance and overwrite each field. Optional attributes share one pattern: the
 * setter marks the value present, the getter throws LtInvalidStateException while it is absent,
 * and the IsValid flag setter resets the value before storing the flag.
 */
#pragma warning disable 0108
#pragma warning disable 0168
#pragma warning disable 1701


using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib 
{
	// Template Block - Start
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Local, "InputDialogType", "http://www.zalrevel.com/Scenario", true, false)]
	public class InputDialogType : XmlCommonBase 
	{
	// Template Block - End
		// CODE ADDED AUTOMATICALLY BY THE XML SUITE
		#region LT internal variables
		protected string                                    m_DialogName;
		protected bool                                      m_UseTextInput;
		protected bool                                      m_ShowOnInstructorClient;
		protected bool                                      m_ShowOnPM;
		protected bool                                      m_ContentIsHtml;
		protected bool                                      m_AllowMultipleRegistrators;
		/// <summary>
		/// Each optional attribute field has a flag beside it, and the flag alone decides whether
		/// the getter returns or throws, so a stored 0 with the flag false still counts as absent.
		/// </summary>
		protected bool                                      m_IsValidColorIndex;
		protected uint                                      m_ColorIndex;
		protected bool                                      m_IsValidMediaFileName;
		protected string                                    m_MediaFileName;
		protected bool                                      m_IsValidMediaHeight;
		protected uint                                      m_MediaHeight;
		protected bool                                      m_IsValidMediaWidth;
		protected uint                                      m_MediaWidth;
		protected bool                                      m_IsValidPauseWhileShown;
		protected bool                                      m_PauseWhileShown;
		protected TranslatableStringType                    m_Title;
		protected TranslatableStringType                    m_Content;
		protected ButtonsType                               m_Buttons;
		/// <summary>
		/// Stays null while the optional ReporterRoleIds element is absent, whereas the three other
		/// child fields start as new objects in Init.
		/// </summary>
		protected ReporterRoleIdsType                       m_ReporterRoleIds;
		#endregion

		#region LT public constructors

		/// <summary>
		/// Gives the element the type's own name as its default element name.
		/// </summary>
		public InputDialogType()
		{
			_elementName = "InputDialogType";
			Init();
		}

		/// <summary>
		/// Lets a parent give the element its local name, as Init does for the children with
		/// "Title", "Content" and "Buttons".
		/// </summary>
		public InputDialogType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		/// <summary>
		/// Resets every field to its empty state: strings to empty, numbers to 0 and flags to
		/// false, so all five optional attributes read as absent and their getters throw until they
		/// are set.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			m_DialogName = "";
			m_UseTextInput = false;
			m_ShowOnInstructorClient = false;
			m_ShowOnPM = false;
			m_ContentIsHtml = false;
			m_AllowMultipleRegistrators = false;
			m_ColorIndex = 0;
			m_IsValidColorIndex = false;
			m_MediaFileName = "";
			m_IsValidMediaFileName = false;
			m_MediaHeight = 0;
			m_IsValidMediaHeight = false;
			m_MediaWidth = 0;
			m_IsValidMediaWidth = false;
			m_PauseWhileShown = false;
			m_IsValidPauseWhileShown = false;
			// Mandatory children are created empty under their element names rather than left
			// null, so Title, Content and Buttons can be read right after construction.
			m_Title = new TranslatableStringType("Title");
			m_Content = new TranslatableStringType("Content");
			m_Buttons = new ButtonsType("Buttons");
			m_ReporterRoleIds = null;
		}

		/// <summary>
		/// Makes a deep copy: value fields and flags are copied directly and each child object is
		/// cloned, so editing the copy's Title, Content, Buttons or ReporterRoleIds leaves the
		/// original's children untouched.
		/// </summary>
		public override object Clone()
		{
			InputDialogType e;
			// The constructor has already run Init, so the fresh children it created are replaced
			// below.
			e = new InputDialogType(_elementName);
			e.m_DialogName = m_DialogName;
			e.m_UseTextInput = m_UseTextInput;
			e.m_ShowOnInstructorClient = m_ShowOnInstructorClient;
			e.m_ShowOnPM = m_ShowOnPM;
			e.m_ContentIsHtml = m_ContentIsHtml;
			e.m_AllowMultipleRegistrators = m_AllowMultipleRegistrators;
			e.m_ColorIndex = m_ColorIndex;
			e.m_IsValidColorIndex = m_IsValidColorIndex;
			e.m_MediaFileName = m_MediaFileName;
			e.m_IsValidMediaFileName = m_IsValidMediaFileName;
			e.m_MediaHeight = m_MediaHeight;
			e.m_IsValidMediaHeight = m_IsValidMediaHeight;
			e.m_MediaWidth = m_MediaWidth;
			e.m_IsValidMediaWidth = m_IsValidMediaWidth;
			e.m_PauseWhileShown = m_PauseWhileShown;
			e.m_IsValidPauseWhileShown = m_IsValidPauseWhileShown;
			// Nulling first means a null child in the source stays null in the copy instead of
			// keeping the fresh object Init made.
			e.m_Title = null;
			if (m_Title != null)
				e.m_Title = (TranslatableStringType)m_Title.Clone();
			e.m_Content = null;
			if (m_Content != null)
				e.m_Content = (TranslatableStringType)m_Content.Clone();
			e.m_Buttons = null;
			if (m_Buttons != null)
				e.m_Buttons = (ButtonsType)m_Buttons.Clone();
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

		[AttributeInfoPrimitive("DialogName", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string DialogName
		{
			get { return m_DialogName; }
			set 
			{
				// Whitespace handling runs before the restriction check here, so the check sees
				// the same string that is stored.
				value = WhitespaceUtils.Preserve(value);
				// The first argument follows the attribute's position in declaration order, from 0
				// for DialogName to 10 for PauseWhileShown.
				CheckAttributeRestriction(0, value);
				m_DialogName = value;
				NotifyPropertyChanged("DialogName");
			}
		}

		[AttributeInfoPrimitive("UseTextInput", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool UseTextInput
		{
			get { return m_UseTextInput; }
			set 
			{
				CheckAttributeRestriction(1, value);
				m_UseTextInput = value;
				NotifyPropertyChanged("UseTextInput");
			}
		}

		[AttributeInfoPrimitive("ShowOnInstructorClient", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool ShowOnInstructorClient
		{
			get { return m_ShowOnInstructorClient; }
			set 
			{
				CheckAttributeRestriction(2, value);
				m_ShowOnInstructorClient = value;
				NotifyPropertyChanged("ShowOnInstructorClient");
			}
		}

		[AttributeInfoPrimitive("ShowOnPM", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool ShowOnPM
		{
			get { return m_ShowOnPM; }
			set 
			{
				CheckAttributeRestriction(3, value);
				m_ShowOnPM = value;
				NotifyPropertyChanged("ShowOnPM");
			}
		}

		[AttributeInfoPrimitive("ContentIsHtml", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool ContentIsHtml
		{
			get { return m_ContentIsHtml; }
			set 
			{
				CheckAttributeRestriction(4, value);
				m_ContentIsHtml = value;
				NotifyPropertyChanged("ContentIsHtml");
			}
		}

		[AttributeInfoPrimitive("AllowMultipleRegistrators", "", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool AllowMultipleRegistrators
		{
			get { return m_AllowMultipleRegistrators; }
			set 
			{
				CheckAttributeRestriction(5, value);
				m_AllowMultipleRegistrators = value;
				NotifyPropertyChanged("AllowMultipleRegistrators");
			}
		}

		[AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint ColorIndex
		{
			// An unset optional attribute cannot be read, so callers test IsValidColorIndex first,
			// since reading ColorIndex on a freshly built object throws.
			get 
			{ 
				if (!m_IsValidColorIndex)
					throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true"); 
				return m_ColorIndex;
			}
			set 
			{
				CheckAttributeRestriction(6, value);
				// Assigning any value, including 0, marks the attribute present.
				m_IsValidColorIndex = true;
				m_ColorIndex = value;
				NotifyPropertyChanged("ColorIndex");
			}
		}

		/// <summary>
		/// A change of state resets the value to 0 through the ColorIndex setter, which runs the
		/// restriction check, raises a notification and sets the flag true. The flag is then
		/// overwritten with the requested state. Example: from a present 5, setting false leaves 0
		/// and absent; from absent, setting true gives a present 0. Setting the current state again
		/// does nothing.
		/// </summary>
		public bool IsValidColorIndex
		{
			get { return m_IsValidColorIndex; }
			set
			{
				if (value != m_IsValidColorIndex)
				{
					// Goes through the property rather than the field, so the reset is checked and
					// notified like any other assignment.
					ColorIndex = 0;
					m_IsValidColorIndex = value;
				}
			}
		}
	
		[AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string MediaFileName
		{
			get 
			{ 
				if (!m_IsValidMediaFileName)
					throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true"); 
				return m_MediaFileName;
			}
			set 
			{
				// In this setter the restriction check sees the value before Preserve is applied,
				// the reverse of the order in DialogName.
				CheckAttributeRestriction(7, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
				m_MediaFileName = value;
				NotifyPropertyChanged("MediaFileName");
			}
		}

		/// <summary>
		/// Same reset pattern as IsValidColorIndex, with the empty string as the reset value, so
		/// switching the flag on or off always leaves an empty name.
		/// </summary>
		public bool IsValidMediaFileName
		{
			get { return m_IsValidMediaFileName; }
			set
			{
				if (value != m_IsValidMediaFileName)
				{
					MediaFileName = "";
					m_IsValidMediaFileName = value;
				}
			}
		}
	
		[AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MediaHeight
		{
			get 
			{ 
				if (!m_IsValidMediaHeight)
					throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true"); 
				return m_MediaHeight;
			}
			set 
			{
				CheckAttributeRestriction(8, value);
				m_IsValidMediaHeight = true;
				m_MediaHeight = value;
				NotifyPropertyChanged("MediaHeight");
			}
		}

		/// <summary>
		/// Resets to 0 on every change of state, so re-enabling the height never restores an
		/// earlier value.
		/// </summary>
		public bool IsValidMediaHeight
		{
			get { return m_IsValidMediaHeight; }
			set
			{
				if (value != m_IsValidMediaHeight)
				{
					MediaHeight = 0;
					m_IsValidMediaHeight = value;
				}
			}
		}
	
		[AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MediaWidth
		{
			get 
			{ 
				if (!m_IsValidMediaWidth)
					throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true"); 
				return m_MediaWidth;
			}
			set 
			{
				CheckAttributeRestriction(9, value);
				m_IsValidMediaWidth = true;
				m_MediaWidth = value;
				NotifyPropertyChanged("MediaWidth");
			}
		}

		/// <summary>
		/// Same reset pattern, with 0 as the reset width.
		/// </summary>
		public bool IsValidMediaWidth
		{
			get { return m_IsValidMediaWidth; }
			set
			{
				if (value != m_IsValidMediaWidth)
				{
					MediaWidth = 0;
					m_IsValidMediaWidth = value;
				}
			}
		}
	
		[AttributeInfoPrimitive("PauseWhileShown", "", "IsValidPauseWhileShown", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool PauseWhileShown
		{
			get 
			{ 
				if (!m_IsValidPauseWhileShown)
					throw new LtInvalidStateException("The Property PauseWhileShown is not valid. Set PauseWhileShownValid = true"); 
				return m_PauseWhileShown;
			}
			set 
			{
				CheckAttributeRestriction(10, value);
				m_IsValidPauseWhileShown = true;
				m_PauseWhileShown = value;
				NotifyPropertyChanged("PauseWhileShown");
			}
		}

		/// <summary>
		/// The reset value is false, so turning the flag back on yields a present false until
		/// PauseWhileShown is assigned.
		/// </summary>
		public bool IsValidPauseWhileShown
		{
			get { return m_IsValidPauseWhileShown; }
			set
			{
				if (value != m_IsValidPauseWhileShown)
				{
					PauseWhileShown = false;
					m_IsValidPauseWhileShown = value;
				}
			}
		}
	
		[ElementInfoSeqClsMnd("Title", "", XmlObjectBase.XmlElementType.Local, typeof(TranslatableStringType), false)]
		public TranslatableStringType Title
		{
			get { return m_Title; }
			set 
			{ 
				// Passes the assigned object to SetElementName with "Title" before storing it,
				// matching the name Init gives the default child.
				Throw_IfPropertyIsNull(value, "Title");
				if (value != null)
					SetElementName(value, "Title"); 
				m_Title = value;
				NotifyPropertyChanged("Title");
			}
		}

		[ElementInfoSeqClsMnd("Content", "", XmlObjectBase.XmlElementType.Local, typeof(TranslatableStringType), false)]
		public TranslatableStringType Content
		{
			get { return m_Content; }
			set 
			{ 
				Throw_IfPropertyIsNull(value, "Content");
				if (value != null)
					SetElementName(value, "Content"); 
				m_Content = value;
				NotifyPropertyChanged("Content");
			}
		}

		[ElementInfoSeqClsMnd("Buttons", "", XmlObjectBase.XmlElementType.Local, typeof(ButtonsType), true)]
		public ButtonsType Buttons
		{
			get { return m_Buttons; }
			set 
			{ 
				// Buttons follows the same mandatory-child pattern as Title and Content, naming
				// the assigned object "Buttons".
				Throw_IfPropertyIsNull(value, "Buttons");
				if (value != null)
					SetElementName(value, "Buttons"); 
				m_Buttons = value;
				NotifyPropertyChanged("Buttons");
			}
		}

		[ElementInfoSeqClsOpt("ReporterRoleIds", "", XmlObjectBase.XmlElementType.Local, typeof(ReporterRoleIdsType))]
		public ReporterRoleIdsType ReporterRoleIds
		{
			get { return m_ReporterRoleIds; }
			set 
			{ 
				// Null is accepted here and removes the optional element; only a non-null value
				// gets its element name set, and the notification fires in both cases.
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

		/// <summary>
		/// Returns the same namespace as TargetNamespace.
		/// </summary>
		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		/// <summary>
		/// Returns the object itself as its XmlObjectBase view.
		/// </summary>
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
