#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Student")]
    [global::System.Serializable()]
    public partial class Student : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 Student 对象。
        /// </summary>
        /// <param name="sysUserID">SysUserID 属性的初始值。</param>
        /// <param name="sysUserName">SysUserName 属性的初始值。</param>
        /// <param name="realName">RealName 属性的初始值。</param>
        public static Student CreateStudent(int sysUserID, string sysUserName, string realName)
        {
            Student student = new Student();
            student.SysUserID = sysUserID;
            student.SysUserName = sysUserName;
            student.RealName = realName;
            return student;
        }

        #endregion

        #region 基元属性
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                if (_SysUserID != value)
                {
                    OnSysUserIDChanging(value);
                    ReportPropertyChanging("SysUserID");
                    _SysUserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SysUserID");
                    OnSysUserIDChanged();
                }
            }
        }
        private int _SysUserID;
        partial void OnSysUserIDChanging(int value);
        partial void OnSysUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> ClassSetID
        {
            get
            {
                return _ClassSetID;
            }
            set
            {
                OnClassSetIDChanging(value);
                ReportPropertyChanging("ClassSetID");
                _ClassSetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClassSetID");
                OnClassSetIDChanged();
            }
        }
        private Nullable<int> _ClassSetID;
        partial void OnClassSetIDChanging(Nullable<int> value);
        partial void OnClassSetIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UserNo
        {
            get
            {
                return _UserNo;
            }
            set
            {
                OnUserNoChanging(value);
                ReportPropertyChanging("UserNo");
                _UserNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserNo");
                OnUserNoChanged();
            }
        }
        private string _UserNo;
        partial void OnUserNoChanging(string value);
        partial void OnUserNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string SysUserName
        {
            get
            {
                return _SysUserName;
            }
            set
            {
                OnSysUserNameChanging(value);
                ReportPropertyChanging("SysUserName");
                _SysUserName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SysUserName");
                OnSysUserNameChanged();
            }
        }
        private string _SysUserName;
        partial void OnSysUserNameChanging(string value);
        partial void OnSysUserNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Pwd
        {
            get
            {
                return _Pwd;
            }
            set
            {
                OnPwdChanging(value);
                ReportPropertyChanging("Pwd");
                _Pwd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Pwd");
                OnPwdChanged();
            }
        }
        private string _Pwd;
        partial void OnPwdChanging(string value);
        partial void OnPwdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string RealName
        {
            get
            {
                return _RealName;
            }
            set
            {
                OnRealNameChanging(value);
                ReportPropertyChanging("RealName");
                _RealName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("RealName");
                OnRealNameChanged();
            }
        }
        private string _RealName;
        partial void OnRealNameChanging(string value);
        partial void OnRealNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> Birthday
        {
            get
            {
                return _Birthday;
            }
            set
            {
                OnBirthdayChanging(value);
                ReportPropertyChanging("Birthday");
                _Birthday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Birthday");
                OnBirthdayChanged();
            }
        }
        private Nullable<global::System.DateTime> _Birthday;
        partial void OnBirthdayChanging(Nullable<global::System.DateTime> value);
        partial void OnBirthdayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UserSex
        {
            get
            {
                return _UserSex;
            }
            set
            {
                OnUserSexChanging(value);
                ReportPropertyChanging("UserSex");
                _UserSex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserSex");
                OnUserSexChanged();
            }
        }
        private string _UserSex;
        partial void OnUserSexChanging(string value);
        partial void OnUserSexChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Telphone
        {
            get
            {
                return _Telphone;
            }
            set
            {
                OnTelphoneChanging(value);
                ReportPropertyChanging("Telphone");
                _Telphone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Telphone");
                OnTelphoneChanged();
            }
        }
        private string _Telphone;
        partial void OnTelphoneChanging(string value);
        partial void OnTelphoneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MobilePhone
        {
            get
            {
                return _MobilePhone;
            }
            set
            {
                OnMobilePhoneChanging(value);
                ReportPropertyChanging("MobilePhone");
                _MobilePhone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MobilePhone");
                OnMobilePhoneChanged();
            }
        }
        private string _MobilePhone;
        partial void OnMobilePhoneChanging(string value);
        partial void OnMobilePhoneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                _Email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private string _Email;
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string QQ
        {
            get
            {
                return _QQ;
            }
            set
            {
                OnQQChanging(value);
                ReportPropertyChanging("QQ");
                _QQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QQ");
                OnQQChanged();
            }
        }
        private string _QQ;
        partial void OnQQChanging(string value);
        partial void OnQQChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string MSN
        {
            get
            {
                return _MSN;
            }
            set
            {
                OnMSNChanging(value);
                ReportPropertyChanging("MSN");
                _MSN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MSN");
                OnMSNChanged();
            }
        }
        private string _MSN;
        partial void OnMSNChanging(string value);
        partial void OnMSNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                _Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private string _Address;
        partial void OnAddressChanging(string value);
        partial void OnAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PostCode
        {
            get
            {
                return _PostCode;
            }
            set
            {
                OnPostCodeChanging(value);
                ReportPropertyChanging("PostCode");
                _PostCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PostCode");
                OnPostCodeChanged();
            }
        }
        private string _PostCode;
        partial void OnPostCodeChanging(string value);
        partial void OnPostCodeChanged();

        #endregion

    
        #region 导航属性
    
        /// <summary>
        /// 没有为此关系端定义任何元数据文档。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_STUDENT_RELATIONS_CLASSSET", "ClassSet")]
        public ClassSet ClassSet
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_STUDENT_RELATIONS_CLASSSET", "ClassSet").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_STUDENT_RELATIONS_CLASSSET", "ClassSet").Value = value;
            }
        }
        /// <summary>
        /// 没有为此关系端定义任何元数据文档。
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ClassSet> ClassSetReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ClassSet>("WriteSysUnDBModel.FK_STUDENT_RELATIONS_CLASSSET", "ClassSet");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ClassSet>("WriteSysUnDBModel.FK_STUDENT_RELATIONS_CLASSSET", "ClassSet", value);
                }
            }
        }
    
        /// <summary>
        /// 没有为此关系端定义任何元数据文档。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_QUESTION_RELATIONS_STUDENT", "Question")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Question> Question
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Question>("WriteSysUnDBModel.FK_QUESTION_RELATIONS_STUDENT", "Question");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Question>("WriteSysUnDBModel.FK_QUESTION_RELATIONS_STUDENT", "Question", value);
                }
            }
        }
    
        /// <summary>
        /// 没有为此关系端定义任何元数据文档。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SELFEXER_RELATIONS_STUDENT", "SelfExer")]
        public global::System.Data.Objects.DataClasses.EntityCollection<SelfExer> SelfExer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExer>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_STUDENT", "SelfExer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExer>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_STUDENT", "SelfExer", value);
                }
            }
        }
    
        /// <summary>
        /// 没有为此关系端定义任何元数据文档。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_STUEXER_RELATIONS_STUDENT", "StuExer")]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuExer> StuExer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_STUDENT", "StuExer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_STUDENT", "StuExer", value);
                }
            }
        }
    
        /// <summary>
        /// 没有为此关系端定义任何元数据文档。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDMEM_RELATIONS_STUDENT", "WordMem")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WordMem> WordMem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WordMem>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_STUDENT", "WordMem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WordMem>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_STUDENT", "WordMem", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
