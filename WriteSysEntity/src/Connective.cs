/*
 * Maps the Connective entity of WriteSysUnDBModel to an Entity Framework EntityObject. It has an
 * integer key, a required Word string, an optional ConnectiveTypeID number and a navigation link
 * to one ConnectiveType. Scalar values live in private fields, and each setter wraps the store
 * with partial hooks and change-tracker reports. The ConnectiveType link lives in the relationship
 * manager under FK_CONNECTI_RELATIONS_CONNECTI, the same association name that ConnectiveType uses
 * for its Connective collection.
 */
namespace WriteSysEntity.DB {

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Connective")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Connective : EntityObject {

        #region Factory Method
    
        /// <summary>
        /// Create a new Connective object.
        /// </summary>
        /// <param name="connectiveID">Initial value of the ConnectiveID property.</param>
        /// <param name="word">Initial value of the Word property.</param>
        public static Connective CreateConnective(global::System.Int32 connectiveID, global::System.String word) {
            // Sets both non-nullable properties in turn. For example, CreConnective(1, null) is
            // not a valid name; CreateConnective(1, null) sets the key to 1 and then throws from
            // the Word setter, so no object is returned.
            Connective connective = new Connective();
            connective.ConnectiveID = connectiveID;
            connective.Word = word;
            return connective;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConnectiveID {
            get {
                return _ConnectiveID;
            }
            set {
                // An equal value skips the hooks and the notices entirely. A different value goes
                // through all five steps in order.
                if (_ConnectiveID != value) {
                    OnConnectiveIDChanging(value);
                    ReportPropertyChanging("ConnectiveID");
                    _ConnectiveID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConnectiveID");
                    OnConnectiveIDChanged();
                }
            }
        }
        private global::System.Int32 _ConnectiveID;
        partial void OnConnectiveIDChanging(global::System.Int32 value);
        partial void OnConnectiveIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ConnectiveTypeID {
            get {
                return _ConnectiveTypeID;
            }
            set {
                OnConnectiveTypeIDChanging(value);
                ReportPropertyChanging("ConnectiveTypeID");
                // For a Nullable<int>, SetValidValue returns the value as given, null included.
                // This setter changes only the number and does not touch the ConnectiveType link
                // below.
                _ConnectiveTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConnectiveTypeID");
                OnConnectiveTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ConnectiveTypeID;
        partial void OnConnectiveTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnConnectiveTypeIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Word {
            get {
                return _Word;
            }
            set {
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                // Passing false makes SetValidValue throw on null. By then OnWordChanging and
                // ReportPropertyChanging have already run, so _Word keeps its old value even
                // though the tracker was told a change was starting.
                _Word = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        private global::System.String _Word;
        /// <summary>
        /// These hooks run on every Word assignment, even when the new string equals the old one.
        /// </summary>
        partial void OnWordChanging(global::System.String value);
        partial void OnWordChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CONNECTI_RELATIONS_CONNECTI", "ConnectiveType")]
        public ConnectiveType ConnectiveType {
            get {
                // Returns the reference's Value, which is null when no ConnectiveType is related
                // or the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConnectiveType>("WriteSysUnDBModel.FK_CONNECTI_RELATIONS_CONNECTI", "ConnectiveType").Value;
            }
            // Assigning a ConnectiveType replaces the current one on this reference. Assigning
            // null removes the link, whereas a null given to ConnectiveTypeReference is ignored.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConnectiveType>("WriteSysUnDBModel.FK_CONNECTI_RELATIONS_CONNECTI", "ConnectiveType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ConnectiveType> ConnectiveTypeReference {
            get {
                // Exposes the EntityReference itself, so callers can reach its EntityKey or Load.
                // It carries DataMember, while the entity-typed property above has none and is
                // also ignored by XML and SOAP serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConnectiveType>("WriteSysUnDBModel.FK_CONNECTI_RELATIONS_CONNECTI", "ConnectiveType");
            }
            set {
                // A null value is skipped. A non-null reference is installed with
                // InitializeRelatedReference instead of having its Value copied.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ConnectiveType>("WriteSysUnDBModel.FK_CONNECTI_RELATIONS_CONNECTI", "ConnectiveType", value);
                }
            }
        }

        #endregion
    }
}
