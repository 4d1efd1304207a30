/*
 * Holds one string-valued event element of a scenario XML document as an object that an XML
 * runtime reads and writes through the metadata attributes on each property. Every optional XML
 * attribute is stored as a value field paired with a validity flag. The getter throws while the
 * flag is false, the setter checks and stores the value and raises the flag, and the matching
 * IsValid property resets the value before setting the flag. Child elements are held as object
 * references, with null meaning absent. Both constructors call Init to set the defaults, and Clone
 * builds a fresh instance and then copies every field over those defaults.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib {


	/// <summary>
	/// Maps the class to the StringEventType element in the scenario namespace; the metadata on
	/// each property below tells the runtime which XML attribute or child element it carries and
	/// which IsValid property marks an optional attribute as present.
	/// </summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None,  XmlObjectBase.XmlElementType.Element, "StringEventType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
	public class StringEventType : XmlCommonBase, IValueEventType, XmlObjectInterface, ICloneable, IEventType,IViewItemType
	{
		/// <summary>
		/// Required Id attribute value; unlike the other attributes it has no validity flag, so its
		/// getter never throws and a fresh object holds an empty string.
		/// </summary>
		protected string m_Id;
		protected bool m_IsValidAlias; // Determines if the optional Alias attribute is valid
		protected string m_Alias;
		protected bool m_IsValidLang; // Determines if the optional Lang attribute is valid
		protected string m_Lang;
		protected bool m_IsValidDescription; // Determines if the optional Description attribute is valid
		protected string m_Description;
		protected bool m_IsValidKey; // Determines if the optional Key attribute is valid
		/// <summary>
		/// Held as uint, so a negative key cannot be stored; 0 is only the placeholder that Init
		/// and IsValidKey write, and it is unreadable while m_IsValidKey is false.
		/// </summary>
		protected uint m_Key;
		protected bool m_IsValidMediaFileName; // Determines if the optional MediaFileName attribute is valid
		protected string m_MediaFileName;
		protected bool m_IsValidMediaHeight; // Determines if the optional MediaHeight attribute is valid
		protected uint m_MediaHeight;
		protected bool m_IsValidMediaWidth; // Determines if the optional MediaWidth attribute is valid
		protected uint m_MediaWidth;
		/// <summary>
		/// Child element objects; null means the element is absent, and each property stores the
		/// caller's object by reference rather than a copy.
		/// </summary>
		protected KeywordsType m_Keywords;
		protected RolesType m_Roles;
		protected InstructorPropertiesType m_InstructorProperties;
		protected TranslatableStringType m_LogMessage;
		protected bool m_IsValidFilterTag; // Determines if the optional FilterTag attribute is valid
		protected string m_FilterTag;
		protected bool m_IsValidAllowReportWithoutValue; // Determines if the optional AllowReportWithoutValue attribute is valid
		protected bool m_AllowReportWithoutValue;
		protected bool m_IsValidShowAsSimple; // Determines if the optional ShowAsSimple attribute is valid
		protected bool m_ShowAsSimple;
		protected bool m_IsValidUnit; // Determines if the optional Unit attribute is valid
		protected string m_Unit;
		protected UnsetEventType m_UnsetEvent;
		protected bool m_IsValidPreselectedValue; // Determines if the optional PreselectedValue attribute is valid
		protected string m_PreselectedValue;
		protected TranslatableStringType m_Explanation;

		/// <summary>
		/// Gives the element the type's own name; the other constructor lets a caller choose
		/// another tag, which Clone uses to carry a renamed element's name over to the copy.
		/// </summary>
		public StringEventType(): base()
		{
			this._elementName = "StringEventType";
			Init();
		}


		public StringEventType(string elementName): base()
		{
			this._elementName = elementName;
			// Init runs after the name is set in both constructors, so every field starts at its
			// default whichever constructor is used.
			Init();
		}

		
		// This Init Attributes for this class and its base classes.
		protected override void Init()
		{
			// Writes zero to a static member of Registration on every construction, before any
			// field of this object is set.
			Registration.iRegistrationIndicator = 0;
			// String attributes start empty and invalid, so reading Alias, Lang, Description and
			// the others throws until a setter or an IsValid property marks them present.
			this.m_Id = "";
			this.m_Alias = "";
			this.m_IsValidAlias = false;
			this.m_Lang = "";
			this.m_IsValidLang = false;
			this.m_Description = "";
			this.m_IsValidDescription = false;
			this.m_Key = 0;
			this.m_IsValidKey = false;
			this.m_MediaFileName = "";
			this.m_IsValidMediaFileName = false;
			this.m_MediaHeight = 0;
			this.m_IsValidMediaHeight = false;
			this.m_MediaWidth = 0;
			this.m_IsValidMediaWidth = false;
			// No child elements exist yet; each stays null until its property is assigned.
			this.m_Keywords = null;
			this.m_Roles = null;
			this.m_InstructorProperties = null;
			this.m_LogMessage = null;
			this.m_FilterTag = "";
			this.m_IsValidFilterTag = false;
			// Both boolean attributes start valid with false, so their getters return false on a
			// fresh object instead of throwing, unlike every other optional attribute.
			this.m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
			this.m_IsValidAllowReportWithoutValue = true;
			this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
			this.m_IsValidShowAsSimple = true;
			this.m_Unit = "";
			this.m_IsValidUnit = false;
			this.m_UnsetEvent = null;
			this.m_PreselectedValue = "";
			this.m_IsValidPreselectedValue = false;
			this.m_Explanation = null;
		}

		// This returns a new object of this type, whose property values are a deep copy of this object.
		public override object Clone()
		{
			// Building through the element-name constructor runs Init first, so any field not
			// copied below would fall back to its default; strings and numbers are copied directly
			// because strings are immutable and the rest are value types.
			StringEventType newThing = new StringEventType(this._elementName);
			newThing.m_Id = this.m_Id;
			newThing.m_Alias = this.m_Alias;
			newThing.m_IsValidAlias = this.m_IsValidAlias;
			newThing.m_Lang = this.m_Lang;
			newThing.m_IsValidLang = this.m_IsValidLang;
			newThing.m_Description = this.m_Description;
			newThing.m_IsValidDescription = this.m_IsValidDescription;
			newThing.m_Key = this.m_Key;
			newThing.m_IsValidKey = this.m_IsValidKey;
			newThing.m_MediaFileName = this.m_MediaFileName;
			newThing.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
			newThing.m_MediaHeight = this.m_MediaHeight;
			newThing.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
			newThing.m_MediaWidth = this.m_MediaWidth;
			newThing.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
			// Each child element is cloned only when present, so the copy gets its own child
			// object from that child's Clone and an absent child stays null.
			newThing.m_Keywords = null;
			if (this.m_Keywords != null)
				newThing.m_Keywords = (KeywordsType)m_Keywords.Clone();
			newThing.m_Roles = null;
			if (this.m_Roles != null)
				newThing.m_Roles = (RolesType)m_Roles.Clone();
			newThing.m_InstructorProperties = null;
			if (this.m_InstructorProperties != null)
				newThing.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
			newThing.m_LogMessage = null;
			if (this.m_LogMessage != null)
				newThing.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
			newThing.m_FilterTag = this.m_FilterTag;
			newThing.m_IsValidFilterTag = this.m_IsValidFilterTag;
			newThing.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
			newThing.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
			newThing.m_ShowAsSimple = this.m_ShowAsSimple;
			newThing.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
			newThing.m_Unit = this.m_Unit;
			newThing.m_IsValidUnit = this.m_IsValidUnit;
			newThing.m_UnsetEvent = null;
			if (this.m_UnsetEvent != null)
				newThing.m_UnsetEvent = (UnsetEventType)m_UnsetEvent.Clone();
			newThing.m_PreselectedValue = this.m_PreselectedValue;
			newThing.m_IsValidPreselectedValue = this.m_IsValidPreselectedValue;
			newThing.m_Explanation = null;
			if (this.m_Explanation != null)
				newThing.m_Explanation = (TranslatableStringType)m_Explanation.Clone();
			return newThing;
		}

		/// <summary>
		/// Fixed namespace string, identical to the one the Namespace property returns.
		/// </summary>
		protected override string TargetNamespace {
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		// This property represents the Id XML attribute.
		[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Id {
			get { return this.m_Id; }
			set {
				// Id applies the whitespace step before the restriction check, the reverse of the
				// optional string attributes, so the check sees the processed value; index 0 is
				// Id's, and the indexes run 0 to 12 in declaration order through PreselectedValue.
				value = WhitespaceUtils.Preserve(value); 
				CheckAttributeRestriction(0, value);
				this.m_Id = value;
				// The change notice fires only after the field is stored, so a listener reading Id
				// back sees the new value.
				NotifyPropertyChanged("Id");
			}
		}
		
		// This property represents the Alias XML attribute.
		[AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Alias {
			get { 
				// Reading an absent optional attribute is an error rather than a silent empty
				// string; check IsValidAlias before reading.
				if (this.m_IsValidAlias == false) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				return this.m_Alias; 
			}
			set {
				// The check runs before any field changes, so if it throws, m_Alias and its flag
				// keep their previous state; here the raw value is checked and the whitespace step
				// follows.
				CheckAttributeRestriction(1, value);
				value = WhitespaceUtils.Preserve(value); 
				// Any assignment, even of an empty string, marks the attribute present.
				this.m_IsValidAlias = true;
				this.m_Alias = value;
				NotifyPropertyChanged("Alias");
			}
		}
		
		public bool IsValidAlias {
			get { return this.m_IsValidAlias; }
			set {
				// Only a change does anything. The reset goes through the Alias setter, which runs
				// the restriction check on "", raises the flag and sends a change notice, and then
				// the flag is forced to the requested value. Example: with Alias "x", setting
				// IsValidAlias to false leaves m_Alias "" and makes the getter throw; setting it
				// back to true gives a present but empty Alias.
				if(value != this.m_IsValidAlias) {
					Alias = "";
					this.m_IsValidAlias = value;
				}
			}
		}
		
		// This property represents the Lang XML attribute.
		[AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Lang {
			get { 
				if (this.m_IsValidLang == false) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				return this.m_Lang; 
			}
			set {
				// Index 2 selects Lang's restriction; the order of check, whitespace step, flag,
				// store and notice is the same as for Alias.
				CheckAttributeRestriction(2, value);
				value = WhitespaceUtils.Preserve(value); 
				this.m_IsValidLang = true;
				this.m_Lang = value;
				NotifyPropertyChanged("Lang");
			}
		}
		
		public bool IsValidLang {
			get { return this.m_IsValidLang; }
			set {
				if(value != this.m_IsValidLang) {
					// Turning Lang off or on always discards the old text, as with Alias.
					Lang = "";
					this.m_IsValidLang = value;
				}
			}
		}
		
		// This property represents the Description XML attribute.
		[AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Description {
			get { 
				if (this.m_IsValidDescription == false) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				return this.m_Description; 
			}
			set {
				CheckAttributeRestriction(3, value);
				value = WhitespaceUtils.Preserve(value); 
				this.m_IsValidDescription = true;
				this.m_Description = value;
				NotifyPropertyChanged("Description");
			}
		}
		
		public bool IsValidDescription {
			get { return this.m_IsValidDescription; }
			set {
				if(value != this.m_IsValidDescription) {
					Description = "";
					this.m_IsValidDescription = value;
				}
			}
		}
		
		// This property represents the Key XML attribute.
		[AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint Key {
			get { 
				if (this.m_IsValidKey == false) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
				return this.m_Key; 
			}
			// Numeric attributes skip the whitespace step and only run the restriction check at
			// their index before storing.
			set {
				CheckAttributeRestriction(4, value);
				this.m_IsValidKey = true;
				this.m_Key = value;
				NotifyPropertyChanged("Key");
			}
		}
		
		public bool IsValidKey {
			get { return this.m_IsValidKey; }
			set {
				if(value != this.m_IsValidKey) {
					// The reset writes 0 through the setter, so the restriction check sees 0 even
					// when the flag is being turned off.
					Key = 0;
					this.m_IsValidKey = value;
				}
			}
		}
		
		// This property represents the MediaFileName XML attribute.
		[AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string MediaFileName {
			get { 
				if (this.m_IsValidMediaFileName == false) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
				return this.m_MediaFileName; 
			}
			set {
				// Index 5; MediaFileName is stored as given after the whitespace step, with no
				// check here that the file exists.
				CheckAttributeRestriction(5, value);
				value = WhitespaceUtils.Preserve(value); 
				this.m_IsValidMediaFileName = true;
				this.m_MediaFileName = value;
				NotifyPropertyChanged("MediaFileName");
			}
		}
		
		public bool IsValidMediaFileName {
			get { return this.m_IsValidMediaFileName; }
			set {
				if(value != this.m_IsValidMediaFileName) {
					MediaFileName = "";
					this.m_IsValidMediaFileName = value;
				}
			}
		}
		
		// This property represents the MediaHeight XML attribute.
		[AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MediaHeight {
			get { 
				if (this.m_IsValidMediaHeight == false) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
				return this.m_MediaHeight; 
			}
			set {
				// Height and width each have their own flag and check; nothing here ties them to
				// each other or to MediaFileName, so any of the three can be present alone.
				CheckAttributeRestriction(6, value);
				this.m_IsValidMediaHeight = true;
				this.m_MediaHeight = value;
				NotifyPropertyChanged("MediaHeight");
			}
		}
		
		public bool IsValidMediaHeight {
			get { return this.m_IsValidMediaHeight; }
			set {
				if(value != this.m_IsValidMediaHeight) {
					MediaHeight = 0;
					this.m_IsValidMediaHeight = value;
				}
			}
		}
		
		// This property represents the MediaWidth XML attribute.
		[AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public uint MediaWidth {
			get { 
				if (this.m_IsValidMediaWidth == false) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
				return this.m_MediaWidth; 
			}
			set {
				CheckAttributeRestriction(7, value);
				this.m_IsValidMediaWidth = true;
				this.m_MediaWidth = value;
				NotifyPropertyChanged("MediaWidth");
			}
		}
		
		public bool IsValidMediaWidth {
			get { return this.m_IsValidMediaWidth; }
			set {
				if(value != this.m_IsValidMediaWidth) {
					MediaWidth = 0;
					this.m_IsValidMediaWidth = value;
				}
			}
		}
		
		// This property represents the Keywords XML element.
		[ElementInfoSeqClsOpt("Keywords", "", XmlObjectBase.XmlElementType.Element, typeof(KeywordsType))]
		public KeywordsType Keywords {
			get { return this.m_Keywords; }
			set {
				// Assigning null removes the element; a non-null value is first renamed to the
				// Keywords tag, so it is written under that tag whatever name it had before.
				if (value == null)
					this.m_Keywords = null;
				else {
					SetElementName(value, "Keywords");
					// The caller's object itself is stored, not a copy, so later edits to it
					// change this event; clone it first to keep the two separate.
					this.m_Keywords = (KeywordsType) value;
				}
				NotifyPropertyChanged("Keywords");
			}
		}

		// This property represents the Roles XML element.
		[ElementInfoSeqClsOpt("Roles", "", XmlObjectBase.XmlElementType.Element, typeof(RolesType))]
		public RolesType Roles {
			get { return this.m_Roles; }
			set {
				if (value == null)
					this.m_Roles = null;
				else {
					SetElementName(value, "Roles");
					this.m_Roles = (RolesType) value;
				}
				// The change notice fires both when the element is cleared and when it is set.
				NotifyPropertyChanged("Roles");
			}
		}

		// This property represents the InstructorProperties XML element.
		[ElementInfoSeqClsOpt("InstructorProperties", "", XmlObjectBase.XmlElementType.Element, typeof(InstructorPropertiesType))]
		public InstructorPropertiesType InstructorProperties {
			get { return this.m_InstructorProperties; }
			set {
				if (value == null)
					this.m_InstructorProperties = null;
				else {
					SetElementName(value, "InstructorProperties");
					this.m_InstructorProperties = (InstructorPropertiesType) value;
				}
				NotifyPropertyChanged("InstructorProperties");
			}
		}

		// This property represents the LogMessage XML element.
		[ElementInfoSeqClsOpt("LogMessage", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType LogMessage {
			get { return this.m_LogMessage; }
			set {
				if (value == null)
					this.m_LogMessage = null;
				else {
					// LogMessage and Explanation share a type, and only the name set here tells
					// them apart; assigning one object to both renames it to whichever setter ran
					// last.
					SetElementName(value, "LogMessage");
					this.m_LogMessage = (TranslatableStringType) value;
				}
				NotifyPropertyChanged("LogMessage");
			}
		}

		// This property represents the FilterTag XML attribute.
		[AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string FilterTag {
			get { 
				if (this.m_IsValidFilterTag == false) throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
				return this.m_FilterTag; 
			}
			set {
				// Index 8; FilterTag follows the same check, whitespace step, flag and store order
				// as the other optional strings.
				CheckAttributeRestriction(8, value);
				value = WhitespaceUtils.Preserve(value); 
				this.m_IsValidFilterTag = true;
				this.m_FilterTag = value;
				NotifyPropertyChanged("FilterTag");
			}
		}
		
		public bool IsValidFilterTag {
			get { return this.m_IsValidFilterTag; }
			set {
				if(value != this.m_IsValidFilterTag) {
					FilterTag = "";
					this.m_IsValidFilterTag = value;
				}
			}
		}
		
		// This property represents the AllowReportWithoutValue XML attribute.
		[AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Preserve, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool AllowReportWithoutValue {
			get { 
				// On a fresh object this returns false instead of throwing, because Init marks the
				// attribute valid.
				if (this.m_IsValidAllowReportWithoutValue == false) throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
				return this.m_AllowReportWithoutValue; 
			}
			set {
				CheckAttributeRestriction(9, value);
				this.m_IsValidAllowReportWithoutValue = true;
				this.m_AllowReportWithoutValue = value;
				NotifyPropertyChanged("AllowReportWithoutValue");
			}
		}
		
		public bool IsValidAllowReportWithoutValue {
			get { return this.m_IsValidAllowReportWithoutValue; }
			set {
				// Turning validity off first writes false through the setter and then clears the
				// flag; turning it back on yields a present false, the same state Init creates.
				if(value != this.m_IsValidAllowReportWithoutValue) {
					AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
					this.m_IsValidAllowReportWithoutValue = value;
				}
			}
		}
		
		// This property represents the ShowAsSimple XML attribute.
		[AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Preserve, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public bool ShowAsSimple {
			get { 
				if (this.m_IsValidShowAsSimple == false) throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
				return this.m_ShowAsSimple; 
			}
			set {
				CheckAttributeRestriction(10, value);
				this.m_IsValidShowAsSimple = true;
				this.m_ShowAsSimple = value;
				NotifyPropertyChanged("ShowAsSimple");
			}
		}
		
		public bool IsValidShowAsSimple {
			get { return this.m_IsValidShowAsSimple; }
			set {
				if(value != this.m_IsValidShowAsSimple) {
					// Same reset rule as AllowReportWithoutValue: the value always returns to
					// false when the flag changes.
					ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
					this.m_IsValidShowAsSimple = value;
				}
			}
		}
		
		// This property represents the Unit XML attribute.
		[AttributeInfoPrimitive("Unit", "", "IsValidUnit", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string Unit {
			get { 
				if (this.m_IsValidUnit == false) throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
				return this.m_Unit; 
			}
			set {
				// Index 11; Unit is a plain string, and nothing here links it to PreselectedValue
				// or to any other attribute.
				CheckAttributeRestriction(11, value);
				value = WhitespaceUtils.Preserve(value); 
				this.m_IsValidUnit = true;
				this.m_Unit = value;
				NotifyPropertyChanged("Unit");
			}
		}
		
		public bool IsValidUnit {
			get { return this.m_IsValidUnit; }
			set {
				if(value != this.m_IsValidUnit) {
					Unit = "";
					this.m_IsValidUnit = value;
				}
			}
		}
		
		// This property represents the UnsetEvent XML element.
		[ElementInfoSeqClsOpt("UnsetEvent", "", XmlObjectBase.XmlElementType.Element, typeof(UnsetEventType))]
		public UnsetEventType UnsetEvent {
			get { return this.m_UnsetEvent; }
			set {
				if (value == null)
					this.m_UnsetEvent = null;
				else {
					// Like the other child elements, this one is stored by reference here but
					// cloned deeply by Clone.
					SetElementName(value, "UnsetEvent");
					this.m_UnsetEvent = (UnsetEventType) value;
				}
				NotifyPropertyChanged("UnsetEvent");
			}
		}

		// This property represents the PreselectedValue XML attribute.
		[AttributeInfoPrimitive("PreselectedValue", "", "IsValidPreselectedValue", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
		public string PreselectedValue {
			get { 
				if (this.m_IsValidPreselectedValue == false) throw new LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");
				return this.m_PreselectedValue; 
			}
			set {
				// Index 12, the last attribute; the preselected text is stored as given after the
				// whitespace step, with no comparison against any list of choices here.
				CheckAttributeRestriction(12, value);
				value = WhitespaceUtils.Preserve(value); 
				this.m_IsValidPreselectedValue = true;
				this.m_PreselectedValue = value;
				NotifyPropertyChanged("PreselectedValue");
			}
		}
		
		public bool IsValidPreselectedValue {
			get { return this.m_IsValidPreselectedValue; }
			set {
				if(value != this.m_IsValidPreselectedValue) {
					PreselectedValue = "";
					this.m_IsValidPreselectedValue = value;
				}
			}
		}
		
		// This property represents the Explanation XML element.
		[ElementInfoSeqClsOpt("Explanation", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType Explanation {
			get { return this.m_Explanation; }
			set {
				if (value == null)
					this.m_Explanation = null;
				else {
					SetElementName(value, "Explanation");
					// Renamed to the Explanation tag, overriding any LogMessage name the same
					// object may have carried.
					this.m_Explanation = (TranslatableStringType) value;
				}
				NotifyPropertyChanged("Explanation");
			}
		}

		
		// This Base class's Namespace Property
		public override string Namespace {
			get {
				// Returns the same fixed namespace as TargetNamespace, so the two cannot disagree.
				return "http://www.zalrevel.com/Scenario";
			}
		}
		
		// This Base class's getBase Method.
		public override XmlObjectBase GetBase() {
			// The object is its own base, so callers asking for the XmlObjectBase view get this
			// same instance rather than a wrapper.
			return this;
		}
	}
}
