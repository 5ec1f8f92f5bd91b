/*
 * Maps six WriteSysUnDBModel entities to Entity Framework EntityObject classes. Every scalar
 * setter runs its steps in this order: a partial Changing hook, a change report to the change
 * tracker, validation with StructuralObject.SetValidValue, a completion report, then a partial
 * Changed hook. Key setters do this only when the value actually changes. Navigation properties
 * keep no fields of their own. They ask the RelationshipManager for a named association and role,
 * so both ends of a link share one relationship state. Create methods fill the key and each
 * non-nullable property. DataContract(IsReference=true) lets DataContractSerializer keep cycles,
 * and XmlIgnore and SoapIgnore drop entity-valued navigation properties from XML and SOAP output.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    /// <summary>数据同化   转换要同构
    /// </summary>
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="TokenConvertWord")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class TokenConvertWord: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TokenConvertWord object.
        /// </summary>
        /// <param name="tokenConvertWordId">Initial value of the TokenConvertWordId property.</param>
        /// <param name="wordStr">Initial value of the WordStr property.</param>
        public static TokenConvertWord CreateTokenConvertWord(global::System.Int32 tokenConvertWordId, global::System.String wordStr)
        {
            // Assigns through the public setters rather than the fields, so WordStr's null check
            // applies here. A null wordStr throws during creation instead of returning an object
            // with a null required word. TokenSrcWordId is not a parameter and stays null until
            // set afterwards.
            TokenConvertWord tokenConvertWord = new TokenConvertWord();
            tokenConvertWord.TokenConvertWordId = tokenConvertWordId;
            tokenConvertWord.WordStr = wordStr;
            return tokenConvertWord;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TokenConvertWordId
        {
            // Entity key of TokenConvertWord (EntityKeyProperty=true). The getter returns the
            // backing field directly, which is 0 until something assigns it.
            get
            {
                return _TokenConvertWordId;
            }
            set
            {
                // Equality guard: assigning the key it already holds, for example 5 over 5,
                // returns at once without hooks or change reports.
                if (_TokenConvertWordId != value)
                {
                    // The hook receives the incoming value while the field still holds the old
                    // one, for example value 7 while _TokenConvertWordId is still 5.
                    OnTokenConvertWordIdChanging(value);
                    ReportPropertyChanging("TokenConvertWordId");
                    // For an int, SetValidValue has nothing to reject and returns the value as
                    // given. The assignment sits between the two Report calls, so listeners see
                    // the old value at Changing and the new one at Changed.
                    _TokenConvertWordId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TokenConvertWordId");
                    OnTokenConvertWordIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing store that the getter reads and the setter above writes.
        /// </summary>
        private global::System.Int32 _TokenConvertWordId;
        /// <summary>
        /// These partial hooks have no body here. If no other part of the partial class defines
        /// them, C# removes their calls from the setter entirely.
        /// </summary>
        partial void OnTokenConvertWordIdChanging(global::System.Int32 value);
        partial void OnTokenConvertWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> TokenSrcWordId
        {
            // Nullable id of a TokenSrcWord row; null means none is recorded. It is a plain scalar
            // beside the TokenSrcWord navigation property further down, and nothing in this class
            // copies a value between the two.
            get
            {
                return _TokenSrcWordId;
            }
            set
            {
                // Unlike the key setter, there is no equality check. Assigning the current value,
                // for example 3 over 3, still runs both hooks and both change reports.
                OnTokenSrcWordIdChanging(value);
                ReportPropertyChanging("TokenSrcWordId");
                // SetValidValue for Nullable<int> passes null through, matching IsNullable=true on
                // the attribute.
                _TokenSrcWordId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TokenSrcWordId");
                OnTokenSrcWordIdChanged();
            }
        }
        private Nullable<global::System.Int32> _TokenSrcWordId;
        partial void OnTokenSrcWordIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTokenSrcWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String WordStr
        {
            // Required text of the conversion row. It reads null only on an object built with new
            // instead of CreateTokenConvertWord, and only before the first assignment.
            get
            {
                return _WordStr;
            }
            set
            {
                // Order matters on bad input. The hook and ReportPropertyChanging both run before
                // SetValidValue can throw on null. A rejected null therefore fires the changing
                // notification but never the changed one, and the field keeps its old text.
                OnWordStrChanging(value);
                ReportPropertyChanging("WordStr");
                // With isNullable=false, a null value throws ConstraintException here. An empty
                // string is not null and passes.
                _WordStr = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WordStr");
                OnWordStrChanged();
            }
        }
        private global::System.String _WordStr;
        partial void OnWordStrChanging(global::System.String value);
        partial void OnWordStrChanged();

        #endregion

    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TOKENCON_REFERENCE_TOKENSRC", "TokenSrcWord")]
        public TokenSrcWord TokenSrcWord
        {
            // Reads the single-valued end of FK_TOKENCON_REFERENCE_TOKENSRC;
            // TokenSrcWord.TokenConvertWord is the collection on the other end. Value is whatever
            // TokenSrcWord the reference holds, or null when none is attached or loaded.
            get
            {
                // The association string carries the WriteSysUnDBModel prefix and the role string
                // does not. Both must match the names in EdmRelationshipNavigationProperty, or the
                // RelationshipManager lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenSrcWord>("WriteSysUnDBModel.FK_TOKENCON_REFERENCE_TOKENSRC", "TokenSrcWord").Value;
            }
            // Assigning Value rewires the shared relationship: the new TokenSrcWord's
            // TokenConvertWord collection gains this object and the previous one's loses it.
            // Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenSrcWord>("WriteSysUnDBModel.FK_TOKENCON_REFERENCE_TOKENSRC", "TokenSrcWord").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TokenSrcWord> TokenSrcWordReference
        {
            // Returns the EntityReference object itself, which gives access to Load, IsLoaded and
            // EntityKey for this end. This property, not the entity-valued one above, carries the
            // link through DataContract serialization, because only it has DataMember.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenSrcWord>("WriteSysUnDBModel.FK_TOKENCON_REFERENCE_TOKENSRC", "TokenSrcWord");
            }
            set
            {
                // A null assignment is ignored, so it cannot clear the link. A non-null reference,
                // such as one built by deserialization, is installed for this end through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TokenSrcWord>("WriteSysUnDBModel.FK_TOKENCON_REFERENCE_TOKENSRC", "TokenSrcWord", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord1")]
        [XmlIgnore]
        [SoapIgnore]
        public TokenConvertWord TokenConvertWord1
        {
            // One end of the self-association FK_TokenConvertWord_TokenConvertWord, read through
            // role TokenConvertWord1. Both roles are reached with GetRelatedReference, so each
            // object links to at most one other TokenConvertWord through each role.
            get
            {
                // The role string here is TokenConvertWord1, while the TokenConvertWord2 property
                // below uses the role named plain TokenConvertWord. Exchanging the two strings
                // would make each property read the opposite direction of the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord1").Value;
            }
            // Because both properties read the same association from opposite roles, setting
            // A.TokenConvertWord1 = B also makes B.TokenConvertWord2 return A.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord1").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TokenConvertWord> TokenConvertWord1Reference
        {
            // Reference object for role TokenConvertWord1, used for explicit loading and for
            // DataContract serialization of this end.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord1");
            }
            set
            {
                // Same rule as TokenSrcWordReference: null is ignored, and a non-null reference is
                // installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord1", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord")]
        [XmlIgnore]
        [SoapIgnore]
        public TokenConvertWord TokenConvertWord2
        {
            // Opposite end of the self-association. The property is named TokenConvertWord2 but is
            // bound to the role TokenConvertWord, so the digit in the name does not appear in the
            // role string.
            get
            {
                // If some row B has B.TokenConvertWord1 equal to this object, this getter returns
                // B, provided the relationship is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord").Value;
            }
            // Writes the same link that the target's TokenConvertWord1 setter writes, only from
            // this side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TokenConvertWord> TokenConvertWord2Reference
        {
            // Reference object for role TokenConvertWord. It is the serialized carrier for this
            // direction of the self-link.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord");
            }
            set
            {
                // A null assignment leaves the current reference in place rather than clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TokenConvertWord>("WriteSysUnDBModel.FK_TokenConvertWord_TokenConvertWord", "TokenConvertWord", value);
                }
            }
        }

        #endregion

    }

    /// <summary>数据同化   转换要同构
    /// </summary>
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="TokenSrcWord")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class TokenSrcWord: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TokenSrcWord object.
        /// </summary>
        /// <param name="tokenSrcWordId">Initial value of the TokenSrcWordId property.</param>
        /// <param name="wordStr">Initial value of the WordStr property.</param>
        public static TokenSrcWord CreateTokenSrcWord(global::System.Int32 tokenSrcWordId, global::System.String wordStr)
        {
            // Builds a source word with its key and required text. As in CreateTokenConvertWord, a
            // null wordStr throws before the object is returned. The TokenConvertWord collection
            // starts empty.
            TokenSrcWord tokenSrcWord = new TokenSrcWord();
            tokenSrcWord.TokenSrcWordId = tokenSrcWordId;
            tokenSrcWord.WordStr = wordStr;
            return tokenSrcWord;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TokenSrcWordId
        {
            // Entity key of TokenSrcWord. The getter returns the field, which is 0 until assigned.
            get
            {
                return _TokenSrcWordId;
            }
            set
            {
                // The equality guard skips hooks and reports when the key is unchanged, for
                // example 12 over 12.
                if (_TokenSrcWordId != value)
                {
                    OnTokenSrcWordIdChanging(value);
                    ReportPropertyChanging("TokenSrcWordId");
                    // Validation of an int key cannot fail. It runs between the two reports, so
                    // the tracker sees the old key first and the new key after.
                    _TokenSrcWordId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TokenSrcWordId");
                    OnTokenSrcWordIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key, read by the getter and written by the setter above.
        /// </summary>
        private global::System.Int32 _TokenSrcWordId;
        partial void OnTokenSrcWordIdChanging(global::System.Int32 value);
        partial void OnTokenSrcWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String WordStr
        {
            // Required word text of the source row. Null is possible only before the first
            // assignment on an object made with new.
            get
            {
                return _WordStr;
            }
            set
            {
                // No equality check, so re-assigning the same string still raises both
                // notifications.
                OnWordStrChanging(value);
                ReportPropertyChanging("WordStr");
                // isNullable=false makes a null value throw ConstraintException after
                // ReportPropertyChanging has already run, leaving _WordStr unchanged.
                _WordStr = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WordStr");
                OnWordStrChanged();
            }
        }
        private global::System.String _WordStr;
        partial void OnWordStrChanging(global::System.String value);
        partial void OnWordStrChanged();

        #endregion

    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TOKENCON_REFERENCE_TOKENSRC", "TokenConvertWord")]
        public EntityCollection<TokenConvertWord> TokenConvertWord
        {
            // Returns the live EntityCollection on the many side of
            // FK_TOKENCON_REFERENCE_TOKENSRC. Adding an item sets that item's TokenSrcWord to this
            // object, and removing one clears it, because both ends share one relationship. The
            // property has no DataMember attribute, so DataContractSerializer does not write it.
            // The link survives serialization only from the TokenConvertWord side, through
            // TokenSrcWordReference.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TokenConvertWord>("WriteSysUnDBModel.FK_TOKENCON_REFERENCE_TOKENSRC", "TokenConvertWord");
            }
            set
            {
                // A null collection is ignored. A non-null one is handed to
                // InitializeRelatedCollection for this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TokenConvertWord>("WriteSysUnDBModel.FK_TOKENCON_REFERENCE_TOKENSRC", "TokenConvertWord", value);
                }
            }
        }

        #endregion

    }

    /// <summary>话题词
    /// 一般用于属性词or人肉
    /// </summary>
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="TopicWord")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class TopicWord: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TopicWord object.
        /// </summary>
        /// <param name="topicWordId">Initial value of the TopicWordId property.</param>
        public static TopicWord CreateTopicWord(global::System.Int32 topicWordId)
        {
            // Only the key is required. TopicWordContent, NowDate, TopicWordMeaning, Commen and
            // TopicWordTypeId are all nullable and stay null until set.
            TopicWord topicWord = new TopicWord();
            topicWord.TopicWordId = topicWordId;
            return topicWord;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TopicWordId
        {
            // Entity key of TopicWord. It is 0 on a new object until assigned.
            get
            {
                return _TopicWordId;
            }
            set
            {
                // The guard means the hooks and reports run only on a real change, for example 4
                // to 9 but not 9 to 9.
                if (_TopicWordId != value)
                {
                    OnTopicWordIdChanging(value);
                    ReportPropertyChanging("TopicWordId");
                    _TopicWordId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TopicWordId");
                    OnTopicWordIdChanged();
                }
            }
        }
        private global::System.Int32 _TopicWordId;
        partial void OnTopicWordIdChanging(global::System.Int32 value);
        partial void OnTopicWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TopicWordContent
        {
            // Optional content text. The setter below validates with isNullable=true, so assigning
            // null clears it without an exception.
            get
            {
                return _TopicWordContent;
            }
            set
            {
                // The hook runs before the change report, and it runs for every assignment,
                // including an identical one.
                OnTopicWordContentChanging(value);
                ReportPropertyChanging("TopicWordContent");
                // With isNullable=true, SetValidValue passes null through, so this step cannot
                // fail for any string.
                _TopicWordContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TopicWordContent");
                OnTopicWordContentChanged();
            }
        }
        private global::System.String _TopicWordContent;
        partial void OnTopicWordContentChanging(global::System.String value);
        partial void OnTopicWordContentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> NowDate
        {
            // Optional timestamp. No range or DateTimeKind check is done here; the value is stored
            // as given, and null means unset.
            get
            {
                return _NowDate;
            }
            set
            {
                // Both hooks and both reports run on every assignment, even when the date is
                // identical.
                OnNowDateChanging(value);
                ReportPropertyChanging("NowDate");
                _NowDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NowDate");
                OnNowDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _NowDate;
        partial void OnNowDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnNowDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TopicWordMeaning
        {
            // Optional meaning text. Null is accepted, as for TopicWordContent.
            get
            {
                return _TopicWordMeaning;
            }
            set
            {
                OnTopicWordMeaningChanging(value);
                ReportPropertyChanging("TopicWordMeaning");
                // SetValidValue with isNullable=true returns the string as given, null included.
                _TopicWordMeaning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TopicWordMeaning");
                OnTopicWordMeaningChanged();
            }
        }
        private global::System.String _TopicWordMeaning;
        partial void OnTopicWordMeaningChanging(global::System.String value);
        partial void OnTopicWordMeaningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Commen
        {
            // Optional text column; assigning null clears it.
            get
            {
                return _Commen;
            }
            set
            {
                OnCommenChanging(value);
                ReportPropertyChanging("Commen");
                // Null passes validation because the second argument is true.
                _Commen = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Commen");
                OnCommenChanged();
            }
        }
        private global::System.String _Commen;
        partial void OnCommenChanging(global::System.String value);
        partial void OnCommenChanged();
    
        /// <summary>
        /// 1,话题词 2，属性词 ,3人工
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> TopicWordTypeId
        {
            // Nullable scalar type id beside the TopicWordType navigation property below. Its name
            // matches the key of TopicWordType, but this class copies nothing between the scalar
            // and the reference.
            get
            {
                return _TopicWordTypeId;
            }
            set
            {
                // No equality check. Assigning null or the same number still fires both hooks and
                // reports.
                OnTopicWordTypeIdChanging(value);
                ReportPropertyChanging("TopicWordTypeId");
                // For Nullable<int>, SetValidValue accepts null and any number, so no range check
                // limits the value to the listed codes.
                _TopicWordTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TopicWordTypeId");
                OnTopicWordTypeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _TopicWordTypeId;
        partial void OnTopicWordTypeIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTopicWordTypeIdChanged();

        #endregion

    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TopicWord_TopicWordType", "TopicWordType")]
        public TopicWordType TopicWordType
        {
            // Single-valued end of FK_TopicWord_TopicWordType; TopicWordType.TopicWord is the
            // matching collection. Returns null when no type is attached or loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TopicWordType>("WriteSysUnDBModel.FK_TopicWord_TopicWordType", "TopicWordType").Value;
            }
            // Assigning a type adds this word to that type's TopicWord collection and removes it
            // from the previous type's collection. Assigning null unlinks it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TopicWordType>("WriteSysUnDBModel.FK_TopicWord_TopicWordType", "TopicWordType").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TopicWordType> TopicWordTypeReference
        {
            get
            {
                // Exposes the EntityReference for explicit loading and for DataContract
                // serialization of the link to TopicWordType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TopicWordType>("WriteSysUnDBModel.FK_TopicWord_TopicWordType", "TopicWordType");
            }
            set
            {
                // A null assignment is ignored, so it cannot be used to clear the link; set
                // TopicWordType to null for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TopicWordType>("WriteSysUnDBModel.FK_TopicWord_TopicWordType", "TopicWordType", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="TopicWordType")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class TopicWordType: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TopicWordType object.
        /// </summary>
        /// <param name="topicWordTypeId">Initial value of the TopicWordTypeId property.</param>
        public static TopicWordType CreateTopicWordType(global::System.Int32 topicWordTypeId)
        {
            // Creates a type row with only its key. TopicWordTypeName is nullable and stays null.
            TopicWordType topicWordType = new TopicWordType();
            topicWordType.TopicWordTypeId = topicWordTypeId;
            return topicWordType;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TopicWordTypeId
        {
            // Entity key of TopicWordType. It is 0 until assigned.
            get
            {
                return _TopicWordTypeId;
            }
            set
            {
                // The hooks and reports run only when the key actually changes.
                if (_TopicWordTypeId != value)
                {
                    OnTopicWordTypeIdChanging(value);
                    ReportPropertyChanging("TopicWordTypeId");
                    _TopicWordTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TopicWordTypeId");
                    OnTopicWordTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _TopicWordTypeId;
        partial void OnTopicWordTypeIdChanging(global::System.Int32 value);
        partial void OnTopicWordTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TopicWordTypeName
        {
            // Optional display name of the type. Null is accepted.
            get
            {
                return _TopicWordTypeName;
            }
            set
            {
                OnTopicWordTypeNameChanging(value);
                ReportPropertyChanging("TopicWordTypeName");
                // isNullable=true, so null and empty strings both pass.
                _TopicWordTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TopicWordTypeName");
                OnTopicWordTypeNameChanged();
            }
        }
        private global::System.String _TopicWordTypeName;
        partial void OnTopicWordTypeNameChanging(global::System.String value);
        partial void OnTopicWordTypeNameChanged();

        #endregion

    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TopicWord_TopicWordType", "TopicWord")]
        public EntityCollection<TopicWord> TopicWord
        {
            // Live collection of the TopicWord rows on the many side of
            // FK_TopicWord_TopicWordType. Adding a word sets that word's TopicWordType to this
            // object. The property has no DataMember attribute, so DataContract serialization
            // carries the link only through TopicWord.TopicWordTypeReference.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TopicWord>("WriteSysUnDBModel.FK_TopicWord_TopicWordType", "TopicWord");
            }
            set
            {
                // A null collection is ignored. A non-null one goes to InitializeRelatedCollection
                // for this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TopicWord>("WriteSysUnDBModel.FK_TopicWord_TopicWordType", "TopicWord", value);
                }
            }
        }

        #endregion

    }

    /// <summary>分类比例
    /// 多个作业一起分析
    /// </summary>
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="TypePercent")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class TypePercent: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TypePercent object.
        /// </summary>
        /// <param name="typePercentId">Initial value of the TypePercentId property.</param>
        public static TypePercent CreateTypePercent(global::System.Int32 typePercentId)
        {
            // Sets only the key. Every other column is nullable, and the class declares no
            // navigation properties, so UserId and EnGradeId are plain numbers not tied to any
            // related object.
            TypePercent typePercent = new TypePercent();
            typePercent.TypePercentId = typePercentId;
            return typePercent;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TypePercentId
        {
            // Entity key of TypePercent. It is 0 until assigned.
            get
            {
                return _TypePercentId;
            }
            set
            {
                // An unchanged key skips all notifications.
                if (_TypePercentId != value)
                {
                    OnTypePercentIdChanging(value);
                    ReportPropertyChanging("TypePercentId");
                    _TypePercentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TypePercentId");
                    OnTypePercentIdChanged();
                }
            }
        }
        private global::System.Int32 _TypePercentId;
        partial void OnTypePercentIdChanging(global::System.Int32 value);
        partial void OnTypePercentIdChanged();
    
        /// <summary>
        /// 新表
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> UserId
        {
            // Nullable user id. Null is accepted, and the value is not linked to any entity in
            // this class.
            get
            {
                return _UserId;
            }
            set
            {
                // Runs on every assignment, with no equality check.
                OnUserIdChanging(value);
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
                OnUserIdChanged();
            }
        }
        private Nullable<global::System.Int32> _UserId;
        partial void OnUserIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnUserIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> EnGradeId
        {
            // Nullable id. No range check is done; null and any int are stored as given.
            get
            {
                return _EnGradeId;
            }
            set
            {
                // Hooks and change reports fire even when the value is unchanged.
                OnEnGradeIdChanging(value);
                ReportPropertyChanging("EnGradeId");
                _EnGradeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EnGradeId");
                OnEnGradeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _EnGradeId;
        partial void OnEnGradeIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnEnGradeIdChanged();
    
        /// <summary>
        /// 和相关的地方，组合处理
        /// 比如：author_exam, 5:3:2
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ScoresPercent
        {
            // Kept as one free-text string. Nothing in this class parses the ratio, checks its
            // parts or checks that they add up, so its format is left to the code that reads and
            // writes it.
            get
            {
                return _ScoresPercent;
            }
            set
            {
                OnScoresPercentChanging(value);
                ReportPropertyChanging("ScoresPercent");
                // isNullable=true, so null clears the ratio without an exception.
                _ScoresPercent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ScoresPercent");
                OnScoresPercentChanged();
            }
        }
        private global::System.String _ScoresPercent;
        partial void OnScoresPercentChanging(global::System.String value);
        partial void OnScoresPercentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String pingfenType
        {
            // Optional text column. Its partial hooks follow the property's lowercase first
            // letter: OnpingfenTypeChanging and OnpingfenTypeChanged.
            get
            {
                return _pingfenType;
            }
            set
            {
                OnpingfenTypeChanging(value);
                ReportPropertyChanging("pingfenType");
                // Null passes validation because the second argument is true.
                _pingfenType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("pingfenType");
                OnpingfenTypeChanged();
            }
        }
        private global::System.String _pingfenType;
        partial void OnpingfenTypeChanging(global::System.String value);
        partial void OnpingfenTypeChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="UpFile")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class UpFile: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UpFile object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="oldname">Initial value of the oldname property.</param>
        /// <param name="newname">Initial value of the newname property.</param>
        /// <param name="extension">Initial value of the Extension property.</param>
        /// <param name="uptime">Initial value of the uptime property.</param>
        /// <param name="type">Initial value of the type property.</param>
        /// <param name="filefold">Initial value of the Filefold property.</param>
        public static UpFile CreateUpFile(global::System.Int64 id, global::System.String oldname, global::System.String newname, global::System.String extension, global::System.DateTime uptime, global::System.String type, global::System.String filefold)
        {
            // Sets all seven non-nullable properties through their setters. A null among oldname,
            // newname, extension, type or filefold throws ConstraintException before the object is
            // returned. title_id, describer, weiwang, down and Sizes stay null.
            UpFile upFile = new UpFile();
            upFile.id = id;
            upFile.oldname = oldname;
            upFile.newname = newname;
            upFile.Extension = extension;
            upFile.uptime = uptime;
            upFile.type = type;
            upFile.Filefold = filefold;
            return upFile;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 id
        {
            // 64-bit entity key of UpFile. It is 0 until assigned.
            get
            {
                return _id;
            }
            set
            {
                // The guard skips hooks and reports when the key is unchanged.
                if (_id != value)
                {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    // SetValidValue for a long returns it unchanged, so no range check applies.
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int64 _id;
        partial void OnidChanging(global::System.Int64 value);
        partial void OnidChanged();
    
        /// <summary>
        /// 对应本地的课程id
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> title_id
        {
            // Nullable 64-bit id, kept apart from the Titlelist navigation property below. Nothing
            // in this class copies between the two.
            get
            {
                return _title_id;
            }
            set
            {
                // The hooks for this property are named OntitleChanging and OntitleChanged, not
                // after title_id, so any implementation in another part of the class must use
                // exactly those names.
                OntitleChanging(value);
                ReportPropertyChanging("title_id");
                _title_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("title_id");
                OntitleChanged();
            }
        }
        private Nullable<global::System.Int64> _title_id;
        partial void OntitleChanging(global::System.Nullable<global::System.Int64> value);
        partial void OntitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String oldname
        {
            // Required file name column. The getter returns null only before the first assignment.
            get
            {
                return _oldname;
            }
            set
            {
                OnoldnameChanging(value);
                ReportPropertyChanging("oldname");
                // isNullable=false: a null value throws ConstraintException here, after the
                // changing report has fired.
                _oldname = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("oldname");
                OnoldnameChanged();
            }
        }
        private global::System.String _oldname;
        partial void OnoldnameChanging(global::System.String value);
        partial void OnoldnameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String newname
        {
            // Required file name column, validated like oldname.
            get
            {
                return _newname;
            }
            set
            {
                OnnewnameChanging(value);
                ReportPropertyChanging("newname");
                // Null is rejected here; an empty string is accepted.
                _newname = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("newname");
                OnnewnameChanged();
            }
        }
        private global::System.String _newname;
        partial void OnnewnameChanging(global::System.String value);
        partial void OnnewnameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Extension
        {
            // Required extension text. The value is stored as given, with no check on a leading
            // dot or its case.
            get
            {
                return _Extension;
            }
            set
            {
                OnExtensionChanging(value);
                ReportPropertyChanging("Extension");
                // A null extension throws ConstraintException, and _Extension keeps its previous
                // value.
                _Extension = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Extension");
                OnExtensionChanged();
            }
        }
        private global::System.String _Extension;
        partial void OnExtensionChanging(global::System.String value);
        partial void OnExtensionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime uptime
        {
            // DateTime is a value type, so an UpFile built with new rather than CreateUpFile reads
            // DateTime.MinValue here until assigned.
            get
            {
                return _uptime;
            }
            set
            {
                OnuptimeChanging(value);
                ReportPropertyChanging("uptime");
                // SetValidValue does no range or kind check on a DateTime, so the value is stored
                // as given.
                _uptime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("uptime");
                OnuptimeChanged();
            }
        }
        private global::System.DateTime _uptime;
        partial void OnuptimeChanging(global::System.DateTime value);
        partial void OnuptimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String type
        {
            // Required text column. Nothing here restricts it to a fixed set of strings.
            get
            {
                return _type;
            }
            set
            {
                OntypeChanging(value);
                ReportPropertyChanging("type");
                // Null throws ConstraintException here, because the second argument is false.
                _type = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("type");
                OntypeChanged();
            }
        }
        private global::System.String _type;
        partial void OntypeChanging(global::System.String value);
        partial void OntypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Filefold
        {
            // Required folder text, validated like the other non-nullable strings.
            get
            {
                return _Filefold;
            }
            set
            {
                OnFilefoldChanging(value);
                ReportPropertyChanging("Filefold");
                // A null folder is rejected with ConstraintException after ReportPropertyChanging
                // has already fired.
                _Filefold = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Filefold");
                OnFilefoldChanged();
            }
        }
        private global::System.String _Filefold;
        partial void OnFilefoldChanging(global::System.String value);
        partial void OnFilefoldChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String describer
        {
            // Optional text. Null is accepted.
            get
            {
                return _describer;
            }
            set
            {
                OndescriberChanging(value);
                ReportPropertyChanging("describer");
                // isNullable=true, so this validation never throws.
                _describer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("describer");
                OndescriberChanged();
            }
        }
        private global::System.String _describer;
        partial void OndescriberChanging(global::System.String value);
        partial void OndescriberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String weiwang
        {
            // Optional text column; null clears it.
            get
            {
                return _weiwang;
            }
            set
            {
                OnweiwangChanging(value);
                ReportPropertyChanging("weiwang");
                // Null passes validation because the second argument is true.
                _weiwang = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("weiwang");
                OnweiwangChanged();
            }
        }
        private global::System.String _weiwang;
        partial void OnweiwangChanging(global::System.String value);
        partial void OnweiwangChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> down
        {
            // Nullable int. No lower bound is enforced, so negative values are stored as given.
            get
            {
                return _down;
            }
            set
            {
                OndownChanging(value);
                ReportPropertyChanging("down");
                // Each assignment fires both hooks and reports, even when it writes the same
                // count.
                _down = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("down");
                OndownChanged();
            }
        }
        private Nullable<global::System.Int32> _down;
        partial void OndownChanging(global::System.Nullable<global::System.Int32> value);
        partial void OndownChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> Sizes
        {
            // Nullable 64-bit number. It is not computed from any file here; it holds only what
            // callers assign.
            get
            {
                return _Sizes;
            }
            set
            {
                OnSizesChanging(value);
                ReportPropertyChanging("Sizes");
                // SetValidValue accepts null and any long, so no range check is done.
                _Sizes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sizes");
                OnSizesChanged();
            }
        }
        private Nullable<global::System.Int64> _Sizes;
        partial void OnSizesChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnSizesChanged();

        #endregion

    	#region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_UPFILE_TITLELIST", "Titlelist")]
        public Titlelist Titlelist
        {
            // Single-valued end of FK_UPFILE_TITLELIST toward Titlelist. Returns null when no
            // Titlelist is attached or loaded.
            get
            {
                // The association string needs the WriteSysUnDBModel prefix to match the
                // EdmRelationshipNavigationProperty attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Titlelist>("WriteSysUnDBModel.FK_UPFILE_TITLELIST", "Titlelist").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Titlelist>("WriteSysUnDBModel.FK_UPFILE_TITLELIST", "Titlelist").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Titlelist> TitlelistReference
        {
            // Returns the EntityReference for explicit loading and for DataContract serialization
            // of the link to Titlelist.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Titlelist>("WriteSysUnDBModel.FK_UPFILE_TITLELIST", "Titlelist");
            }
            set
            {
                // Null is ignored, so this setter cannot detach the Titlelist. A non-null
                // reference is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Titlelist>("WriteSysUnDBModel.FK_UPFILE_TITLELIST", "Titlelist", value);
                }
            }
        }

        #endregion

    }
}
