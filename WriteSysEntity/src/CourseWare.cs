/*
 * Maps the CourseWare entity of WriteSysUnDBModel onto an Entity Framework EntityObject. It holds
 * an integer key, a required title, optional description and address strings, an optional input
 * date, three optional integer ids, and navigation links to one FileType, one Teacher and one
 * CourseWareType. Scalar data sits in private fields behind setters that call a partial Changing
 * hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and a partial Changed hook,
 * in that order. The three links are kept by the relationship manager under association names.
 * CourseWareType's own CourseWare collection uses the same FK_CourseWare_CourseType name.
 */
namespace WriteSysEntity.DB {

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="CourseWare")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CourseWare : EntityObject {

        #region Factory Method
    
        /// <summary>
        /// Create a new CourseWare object.
        /// </summary>
        /// <param name="courseWareID">Initial value of the CourseWareID property.</param>
        /// <param name="courseWareTitle">Initial value of the CourseWareTitle property.</param>
        public static CourseWare CreateCourseWare(global::System.Int32 courseWareID, global::System.String courseWareTitle) {
            // Only the key and the title are set. Every other property keeps its default, which is
            // null for the strings, the date and the nullable ids. For example,
            // CreateCourseWare(3, "x") runs the key setter, whose check passes because 3 differs
            // from 0, and then runs the title setter.
            CourseWare courseWare = new CourseWare();
            courseWare.CourseWareID = courseWareID;
            courseWare.CourseWareTitle = courseWareTitle;
            return courseWare;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CourseWareID {
            get {
                return _CourseWareID;
            }
            set {
                // Unlike the non-key setters, this one returns early when the value is unchanged,
                // so assigning the same key again raises no Changing or Changed notice.
                if (_CourseWareID != value) {
                    OnCourseWareIDChanging(value);
                    ReportPropertyChanging("CourseWareID");
                    _CourseWareID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseWareID");
                    OnCourseWareIDChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this backing field. Writing the field directly bypasses the hooks and
        /// the change tracker, so changes go through the property.
        /// </summary>
        private global::System.Int32 _CourseWareID;
        partial void OnCourseWareIDChanging(global::System.Int32 value);
        partial void OnCourseWareIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> FileTypeId {
            get {
                return _FileTypeId;
            }
            set {
                OnFileTypeIdChanging(value);
                ReportPropertyChanging("FileTypeId");
                // FileTypeId is a plain nullable number held next to the FileType navigation
                // property. This setter does not touch the FileType link.
                _FileTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileTypeId");
                OnFileTypeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _FileTypeId;
        partial void OnFileTypeIdChanging(Nullable<global::System.Int32> value);
        partial void OnFileTypeIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserID {
            get {
                return _SysUserID;
            }
            set {
                OnSysUserIDChanging(value);
                ReportPropertyChanging("SysUserID");
                // Null is stored as is, and SetValidValue does no range check on a nullable int.
                _SysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
                OnSysUserIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SysUserID;
        partial void OnSysUserIDChanging(Nullable<global::System.Int32> value);
        partial void OnSysUserIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CourseWareTitle {
            get {
                return _CourseWareTitle;
            }
            set {
                OnCourseWareTitleChanging(value);
                ReportPropertyChanging("CourseWareTitle");
                // This is the only required string here. A null value throws from SetValidValue
                // after the Changing hook and ReportPropertyChanging have run, leaving
                // _CourseWareTitle unchanged.
                _CourseWareTitle = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CourseWareTitle");
                OnCourseWareTitleChanged();
            }
        }
        private global::System.String _CourseWareTitle;
        partial void OnCourseWareTitleChanging(global::System.String value);
        partial void OnCourseWareTitleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CourseWareDesc {
            get {
                return _CourseWareDesc;
            }
            set {
                OnCourseWareDescChanging(value);
                ReportPropertyChanging("CourseWareDesc");
                // This is optional text, so true lets null through. As with every non-key setter
                // here, the notices are raised even when the new value equals the old one.
                _CourseWareDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CourseWareDesc");
                OnCourseWareDescChanged();
            }
        }
        private global::System.String _CourseWareDesc;
        partial void OnCourseWareDescChanging(global::System.String value);
        partial void OnCourseWareDescChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PhysicalAddress {
            get {
                return _PhysicalAddress;
            }
            set {
                OnPhysicalAddressChanging(value);
                ReportPropertyChanging("PhysicalAddress");
                // PhysicalAddress, RelativeAddress, WebAddress and FtpAddress are four independent
                // optional strings. Their setters store them as given, with no check on format or
                // length.
                _PhysicalAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PhysicalAddress");
                OnPhysicalAddressChanged();
            }
        }
        private global::System.String _PhysicalAddress;
        partial void OnPhysicalAddressChanging(global::System.String value);
        partial void OnPhysicalAddressChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RelativeAddress {
            get {
                return _RelativeAddress;
            }
            set {
                OnRelativeAddressChanging(value);
                ReportPropertyChanging("RelativeAddress");
                // Nothing here derives this value from PhysicalAddress or the reverse, so each
                // address is set on its own.
                _RelativeAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RelativeAddress");
                OnRelativeAddressChanged();
            }
        }
        private global::System.String _RelativeAddress;
        partial void OnRelativeAddressChanging(global::System.String value);
        partial void OnRelativeAddressChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WebAddress {
            get {
                return _WebAddress;
            }
            set {
                OnWebAddressChanging(value);
                ReportPropertyChanging("WebAddress");
                // Null is accepted. The string is stored exactly as passed, without trimming.
                _WebAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebAddress");
                OnWebAddressChanged();
            }
        }
        private global::System.String _WebAddress;
        partial void OnWebAddressChanging(global::System.String value);
        partial void OnWebAddressChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FtpAddress {
            get {
                return _FtpAddress;
            }
            set {
                OnFtpAddressChanging(value);
                ReportPropertyChanging("FtpAddress");
                // This follows the same nullable-string rule as the other address properties.
                _FtpAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FtpAddress");
                OnFtpAddressChanged();
            }
        }
        private global::System.String _FtpAddress;
        partial void OnFtpAddressChanging(global::System.String value);
        partial void OnFtpAddressChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> InputDate {
            get {
                return _InputDate;
            }
            set {
                OnInputDateChanging(value);
                ReportPropertyChanging("InputDate");
                // The date is stored exactly as passed, with its Kind unchanged, and null is
                // allowed.
                _InputDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InputDate");
                OnInputDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _InputDate;
        partial void OnInputDateChanging(Nullable<global::System.DateTime> value);
        partial void OnInputDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CourseTypeID {
            get {
                return _CourseTypeID;
            }
            set {
                OnCourseTypeIDChanging(value);
                ReportPropertyChanging("CourseTypeID");
                // CourseTypeID matches the key name of CourseWareType, the entity on the other end
                // of the CourseWareType link. However, this setter changes only the number, not
                // the navigation reference.
                _CourseTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CourseTypeID");
                OnCourseTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _CourseTypeID;
        partial void OnCourseTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnCourseTypeIDChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_COURSEWA_RELATIONS_FILETYPE", "FileType")]
        public FileType FileType {
            get {
                // Returns null when no FileType is related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_FILETYPE", "FileType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_FILETYPE", "FileType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FileType> FileTypeReference {
            get {
                // Returns the reference object itself. It is marked DataMember and hidden from
                // designers by Browsable(false). Callers use it to load or inspect the related
                // FileType without going through the entity-typed property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_FILETYPE", "FileType");
            }
            set {
                // A null argument is skipped and the existing reference stays. A non-null one is
                // installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FileType>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_FILETYPE", "FileType", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_COURSEWA_RELATIONS_TEACHER", "Teacher")]
        public Teacher Teacher {
            get {
                // Reads the single Teacher on FK_COURSEWA_RELATIONS_TEACHER. Both strings must
                // match the model's association and role names exactly for the relationship
                // manager to resolve this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_TEACHER", "Teacher").Value;
            }
            // Setting a Teacher replaces any previous one on this reference. Setting null removes
            // the link.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_TEACHER", "Teacher").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teacher> TeacherReference {
            get {
                // Calls GetRelatedReference with the same two strings as the Teacher property, so
                // both views work on one EntityReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_TEACHER", "Teacher");
            }
            set {
                // Like FileTypeReference, this setter ignores null and initializes a non-null
                // reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teacher>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_TEACHER", "Teacher", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CourseWare_CourseType", "CourseWareType")]
        public CourseWareType CourseWareType {
            get {
                // The association is named FK_CourseWare_CourseType while the role is
                // CourseWareType. Both strings are needed exactly as written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CourseWareType>("WriteSysUnDBModel.FK_CourseWare_CourseType", "CourseWareType").Value;
            }
            // Null is accepted here and removes the link, unlike the CourseWareTypeReference
            // setter, which ignores null.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CourseWareType>("WriteSysUnDBModel.FK_CourseWare_CourseType", "CourseWareType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CourseWareType> CourseWareTypeReference {
            get {
                // The returned reference gives access to EntityKey and Load for the CourseWareType
                // end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CourseWareType>("WriteSysUnDBModel.FK_CourseWare_CourseType", "CourseWareType");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CourseWareType>("WriteSysUnDBModel.FK_CourseWare_CourseType", "CourseWareType", value);
                }
            }
        }

        #endregion
    }
}
