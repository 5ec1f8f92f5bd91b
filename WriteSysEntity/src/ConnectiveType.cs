/*
 * Maps the ConnectiveType entity of WriteSysUnDBModel. It has an integer key, a required name, and
 * a collection of Connective entities on the other end of FK_CONNECTI_RELATIONS_CONNECTI. The
 * collection is fetched from the relationship manager on every read, and it names the same
 * association as Connective's ConnectiveType property, so both refer to one relationship from its
 * two ends.
 */
namespace WriteSysEntity.DB {

    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ConnectiveType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ConnectiveType : EntityObject {

        #region Factory Method
    
        /// <summary>
        /// Create a new ConnectiveType object.
        /// </summary>
        /// <param name="connectiveTypeID">Initial value of the ConnectiveTypeID property.</param>
        /// <param name="connectiveTypeName">Initial value of the ConnectiveTypeName property.</param>
        public static ConnectiveType CreateConnectiveType(global::System.Int32 connectiveTypeID, global::System.String connectiveTypeName) {
            // Both arguments are required. A null name throws from the ConnectiveTypeName setter,
            // because that setter validates with nullability false.
            ConnectiveType connectiveType = new ConnectiveType();
            connectiveType.ConnectiveTypeID = connectiveTypeID;
            connectiveType.ConnectiveTypeName = connectiveTypeName;
            return connectiveType;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConnectiveTypeID {
            get {
                return _ConnectiveTypeID;
            }
            set {
                // Setting the current key again does nothing: no hooks run and no notices are
                // sent.
                if (_ConnectiveTypeID != value) {
                    OnConnectiveTypeIDChanging(value);
                    ReportPropertyChanging("ConnectiveTypeID");
                    _ConnectiveTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConnectiveTypeID");
                    OnConnectiveTypeIDChanged();
                }
            }
        }
        private global::System.Int32 _ConnectiveTypeID;
        partial void OnConnectiveTypeIDChanging(global::System.Int32 value);
        partial void OnConnectiveTypeIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ConnectiveTypeName {
            get {
                return _ConnectiveTypeName;
            }
            set {
                OnConnectiveTypeNameChanging(value);
                ReportPropertyChanging("ConnectiveTypeName");
                // Only null is rejected here. An empty string passes, because SetValidValue checks
                // strings for null and nothing else.
                _ConnectiveTypeName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConnectiveTypeName");
                OnConnectiveTypeNameChanged();
            }
        }
        private global::System.String _ConnectiveTypeName;
        partial void OnConnectiveTypeNameChanging(global::System.String value);
        partial void OnConnectiveTypeNameChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CONNECTI_RELATIONS_CONNECTI", "Connective")]
        public EntityCollection<Connective> Connective {
            get {
                // Returns the live collection for this association. Adding or removing Connective
                // items through it changes the relationship itself, not a copy of it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Connective>("WriteSysUnDBModel.FK_CONNECTI_RELATIONS_CONNECTI", "Connective");
            }
            set {
                // Null assignments are ignored, so this setter cannot clear the collection.
                // Removing items has to go through the collection itself.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Connective>("WriteSysUnDBModel.FK_CONNECTI_RELATIONS_CONNECTI", "Connective", value);
                }
            }
        }

        #endregion
    }
}
