/*
 * Maps one row of the ConfusedWordLib entity onto an Entity Framework EntityObject with an integer
 * key, a nullable Word string, a nullable ConfusedWordMeanId and one related ConfusedWordMean.
 * Scalar setters store values through SetValidValue and report each write to change tracking
 * through ReportPropertyChanging and ReportPropertyChanged, wrapped by partial Changing and
 * Changed hooks. The related ConfusedWordMean is reached only through the RelationshipManager by
 * relationship name and role, either as the entity itself or as its EntityReference.
 */
namespace WriteSysEntity.DB
{
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="ConfusedWordLib")]
    public partial class ConfusedWordLib : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ConfusedWordLib object.
        /// </summary>
        /// <param name="confusedWordId">Initial value of the ConfusedWordId property.</param>
        public static ConfusedWordLib CreateConfusedWordLib(int confusedWordId)
        {
            // Only the key is required, and Word and ConfusedWordMeanId stay null. For example,
            // CreateConfusedWordLib(7) yields an object with key 7 and both other properties null.
            ConfusedWordLib confusedWordLib = new ConfusedWordLib();
            // Passing 0 matches the field's default, so the setter's equality check skips the
            // hooks and change reports.
            confusedWordLib.ConfusedWordId = confusedWordId;
            return confusedWordLib;
        }
        /// <summary>
        /// There are no comments for ConfusedWordId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ConfusedWordId
        {
            get
            {
                return _ConfusedWordId;
            }
            set
            {
                // Reassigning the current key does nothing. Any different value runs the Changing
                // hook, the report, the store, the second report and the Changed hook, in that
                // order.
                if (_ConfusedWordId != value)
                {
                    OnConfusedWordIdChanging(value);
                    ReportPropertyChanging("ConfusedWordId");
                    _ConfusedWordId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfusedWordId");
                    OnConfusedWordIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; its default of 0 is what the setter compares against on a new
        /// object.
        /// </summary>
        private int _ConfusedWordId;
        partial void OnConfusedWordIdChanging(int value);
        partial void OnConfusedWordIdChanged();
    
        /// <summary>
        /// There are no comments for Word in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Word
        {
            get
            {
                return _Word;
            }
            set
            {
                // This setter has no equality check, so writing the same string again still fires
                // both hooks and both reports.
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                // Passing true lets SetValidValue accept null, matching IsNullable=true on this
                // property.
                _Word = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        private string _Word;
        partial void OnWordChanging(string value);
        partial void OnWordChanged();
    
        /// <summary>
        /// There are no comments for ConfusedWordMeanId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ConfusedWordMeanId
        {
            get
            {
                return _ConfusedWordMeanId;
            }
            set
            {
                // The hooks and reports take a Nullable<int>, so a null value passes through the
                // whole sequence.
                OnConfusedWordMeanIdChanging(value);
                ReportPropertyChanging("ConfusedWordMeanId");
                _ConfusedWordMeanId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfusedWordMeanId");
                OnConfusedWordMeanIdChanged();
            }
        }
        /// <summary>
        /// Holds the stored ConfusedWordMeanId; nothing in this class ties it to the
        /// ConfusedWordMean navigation property.
        /// </summary>
        private global::System.Nullable<int> _ConfusedWordMeanId;
        partial void OnConfusedWordMeanIdChanging(global::System.Nullable<int> value);
        partial void OnConfusedWordMeanIdChanged();

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for ConfusedWordMean in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordMean")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ConfusedWordMean ConfusedWordMean
        {
            get
            {
                // Returns Value of the EntityReference kept for
                // FK_ConfusedWordLib_ConfusedWordMean, so it always agrees with
                // ConfusedWordMeanReference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConfusedWordMean>("WriteSysUnDBModel.FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordMean").Value;
            }
            // Sets Value on that EntityReference; unlike the Reference setter, it does not filter
            // out null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConfusedWordMean>("WriteSysUnDBModel.FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordMean").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for ConfusedWordMean in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ConfusedWordMean> ConfusedWordMeanReference
        {
            get
            {
                // Gives callers the EntityReference itself, which carries DataMember, while
                // ConfusedWordMean is marked XmlIgnore and SoapIgnore.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConfusedWordMean>("WriteSysUnDBModel.FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordMean");
            }
            set
            {
                // A null assignment is ignored; otherwise InitializeRelatedReference attaches the
                // given reference under the same relationship and role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ConfusedWordMean>("WriteSysUnDBModel.FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordMean", value);
                }
            }
        }

        #endregion

    }
}
