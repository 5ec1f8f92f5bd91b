/*
 * ClassSet is an Entity Framework entity for the ClassSet type of WriteSysUnDBModel. It has an
 * integer key, a required ClassName, an optional ClassDes, and three one-to-many collections of
 * Student, TeachClass and TeachExerClass rows. Scalar setters notify the change tracker around
 * each write. The collection properties return EntityCollection objects owned by the inherited
 * RelationshipManager, and adding or removing items there is what changes the relationships.
 * CreateClassSet builds an instance that already fills both non-nullable members.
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
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ClassSet")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ClassSet : EntityObject {
        /// <summary>
        /// Create a new ClassSet object.
        /// </summary>
        /// <param name="classSetID">Initial value of the ClassSetID property.</param>
        /// <param name="className">Initial value of the ClassName property.</param>
        public static ClassSet CreateClassSet(global::System.Int32 classSetID, global::System.String className) {
            // Both parameters are required because ClassSetID is the key and ClassName is not
            // nullable. A null className makes the ClassName setter throw during this call, so no
            // instance is returned.
            ClassSet classSet = new ClassSet();
            classSet.ClassSetID = classSetID;
            classSet.ClassName = className;
            return classSet;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ClassSetID {
            get {
                return _ClassSetID;
            }
            set {
                // The change is reported only when the key differs, because Entity Framework
                // throws when a key change is reported for an entity it tracks as unchanged or
                // modified. Example: assigning 3 when ClassSetID is already 3 raises nothing.
                if (_ClassSetID != value) {
                    ReportPropertyChanging("ClassSetID");
                    _ClassSetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClassSetID");
                }
            }
        }
        private global::System.Int32 _ClassSetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ClassName {
            get {
                return _ClassName;
            }
            set {
                ReportPropertyChanging("ClassName");
                // With false, null is rejected and SetValidValue throws a ConstraintException.
                // ReportPropertyChanging has already run by then, so a listener can see a changing
                // notification with no matching changed one, and the field keeps its old value.
                _ClassName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ClassName");
            }
        }
        private global::System.String _ClassName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ClassDes {
            get {
                return _ClassDes;
            }
            set {
                ReportPropertyChanging("ClassDes");
                // ClassDes is nullable, so true lets null through unchanged.
                _ClassDes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClassDes");
            }
        }
        private global::System.String _ClassDes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_STUDENT_RELATIONS_CLASSSET", "Student")]
        public EntityCollection<Student> Student {
            get {
                // Returns the live collection for FK_STUDENT_RELATIONS_CLASSSET. It is empty until
                // related Student rows are loaded or added, and edits made to it are tracked as
                // relationship changes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Student>("WriteSysUnDBModel.FK_STUDENT_RELATIONS_CLASSSET", "Student");
            }
            set {
                // Assigning null does nothing. A non-null collection is installed with
                // InitializeRelatedCollection instead of replacing the existing one item by item.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Student>("WriteSysUnDBModel.FK_STUDENT_RELATIONS_CLASSSET", "Student", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TEACHCLA_RELATIONS_CLASSSET", "TeachClass")]
        public EntityCollection<TeachClass> TeachClass {
            get {
                // Uses the same pattern for TeachClass rows over FK_TEACHCLA_RELATIONS_CLASSSET.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachClass>("WriteSysUnDBModel.FK_TEACHCLA_RELATIONS_CLASSSET", "TeachClass");
            }
            set {
                // Assigning null is ignored here as well, so this setter cannot clear the
                // collection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachClass>("WriteSysUnDBModel.FK_TEACHCLA_RELATIONS_CLASSSET", "TeachClass", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerClass_ClassSet", "TeachExerClass")]
        public EntityCollection<TeachExerClass> TeachExerClass {
            get {
                // Uses the same pattern for TeachExerClass rows over FK_TeachExerClass_ClassSet.
                // The collection lives in the RelationshipManager, not in a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExerClass>("WriteSysUnDBModel.FK_TeachExerClass_ClassSet", "TeachExerClass");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExerClass>("WriteSysUnDBModel.FK_TeachExerClass_ClassSet", "TeachExerClass", value);
                }
            }
        }
    }
}
