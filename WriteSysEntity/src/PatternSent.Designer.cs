namespace WriteSysEntity.DB {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="PatternSent")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PatternSent : EntityObject {
        /// <summary>
        /// Create a new PatternSent object.
        /// </summary>
        /// <param name="sentPatternSentID">Initial value of the SentPatternSentID property.</param>
        public static PatternSent CreatePatternSent(global::System.Int32 sentPatternSentID) {
            PatternSent patternSent = new PatternSent();
            patternSent.SentPatternSentID = sentPatternSentID;
            return patternSent;
        }
        private Int32 _SentPatternSentID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 SentPatternSentID {
            get {
                return _SentPatternSentID;
            }
            set {
                if (_SentPatternSentID != value) {
                    OnSentPatternSentIDChanging(value);
                    ReportPropertyChanging("SentPatternSentID");
                    _SentPatternSentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentPatternSentID");
                    OnSentPatternSentIDChanged();
                }
            }
        }
        partial void OnSentPatternSentIDChanging(global::System.Int32 value);
        partial void OnSentPatternSentIDChanged();
        private Nullable<Int32> _SentPatternID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> SentPatternID {
            get {
                return _SentPatternID;
            }
            set {
                OnSentPatternIDChanging(value);
                ReportPropertyChanging("SentPatternID");
                _SentPatternID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentPatternID");
                OnSentPatternIDChanged();
            }
        }
        partial void OnSentPatternIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSentPatternIDChanged();
        private String _Sent;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Sent {
            get {
                return _Sent;
            }
            set {
                OnSentChanging(value);
                ReportPropertyChanging("Sent");
                _Sent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Sent");
                OnSentChanged();
            }
        }
        partial void OnSentChanging(global::System.String value);
        partial void OnSentChanged();
        private String _Meaning;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Meaning {
            get {
                return _Meaning;
            }
            set {
                OnMeaningChanging(value);
                ReportPropertyChanging("Meaning");
                _Meaning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Meaning");
                OnMeaningChanged();
            }
        }
        partial void OnMeaningChanging(global::System.String value);
        partial void OnMeaningChanged();
        private String _Mem;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Mem {
            get {
                return _Mem;
            }
            set {
                OnMemChanging(value);
                ReportPropertyChanging("Mem");
                _Mem = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
                OnMemChanged();
            }
        }
        partial void OnMemChanging(global::System.String value);
        partial void OnMemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_PATTERNS_RELATIONS_SENTPATT", "SentPattern")]
        [DataMemberAttribute()]
        public SentPattern SentPattern {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SentPattern>("WriteSysUnDBModel.FK_PATTERNS_RELATIONS_SENTPATT", "SentPattern").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SentPattern>("WriteSysUnDBModel.FK_PATTERNS_RELATIONS_SENTPATT", "SentPattern").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SentPattern> SentPatternReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SentPattern>("WriteSysUnDBModel.FK_PATTERNS_RELATIONS_SENTPATT", "SentPattern");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SentPattern>("WriteSysUnDBModel.FK_PATTERNS_RELATIONS_SENTPATT", "SentPattern", value);
                }
            }
        }
    }
}
