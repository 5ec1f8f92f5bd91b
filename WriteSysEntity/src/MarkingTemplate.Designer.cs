namespace WriteSysEntity.DB {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="MarkingTemplate")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MarkingTemplate : EntityObject {
        /// <summary>
        /// Create a new MarkingTemplate object.
        /// </summary>
        /// <param name="markingTemplateId">Initial value of the MarkingTemplateId property.</param>
        /// <param name="sysUserId">Initial value of the SysUserId property.</param>
        public static MarkingTemplate CreateMarkingTemplate(global::System.Int32 markingTemplateId, global::System.Int32 sysUserId) {
            MarkingTemplate markingTemplate = new MarkingTemplate();
            markingTemplate.MarkingTemplateId = markingTemplateId;
            markingTemplate.SysUserId = sysUserId;
            return markingTemplate;
        }
        private Int32 _MarkingTemplateId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 MarkingTemplateId {
            get {
                return _MarkingTemplateId;
            }
            set {
                if (_MarkingTemplateId != value) {
                    OnMarkingTemplateIdChanging(value);
                    ReportPropertyChanging("MarkingTemplateId");
                    _MarkingTemplateId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MarkingTemplateId");
                    OnMarkingTemplateIdChanged();
                }
            }
        }
        partial void OnMarkingTemplateIdChanging(global::System.Int32 value);
        partial void OnMarkingTemplateIdChanged();
        private Int32 _SysUserId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 SysUserId {
            get {
                return _SysUserId;
            }
            set {
                OnSysUserIdChanging(value);
                ReportPropertyChanging("SysUserId");
                _SysUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserId");
                OnSysUserIdChanged();
            }
        }
        partial void OnSysUserIdChanging(global::System.Int32 value);
        partial void OnSysUserIdChanged();
        private String _MarkingTemplateContent;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String MarkingTemplateContent {
            get {
                return _MarkingTemplateContent;
            }
            set {
                OnMarkingTemplateContentChanging(value);
                ReportPropertyChanging("MarkingTemplateContent");
                _MarkingTemplateContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MarkingTemplateContent");
                OnMarkingTemplateContentChanged();
            }
        }
        partial void OnMarkingTemplateContentChanging(global::System.String value);
        partial void OnMarkingTemplateContentChanged();
        private Nullable<global::System.DateTime> _ModifyDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifyDate {
            get {
                return _ModifyDate;
            }
            set {
                OnModifyDateChanging(value);
                ReportPropertyChanging("ModifyDate");
                _ModifyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifyDate");
                OnModifyDateChanged();
            }
        }
        partial void OnModifyDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnModifyDateChanged();
        private Nullable<Int32> _IntPrepareOne;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> IntPrepareOne {
            get {
                return _IntPrepareOne;
            }
            set {
                OnIntPrepareOneChanging(value);
                ReportPropertyChanging("IntPrepareOne");
                _IntPrepareOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareOne");
                OnIntPrepareOneChanged();
            }
        }
        partial void OnIntPrepareOneChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIntPrepareOneChanged();
        private Nullable<Int32> _IntPrepareTwo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> IntPrepareTwo {
            get {
                return _IntPrepareTwo;
            }
            set {
                OnIntPrepareTwoChanging(value);
                ReportPropertyChanging("IntPrepareTwo");
                _IntPrepareTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareTwo");
                OnIntPrepareTwoChanged();
            }
        }
        partial void OnIntPrepareTwoChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIntPrepareTwoChanged();
        private String _StringPrepareOne;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String StringPrepareOne {
            get {
                return _StringPrepareOne;
            }
            set {
                OnStringPrepareOneChanging(value);
                ReportPropertyChanging("StringPrepareOne");
                _StringPrepareOne = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOne");
                OnStringPrepareOneChanged();
            }
        }
        partial void OnStringPrepareOneChanging(global::System.String value);
        partial void OnStringPrepareOneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "MarkingTemplate_Teacher", "Teacher")]
        public Teacher Teacher {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.MarkingTemplate_Teacher", "Teacher").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.MarkingTemplate_Teacher", "Teacher").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teacher> TeacherReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.MarkingTemplate_Teacher", "Teacher");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teacher>("WriteSysUnDBModel.MarkingTemplate_Teacher", "Teacher", value);
                }
            }
        }
    }
}
