/*
 * Maps the Department entity of WriteSysUnDBModel. It has an integer key, a required name, an
 * optional DepartmentDes text and a collection of Teacher entities linked through
 * FK_Teacher_Department. Values pass through setters that run partial hooks and change-tracker
 * notices around SetValidValue. The Teacher collection is looked up in the relationship manager on
 * every read instead of being held in a field.
 */
namespace WriteSysEntity.DB {

    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Department")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Department : EntityObject {

        #region Factory Method
    
        /// <summary>
        /// Create a new Department object.
        /// </summary>
        /// <param name="departmentID">Initial value of the DepartmentID property.</param>
        /// <param name="departmentName">Initial value of the DepartmentName property.</param>
        public static Department CreateDepartment(global::System.Int32 departmentID, global::System.String departmentName) {
            // Builds a detached Department from its key and name. For example, CreateDepartment(2,
            // null) sets DepartmentID to 2 and then throws from the DepartmentName setter, so the
            // half-built object is never returned.
            Department department = new Department();
            department.DepartmentID = departmentID;
            department.DepartmentName = departmentName;
            return department;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DepartmentID {
            get {
                return _DepartmentID;
            }
            set {
                // Equal values skip every step, so no hooks run and nothing is reported.
                if (_DepartmentID != value) {
                    OnDepartmentIDChanging(value);
                    ReportPropertyChanging("DepartmentID");
                    _DepartmentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DepartmentID");
                    OnDepartmentIDChanged();
                }
            }
        }
        private global::System.Int32 _DepartmentID;
        /// <summary>
        /// The DepartmentID setter calls these hooks only when the key actually changes.
        /// </summary>
        partial void OnDepartmentIDChanging(global::System.Int32 value);
        partial void OnDepartmentIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DepartmentName {
            get {
                return _DepartmentName;
            }
            set {
                OnDepartmentNameChanging(value);
                ReportPropertyChanging("DepartmentName");
                // Rejects null but accepts any other string, including an empty one.
                _DepartmentName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DepartmentName");
                OnDepartmentNameChanged();
            }
        }
        private global::System.String _DepartmentName;
        partial void OnDepartmentNameChanging(global::System.String value);
        partial void OnDepartmentNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DepartmentDes {
            get {
                return _DepartmentDes;
            }
            set {
                OnDepartmentDesChanging(value);
                ReportPropertyChanging("DepartmentDes");
                // This text is nullable, and SetValidValue with true returns it unchanged.
                _DepartmentDes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DepartmentDes");
                OnDepartmentDesChanged();
            }
        }
        private global::System.String _DepartmentDes;
        partial void OnDepartmentDesChanging(global::System.String value);
        partial void OnDepartmentDesChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Teacher_Department", "Teacher")]
        public EntityCollection<Teacher> Teacher {
            get {
                // Each Teacher in this collection is related to this Department through
                // FK_Teacher_Department. Adding one here changes the shared relationship, not a
                // private list.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Teacher>("WriteSysUnDBModel.FK_Teacher_Department", "Teacher");
            }
            set {
                // Null assignments are dropped without error, and a non-null collection is
                // installed with InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Teacher>("WriteSysUnDBModel.FK_Teacher_Department", "Teacher", value);
                }
            }
        }

        #endregion
    }
}
