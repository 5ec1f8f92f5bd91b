/*
 * ClauseSentType is an Entity Framework entity for the ClauseSentType type of WriteSysUnDBModel.
 * It has an integer key, an optional type name, and the collection of ClauseSentWord rows linked
 * through FK_ClauseSentWord_ClauseSentType. Writes go through the change notifications inherited
 * from EntityObject, and the collection is owned by the RelationshipManager rather than stored in
 * a field.
 */
namespace WriteSysEntity.DB {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ClauseSentType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ClauseSentType : EntityObject {
        /// <summary>
        /// Create a new ClauseSentType object.
        /// </summary>
        /// <param name="clauseTypeId">Initial value of the ClauseTypeId property.</param>
        public static ClauseSentType CreateClauseSentType(global::System.Int32 clauseTypeId) {
            // Only the key is set. ClauseTypeName starts as null, which the model permits.
            ClauseSentType clauseSentType = new ClauseSentType();
            clauseSentType.ClauseTypeId = clauseTypeId;
            return clauseSentType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ClauseTypeId {
            get {
                return _ClauseTypeId;
            }
            set {
                // The guard skips the notifications when the id is unchanged, because reporting a
                // key change on a tracked unchanged or modified entity makes Entity Framework
                // throw.
                if (_ClauseTypeId != value) {
                    ReportPropertyChanging("ClauseTypeId");
                    _ClauseTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClauseTypeId");
                }
            }
        }
        private global::System.Int32 _ClauseTypeId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ClauseTypeName {
            get {
                return _ClauseTypeName;
            }
            set {
                ReportPropertyChanging("ClauseTypeName");
                // The true argument lets a null name through without a ConstraintException.
                _ClauseTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClauseTypeName");
            }
        }
        private global::System.String _ClauseTypeName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ClauseSentWord_ClauseSentType", "ClauseSentWord")]
        public EntityCollection<ClauseSentWord> ClauseSentWord {
            get {
                // Returns the live collection of ClauseSentWord rows for this type. It is empty
                // until they are loaded or added, and each change to it is tracked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ClauseSentWord>("WriteSysUnDBModel.FK_ClauseSentWord_ClauseSentType", "ClauseSentWord");
            }
            set {
                // Assigning null is ignored. A non-null collection is installed with
                // InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ClauseSentWord>("WriteSysUnDBModel.FK_ClauseSentWord_ClauseSentType", "ClauseSentWord", value);
                }
            }
        }
    }
}
