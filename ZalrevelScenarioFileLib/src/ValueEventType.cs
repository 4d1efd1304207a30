/*
 * Holds one value event of a scenario document as an XML-bound object. It has twelve attributes (a
 * required Id plus optional strings, unsigned integers and two booleans) and five optional child
 * elements, each exposed as a property whose setter calls NotifyPropertyChanged. Every optional
 * attribute keeps a companion IsValid flag: the getter throws LtInvalidStateException while the
 * flag is false, the setter raises the flag, and flipping the flag resets the value to its
 * default. Child element setters stamp the assigned object with its element name, and Clone copies
 * scalar fields and clones each non-null child.
 */
using System;
namespace Zalrevel.ScenarioFileLib {
    using LiquidTechnologies.Runtime.Net40;
    /// <summary>
    /// Marks the type as a class-typed element whose content is a sequence, named ValueEventType in
    /// the scenario namespace; the remaining arguments go to the runtime as they stand.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "ValueEventType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
    public class ValueEventType:Zalrevel.ScenarioFile.XmlCommonBase, IValueEventType, XmlObjectInterface, ICloneable, IEventType, IViewItemType {
        /// <summary>
        /// Required Id attribute: it has no validity flag, so on a fresh object it reads as an
        /// empty string instead of throwing.
        /// </summary>
        protected string m_Id;
        /// <summary>
        /// Each m_IsValid flag records whether the optional attribute that follows it is present;
        /// the matching getter refuses to return the stored value while its flag is false.
        /// </summary>
        protected bool m_IsValidAlias;
        protected string m_Alias;
        protected bool m_IsValidLang;
        protected string m_Lang;
        protected bool m_IsValidDescription;
        protected string m_Description;
        protected bool m_IsValidKey;
        protected uint m_Key;
        protected bool m_IsValidMediaFileName;
        protected string m_MediaFileName;
        protected bool m_IsValidMediaHeight;
        protected uint m_MediaHeight;
        protected bool m_IsValidMediaWidth;
        protected uint m_MediaWidth;
        /// <summary>
        /// Optional child elements need no flag: null means the element is absent.
        /// </summary>
        protected KeywordsType m_Keywords;
        protected RolesType m_Roles;
        protected InstructorPropertiesType m_InstructorProperties;
        protected TranslatableStringType m_LogMessage;
        protected bool m_IsValidFilterTag;
        protected string m_FilterTag;
        /// <summary>
        /// Unlike the other optional attributes, this boolean and ShowAsSimple start out valid with
        /// the value false (see Init), matching the "false" default given in their attribute
        /// metadata.
        /// </summary>
        protected bool m_IsValidAllowReportWithoutValue;
        protected bool m_AllowReportWithoutValue;
        protected bool m_IsValidShowAsSimple;
        protected bool m_ShowAsSimple;
        protected bool m_IsValidUnit;
        protected string m_Unit;
        protected UnsetEventType m_UnsetEvent;
        /// <summary>
        /// Uses the type's own name as the element name; both constructors run Init, so every new
        /// instance starts from the same defaults.
        /// </summary>
        public ValueEventType() {
            _elementName = "ValueEventType";
            Init();
        }
        /// <summary>
        /// Lets a parent place this type under another element name; Clone passes _elementName on
        /// so a copy keeps that name.
        /// </summary>
        public ValueEventType(string elementName) {
            _elementName = elementName;
            Init();
        }
        /// <summary>
        /// Resets each field: strings to empty, numbers to 0, children to null and validity flags
        /// to false, except the two booleans that start valid and false.
        /// </summary>
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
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
            m_FilterTag = "";
            m_IsValidFilterTag = false;
            // booleanFromString on "false" yields false; the flag set on the next line makes the
            // value readable without a prior assignment.
            m_AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
            m_IsValidAllowReportWithoutValue = true;
            m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
            m_IsValidShowAsSimple = true;
            m_Unit = "";
            m_IsValidUnit = false;
            m_UnsetEvent = null;
        }
        /// <summary>
        /// Builds the copy field by field rather than through the property setters, so the copy
        /// raises no change notifications and skips the restriction checks; strings are immutable,
        /// so the copy can share them.
        /// </summary>
        public override object Clone() {
            // Passing _elementName keeps the copy under the same element name as the source.
            ValueEventType newObj = new ValueEventType(_elementName);
            newObj.m_Id = m_Id;
            newObj.m_Alias = m_Alias;
            newObj.m_IsValidAlias = m_IsValidAlias;
            newObj.m_Lang = m_Lang;
            newObj.m_IsValidLang = m_IsValidLang;
            newObj.m_Description = m_Description;
            newObj.m_IsValidDescription = m_IsValidDescription;
            newObj.m_Key = m_Key;
            newObj.m_IsValidKey = m_IsValidKey;
            newObj.m_MediaFileName = m_MediaFileName;
            newObj.m_IsValidMediaFileName = m_IsValidMediaFileName;
            newObj.m_MediaHeight = m_MediaHeight;
            newObj.m_IsValidMediaHeight = m_IsValidMediaHeight;
            newObj.m_MediaWidth = m_MediaWidth;
            newObj.m_IsValidMediaWidth = m_IsValidMediaWidth;
            // Each child is first set to null and replaced by its own Clone only when the source
            // has one, so the copy holds the child's clone and not the source's reference.
            newObj.m_Keywords = null;
            if (m_Keywords != null) newObj.m_Keywords = (KeywordsType)m_Keywords.Clone();
            newObj.m_Roles = null;
            if (m_Roles != null) newObj.m_Roles = (RolesType)m_Roles.Clone();
            newObj.m_InstructorProperties = null;
            if (m_InstructorProperties != null) newObj.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
            newObj.m_LogMessage = null;
            if (m_LogMessage != null) newObj.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
            newObj.m_FilterTag = m_FilterTag;
            newObj.m_IsValidFilterTag = m_IsValidFilterTag;
            newObj.m_AllowReportWithoutValue = m_AllowReportWithoutValue;
            newObj.m_IsValidAllowReportWithoutValue = m_IsValidAllowReportWithoutValue;
            newObj.m_ShowAsSimple = m_ShowAsSimple;
            newObj.m_IsValidShowAsSimple = m_IsValidShowAsSimple;
            newObj.m_Unit = m_Unit;
            newObj.m_IsValidUnit = m_IsValidUnit;
            newObj.m_UnsetEvent = null;
            if (m_UnsetEvent != null) newObj.m_UnsetEvent = (UnsetEventType)m_UnsetEvent.Clone();
            return newObj;
        }
        /// <summary>
        /// Same namespace string as the class attribute, the Id attribute metadata and Namespace;
        /// changing it means editing all four places.
        /// </summary>
        protected override string TargetNamespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        [AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id {
            get {
                return m_Id;
            }
            set {
                // Unlike the optional attributes, Id applies the whitespace step before the
                // restriction check, so index 0 is checked against the processed value.
                value = WhitespaceUtils.Preserve(value);
                // The index names the attribute to the restriction check; the setters pass 0
                // through 11 in the order the attributes are declared.
                CheckAttributeRestriction(0, value);
                this.m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }
        [AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Alias {
            get {
                // Reading an absent Alias throws instead of returning the empty default, so
                // callers should test IsValidAlias first.
                if (IsValidAlias == false) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                return m_Alias;
            }
            set {
                // The check runs on the raw value and the flag is raised only after it returns, so
                // if the check throws, the earlier value and flag stay as they were.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidAlias = true;
                this.m_Alias = value;
                NotifyPropertyChanged("Alias");
            }
        }
        /// <summary>
        /// Assigning the current flag value does nothing; a different value resets Alias and then
        /// stores the new flag.
        /// </summary>
        public bool IsValidAlias {
            get {
                return m_IsValidAlias;
            }
            set {
                if (value != m_IsValidAlias) {
                    // Resetting through the Alias setter sends the empty string through
                    // CheckAttributeRestriction and fires a notification named Alias, not
                    // IsValidAlias; the flag is briefly true until the next line. Example: Alias
                    // "x" with the flag true, set false, leaves m_Alias empty and the flag false.
                    Alias = "";
                    m_IsValidAlias = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Lang {
            get {
                // Same throw-when-absent rule as Alias; the flag is set by any assignment to Lang.
                if (IsValidLang == false) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                return m_Lang;
            }
            set {
                CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLang = true;
                this.m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }
        /// <summary>
        /// Same toggle-and-reset pattern as IsValidAlias: setting true on an absent Lang makes it
        /// present with an empty value.
        /// </summary>
        public bool IsValidLang {
            get {
                return m_IsValidLang;
            }
            set {
                if (value != m_IsValidLang) {
                    Lang = "";
                    m_IsValidLang = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Description {
            get {
                // Throws while absent; a fresh object has no Description.
                if (IsValidDescription == false) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                return m_Description;
            }
            set {
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidDescription = true;
                this.m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }
        public bool IsValidDescription {
            get {
                return m_IsValidDescription;
            }
            set {
                if (value != m_IsValidDescription) {
                    Description = "";
                    m_IsValidDescription = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Key {
            get {
                if (IsValidKey == false) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                return m_Key;
            }
            set {
                CheckAttributeRestriction(4, value);
                m_IsValidKey = true;
                this.m_Key = value;
                NotifyPropertyChanged("Key");
            }
        }
        /// <summary>
        /// Toggling resets Key to 0 through its setter before storing the new flag.
        /// </summary>
        public bool IsValidKey {
            get {
                return m_IsValidKey;
            }
            set {
                if (value != m_IsValidKey) {
                    // Example: with Key 42 and the flag true, setting IsValidKey false stores 0
                    // (the flag is briefly true), then false; setting it true again yields a
                    // present Key of 0.
                    Key = 0;
                    m_IsValidKey = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string MediaFileName {
            get {
                if (IsValidMediaFileName == false) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                return m_MediaFileName;
            }
            set {
                CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                NotifyPropertyChanged("MediaFileName");
            }
        }
        public bool IsValidMediaFileName {
            get {
                return m_IsValidMediaFileName;
            }
            set {
                if (value != m_IsValidMediaFileName) {
                    MediaFileName = "";
                    m_IsValidMediaFileName = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaHeight {
            get {
                if (IsValidMediaHeight == false) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                return m_MediaHeight;
            }
            set {
                CheckAttributeRestriction(6, value);
                m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                NotifyPropertyChanged("MediaHeight");
            }
        }
        /// <summary>
        /// Toggling resets MediaHeight to 0 before storing the new flag.
        /// </summary>
        public bool IsValidMediaHeight {
            get {
                return m_IsValidMediaHeight;
            }
            set {
                if (value != m_IsValidMediaHeight) {
                    MediaHeight = 0;
                    m_IsValidMediaHeight = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.UInt, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MediaWidth {
            get {
                if (IsValidMediaWidth == false) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                return m_MediaWidth;
            }
            set {
                CheckAttributeRestriction(7, value);
                m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                NotifyPropertyChanged("MediaWidth");
            }
        }
        /// <summary>
        /// Toggling resets MediaWidth to 0 before storing the new flag.
        /// </summary>
        public bool IsValidMediaWidth {
            get {
                return m_IsValidMediaWidth;
            }
            set {
                if (value != m_IsValidMediaWidth) {
                    MediaWidth = 0;
                    m_IsValidMediaWidth = value;
                }
            }
        }
        [ElementInfoSeqClsOptAttribute("Keywords", "", XmlObjectBase.XmlElementType.Class, typeof (KeywordsType))]
        public KeywordsType Keywords {
            get {
                return m_Keywords;
            }
            set {
                if (value == null)
                    value = null;
                else {
                    SetElementName(value, "Keywords");
                }
                m_Keywords = value;
                NotifyPropertyChanged("Keywords");
            }
        }
        [ElementInfoSeqClsOptAttribute("Roles", "", XmlObjectBase.XmlElementType.Class, typeof (RolesType))]
        public RolesType Roles {
            get {
                return m_Roles;
            }
            set {
                if (value == null)
                    value = null;
                else {
                    SetElementName(value, "Roles");
                }
                m_Roles = value;
                NotifyPropertyChanged("Roles");
            }
        }
        [ElementInfoSeqClsOptAttribute("InstructorProperties", "", XmlObjectBase.XmlElementType.Class, typeof (InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties {
            get {
                return m_InstructorProperties;
            }
            set {
                if (value == null)
                    value = null;
                else {
                    SetElementName(value, "InstructorProperties");
                }
                m_InstructorProperties = value;
                NotifyPropertyChanged("InstructorProperties");
            }
        }
        [ElementInfoSeqClsOptAttribute("LogMessage", "", XmlObjectBase.XmlElementType.Class, typeof (TranslatableStringType))]
        public TranslatableStringType LogMessage {
            get {
                return m_LogMessage;
            }
            set {
                if (value == null)
                    value = null;
                else {
                    SetElementName(value, "LogMessage");
                }
                m_LogMessage = value;
                NotifyPropertyChanged("LogMessage");
            }
        }
        [AttributeInfoPrimitiveAttribute("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string FilterTag {
            get {
                if (IsValidFilterTag == false) throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
                return m_FilterTag;
            }
            set {
                CheckAttributeRestriction(8, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidFilterTag = true;
                this.m_FilterTag = value;
                NotifyPropertyChanged("FilterTag");
            }
        }
        /// <summary>
        /// Toggling resets FilterTag to an empty string through its setter before storing the new
        /// flag.
        /// </summary>
        public bool IsValidFilterTag {
            get {
                return m_IsValidFilterTag;
            }
            set {
                if (value != m_IsValidFilterTag) {
                    FilterTag = "";
                    m_IsValidFilterTag = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Preserve, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool AllowReportWithoutValue {
            get {
                if (IsValidAllowReportWithoutValue == false) throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                return m_AllowReportWithoutValue;
            }
            set {
                CheckAttributeRestriction(9, value);
                m_IsValidAllowReportWithoutValue = true;
                this.m_AllowReportWithoutValue = value;
                NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }
        /// <summary>
        /// The reset writes false through the property before storing the new flag, so a change
        /// either way leaves the value false.
        /// </summary>
        public bool IsValidAllowReportWithoutValue {
            get {
                return m_IsValidAllowReportWithoutValue;
            }
            set {
                if (value != m_IsValidAllowReportWithoutValue) {
                    AllowReportWithoutValue = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
                    m_IsValidAllowReportWithoutValue = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Preserve, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool ShowAsSimple {
            get {
                if (IsValidShowAsSimple == false) throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                return m_ShowAsSimple;
            }
            set {
                CheckAttributeRestriction(10, value);
                m_IsValidShowAsSimple = true;
                this.m_ShowAsSimple = value;
                NotifyPropertyChanged("ShowAsSimple");
            }
        }
        /// <summary>
        /// Same reset-to-false behaviour as IsValidAllowReportWithoutValue when the flag changes.
        /// </summary>
        public bool IsValidShowAsSimple {
            get {
                return m_IsValidShowAsSimple;
            }
            set {
                if (value != m_IsValidShowAsSimple) {
                    ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Preserve);
                    m_IsValidShowAsSimple = value;
                }
            }
        }
        [AttributeInfoPrimitiveAttribute("Unit", "", "IsValidUnit", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Unit {
            get {
                if (IsValidUnit == false) throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
                return m_Unit;
            }
            set {
                CheckAttributeRestriction(11, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidUnit = true;
                this.m_Unit = value;
                NotifyPropertyChanged("Unit");
            }
        }
        /// <summary>
        /// Toggling resets Unit to an empty string through its setter before storing the new flag.
        /// </summary>
        public bool IsValidUnit {
            get {
                return m_IsValidUnit;
            }
            set {
                if (value != m_IsValidUnit) {
                    Unit = "";
                    m_IsValidUnit = value;
                }
            }
        }
        [ElementInfoSeqClsOptAttribute("UnsetEvent", "", XmlObjectBase.XmlElementType.Class, typeof (UnsetEventType))]
        public UnsetEventType UnsetEvent {
            get {
                return m_UnsetEvent;
            }
            set {
                if (value == null)
                    value = null;
                else {
                    SetElementName(value, "UnsetEvent");
                }
                m_UnsetEvent = value;
                NotifyPropertyChanged("UnsetEvent");
            }
        }
        /// <summary>
        /// Returns the same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace {
            get {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        /// <summary>
        /// Returns the object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
}
