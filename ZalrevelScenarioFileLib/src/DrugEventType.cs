/*
 * Models one drug event in a scenario as an XML-bound object. Optional attributes each pair a
 * value field with a validity flag, optional child elements are held as nullable object
 * references, and any number of drug administration children sit in a collection. Both
 * constructors set the element name and call Init, which puts every field into its empty or
 * default state; Clone builds a fresh instance the same way and then copies or deep-clones each
 * field. Setters run the base class restriction check, store the value, mark it valid and raise a
 * property change notification, while getters of optional attributes throw until a value is
 * present.
 */
using System;

using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using TypeFlags = LiquidTechnologies.Runtime.Net40.Conversions.TypeFlags;
using XmlElementGroupType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType;
using XmlElementType = LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType;

using Zalrevel.ScenarioFile;
using Zalrevel;


namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Binds the class to its element name and the scenario namespace so the base class can read
    /// and write it as a DrugEventType part.
    /// </summary>
    [XmlObjectInfo(
        XmlElementGroupType.Part, 
        XmlElementType.Element, 
        "DrugEventType", 
        "http://www.zalrevel.com/Scenario")]
    public class DrugEventType :  XmlCommonBase, 
        IEventType,
        IViewItemType
    {

		/// <summary>
		/// Id has no validity flag: it starts as an empty string and its getter never throws.
		/// </summary>
		protected string m_Id;
        /// <summary>
        /// Each m_IsValid flag says whether the value field beside it counts as present; the
        /// matching getter throws while the flag is false, so the value field is meaningful only
        /// when the flag is true.
        /// </summary>
        protected bool m_IsValidAlias;
        protected string m_Alias;
        protected bool m_IsValidLang;
        protected string m_Lang;
        protected bool m_IsValidDescription;
        protected string m_Description;
        protected bool m_IsValidKey;
        protected UInt32 m_Key;
        protected bool m_IsValidMediaFileName;
        protected string m_MediaFileName;
        protected bool m_IsValidMediaHeight;
        protected UInt32 m_MediaHeight;
        protected bool m_IsValidMediaWidth;
        protected UInt32 m_MediaWidth;
        /// <summary>
        /// Child elements carry no flags; a null reference means the element is absent.
        /// </summary>
        protected KeywordsType m_Keywords;
        protected RolesType m_Roles;
        protected InstructorPropertiesType m_InstructorProperties;
        protected TranslatableStringType m_LogMessage;
        /// <summary>
        /// Unlike the other optional attributes, these two flags start true with a value of false,
        /// so both properties can be read without ever being set.
        /// </summary>
        protected bool m_IsValidShowAsSimple;
        protected bool m_ShowAsSimple;
        protected bool m_IsValidAllowReportWithoutValue;
        protected bool m_AllowReportWithoutValue;
        /// <summary>
        /// Holds the DrugAdmin children in order; there is no setter, so callers change its
        /// contents rather than the collection itself.
        /// </summary>
        protected XmlObjectCollection<DrugAdminType> m_DrugAdminCol;

		
        /// <summary>
        /// Uses the type's own name as the element name.
        /// </summary>
        public DrugEventType()
        {
            _elementName = "DrugEventType";
            Init();
        }

        /// <summary>
        /// Lets a container give this object a different tag name, the same renaming that
        /// SetElementName performs for child properties.
        /// </summary>
        public DrugEventType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Resets every field to its empty or default state; Clone depends on this to get a new,
        /// empty DrugAdmin collection before it adds copies.
        /// </summary>
        protected override void Init()
        {
			Registration.iRegistrationIndicator = 0;
			
            m_Id = "";
            m_Alias = "";
            m_IsValidAlias = false;
            m_Lang = "";
            m_IsValidLang = false;
            m_Description = "";
            m_IsValidDescription = false;
            m_Key = 0;
            m_IsValidKey = false;
            m_MediaFileName = "";
            m_IsValidMediaFileName = false;
            m_MediaHeight = 0;
            m_IsValidMediaHeight = false;
            m_MediaWidth = 0;
            m_IsValidMediaWidth = false;
            m_Keywords = null;
            m_Roles = null;
            m_InstructorProperties = null;
            m_LogMessage = null;
            // Parsing the literal "false" with collapsed whitespace gives false, which is the same
            // default the ShowAsSimple metadata declares.
            m_ShowAsSimple = Conversions.booleanFromString("false", 
                WhitespaceRule.Collapse);
            m_IsValidShowAsSimple = true;
            m_AllowReportWithoutValue = Conversions.booleanFromString("false", 
                WhitespaceRule.Collapse);
            m_IsValidAllowReportWithoutValue = true;
            // Each run of Init creates a new empty collection, so nothing is carried over from
            // earlier contents.
            m_DrugAdminCol = new XmlObjectCollection<DrugAdminType>("DrugAdmin", "", 0, -1, false);
		
        }

        /// <summary>
        /// Builds an independent copy: the value fields are copied, while child objects and
        /// collection items are cloned, so edits to the copy do not reach the original.
        /// </summary>
        public override object Clone() 
		{
            // The constructor runs Init first, so the copy starts from defaults and already owns a
            // separate, empty collection.
            DrugEventType newC = new DrugEventType(this._elementName);			
				
					// Strings and numbers are assigned directly together with their flags, so an
					// invalid Alias stays invalid in the copy.
					newC.m_Id = this.m_Id;
					newC.m_Alias = this.m_Alias;
					newC.m_IsValidAlias = this.m_IsValidAlias;
					newC.m_Lang = this.m_Lang;
					newC.m_IsValidLang = this.m_IsValidLang;
					newC.m_Description = this.m_Description;
					newC.m_IsValidDescription = this.m_IsValidDescription;
					newC.m_Key = this.m_Key;
					newC.m_IsValidKey = this.m_IsValidKey;
					newC.m_MediaFileName = this.m_MediaFileName;
					newC.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
					newC.m_MediaHeight = this.m_MediaHeight;
					newC.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
					newC.m_MediaWidth = this.m_MediaWidth;
					newC.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
					// A null child stays null; a non-null child is cloned so the two objects never
					// share it.
					newC.m_Keywords = null;
					if (this.m_Keywords != null )
                    	newC.m_Keywords = (KeywordsType)this.m_Keywords.Clone();
					newC.m_Roles = null;
					if (this.m_Roles != null )
                    	newC.m_Roles = (RolesType)this.m_Roles.Clone();
					newC.m_InstructorProperties = null;
					if (this.m_InstructorProperties != null )
                    	newC.m_InstructorProperties = (InstructorPropertiesType)this.m_InstructorProperties.Clone();
					newC.m_LogMessage = null;
					if (this.m_LogMessage != null )
                    	newC.m_LogMessage = (TranslatableStringType)this.m_LogMessage.Clone();
					newC.m_ShowAsSimple = this.m_ShowAsSimple;
					newC.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
					newC.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
					newC.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
                	// Items are cloned one by one in enumeration order and added to the copy's own
                	// collection.
                	foreach (DrugAdminType xmlObject in this.m_DrugAdminCol)
                        newC.m_DrugAdminCol.Add((DrugAdminType)xmlObject.Clone());

            return newC;
        }
		
		
		/// <summary>
		/// Returns the same namespace URI as Namespace and the class metadata.
		/// </summary>
		protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Id is the only attribute declared with the scenario namespace and with no validity
        /// property name, so nothing can mark it absent.
        /// </summary>
        [AttributeInfoPrimitive(
            "Id", 
            "http://www.zalrevel.com/Scenario", 
            ConversionType.String, 
            null, 
            WhitespaceRule.Preserve, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
				// Applies the preserve whitespace rule first, then checks the result against
				// restriction index 0 before storing it and notifying listeners.
				value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// The third argument names IsValidAlias, which links this attribute's presence to that
        /// flag.
        /// </summary>
        [AttributeInfoPrimitive(
            "Alias", 
            "", 
            "IsValidAlias", 
            ConversionType.String, 
            null, 
            WhitespaceRule.Preserve, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public string Alias
        {
            get
            {
                // Reading before any set, or after IsValidAlias was set to false, raises
                // LtInvalidStateException.
                if (m_IsValidAlias == false) 
					throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                return m_Alias;
            }
            set
            {
                // Index 1 is checked on the value as passed in; whitespace handling follows, and
                // storing the value marks it valid.
                CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidAlias = true;
                m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }

        /// <summary>
        /// Toggles presence while keeping the value field in a known state; assigning the flag's
        /// current value does nothing and keeps the stored text.
        /// </summary>
        public bool IsValidAlias
        {
            get
            {
                return m_IsValidAlias;
            }
            set
            {
                if (value != m_IsValidAlias)
                {
                    // Going through the Alias setter sets the flag true and notifies, so the next
                    // line decides the final state. Example: with Alias "abc", setting false
                    // stores "" and then clears the flag, so reads throw; setting true from false
                    // leaves a valid "".
                    Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }

        [AttributeInfoPrimitive(
            "Lang", 
            "", 
            "IsValidLang", 
            ConversionType.String, 
            null, 
            WhitespaceRule.Preserve, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public string Lang
        {
            get
            {
                if (m_IsValidLang == false) 
					throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                return m_Lang;
            }
            set
            {
                // Index 2 is checked, then the value is stored and marked valid, following the
                // same steps as Alias.
                CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidLang = true;
                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }

        public bool IsValidLang
        {
            get
            {
                return m_IsValidLang;
            }
            set
            {
                // Follows the Alias pattern: the reset to "" runs through the setter before the
                // flag takes the requested value.
                if (value != m_IsValidLang)
                {
                    Lang = "";
                    m_IsValidLang = value;
                }
            }
        }

        [AttributeInfoPrimitive(
            "Description", 
            "", 
            "IsValidDescription", 
            ConversionType.String, 
            null, 
            WhitespaceRule.Preserve, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public string Description
        {
            get
            {
                if (m_IsValidDescription == false) 
					throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                return m_Description;
            }
            set
            {
                // Index 3 is checked, then the value is stored and marked valid.
                CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidDescription = true;
                m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public bool IsValidDescription
        {
            get
            {
                return m_IsValidDescription;
            }
            set
            {
                // Clearing or setting the flag first resets Description to "" through its setter.
                if (value != m_IsValidDescription)
                {
                    Description = "";
                    m_IsValidDescription = value;
                }
            }
        }

        /// <summary>
        /// Key is an unsigned integer whose text is read with collapsed whitespace, so its setter
        /// has no whitespace step.
        /// </summary>
        [AttributeInfoPrimitive(
            "Key", 
            "", 
            "IsValidKey", 
            ConversionType.UInt, 
            null, 
            WhitespaceRule.Collapse, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public UInt32 Key
        {
            get
            {
                if (m_IsValidKey == false) 
					throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                return m_Key;
            }
            set
            {
                // Index 4 is checked on the number itself before it is stored and marked valid.
                CheckAttributeRestriction(4, value);
				m_IsValidKey = true;
                m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }

        public bool IsValidKey
        {
            get
            {
                return m_IsValidKey;
            }
            set
            {
                if (value != m_IsValidKey)
                {
                    // A change of flag first resets Key to 0 through the setter; after clearing,
                    // the 0 is stored but reads throw.
                    Key = 0;
                    m_IsValidKey = value;
                }
            }
        }

        [AttributeInfoPrimitive(
            "MediaFileName", 
            "", 
            "IsValidMediaFileName", 
            ConversionType.String, 
            null, 
            WhitespaceRule.Preserve, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public string MediaFileName
        {
            get
            {
                if (m_IsValidMediaFileName == false) 
					throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                return m_MediaFileName;
            }
            set
            {
                // Index 5 is checked before whitespace handling, then the value is stored and
                // marked valid.
                CheckAttributeRestriction(5, value);
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
                m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }
        }

        public bool IsValidMediaFileName
        {
            get
            {
                return m_IsValidMediaFileName;
            }
            set
            {
                if (value != m_IsValidMediaFileName)
                {
                    // A change of flag resets the file name to "" before taking the requested
                    // value.
                    MediaFileName = "";
                    m_IsValidMediaFileName = value;
                }
            }
        }

        [AttributeInfoPrimitive(
            "MediaHeight", 
            "", 
            "IsValidMediaHeight", 
            ConversionType.UInt, 
            null, 
            WhitespaceRule.Collapse, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public UInt32 MediaHeight
        {
            get
            {
                if (m_IsValidMediaHeight == false) 
					throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                return m_MediaHeight;
            }
            set
            {
                // Index 6 is checked, then the number is stored and marked valid.
                CheckAttributeRestriction(6, value);
				m_IsValidMediaHeight = true;
                m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }
        }

        public bool IsValidMediaHeight
        {
            get
            {
                return m_IsValidMediaHeight;
            }
            set
            {
                if (value != m_IsValidMediaHeight)
                {
                    // A change of flag resets the height to 0 through the setter first.
                    MediaHeight = 0;
                    m_IsValidMediaHeight = value;
                }
            }
        }

        [AttributeInfoPrimitive(
            "MediaWidth", 
            "", 
            "IsValidMediaWidth", 
            ConversionType.UInt, 
            null, 
            WhitespaceRule.Collapse, 
            null, 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public UInt32 MediaWidth
        {
            get
            {
                if (m_IsValidMediaWidth == false) 
					throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                return m_MediaWidth;
            }
            set
            {
                // Index 7 is checked, then the number is stored and marked valid.
                CheckAttributeRestriction(7, value);
				m_IsValidMediaWidth = true;
                m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }
        }

        public bool IsValidMediaWidth
        {
            get
            {
                return m_IsValidMediaWidth;
            }
            set
            {
                if (value != m_IsValidMediaWidth)
                {
                    // A change of flag resets the width to 0 through the setter first.
                    MediaWidth = 0;
                    m_IsValidMediaWidth = value;
                }
            }
        }

        /// <summary>
        /// This is an optional child element; whether it is present depends only on whether the
        /// reference is null.
        /// </summary>
        [ElementInfoSeqClsOpt(
			"Keywords", 
            "", 
            XmlElementType.Element, 
            typeof(KeywordsType)
        )]
        public KeywordsType Keywords
        {
            get
            {
                return m_Keywords;
            }
            set
            {
                // Assigning null removes the element, and listeners are still notified.
                if (value == null)
                    m_Keywords = null;
                else
                {
                    // Renames the assigned object's element to "Keywords" so it is written under
                    // this tag whatever name it was built with; the object is stored by reference,
                    // not copied.
                    SetElementName(value, "Keywords");
                    m_Keywords = value;
                }
                NotifyPropertyChanged("Keywords");
            }
        }

        [ElementInfoSeqClsOpt(
			"Roles", 
            "", 
            XmlElementType.Element, 
            typeof(RolesType)
        )]
        public RolesType Roles
        {
            get
            {
                return m_Roles;
            }
            set
            {
                if (value == null)
                    m_Roles = null;
                else
                {
                    // The same renaming makes the object serialize as "Roles".
                    SetElementName(value, "Roles");
                    m_Roles = value;
                }
                NotifyPropertyChanged("Roles");
            }
        }

        [ElementInfoSeqClsOpt(
			"InstructorProperties", 
            "", 
            XmlElementType.Element, 
            typeof(InstructorPropertiesType)
        )]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return m_InstructorProperties;
            }
            set
            {
                if (value == null)
                    m_InstructorProperties = null;
                else
                {
                    // The same renaming makes the object serialize as "InstructorProperties".
                    SetElementName(value, "InstructorProperties");
                    m_InstructorProperties = value;
                }
                NotifyPropertyChanged("InstructorProperties");
            }
        }

        [ElementInfoSeqClsOpt(
			"LogMessage", 
            "", 
            XmlElementType.Element, 
            typeof(TranslatableStringType)
        )]
        public TranslatableStringType LogMessage
        {
            get
            {
                return m_LogMessage;
            }
            set
            {
                if (value == null)
                    m_LogMessage = null;
                else
                {
                    // The same renaming makes the object serialize as "LogMessage", even though
                    // its type is the general translatable string type.
                    SetElementName(value, "LogMessage");
                    m_LogMessage = value;
                }
                NotifyPropertyChanged("LogMessage");
            }
        }

        /// <summary>
        /// The declared default "false" matches the value Init stores and marks valid.
        /// </summary>
        [AttributeInfoPrimitive(
            "ShowAsSimple", 
            "", 
            "IsValidShowAsSimple", 
            ConversionType.Boolean, 
            null, 
            WhitespaceRule.Collapse, 
            "false", 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public bool ShowAsSimple
        {
            get
            {
                if (m_IsValidShowAsSimple == false) 
					throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                return m_ShowAsSimple;
            }
            set
            {
                // Index 8 is checked, then the value is stored, marked valid and announced.
                CheckAttributeRestriction(8, value);
				m_IsValidShowAsSimple = true;
                m_ShowAsSimple = value;
                NotifyPropertyChanged("ShowAsSimple");
            }
        }

        public bool IsValidShowAsSimple
        {
            get
            {
                return m_IsValidShowAsSimple;
            }
            set
            {
                if (value != m_IsValidShowAsSimple)
                {
                    // The property is reset to false through its setter before the flag changes,
                    // so clearing the flag leaves false stored but makes reads throw despite the
                    // declared default.
                    ShowAsSimple = Conversions.booleanFromString("false", 
                        WhitespaceRule.Collapse);
                    m_IsValidShowAsSimple = value;
                }
            }
        }

        [AttributeInfoPrimitive(
            "AllowReportWithoutValue", 
            "", 
            "IsValidAllowReportWithoutValue", 
            ConversionType.Boolean, 
            null, 
            WhitespaceRule.Collapse, 
            "false", 
            "", 
			"-1",
			 "-1", 
            "", 
            "", 
            "", 
            "", 
            "-1", 
            "-1", 
			"-1"            
			)]
        public bool AllowReportWithoutValue
        {
            get
            {
                if (m_IsValidAllowReportWithoutValue == false) 
					throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                return m_AllowReportWithoutValue;
            }
            set
            {
                // Index 9 is checked, then the value is stored, marked valid and announced.
                CheckAttributeRestriction(9, value);
				m_IsValidAllowReportWithoutValue = true;
                m_AllowReportWithoutValue = value;
                NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }

        public bool IsValidAllowReportWithoutValue
        {
            get
            {
                return m_IsValidAllowReportWithoutValue;
            }
            set
            {
                if (value != m_IsValidAllowReportWithoutValue)
                {
                    // This follows the same reset order as ShowAsSimple: the property goes back to
                    // false, then the flag takes the requested value.
                    AllowReportWithoutValue = Conversions.booleanFromString("false", 
                        WhitespaceRule.Collapse);
                    m_IsValidAllowReportWithoutValue = value;
                }
            }
        }

        /// <summary>
        /// Binds the collection's items to repeated DrugAdmin elements; callers add or remove items
        /// on the returned object rather than assigning a new one.
        /// </summary>
        [ElementInfoSeqClsCol(
			"DrugAdmin", 
            "", 
            XmlElementType.Element
        )]
        public XmlObjectCollection<DrugAdminType> DrugAdminCol
        {
            get
            {
                return m_DrugAdminCol;
            }
        }
        
    
        /// <summary>
        /// Returns the same URI as TargetNamespace, so the element and its members resolve to one
        /// namespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        

        /// <summary>
        /// Returns the object itself, because it is already the XML base object.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
