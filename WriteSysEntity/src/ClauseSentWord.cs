/*
 * Maps one row of the WriteSysUnDBModel ClauseSentWord entity onto an Entity Framework
 * EntityObject. It holds an integer key, an integer ClauseTypeId, nullable text, a collection of
 * related ClauseExample entities and one related ClauseSentType. Every scalar setter runs the same
 * sequence: a partial Changing hook, ReportPropertyChanging, storing the value through
 * SetValidValue, ReportPropertyChanged, then a partial Changed hook, so change tracking sees each
 * write. Navigation properties keep no fields of their own; they read and write through the
 * RelationshipManager, keyed by relationship name and target role.
 */
namespace WriteSysEntity.DB
{
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="ClauseSentWord")]
    public partial class ClauseSentWord : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ClauseSentWord object.
        /// </summary>
        /// <param name="clauseSentWordId">Initial value of the ClauseSentWordId property.</param>
        /// <param name="clauseTypeId">Initial value of the ClauseTypeId property.</param>
        public static ClauseSentWord CreateClauseSentWord(int clauseSentWordId, int clauseTypeId)
        {
            // The factory fills only the two non-nullable properties, and ClauseSentWordText stays
            // null until set. For example, CreateClauseSentWord(5, 2) yields key 5, ClauseTypeId 2
            // and null text.
            ClauseSentWord clauseSentWord = new ClauseSentWord();
            // The field starts at 0, so passing 0 as the id makes the setter's inequality check
            // skip all hooks and change reports. Any other value goes through the full change
            // sequence.
            clauseSentWord.ClauseSentWordId = clauseSentWordId;
            clauseSentWord.ClauseTypeId = clauseTypeId;
            return clauseSentWord;
        }
        /// <summary>
        /// There are no comments for ClauseSentWordId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ClauseSentWordId
        {
            get
            {
                return _ClauseSentWordId;
            }
            set
            {
                // Only the key setter compares before writing: reassigning the current value does
                // nothing, with no hooks or change reports.
                if (_ClauseSentWordId != value)
                {
                    // The Changing hook runs before the tracker is told and the Changed hook after
                    // the field is stored. A call to a partial hook that no other part of this
                    // partial class implements has no effect.
                    OnClauseSentWordIdChanging(value);
                    // ReportPropertyChanging has to come before the field write and
                    // ReportPropertyChanged after it, each naming the property being changed.
                    ReportPropertyChanging("ClauseSentWordId");
                    _ClauseSentWordId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClauseSentWordId");
                    OnClauseSentWordIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; on a new object its default of 0 is what the setter's
        /// inequality check compares against.
        /// </summary>
        private int _ClauseSentWordId;
        partial void OnClauseSentWordIdChanging(int value);
        partial void OnClauseSentWordIdChanged();
    
        /// <summary>
        /// There are no comments for ClauseTypeId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ClauseTypeId
        {
            get
            {
                return _ClauseTypeId;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check, so assigning the same
                // value still raises both hooks and both change reports.
                OnClauseTypeIdChanging(value);
                ReportPropertyChanging("ClauseTypeId");
                _ClauseTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClauseTypeId");
                OnClauseTypeIdChanged();
            }
        }
        private int _ClauseTypeId;
        partial void OnClauseTypeIdChanging(int value);
        partial void OnClauseTypeIdChanged();
    
        /// <summary>
        /// There are no comments for ClauseSentWordText in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ClauseSentWordText
        {
            get
            {
                return _ClauseSentWordText;
            }
            set
            {
                OnClauseSentWordTextChanging(value);
                ReportPropertyChanging("ClauseSentWordText");
                // The second argument true lets SetValidValue accept null, matching
                // IsNullable=true on this property.
                _ClauseSentWordText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClauseSentWordText");
                OnClauseSentWordTextChanged();
            }
        }
        /// <summary>
        /// Null until assigned, since the factory does not set it.
        /// </summary>
        private string _ClauseSentWordText;
        partial void OnClauseSentWordTextChanging(string value);
        partial void OnClauseSentWordTextChanged();

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for ClauseExample in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ClauseExample_ClauseSentWord", "ClauseExample")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ClauseExample> ClauseExample
        {
            get
            {
                // Returns the collection that the RelationshipManager keeps for this relationship
                // and role; no field in this class holds it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ClauseExample>("WriteSysUnDBModel.FK_ClauseExample_ClauseSentWord", "ClauseExample");
            }
            set
            {
                // A null assignment is ignored, which leaves the current collection in place; a
                // non-null one is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ClauseExample>("WriteSysUnDBModel.FK_ClauseExample_ClauseSentWord", "ClauseExample", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for ClauseSentType in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ClauseSentWord_ClauseSentType", "ClauseSentType")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ClauseSentType ClauseSentType
        {
            get
            {
                // Reads Value of the same EntityReference that ClauseSentTypeReference exposes, so
                // both properties see one related ClauseSentType.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClauseSentType>("WriteSysUnDBModel.FK_ClauseSentWord_ClauseSentType", "ClauseSentType").Value;
            }
            // Assigning here, null included, sets Value on that EntityReference directly, unlike
            // ClauseSentTypeReference, whose setter ignores null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClauseSentType>("WriteSysUnDBModel.FK_ClauseSentWord_ClauseSentType", "ClauseSentType").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for ClauseSentType in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ClauseSentType> ClauseSentTypeReference
        {
            get
            {
                // Exposes the EntityReference itself, which carries DataMember, while
                // ClauseSentType is marked XmlIgnore and SoapIgnore.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClauseSentType>("WriteSysUnDBModel.FK_ClauseSentWord_ClauseSentType", "ClauseSentType");
            }
            set
            {
                // Null is ignored here; a non-null reference is passed to
                // InitializeRelatedReference for this relationship and role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ClauseSentType>("WriteSysUnDBModel.FK_ClauseSentWord_ClauseSentType", "ClauseSentType", value);
                }
            }
        }

        #endregion

    }
}
