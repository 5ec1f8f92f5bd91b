/*
 * Eleven Entity Framework entity classes share one shape: an int key, a StuExerId, one nullable
 * string holding the result text, and a navigation to the StuExer the row belongs to. Each factory
 * sets the key, and StuExerFirstPerson's factory also sets the exercise id, so the content always
 * starts null. Scalar setters wrap each store in ReportPropertyChanging and ReportPropertyChanged
 * so change tracking sees the edit. StuExer and StuExerReference both resolve one EntityReference
 * through the RelationshipManager, using an association name that differs per class. StuExerId is
 * nullable in every class except StuExerFirstPerson.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// One result row of the AdvWordInfo analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerAdvWordInfo")]
    public partial class StuExerAdvWordInfo : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerAdvWordInfo with its key.
        /// </summary>
        public static StuExerAdvWordInfo CreateStuExerAdvWordInfo(int stuExerAdvWordInfoId)
        {
            // The new instance has StuExerId and AdvWordInfoContent null and no StuExer attached;
            // only the key passed in is set.
            StuExerAdvWordInfo stuExerAdvWordInfo = new StuExerAdvWordInfo();
            stuExerAdvWordInfo.StuExerAdvWordInfoId = stuExerAdvWordInfoId;
            return stuExerAdvWordInfo;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerAdvWordInfoId
        {
            get { return _StuExerAdvWordInfoId; }
            // The key setter compares first. If the key is already 12, setting 12 raises neither
            // event, so an unchanged key is never reported to change tracking.
            set { if (_StuExerAdvWordInfoId != value) { ReportPropertyChanging("StuExerAdvWordInfoId"); _StuExerAdvWordInfoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerAdvWordInfoId"); } }
        }
        private int _StuExerAdvWordInfoId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // This nullable id has no guard, so assigning null or the same value still reports a
            // change. The setter does not check that an exercise with this id exists.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string AdvWordInfoContent
        {
            get { return _AdvWordInfoContent; }
            // The content may be null, since SetValidValue is called with true; no length or
            // format check happens here.
            set { ReportPropertyChanging("AdvWordInfoContent"); _AdvWordInfoContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("AdvWordInfoContent"); }
        }
        private string _AdvWordInfoContent;

        /// <summary>
        /// This property is kept out of XML and SOAP serialization. Only StuExerReference, which
        /// carries DataMember, travels in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerAdvWordInfo_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // The association name and role strings must match the FK_StuExerAdvWordInfo_StuExer
            // association in the model, or the RelationshipManager lookup fails at run time.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerAdvWordInfo_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerAdvWordInfo_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerAdvWordInfo_StuExer", "StuExer"); }
            // A null assignment is dropped, so this setter cannot detach the exercise; assign null
            // to StuExer for that.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerAdvWordInfo_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the CoorConjunction analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerCoorConjunction")]
    public partial class StuExerCoorConjunction : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerCoorConjunction with its key.
        /// </summary>
        public static StuExerCoorConjunction CreateStuExerCoorConjunction(int stuExerCoorConjunctionId)
        {
            // As in the other result rows, the factory sets only the key, and StuExerId must be
            // assigned separately if the row is to name its exercise.
            StuExerCoorConjunction stuExerCoorConjunction = new StuExerCoorConjunction();
            stuExerCoorConjunction.StuExerCoorConjunctionId = stuExerCoorConjunctionId;
            return stuExerCoorConjunction;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerCoorConjunctionId
        {
            get { return _StuExerCoorConjunctionId; }
            // Key changes pass through the guard. Entity Framework rejects a new key on an entity
            // it already tracks as saved, so assign the key before the entity is attached.
            set { if (_StuExerCoorConjunctionId != value) { ReportPropertyChanging("StuExerCoorConjunctionId"); _StuExerCoorConjunctionId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerCoorConjunctionId"); } }
        }
        private int _StuExerCoorConjunctionId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Every assignment reports a change, even when 4 is replaced by 4, because only key
            // setters compare old and new values.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string CoorConjunctionContent
        {
            get { return _CoorConjunctionContent; }
            // Stores the result text as given, null included; the setter neither trims nor
            // validates it.
            set { ReportPropertyChanging("CoorConjunctionContent"); _CoorConjunctionContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("CoorConjunctionContent"); }
        }
        private string _CoorConjunctionContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerCoorConjunction_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Returns the StuExer held by the shared reference, or null when the reference holds
            // no entity.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerCoorConjunction_StuExer", "StuExer").Value; }
            // Setting Value relates this row to the given exercise, and null removes that
            // relationship.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerCoorConjunction_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            // Returns the EntityReference itself, so callers can call Load, read its EntityKey or
            // test IsLoaded without going through Value.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerCoorConjunction_StuExer", "StuExer"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerCoorConjunction_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the FirstEndSent analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerFirstEndSent")]
    public partial class StuExerFirstEndSent : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerFirstEndSent with its key.
        /// </summary>
        public static StuExerFirstEndSent CreateStuExerFirstEndSent(int stuExerFirstEndSentId)
        {
            // The returned row has no exercise id, no content and no related StuExer.
            StuExerFirstEndSent stuExerFirstEndSent = new StuExerFirstEndSent();
            stuExerFirstEndSent.StuExerFirstEndSentId = stuExerFirstEndSentId;
            return stuExerFirstEndSent;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerFirstEndSentId
        {
            get { return _StuExerFirstEndSentId; }
            // Worked case: after construction the key is 0 and the factory passes 9, so the guard
            // sees 0 != 9 and reports the change. Passing 0 raises no event at all.
            set { if (_StuExerFirstEndSentId != value) { ReportPropertyChanging("StuExerFirstEndSentId"); _StuExerFirstEndSentId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerFirstEndSentId"); } }
        }
        private int _StuExerFirstEndSentId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // The setter is unguarded, so loops that reassign the same id still raise
            // PropertyChanging and PropertyChanged on every call.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FirstEndSentContent
        {
            get { return _FirstEndSentContent; }
            // Null is allowed for the result text because the nullable flag passed to
            // SetValidValue is true.
            set { ReportPropertyChanging("FirstEndSentContent"); _FirstEndSentContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("FirstEndSentContent"); }
        }
        private string _FirstEndSentContent;

        /// <summary>
        /// This navigation is excluded from XML and SOAP output; the attributes name the
        /// association and the StuExer role it follows.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerFirstEndSent_StuExer", "StuExer")]
        public StuExer StuExer
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstEndSent_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstEndSent_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstEndSent_StuExer", "StuExer"); }
            // Non-null values go to InitializeRelatedReference, which attaches a reference built
            // during deserialization to this entity; null leaves the current reference untouched.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstEndSent_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the FirstPerson analysis of a student exercise, like its history twin with a
    /// required exercise id.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerFirstPerson")]
    public partial class StuExerFirstPerson : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerFirstPerson with its key and required values.
        /// </summary>
        public static StuExerFirstPerson CreateStuExerFirstPerson(int stuExerFirstPersonId, int stuExerId)
        {
            // Unlike the other result factories, this one takes the exercise id, because StuExerId
            // here is a non-nullable int. The row still has no StuExer object attached.
            StuExerFirstPerson stuExerFirstPerson = new StuExerFirstPerson();
            stuExerFirstPerson.StuExerFirstPersonId = stuExerFirstPersonId;
            stuExerFirstPerson.StuExerId = stuExerId;
            return stuExerFirstPerson;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerFirstPersonId
        {
            get { return _StuExerFirstPersonId; }
            // Equal values are ignored without events; a different value is reported before and
            // after the store.
            set { if (_StuExerFirstPersonId != value) { ReportPropertyChanging("StuExerFirstPersonId"); _StuExerFirstPersonId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerFirstPersonId"); } }
        }
        private int _StuExerFirstPersonId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int StuExerId
        {
            // Non-nullable: this property cannot hold null, so it reads 0 until assigned, and a
            // row built without the factory keeps 0.
            get { return _StuExerId; }
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private int _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FirstPersonContent
        {
            get { return _FirstPersonContent; }
            // The content may be null even though the exercise id may not.
            set { ReportPropertyChanging("FirstPersonContent"); _FirstPersonContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("FirstPersonContent"); }
        }
        private string _FirstPersonContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerFirstPerson_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Reads the exercise through the FK_StuExerFirstPerson_StuExer association. The
            // association name differs per class, so copying this accessor to another class means
            // changing both strings.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstPerson_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstPerson_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstPerson_StuExer", "StuExer"); }
            // Null is ignored; a non-null reference is initialized onto this entity through the
            // RelationshipManager.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFirstPerson_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the GraAnaly analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerGraAnaly")]
    public partial class StuExerGraAnaly : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerGraAnaly with its key.
        /// </summary>
        public static StuExerGraAnaly CreateStuExerGraAnaly(int stuExerGraAnalyId)
        {
            // Returns a detached row with only its key set; StuExerId remains null.
            StuExerGraAnaly stuExerGraAnaly = new StuExerGraAnaly();
            stuExerGraAnaly.StuExerGraAnalyId = stuExerGraAnalyId;
            return stuExerGraAnaly;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerGraAnalyId
        {
            get { return _StuExerGraAnalyId; }
            // The equality check skips events when the key is unchanged, as from 3 to 3. A change
            // from 3 to 4 raises PropertyChanging, stores 4, then raises PropertyChanged.
            set { if (_StuExerGraAnalyId != value) { ReportPropertyChanging("StuExerGraAnalyId"); _StuExerGraAnalyId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerGraAnalyId"); } }
        }
        private int _StuExerGraAnalyId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Null is both a valid stored value and the default for this exercise id.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string GraAnalyContent
        {
            get { return _GraAnalyContent; }
            // The result text is stored unchanged, and null is accepted.
            set { ReportPropertyChanging("GraAnalyContent"); _GraAnalyContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("GraAnalyContent"); }
        }
        private string _GraAnalyContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerGraAnaly_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Getter and setter both resolve the same EntityReference by name, so assigning
            // through StuExer or through StuExerReference.Value has the same effect.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerGraAnaly_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerGraAnaly_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            // Hidden from designers but serialized by data contract, this property carries the
            // relationship that StuExer itself does not.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerGraAnaly_StuExer", "StuExer"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerGraAnaly_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the SentInfo analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerSentInfo")]
    public partial class StuExerSentInfo : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerSentInfo with its key.
        /// </summary>
        public static StuExerSentInfo CreateStuExerSentInfo(int stuExerSentInfoId)
        {
            // The key is the only value set, and the returned object is not added to any context.
            StuExerSentInfo stuExerSentInfo = new StuExerSentInfo();
            stuExerSentInfo.StuExerSentInfoId = stuExerSentInfoId;
            return stuExerSentInfo;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerSentInfoId
        {
            get { return _StuExerSentInfoId; }
            // Assign a different key while the object is new or detached. Once the row is tracked
            // as saved, the change is rejected when ReportPropertyChanging runs.
            set { if (_StuExerSentInfoId != value) { ReportPropertyChanging("StuExerSentInfoId"); _StuExerSentInfoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerSentInfoId"); } }
        }
        private int _StuExerSentInfoId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Setting StuExerId to null is accepted and reported like any other change.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SentInfoContent
        {
            get { return _SentInfoContent; }
            // Only null-ness is checked here, and null is allowed, so any text is stored.
            set { ReportPropertyChanging("SentInfoContent"); _SentInfoContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SentInfoContent"); }
        }
        private string _SentInfoContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerSentInfo_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Returns null when the shared reference holds no exercise.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentInfo_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentInfo_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentInfo_StuExer", "StuExer"); }
            // Only non-null references are taken; InitializeRelatedReference binds them to this
            // entity under the named association.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentInfo_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the SentPattern analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerSentPattern")]
    public partial class StuExerSentPattern : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerSentPattern with its key.
        /// </summary>
        public static StuExerSentPattern CreateStuExerSentPattern(int stuExerSentPatternId)
        {
            // The factory only supplies the key; the content and the exercise link are left to the
            // caller.
            StuExerSentPattern stuExerSentPattern = new StuExerSentPattern();
            stuExerSentPattern.StuExerSentPatternId = stuExerSentPatternId;
            return stuExerSentPattern;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerSentPatternId
        {
            get { return _StuExerSentPatternId; }
            // A different key value triggers both notifications around the store, and an equal one
            // triggers none.
            set { if (_StuExerSentPatternId != value) { ReportPropertyChanging("StuExerSentPatternId"); _StuExerSentPatternId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerSentPatternId"); } }
        }
        private int _StuExerSentPatternId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // There is no guard, so assigning the current id still raises both change
            // notifications.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SentPatternContent
        {
            get { return _SentPatternContent; }
            // The text is stored as passed, null included.
            set { ReportPropertyChanging("SentPatternContent"); _SentPatternContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SentPatternContent"); }
        }
        private string _SentPatternContent;

        /// <summary>
        /// XML and SOAP serializers skip this navigation; data-contract serialization reaches the
        /// relationship through StuExerReference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerSentPattern_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Reads Value of the reference named FK_StuExerSentPattern_StuExer with role StuExer;
            // a mismatch with the model makes this lookup fail at run time.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentPattern_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentPattern_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentPattern_StuExer", "StuExer"); }
            // Because null is ignored, a deserializer that supplies no reference leaves the
            // existing one in place.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSentPattern_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the TheProverb analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerTheProverb")]
    public partial class StuExerTheProverb : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerTheProverb with its key.
        /// </summary>
        public static StuExerTheProverb CreateStuExerTheProverb(int stuExerTheProverbId)
        {
            // Only the key is filled in; StuExerId, TheProverbContent and the StuExer link stay
            // empty until set.
            StuExerTheProverb stuExerTheProverb = new StuExerTheProverb();
            stuExerTheProverb.StuExerTheProverbId = stuExerTheProverbId;
            return stuExerTheProverb;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerTheProverbId
        {
            get { return _StuExerTheProverbId; }
            // Example: with key 5, assigning 5 does nothing, while assigning 6 reports
            // "StuExerTheProverbId" as changing, stores 6, then reports it changed.
            set { if (_StuExerTheProverbId != value) { ReportPropertyChanging("StuExerTheProverbId"); _StuExerTheProverbId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerTheProverbId"); } }
        }
        private int _StuExerTheProverbId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Nullable and unguarded: null or a repeated value is stored and reported the same way
            // as a new id.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TheProverbContent
        {
            get { return _TheProverbContent; }
            // Passing true to SetValidValue accepts a null result text; no other check is made.
            set { ReportPropertyChanging("TheProverbContent"); _TheProverbContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("TheProverbContent"); }
        }
        private string _TheProverbContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerTheProverb_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Value is taken from the reference found under FK_StuExerTheProverb_StuExer; it is
            // null when that reference holds no exercise.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerTheProverb_StuExer", "StuExer").Value; }
            // Writing here changes the same reference that StuExerReference exposes, and null
            // removes the link.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerTheProverb_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerTheProverb_StuExer", "StuExer"); }
            // A null reference is skipped, so this setter never clears the relationship.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerTheProverb_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the ThirdPerson analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerThirdPerson")]
    public partial class StuExerThirdPerson : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerThirdPerson with its key.
        /// </summary>
        public static StuExerThirdPerson CreateStuExerThirdPerson(int stuExerThirdPersonId)
        {
            // Creates the row with its key alone; the other scalars default to null.
            StuExerThirdPerson stuExerThirdPerson = new StuExerThirdPerson();
            stuExerThirdPerson.StuExerThirdPersonId = stuExerThirdPersonId;
            return stuExerThirdPerson;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerThirdPersonId
        {
            get { return _StuExerThirdPersonId; }
            // The guard means a repeated key is never reported, and that keeps an unchanged key
            // from touching change tracking.
            set { if (_StuExerThirdPersonId != value) { ReportPropertyChanging("StuExerThirdPersonId"); _StuExerThirdPersonId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerThirdPersonId"); } }
        }
        private int _StuExerThirdPersonId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Every call reports a change, whether the id is new, equal or null.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ThirdPersonContent
        {
            get { return _ThirdPersonContent; }
            // Null is stored as null, and any string is kept as given.
            set { ReportPropertyChanging("ThirdPersonContent"); _ThirdPersonContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ThirdPersonContent"); }
        }
        private string _ThirdPersonContent;

        /// <summary>
        /// Excluded from XML and SOAP output; the navigation attribute ties it to the
        /// FK_StuExerThirdPerson_StuExer association and its StuExer role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerThirdPerson_StuExer", "StuExer")]
        public StuExer StuExer
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerThirdPerson_StuExer", "StuExer").Value; }
            // Assigning an exercise relates this row to it through the RelationshipManager, and
            // null removes the relationship.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerThirdPerson_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            // Exposes the reference object itself so callers can load or inspect it without
            // reading Value.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerThirdPerson_StuExer", "StuExer"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerThirdPerson_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the WordCountStat analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerWordCountStat")]
    public partial class StuExerWordCountStat : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerWordCountStat with its key.
        /// </summary>
        public static StuExerWordCountStat CreateStuExerWordCountStat(int stuExerWordCountStatId)
        {
            // The key is set and nothing else, so the count text and the exercise id start null.
            StuExerWordCountStat stuExerWordCountStat = new StuExerWordCountStat();
            stuExerWordCountStat.StuExerWordCountStatId = stuExerWordCountStatId;
            return stuExerWordCountStat;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerWordCountStatId
        {
            get { return _StuExerWordCountStatId; }
            // Worked case: a new object has key 0, so the factory with 0 raises no events, while
            // the factory with 15 reports one change from 0 to 15.
            set { if (_StuExerWordCountStatId != value) { ReportPropertyChanging("StuExerWordCountStatId"); _StuExerWordCountStatId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerWordCountStatId"); } }
        }
        private int _StuExerWordCountStatId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Assigning the same id twice raises two pairs of notifications, since only key
            // setters compare values.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string WordCountStatContent
        {
            get { return _WordCountStatContent; }
            // Null is permitted for the stored statistics text.
            set { ReportPropertyChanging("WordCountStatContent"); _WordCountStatContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WordCountStatContent"); }
        }
        private string _WordCountStatContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerWordCountStat_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Finds the reference by association FK_StuExerWordCountStat_StuExer and role StuExer;
            // if these strings drift from the model, the lookup fails at run time.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordCountStat_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordCountStat_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordCountStat_StuExer", "StuExer"); }
            // Null is ignored; other references are initialized onto this entity, which is the
            // path data-contract deserialization uses.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordCountStat_StuExer", "StuExer", value); } }
        }
    }

    /// <summary>
    /// One result row of the WordInfo analysis of a student exercise.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerWordInfo")]
    public partial class StuExerWordInfo : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerWordInfo with its key.
        /// </summary>
        public static StuExerWordInfo CreateStuExerWordInfo(int stuExerWordInfoId)
        {
            // Builds an unattached row holding only the key.
            StuExerWordInfo stuExerWordInfo = new StuExerWordInfo();
            stuExerWordInfo.StuExerWordInfoId = stuExerWordInfoId;
            return stuExerWordInfo;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerWordInfoId
        {
            get { return _StuExerWordInfoId; }
            // The key is stored only when it differs from the current one, with changing and
            // changed reported around the store.
            set { if (_StuExerWordInfoId != value) { ReportPropertyChanging("StuExerWordInfoId"); _StuExerWordInfoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerWordInfoId"); } }
        }
        private int _StuExerWordInfoId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerId
        {
            get { return _StuExerId; }
            // Null is accepted, because StuExerId is nullable in this class.
            set { ReportPropertyChanging("StuExerId"); _StuExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerId"); }
        }
        private Nullable<int> _StuExerId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string WordInfoContent
        {
            get { return _WordInfoContent; }
            // The result text is kept verbatim, and null is allowed by the true flag.
            set { ReportPropertyChanging("WordInfoContent"); _WordInfoContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WordInfoContent"); }
        }
        private string _WordInfoContent;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerWordInfo_StuExer", "StuExer")]
        public StuExer StuExer
        {
            // Reads the exercise from the shared FK_StuExerWordInfo_StuExer reference; the result
            // is null when the reference holds none.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordInfo_StuExer", "StuExer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordInfo_StuExer", "StuExer").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordInfo_StuExer", "StuExer"); }
            // Null is dropped without effect; a non-null reference is bound to this entity through
            // InitializeRelatedReference.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerWordInfo_StuExer", "StuExer", value); } }
        }
    }
}
