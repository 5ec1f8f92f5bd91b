/*
 * ClauseExample is an Entity Framework entity for the ClauseExample type of WriteSysUnDBModel. It
 * is keyed by ClauseExampleId and holds optional example text, a non-nullable ClauseSentWordId
 * number and a ClauseSentWord navigation over association FK_ClauseExample_ClauseSentWord. Each
 * setter reports its write to the change tracker. The navigation goes through the
 * RelationshipManager inherited from EntityObject, and CreateClauseExample fills both non-nullable
 * integers.
 */
namespace WriteSysEntity.DB {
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
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ClauseExample")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ClauseExample : EntityObject {
        /// <summary>
        /// Create a new ClauseExample object.
        /// </summary>
        /// <param name="clauseExampleId">Initial value of the ClauseExampleId property.</param>
        /// <param name="clauseSentWordId">Initial value of the ClauseSentWordId property.</param>
        public static ClauseExample CreateClauseExample(global::System.Int32 clauseExampleId, global::System.Int32 clauseSentWordId) {
            // Both ints are non-nullable, so the factory takes both. It only stores
            // ClauseSentWordId as a number and neither loads nor assigns the ClauseSentWord
            // navigation.
            ClauseExample clauseExample = new ClauseExample();
            clauseExample.ClauseExampleId = clauseExampleId;
            clauseExample.ClauseSentWordId = clauseSentWordId;
            return clauseExample;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ClauseExampleId {
            get {
                return _ClauseExampleId;
            }
            set {
                // The key is reported only when it really changes, since a reported key change on
                // an unchanged or modified tracked entity makes Entity Framework throw. Example:
                // assigning 12 when ClauseExampleId is already 12 raises no notifications.
                if (_ClauseExampleId != value) {
                    ReportPropertyChanging("ClauseExampleId");
                    _ClauseExampleId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClauseExampleId");
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It stays 0 until assigned.
        /// </summary>
        private global::System.Int32 _ClauseExampleId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ClauseSentWordId {
            get {
                return _ClauseSentWordId;
            }
            set {
                // ClauseSentWordId is not part of the key, so it reports unconditionally, even
                // when the value is unchanged.
                ReportPropertyChanging("ClauseSentWordId");
                _ClauseSentWordId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClauseSentWordId");
            }
        }
        private global::System.Int32 _ClauseSentWordId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ClauseExampleText {
            get {
                return _ClauseExampleText;
            }
            set {
                ReportPropertyChanging("ClauseExampleText");
                // The true argument marks the text nullable, so null is stored rather than
                // rejected with a ConstraintException.
                _ClauseExampleText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClauseExampleText");
            }
        }
        private global::System.String _ClauseExampleText;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ClauseExample_ClauseSentWord", "ClauseSentWord")]
        public ClauseSentWord ClauseSentWord {
            get {
                // Value is null while the referenced ClauseSentWord is not loaded or attached.
                // Reading or setting it here does not touch the ClauseSentWordId field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClauseSentWord>("WriteSysUnDBModel.FK_ClauseExample_ClauseSentWord", "ClauseSentWord").Value;
            }
            // Writing goes through the same EntityReference, so the assignment is recorded as a
            // relationship change.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClauseSentWord>("WriteSysUnDBModel.FK_ClauseExample_ClauseSentWord", "ClauseSentWord").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ClauseSentWord> ClauseSentWordReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClauseSentWord>("WriteSysUnDBModel.FK_ClauseExample_ClauseSentWord", "ClauseSentWord");
            }
            set {
                // Assigning null does nothing. A non-null EntityReference is installed with
                // InitializeRelatedReference, which lets the DataMember-serialized reference be
                // restored.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ClauseSentWord>("WriteSysUnDBModel.FK_ClauseExample_ClauseSentWord", "ClauseSentWord", value);
                }
            }
        }
    }
}
