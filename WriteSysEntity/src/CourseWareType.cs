/*
 * Maps the CourseWareType entity of WriteSysUnDBModel. It has an integer key named CourseTypeID,
 * an optional name, an optional SysUserID, a collection of CourseWare entities and a link to one
 * Teacher. The CourseWare collection and CourseWare's CourseWareType property both use
 * FK_CourseWare_CourseType, so they name the same relationship from its two ends. The Teacher link
 * uses FK_CourseType_Teacher, which is a different association from the one CourseWare uses for
 * its own Teacher.
 */
namespace WriteSysEntity.DB {

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="CourseWareType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CourseWareType : EntityObject {

        #region Factory Method
    
        /// <summary>
        /// Create a new CourseWareType object.
        /// </summary>
        /// <param name="courseTypeID">Initial value of the CourseTypeID property.</param>
        public static CourseWareType CreateCourseWareType(global::System.Int32 courseTypeID) {
            // Only the key is required, because CourseTypeName is nullable in the model. For
            // example, CreateCourseWareType(0) returns an object with key 0 and raises no notices,
            // because the key setter sees no change from the default.
            CourseWareType courseWareType = new CourseWareType();
            courseWareType.CourseTypeID = courseTypeID;
            return courseWareType;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CourseTypeID {
            get {
                return _CourseTypeID;
            }
            set {
                // A changed key is reported to the change tracker, and an equal key is skipped, so
                // reassigning the same number causes no hook calls.
                if (_CourseTypeID != value) {
                    OnCourseTypeIDChanging(value);
                    ReportPropertyChanging("CourseTypeID");
                    _CourseTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseTypeID");
                    OnCourseTypeIDChanged();
                }
            }
        }
        private global::System.Int32 _CourseTypeID;
        partial void OnCourseTypeIDChanging(global::System.Int32 value);
        partial void OnCourseTypeIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CourseTypeName {
            get {
                return _CourseTypeName;
            }
            set {
                OnCourseTypeNameChanging(value);
                ReportPropertyChanging("CourseTypeName");
                // Unlike the required names in ConnectiveType and Department, this name is
                // nullable, so null is stored without error.
                _CourseTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CourseTypeName");
                OnCourseTypeNameChanged();
            }
        }
        private global::System.String _CourseTypeName;
        partial void OnCourseTypeNameChanging(global::System.String value);
        partial void OnCourseTypeNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserID {
            get {
                return _SysUserID;
            }
            set {
                OnSysUserIDChanging(value);
                ReportPropertyChanging("SysUserID");
                // Null stays null. The setter only stores the number and performs no lookup.
                _SysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
                OnSysUserIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SysUserID;
        partial void OnSysUserIDChanging(Nullable<global::System.Int32> value);
        partial void OnSysUserIDChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CourseWare_CourseType", "CourseWare")]
        public EntityCollection<CourseWare> CourseWare {
            get {
                // Read from the relationship manager each time. The items are the CourseWare
                // entities related here through FK_CourseWare_CourseType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CourseWare>("WriteSysUnDBModel.FK_CourseWare_CourseType", "CourseWare");
            }
            set {
                // Null leaves the collection as it is, so this setter cannot clear it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CourseWare>("WriteSysUnDBModel.FK_CourseWare_CourseType", "CourseWare", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CourseType_Teacher", "Teacher")]
        public Teacher Teacher {
            get {
                // Null when no Teacher is related or the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_CourseType_Teacher", "Teacher").Value;
            }
            // Assigning replaces the linked Teacher, and null removes the link.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_CourseType_Teacher", "Teacher").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teacher> TeacherReference {
            get {
                // Returns the raw EntityReference for the Teacher end. It is kept in data-contract
                // serialization through DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_CourseType_Teacher", "Teacher");
            }
            set {
                // A null reference is ignored rather than clearing the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teacher>("WriteSysUnDBModel.FK_CourseType_Teacher", "Teacher", value);
                }
            }
        }

        #endregion
    }
}
