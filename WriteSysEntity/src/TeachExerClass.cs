/*
 * Represents one row linking a TeachExer to a ClassSet in the same ObjectContext model.
 * TeachExerClassId is the key, and TeachExerId and ClassSetId hold the two linked ids as plain
 * integers, while the ClassSet and TeachExer navigation properties reach the related entities
 * through the RelationshipManager. Setters follow the same Changing, validate, Changed sequence as
 * TeachExer. CreateTeachExerClass fills all three integer columns at once.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="TeachExerClass")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TeachExerClass : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TeachExerClass object.
        /// </summary>
        /// <param name="teachExerClassId">Initial value of the TeachExerClassId property.</param>
        /// <param name="teachExerId">Initial value of the TeachExerId property.</param>
        /// <param name="classSetId">Initial value of the ClassSetId property.</param>
        public static TeachExerClass CreateTeachExerClass(global::System.Int32 teachExerClassId, global::System.Int32 teachExerId, global::System.Int32 classSetId)
        {
            // The object is built detached. All three ids are non-nullable ints, so nothing here
            // is null-checked, and 0 is accepted for each.
            TeachExerClass teachExerClass = new TeachExerClass();
            teachExerClass.TeachExerClassId = teachExerClassId;
            // TeachExerId is stored only as a number. This factory neither looks up nor attaches
            // the TeachExer with that id, so the TeachExer navigation property stays empty until
            // it is set or loaded.
            teachExerClass.TeachExerId = teachExerId;
            teachExerClass.ClassSetId = classSetId;
            return teachExerClass;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TeachExerClassId
        {
            get
            {
                return _TeachExerClassId;
            }
            set
            {
                // Only the key setter compares first. Setting TeachExerClassId to 3 when it
                // already holds 3 raises no events, so no key change is reported on a tracked row.
                if (_TeachExerClassId != value)
                {
                    ReportPropertyChanging("TeachExerClassId");
                    _TeachExerClassId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TeachExerClassId");
                }
            }
        }
        private global::System.Int32 _TeachExerClassId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TeachExerId
        {
            get
            {
                return _TeachExerId;
            }
            set
            {
                // This setter reports even when the new id equals the old one, unlike the key
                // setter above.
                ReportPropertyChanging("TeachExerId");
                _TeachExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeachExerId");
            }
        }
        private global::System.Int32 _TeachExerId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ClassSetId
        {
            get
            {
                return _ClassSetId;
            }
            set
            {
                ReportPropertyChanging("ClassSetId");
                _ClassSetId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClassSetId");
            }
        }
        private global::System.Int32 _ClassSetId;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerClass_ClassSet", "ClassSet")]
        public ClassSet ClassSet
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TeachExerClass_ClassSet", "ClassSet").Value;
            }
            // Assigning null here clears the ClassSet link, whereas ClassSetReference ignores
            // null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TeachExerClass_ClassSet", "ClassSet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ClassSet> ClassSetReference
        {
            get
            {
                // This returns the EntityReference for the ClassSet end, which carries DataMember
                // and is what serialization writes for this link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TeachExerClass_ClassSet", "ClassSet");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TeachExerClass_ClassSet", "ClassSet", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerClass_TeachExer", "TeachExer")]
        public TeachExer TeachExer
        {
            get
            {
                // This is the TeachExer end of FK_TeachExerClass_TeachExer. The other end of the
                // same association is the TeachExerClass collection on TeachExer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerClass_TeachExer", "TeachExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerClass_TeachExer", "TeachExer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TeachExer> TeachExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerClass_TeachExer", "TeachExer");
            }
            set
            {
                // Null is ignored, so an existing TeachExer reference stays in place after a null
                // assignment.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerClass_TeachExer", "TeachExer", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
