/*
 * Maps a TeachClass row of WriteSysUnDBModel as an Entity Framework EntityObject: a nullable
 * teacher id, class id and date range, plus a navigation to its ClassSet through the
 * FK_TEACHCLA_RELATIONS_CLASSSET association. Each setter routes the change through
 * ReportPropertyChanging and ReportPropertyChanged so a tracking ObjectContext records it.
 * ClassSet and ClassSetReference share one EntityReference from the relationship manager.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Which teacher (SysUserID) teaches which class (ClassSetID), and from when to when.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="TeachClass")]
    public partial class TeachClass : EntityObject
    {
        /// <summary>
        /// Creates a new TeachClass with its key.
        /// </summary>
        public static TeachClass CreateTeachClass(int teachClassId)
        {
            // Only the key is set; the teacher id, class id and both dates start as null.
            TeachClass teachClass = new TeachClass();
            teachClass.TeachClassId = teachClassId;
            return teachClass;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int TeachClassId
        {
            get { return _TeachClassId; }
            // As in the other key setters, an unchanged id skips notification. The key is a
            // non-nullable int, so a TeachClassId that was never set reads as 0.
            set { if (_TeachClassId != value) { ReportPropertyChanging("TeachClassId"); _TeachClassId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TeachClassId"); } }
        }
        private int _TeachClassId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> ClassSetID
        {
            get { return _ClassSetID; }
            // ClassSetID and the ClassSet navigation describe the same link, but this setter
            // changes only the scalar.
            set { ReportPropertyChanging("ClassSetID"); _ClassSetID = StructuralObject.SetValidValue(value); ReportPropertyChanged("ClassSetID"); }
        }
        private Nullable<int> _ClassSetID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> SysUserID
        {
            get { return _SysUserID; }
            // TeachClass has no navigation property for the teacher, so the teacher is reachable
            // only through this id value.
            set { ReportPropertyChanging("SysUserID"); _SysUserID = StructuralObject.SetValidValue(value); ReportPropertyChanged("SysUserID"); }
        }
        private Nullable<int> _SysUserID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> StartDate
        {
            get { return _StartDate; }
            // Neither date is compared with the other here, so a null EndDate or one earlier than
            // StartDate is accepted as given.
            set { ReportPropertyChanging("StartDate"); _StartDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("StartDate"); }
        }
        private Nullable<DateTime> _StartDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> EndDate
        {
            get { return _EndDate; }
            set { ReportPropertyChanging("EndDate"); _EndDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("EndDate"); }
        }
        private Nullable<DateTime> _EndDate;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TEACHCLA_RELATIONS_CLASSSET", "ClassSet")]
        public ClassSet ClassSet
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TEACHCLA_RELATIONS_CLASSSET", "ClassSet").Value; }
            // Assigning null through Value removes the link in the relationship manager.
            // ClassSetReference's setter is different: it ignores null.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TEACHCLA_RELATIONS_CLASSSET", "ClassSet").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ClassSet> ClassSetReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TEACHCLA_RELATIONS_CLASSSET", "ClassSet"); }
            // A null value is skipped, so this setter cannot clear the reference. Only this member
            // carries DataMember, so data contract serialization keeps the link here rather than
            // in ClassSet.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ClassSet>("WriteSysUnDBModel.FK_TEACHCLA_RELATIONS_CLASSSET", "ClassSet", value); } }
        }
    }
}
