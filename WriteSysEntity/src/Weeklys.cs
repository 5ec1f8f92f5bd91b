/*
 * Five Entity Framework entity classes for the WriteSysUnDBModel model: Weeklys, WordAcronymLib,
 * WordConjunction, WordConjunctionType and WordDeformationRule. Each maps one model entity type
 * onto an EntityObject, so an object context can track its changes. Each class has a static Create
 * method that fills only the key and the non-nullable columns. Every property setter brackets its
 * field write with ReportPropertyChanging and ReportPropertyChanged, which is how the change
 * tracker learns what to send on save. Navigation properties do not hold fields. They read and
 * write through the RelationshipManager, keyed by association name and role, so Weeklys links to
 * Teacher, and WordConjunction and WordConjunctionType form the two ends of one association.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Weeklys")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Weeklys : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Weeklys object.
        /// </summary>
        /// <param name="weeklyId">Initial value of the WeeklyId property.</param>
        public static Weeklys CreateWeeklys(global::System.Int32 weeklyId)
        {
            // Builds a detached Weeklys with only the key assigned; the title, content, user id
            // and the three dates stay null until set. For example, CreateWeeklys(5) yields
            // WeeklyId 5 and every other scalar null, ready to be added to a context.
            Weeklys weeklys = new Weeklys();
            weeklys.WeeklyId = weeklyId;
            return weeklys;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WeeklyId
        {
            get
            {
                return _WeeklyId;
            }
            set
            {
                // Key guard: the notifications fire only when the key really changes. A tracked
                // entity's object context rejects a change report on a key member, so this check
                // lets callers reassign the same key without an exception.
                if (_WeeklyId != value)
                {
                    // The tracker must be told before the field changes and again after, so these
                    // three steps have to stay in this order; writing the field outside the pair
                    // would leave the change unrecorded.
                    ReportPropertyChanging("WeeklyId");
                    // For a non-nullable Int32, SetValidValue hands the value back unchanged, so
                    // any int, including 0 or negatives, is stored.
                    _WeeklyId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WeeklyId");
                }
            }
        }
        /// <summary>
        /// Holds the key; it reads 0 until the factory or a caller assigns it.
        /// </summary>
        private global::System.Int32 _WeeklyId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WeeklyTitle
        {
            get
            {
                return _WeeklyTitle;
            }
            set
            {
                // Unlike the key setter, this one has no equality check, so reassigning the same
                // title still raises both notifications and can flag the property as modified.
                ReportPropertyChanging("WeeklyTitle");
                // The true argument marks the column nullable, so null is stored as is; an empty
                // string is kept as an empty string, not turned into null.
                _WeeklyTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WeeklyTitle");
            }
        }
        private global::System.String _WeeklyTitle;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WeeklyContent
        {
            get
            {
                return _WeeklyContent;
            }
            set
            {
                // Same pattern as the title: null allowed and notifications raised on every
                // assignment, even of an equal value.
                ReportPropertyChanging("WeeklyContent");
                _WeeklyContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WeeklyContent");
            }
        }
        private global::System.String _WeeklyContent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WeeklyUserId
        {
            get
            {
                return _WeeklyUserId;
            }
            set
            {
                // A nullable Int32 passes through SetValidValue untouched, so null clears the user
                // id. Nothing here checks that the id matches the related Teacher below.
                ReportPropertyChanging("WeeklyUserId");
                _WeeklyUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeeklyUserId");
            }
        }
        private Nullable<global::System.Int32> _WeeklyUserId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> WeeklyStartDate
        {
            get
            {
                return _WeeklyStartDate;
            }
            set
            {
                // Any DateTime or null is accepted; this setter does not compare the start against
                // WeeklyEndDate.
                ReportPropertyChanging("WeeklyStartDate");
                _WeeklyStartDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeeklyStartDate");
            }
        }
        private Nullable<global::System.DateTime> _WeeklyStartDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> WeeklyEndDate
        {
            get
            {
                return _WeeklyEndDate;
            }
            set
            {
                // Accepted independently of WeeklyStartDate, so the two dates can be set in either
                // order without either setter failing.
                ReportPropertyChanging("WeeklyEndDate");
                _WeeklyEndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeeklyEndDate");
            }
        }
        private Nullable<global::System.DateTime> _WeeklyEndDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> NowDate
        {
            get
            {
                return _NowDate;
            }
            set
            {
                // No default is filled in here. NowDate stays null on a new entity until a caller
                // assigns it, and the value is stored exactly as given.
                ReportPropertyChanging("NowDate");
                _NowDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NowDate");
            }
        }
        private Nullable<global::System.DateTime> _NowDate;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Weeklys_Teacher", "Teacher")]
        public Teacher Teacher
        {
            get
            {
                // Reads the Value of the single-valued end of FK_Weeklys_Teacher. It returns null
                // when no Teacher is related, or when the related Teacher has not been brought
                // into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_Weeklys_Teacher", "Teacher").Value;
            }
            // Assigning Value replaces the related Teacher on the same EntityReference the getter
            // uses. Null removes the link, and the other end is updated by the relationship
            // manager.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_Weeklys_Teacher", "Teacher").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teacher> TeacherReference
        {
            get
            {
                // Exposes the reference object itself rather than its Value, so callers can Load
                // it or read its EntityKey without fetching the Teacher. It is data-contract
                // serialized, unlike the Teacher property, which is excluded from XML and SOAP
                // serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_Weeklys_Teacher", "Teacher");
            }
            set
            {
                // A null assignment is ignored and the current reference is kept. A non-null one
                // is handed to InitializeRelatedReference, which binds an externally created
                // reference, for example one produced by deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teacher>("WriteSysUnDBModel.FK_Weeklys_Teacher", "Teacher", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordAcronymLib")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class WordAcronymLib : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new WordAcronymLib object.
        /// </summary>
        /// <param name="wordAcronymId">Initial value of the WordAcronymId property.</param>
        public static WordAcronymLib CreateWordAcronymLib(global::System.Int32 wordAcronymId)
        {
            // Returns a new detached WordAcronymLib whose only set value is the key; WordContent,
            // WordAcronymContent and WordAcronymMeaning start as null.
            WordAcronymLib wordAcronymLib = new WordAcronymLib();
            wordAcronymLib.WordAcronymId = wordAcronymId;
            return wordAcronymLib;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WordAcronymId
        {
            get
            {
                return _WordAcronymId;
            }
            set
            {
                // Same key guard as in Weeklys: an equal value skips the notifications, so the
                // context's key protection is not triggered by a no-op assignment.
                if (_WordAcronymId != value)
                {
                    ReportPropertyChanging("WordAcronymId");
                    _WordAcronymId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordAcronymId");
                }
            }
        }
        private global::System.Int32 _WordAcronymId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WordContent
        {
            get
            {
                return _WordContent;
            }
            set
            {
                ReportPropertyChanging("WordContent");
                // Nullable string column: null is stored unchanged and the change is reported even
                // when the new text equals the old.
                _WordContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordContent");
            }
        }
        private global::System.String _WordContent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WordAcronymContent
        {
            get
            {
                return _WordAcronymContent;
            }
            set
            {
                ReportPropertyChanging("WordAcronymContent");
                // Same nullable-string handling as WordContent; this class declares no navigation
                // properties.
                _WordAcronymContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordAcronymContent");
            }
        }
        private global::System.String _WordAcronymContent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WordAcronymMeaning
        {
            get
            {
                return _WordAcronymMeaning;
            }
            set
            {
                ReportPropertyChanging("WordAcronymMeaning");
                // Null is allowed here too, so an acronym can be stored before its meaning is
                // known.
                _WordAcronymMeaning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordAcronymMeaning");
            }
        }
        private global::System.String _WordAcronymMeaning;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordConjunction")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class WordConjunction : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new WordConjunction object.
        /// </summary>
        /// <param name="conjunctionId">Initial value of the ConjunctionId property.</param>
        /// <param name="conjunctionTypeId">Initial value of the ConjunctionTypeId property.</param>
        /// <param name="conjunctionWord">Initial value of the ConjunctionWord property.</param>
        public static WordConjunction CreateWordConjunction(global::System.Int32 conjunctionId, global::System.Int32 conjunctionTypeId, global::System.String conjunctionWord)
        {
            // The factory assigns the key, the type id and the word, the three non-nullable
            // members. A null conjunctionWord makes the ConjunctionWord setter throw, so no object
            // is returned. For example, CreateWordConjunction(1, 2, "and") gives ConjunctionId 1,
            // ConjunctionTypeId 2 and null Meaning, Mem and PartOfSpeech.
            WordConjunction wordConjunction = new WordConjunction();
            wordConjunction.ConjunctionId = conjunctionId;
            wordConjunction.ConjunctionTypeId = conjunctionTypeId;
            wordConjunction.ConjunctionWord = conjunctionWord;
            return wordConjunction;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConjunctionId
        {
            get
            {
                return _ConjunctionId;
            }
            set
            {
                // Key guard, as in the other entities.
                if (_ConjunctionId != value)
                {
                    ReportPropertyChanging("ConjunctionId");
                    _ConjunctionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConjunctionId");
                }
            }
        }
        private global::System.Int32 _ConjunctionId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConjunctionTypeId
        {
            get
            {
                return _ConjunctionTypeId;
            }
            set
            {
                // ConjunctionTypeId is not a key in this class, so it has no equality guard and is
                // reported on every assignment. It defaults to 0 when set only through the
                // navigation property below.
                ReportPropertyChanging("ConjunctionTypeId");
                _ConjunctionTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConjunctionTypeId");
            }
        }
        private global::System.Int32 _ConjunctionTypeId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ConjunctionWord
        {
            get
            {
                return _ConjunctionWord;
            }
            set
            {
                ReportPropertyChanging("ConjunctionWord");
                // The false argument marks the column non-nullable: SetValidValue throws a
                // ConstraintException on null before the field is written, so the old word is
                // kept. An empty string still passes.
                _ConjunctionWord = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConjunctionWord");
            }
        }
        private global::System.String _ConjunctionWord;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Meaning
        {
            get
            {
                return _Meaning;
            }
            set
            {
                ReportPropertyChanging("Meaning");
                // Optional text: null accepted, as with the other nullable strings.
                _Meaning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Meaning");
            }
        }
        private global::System.String _Meaning;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Mem
        {
            get
            {
                return _Mem;
            }
            set
            {
                ReportPropertyChanging("Mem");
                // Mem is stored as given and may be null; only its nullability is checked here.
                _Mem = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
            }
        }
        private global::System.String _Mem;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PartOfSpeech
        {
            get
            {
                return _PartOfSpeech;
            }
            set
            {
                ReportPropertyChanging("PartOfSpeech");
                // PartOfSpeech is free text with no check on its content; null accepted.
                _PartOfSpeech = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PartOfSpeech");
            }
        }
        private global::System.String _PartOfSpeech;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WordConjunction_WordConjunctionType", "WordConjunctionType")]
        public WordConjunctionType WordConjunctionType
        {
            get
            {
                // Many-to-one end of FK_WordConjunction_WordConjunctionType. The inverse is the
                // WordConjunction collection on WordConjunctionType, so both navigations read the
                // same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordConjunctionType>("WriteSysUnDBModel.FK_WordConjunction_WordConjunctionType", "WordConjunctionType").Value;
            }
            // Setting the type here also adds this entity to the new type's WordConjunction
            // collection and removes it from the old one, because both ends share one association.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordConjunctionType>("WriteSysUnDBModel.FK_WordConjunction_WordConjunctionType", "WordConjunctionType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WordConjunctionType> WordConjunctionTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordConjunctionType>("WriteSysUnDBModel.FK_WordConjunction_WordConjunctionType", "WordConjunctionType");
            }
            set
            {
                // Null is ignored, as in TeacherReference; only a non-null reference is bound
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WordConjunctionType>("WriteSysUnDBModel.FK_WordConjunction_WordConjunctionType", "WordConjunctionType", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordConjunctionType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class WordConjunctionType : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new WordConjunctionType object.
        /// </summary>
        /// <param name="conjunctionTypeId">Initial value of the ConjunctionTypeId property.</param>
        public static WordConjunctionType CreateWordConjunctionType(global::System.Int32 conjunctionTypeId)
        {
            // Creates a detached type row with only its key; ConjunctionTypeName stays null.
            WordConjunctionType wordConjunctionType = new WordConjunctionType();
            wordConjunctionType.ConjunctionTypeId = conjunctionTypeId;
            return wordConjunctionType;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConjunctionTypeId
        {
            get
            {
                return _ConjunctionTypeId;
            }
            set
            {
                // Key guard: an unchanged key skips the change report that a tracked entity's
                // context would refuse.
                if (_ConjunctionTypeId != value)
                {
                    ReportPropertyChanging("ConjunctionTypeId");
                    _ConjunctionTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConjunctionTypeId");
                }
            }
        }
        private global::System.Int32 _ConjunctionTypeId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ConjunctionTypeName
        {
            get
            {
                return _ConjunctionTypeName;
            }
            set
            {
                // The name is optional and may be null or repeated across rows; nothing here
                // enforces uniqueness.
                ReportPropertyChanging("ConjunctionTypeName");
                _ConjunctionTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConjunctionTypeName");
            }
        }
        private global::System.String _ConjunctionTypeName;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WordConjunction_WordConjunctionType", "WordConjunction")]
        public EntityCollection<WordConjunction> WordConjunction
        {
            get
            {
                // Returns the live EntityCollection for the one-to-many end of the association.
                // Adding a WordConjunction here sets that conjunction's WordConjunctionType to
                // this object, and removing it clears the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WordConjunction>("WriteSysUnDBModel.FK_WordConjunction_WordConjunctionType", "WordConjunction");
            }
            set
            {
                // A null assignment is skipped. A non-null collection is attached with
                // InitializeRelatedCollection, which binds a collection built outside the context
                // to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WordConjunction>("WriteSysUnDBModel.FK_WordConjunction_WordConjunctionType", "WordConjunction", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordDeformationRule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class WordDeformationRule : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new WordDeformationRule object.
        /// </summary>
        /// <param name="wordDeformationRuleId">Initial value of the WordDeformationRuleId property.</param>
        /// <param name="word">Initial value of the Word property.</param>
        /// <param name="wordDeformation">Initial value of the WordDeformation property.</param>
        public static WordDeformationRule CreateWordDeformationRule(global::System.Int32 wordDeformationRuleId, global::System.String word, global::System.String wordDeformation)
        {
            // Both word and wordDeformation are non-nullable strings, so passing null for either
            // throws from its setter and no rule is returned. Desc is left null.
            WordDeformationRule wordDeformationRule = new WordDeformationRule();
            wordDeformationRule.WordDeformationRuleId = wordDeformationRuleId;
            wordDeformationRule.Word = word;
            wordDeformationRule.WordDeformation = wordDeformation;
            return wordDeformationRule;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WordDeformationRuleId
        {
            get
            {
                return _WordDeformationRuleId;
            }
            set
            {
                // Key guard, identical in purpose to the other entities' key setters.
                if (_WordDeformationRuleId != value)
                {
                    ReportPropertyChanging("WordDeformationRuleId");
                    _WordDeformationRuleId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordDeformationRuleId");
                }
            }
        }
        private global::System.Int32 _WordDeformationRuleId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Word
        {
            get
            {
                return _Word;
            }
            set
            {
                ReportPropertyChanging("Word");
                // Non-nullable: null raises a ConstraintException and leaves the previous word in
                // place; an empty string is accepted.
                _Word = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Word");
            }
        }
        private global::System.String _Word;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WordDeformation
        {
            get
            {
                return _WordDeformation;
            }
            set
            {
                ReportPropertyChanging("WordDeformation");
                // Also non-nullable, so a rule always has both a word and its deformation once
                // constructed through the factory.
                _WordDeformation = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WordDeformation");
            }
        }
        private global::System.String _WordDeformation;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                ReportPropertyChanging("Desc");
                // Desc is the only optional column in this class; null is stored as is and
                // reported like any other change.
                _Desc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Desc");
            }
        }
        private global::System.String _Desc;

        #endregion

    }
}
