/*
 * Maps two user tables of the WriteSysUnDBModel model as Entity Framework EntityObjects. Teacher
 * is keyed by SysUserID and holds contact details, a Department reference and collections of the
 * rows that relate to it. SysAdmin holds the same scalar user columns except DepartmentId and has
 * no navigation properties. Scalar setters bracket each write with ReportPropertyChanging and
 * ReportPropertyChanged so a tracking ObjectContext and any change listeners see it. Each
 * navigation property finds its end in the entity's RelationshipManager by association name and
 * role, so each getter and setter pair must use the same two strings.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A teacher account. The key SysUserID is the user id that courseware, essays, exercises, models,
    /// marking templates and weekly reports keep in their SysUserID (or WeeklyUserId) column.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Teacher")]
    public partial class Teacher : EntityObject
    {
        /// <summary>
        /// Creates a new Teacher with its key.
        /// </summary>
        public static Teacher CreateTeacher(int sysUserID)
        {
            // Sets only SysUserID. DepartmentId, every string column and Birthday stay null, and
            // no Department or child rows are related.
            Teacher teacher = new Teacher();
            teacher.SysUserID = sysUserID;
            return teacher;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SysUserID
        {
            get { return _SysUserID; }
            // Comparing first means re-assigning the same id raises no PropertyChanging or
            // PropertyChanged. Any other value goes through the usual notification pair.
            set { if (_SysUserID != value) { ReportPropertyChanging("SysUserID"); _SysUserID = StructuralObject.SetValidValue(value); ReportPropertyChanged("SysUserID"); } }
        }
        private int _SysUserID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> DepartmentId
        {
            get { return _DepartmentId; }
            // DepartmentId is the scalar side of FK_Teacher_Department. This setter does not
            // update DepartmentReference, and the Department setter does not write this field.
            set { ReportPropertyChanging("DepartmentId"); _DepartmentId = StructuralObject.SetValidValue(value); ReportPropertyChanged("DepartmentId"); }
        }
        private Nullable<int> _DepartmentId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UserNo
        {
            get { return _UserNo; }
            // Every string setter in this file passes true to SetValidValue, so null is accepted.
            // With false, the same call would throw a ConstraintException on null.
            set { ReportPropertyChanging("UserNo"); _UserNo = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("UserNo"); }
        }
        private string _UserNo;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SysUserName
        {
            get { return _SysUserName; }
            // SysUserName and UserNo are separate columns, and nothing in this class checks either
            // of them for duplicates.
            set { ReportPropertyChanging("SysUserName"); _SysUserName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SysUserName"); }
        }
        private string _SysUserName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Pwd
        {
            get { return _Pwd; }
            set { ReportPropertyChanging("Pwd"); _Pwd = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Pwd"); }
        }
        private string _Pwd;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RealName
        {
            get { return _RealName; }
            // RealName is kept apart from SysUserName and UserNo; setting one never changes the
            // others.
            set { ReportPropertyChanging("RealName"); _RealName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("RealName"); }
        }
        private string _RealName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> Birthday
        {
            get { return _Birthday; }
            // Birthday goes through SetValidValue unchanged, and no date range is checked.
            set { ReportPropertyChanging("Birthday"); _Birthday = StructuralObject.SetValidValue(value); ReportPropertyChanged("Birthday"); }
        }
        private Nullable<DateTime> _Birthday;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UserSex
        {
            get { return _UserSex; }
            // UserSex is free text, so any string, including an empty one, is accepted.
            set { ReportPropertyChanging("UserSex"); _UserSex = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("UserSex"); }
        }
        private string _UserSex;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Telphone
        {
            get { return _Telphone; }
            // Telphone through PostCode are independent nullable strings with no format check in
            // this class, and each uses the same setter pattern.
            set { ReportPropertyChanging("Telphone"); _Telphone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Telphone"); }
        }
        private string _Telphone;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MobilePhone
        {
            get { return _MobilePhone; }
            set { ReportPropertyChanging("MobilePhone"); _MobilePhone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("MobilePhone"); }
        }
        private string _MobilePhone;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Email
        {
            get { return _Email; }
            set { ReportPropertyChanging("Email"); _Email = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Email"); }
        }
        private string _Email;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string QQ
        {
            get { return _QQ; }
            set { ReportPropertyChanging("QQ"); _QQ = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("QQ"); }
        }
        private string _QQ;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MSN
        {
            get { return _MSN; }
            set { ReportPropertyChanging("MSN"); _MSN = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("MSN"); }
        }
        private string _MSN;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Address
        {
            get { return _Address; }
            set { ReportPropertyChanging("Address"); _Address = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Address"); }
        }
        private string _Address;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PostCode
        {
            get { return _PostCode; }
            set { ReportPropertyChanging("PostCode"); _PostCode = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PostCode"); }
        }
        private string _PostCode;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Teacher_Department", "Department")]
        public Department Department
        {
            // Returns the Department the FK_Teacher_Department reference currently holds, or null
            // when it holds none. Setting an entity relates the two in the relationship manager,
            // and setting null removes the link.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Department>("WriteSysUnDBModel.FK_Teacher_Department", "Department").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Department>("WriteSysUnDBModel.FK_Teacher_Department", "Department").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Department> DepartmentReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Department>("WriteSysUnDBModel.FK_Teacher_Department", "Department"); }
            // Null is ignored here, so this setter cannot clear the link. Of the Department
            // members, only this one is marked DataMember, so data contract serialization carries
            // the reference, while XmlIgnore and SoapIgnore keep Department out of XML and SOAP
            // output.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Department>("WriteSysUnDBModel.FK_Teacher_Department", "Department", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_COURSEWA_RELATIONS_TEACHER", "CourseWare")]
        public EntityCollection<CourseWare> CourseWare
        {
            // Each collection property returns the many end of an association whose other end is
            // this teacher. Adding an entity to it relates that entity to this teacher in the
            // relationship manager, and removing it drops the relation. None of these collections
            // carries DataMember, so data contract serialization leaves them out.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CourseWare>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_TEACHER", "CourseWare"); }
            // The setter ignores null and passes a non-null collection to
            // InitializeRelatedCollection under the same association name and role as the getter.
            // Changing one string without the other would make get and set address different ends.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CourseWare>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_TEACHER", "CourseWare", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CourseType_Teacher", "CourseWareType")]
        public EntityCollection<CourseWareType> CourseWareType
        {
            // CourseWareType is related through FK_CourseType_Teacher, a different association
            // from the CourseWare collection above, so the two lists are independent.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CourseWareType>("WriteSysUnDBModel.FK_CourseType_Teacher", "CourseWareType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CourseWareType>("WriteSysUnDBModel.FK_CourseType_Teacher", "CourseWareType", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Essay_Teacher", "Essay")]
        public EntityCollection<Essay> Essay
        {
            // Essay, MarkingTemplate, TeachExer, Weeklys and WriteModel follow the CourseWare
            // pattern. An entity added to one of them is related to this teacher in memory, and it
            // reaches the store only when the context saves.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Essay>("WriteSysUnDBModel.FK_Essay_Teacher", "Essay"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Essay>("WriteSysUnDBModel.FK_Essay_Teacher", "Essay", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "MarkingTemplate_Teacher", "MarkingTemplate")]
        public EntityCollection<MarkingTemplate> MarkingTemplate
        {
            // The association name MarkingTemplate_Teacher has no FK_ prefix, unlike the others,
            // so both getter and setter must copy it exactly as written.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MarkingTemplate>("WriteSysUnDBModel.MarkingTemplate_Teacher", "MarkingTemplate"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MarkingTemplate>("WriteSysUnDBModel.MarkingTemplate_Teacher", "MarkingTemplate", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TEACHEXE_RELATIONS_TEACHER", "TeachExer")]
        public EntityCollection<TeachExer> TeachExer
        {
            // TeachExer uses FK_TEACHEXE_RELATIONS_TEACHER. No collection here holds TeachClass,
            // so TeachClass rows cannot be reached from a Teacher.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExer>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_TEACHER", "TeachExer"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExer>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_TEACHER", "TeachExer", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Weeklys_Teacher", "Weeklys")]
        public EntityCollection<Weeklys> Weeklys
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Weeklys>("WriteSysUnDBModel.FK_Weeklys_Teacher", "Weeklys"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Weeklys>("WriteSysUnDBModel.FK_Weeklys_Teacher", "Weeklys", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WriteModel_WriteModel", "WriteModel")]
        public EntityCollection<WriteModel> WriteModel
        {
            // WriteModel uses the association FK_WriteModel_WriteModel with the role WriteModel.
            // Both strings must match the model exactly, or the relationship manager cannot find
            // the end.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteModel>("WriteSysUnDBModel.FK_WriteModel_WriteModel", "WriteModel"); }
            // Like every collection setter here, a null value is skipped, so the property can
            // never become null; empty the collection instead.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteModel>("WriteSysUnDBModel.FK_WriteModel_WriteModel", "WriteModel", value); } }
        }
    }

    /// <summary>
    /// A system administrator account, with the same user fields as Teacher and Student.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SysAdmin")]
    public partial class SysAdmin : EntityObject
    {
        /// <summary>
        /// Creates a new SysAdmin with its key.
        /// </summary>
        public static SysAdmin CreateSysAdmin(int sysUserID)
        {
            // Only the key is set. Unlike Teacher, SysAdmin has no DepartmentId and no navigation
            // to fill in later.
            SysAdmin sysAdmin = new SysAdmin();
            sysAdmin.SysUserID = sysUserID;
            return sysAdmin;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SysUserID
        {
            get { return _SysUserID; }
            // This is the same guarded key setter as Teacher.SysUserID: an equal value raises no
            // notifications. The two classes keep separate fields, and this code makes no link
            // between a Teacher and a SysAdmin that share an id.
            set { if (_SysUserID != value) { ReportPropertyChanging("SysUserID"); _SysUserID = StructuralObject.SetValidValue(value); ReportPropertyChanged("SysUserID"); } }
        }
        private int _SysUserID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UserNo
        {
            get { return _UserNo; }
            // From here the scalar columns match Teacher's in name and type. Each is a nullable
            // string or DateTime whose setter reports a change on every assignment, even of an
            // equal value.
            set { ReportPropertyChanging("UserNo"); _UserNo = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("UserNo"); }
        }
        private string _UserNo;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SysUserName
        {
            get { return _SysUserName; }
            // As in Teacher, SysUserName and UserNo are independent, and neither is checked for
            // duplicates by this class.
            set { ReportPropertyChanging("SysUserName"); _SysUserName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SysUserName"); }
        }
        private string _SysUserName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Pwd
        {
            get { return _Pwd; }
            set { ReportPropertyChanging("Pwd"); _Pwd = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Pwd"); }
        }
        private string _Pwd;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RealName
        {
            get { return _RealName; }
            set { ReportPropertyChanging("RealName"); _RealName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("RealName"); }
        }
        private string _RealName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> Birthday
        {
            get { return _Birthday; }
            set { ReportPropertyChanging("Birthday"); _Birthday = StructuralObject.SetValidValue(value); ReportPropertyChanged("Birthday"); }
        }
        private Nullable<DateTime> _Birthday;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UserSex
        {
            get { return _UserSex; }
            set { ReportPropertyChanging("UserSex"); _UserSex = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("UserSex"); }
        }
        private string _UserSex;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Telphone
        {
            get { return _Telphone; }
            set { ReportPropertyChanging("Telphone"); _Telphone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Telphone"); }
        }
        private string _Telphone;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MobilePhone
        {
            get { return _MobilePhone; }
            set { ReportPropertyChanging("MobilePhone"); _MobilePhone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("MobilePhone"); }
        }
        private string _MobilePhone;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Email
        {
            get { return _Email; }
            set { ReportPropertyChanging("Email"); _Email = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Email"); }
        }
        private string _Email;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string QQ
        {
            get { return _QQ; }
            set { ReportPropertyChanging("QQ"); _QQ = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("QQ"); }
        }
        private string _QQ;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MSN
        {
            get { return _MSN; }
            set { ReportPropertyChanging("MSN"); _MSN = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("MSN"); }
        }
        private string _MSN;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Address
        {
            get { return _Address; }
            set { ReportPropertyChanging("Address"); _Address = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Address"); }
        }
        private string _Address;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PostCode
        {
            get { return _PostCode; }
            // PostCode is the last member. SysAdmin defines no relationship members, so it cannot
            // reach courseware, essays or other rows through navigation.
            set { ReportPropertyChanging("PostCode"); _PostCode = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PostCode"); }
        }
        private string _PostCode;
    }
}
