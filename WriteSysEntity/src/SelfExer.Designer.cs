using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    #region Entities
    /// <summary>
    /// Public Class Definition for DB Entity: SelfExer
    /// </summary>
    [DataContract(IsReference = true), Serializable, EdmEntityTypeAttribute(NamespaceName = "WriteSysUnDBModel", Name = "SelfExer")]
    public partial class SelfExer : EntityObject
    {
        #region Factory Method
        public static SelfExer CreateSelfExer(int selfExerID, string selfExerTitle, string selfExerDesc)
        {
            SelfExer self_exer = new SelfExer();
            self_exer.SelfExerID = selfExerID;
            self_exer.SelfExerTitle = selfExerTitle;
            self_exer.SelfExerDesc = selfExerDesc;
            return self_exer;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public int SelfExerID
        {
            get
            {
                return _SelfExerID;
            }
            set
            {
                if (_SelfExerID != value)
                {
                    OnSelfExerIDChanging(value);
                    ReportPropertyChanging("SelfExerID");
                    _SelfExerID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SelfExerID");
                    OnSelfExerIDChanged();
                }
            }
        }
        private int _SelfExerID;
        partial void OnSelfExerIDChanging(int value);
        partial void OnSelfExerIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                OnSysUserIDChanging(value);
                ReportPropertyChanging("SysUserID");
                _SysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
                OnSysUserIDChanged();
            }
        }
        private global::System.Nullable<int> _SysUserID;
        partial void OnSysUserIDChanging(global::System.Nullable<int> value);
        partial void OnSysUserIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string SelfExerTitle
        {
            get
            {
                return _SelfExerTitle;
            }
            set
            {
                OnSelfExerTitleChanging(value);
                ReportPropertyChanging("SelfExerTitle");
                _SelfExerTitle = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SelfExerTitle");
                OnSelfExerTitleChanged();
            }
        }
        private string _SelfExerTitle;
        partial void OnSelfExerTitleChanging(string value);
        partial void OnSelfExerTitleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string SelfExerDesc
        {
            get
            {
                return _SelfExerDesc;
            }
            set
            {
                OnSelfExerDescChanging(value);
                ReportPropertyChanging("SelfExerDesc");
                _SelfExerDesc = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SelfExerDesc");
                OnSelfExerDescChanged();
            }
        }
        private string _SelfExerDesc;
        partial void OnSelfExerDescChanging(string value);
        partial void OnSelfExerDescChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> WordNum
        {
            get
            {
                return _WordNum;
            }
            set
            {
                OnWordNumChanging(value);
                ReportPropertyChanging("WordNum");
                _WordNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordNum");
                OnWordNumChanged();
            }
        }
        private global::System.Nullable<int> _WordNum;
        partial void OnWordNumChanging(global::System.Nullable<int> value);
        partial void OnWordNumChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> SelfExerMakeTime
        {
            get
            {
                return _SelfExerMakeTime;
            }
            set
            {
                OnSelfExerMakeTimeChanging(value);
                ReportPropertyChanging("SelfExerMakeTime");
                _SelfExerMakeTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfExerMakeTime");
                OnSelfExerMakeTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _SelfExerMakeTime;
        partial void OnSelfExerMakeTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnSelfExerMakeTimeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string IfExamQuestion
        {
            get
            {
                return _IfExamQuestion;
            }
            set
            {
                OnIfExamQuestionChanging(value);
                ReportPropertyChanging("IfExamQuestion");
                _IfExamQuestion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IfExamQuestion");
                OnIfExamQuestionChanged();
            }
        }
        private string _IfExamQuestion;
        partial void OnIfExamQuestionChanging(string value);
        partial void OnIfExamQuestionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string IfHandWrite
        {
            get
            {
                return _IfHandWrite;
            }
            set
            {
                OnIfHandWriteChanging(value);
                ReportPropertyChanging("IfHandWrite");
                _IfHandWrite = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IfHandWrite");
                OnIfHandWriteChanged();
            }
        }
        private string _IfHandWrite;
        partial void OnIfHandWriteChanging(string value);
        partial void OnIfHandWriteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string IfTimeExer
        {
            get
            {
                return _IfTimeExer;
            }
            set
            {
                OnIfTimeExerChanging(value);
                ReportPropertyChanging("IfTimeExer");
                _IfTimeExer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IfTimeExer");
                OnIfTimeExerChanged();
            }
        }
        private string _IfTimeExer;
        partial void OnIfTimeExerChanging(string value);
        partial void OnIfTimeExerChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> WriteDur
        {
            get
            {
                return _WriteDur;
            }
            set
            {
                OnWriteDurChanging(value);
                ReportPropertyChanging("WriteDur");
                _WriteDur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WriteDur");
                OnWriteDurChanged();
            }
        }
        private global::System.Nullable<int> _WriteDur;
        partial void OnWriteDurChanging(global::System.Nullable<int> value);
        partial void OnWriteDurChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string IfShowWord
        {
            get
            {
                return _IfShowWord;
            }
            set
            {
                OnIfShowWordChanging(value);
                ReportPropertyChanging("IfShowWord");
                _IfShowWord = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IfShowWord");
                OnIfShowWordChanged();
            }
        }
        private string _IfShowWord;
        partial void OnIfShowWordChanging(string value);
        partial void OnIfShowWordChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string IfShowSent
        {
            get
            {
                return _IfShowSent;
            }
            set
            {
                OnIfShowSentChanging(value);
                ReportPropertyChanging("IfShowSent");
                _IfShowSent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IfShowSent");
                OnIfShowSentChanged();
            }
        }
        private string _IfShowSent;
        partial void OnIfShowSentChanging(string value);
        partial void OnIfShowSentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> IntPrepareOne
        {
            get
            {
                return _IntPrepareOne;
            }
            set
            {
                OnIntPrepareOneChanging(value);
                ReportPropertyChanging("IntPrepareOne");
                _IntPrepareOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareOne");
                OnIntPrepareOneChanged();
            }
        }
        private global::System.Nullable<int> _IntPrepareOne;
        partial void OnIntPrepareOneChanging(global::System.Nullable<int> value);
        partial void OnIntPrepareOneChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> IntPrepareTwo
        {
            get
            {
                return _IntPrepareTwo;
            }
            set
            {
                OnIntPrepareTwoChanging(value);
                ReportPropertyChanging("IntPrepareTwo");
                _IntPrepareTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareTwo");
                OnIntPrepareTwoChanged();
            }
        }
        private global::System.Nullable<int> _IntPrepareTwo;
        partial void OnIntPrepareTwoChanging(global::System.Nullable<int> value);
        partial void OnIntPrepareTwoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string StringPrepareOn
        {
            get
            {
                return _StringPrepareOn;
            }
            set
            {
                OnStringPrepareOnChanging(value);
                ReportPropertyChanging("StringPrepareOn");
                _StringPrepareOn = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOn");
                OnStringPrepareOnChanged();
            }
        }
        private string _StringPrepareOn;
        partial void OnStringPrepareOnChanging(string value);
        partial void OnStringPrepareOnChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> IsSection
        {
            get
            {
                return _IsSection;
            }
            set
            {
                OnIsSectionChanging(value);
                ReportPropertyChanging("IsSection");
                _IsSection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSection");
                OnIsSectionChanged();
            }
        }
        private global::System.Nullable<int> _IsSection;
        partial void OnIsSectionChanging(global::System.Nullable<int> value);
        partial void OnIsSectionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> SectionCount
        {
            get
            {
                return _SectionCount;
            }
            set
            {
                OnSectionCountChanging(value);
                ReportPropertyChanging("SectionCount");
                _SectionCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SectionCount");
                OnSectionCountChanged();
            }
        }
        private global::System.Nullable<int> _SectionCount;
        partial void OnSectionCountChanging(global::System.Nullable<int> value);
        partial void OnSectionCountChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<int> SelfLevel
        {
            get
            {
                return _SelfLevel;
            }
            set
            {
                OnSelfLevelChanging(value);
                ReportPropertyChanging("SelfLevel");
                _SelfLevel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfLevel");
                OnSelfLevelChanged();
            }
        }
        private global::System.Nullable<int> _SelfLevel;
        partial void OnSelfLevelChanging(global::System.Nullable<int> value);
        partial void OnSelfLevelChanged();

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SELFEXER_RELATIONS_SELFEXER", "SelfExerContent")]
        public EntityCollection<SelfExerContent> SelfExerContent
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerContent>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_SELFEXER", "SelfExerContent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerContent>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_SELFEXER", "SelfExerContent", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SELFEXER_RELATIONS_STUDENT", "Student")]
        public Student Student
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_STUDENT", "Student").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_STUDENT", "Student").Value = value;
            }
        }
    
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Student> StudentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_STUDENT", "Student");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Student>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_STUDENT", "Student", value);
                }
            }
        }

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerCategory_SelfExer", "SelfExerCategory")]
        public EntityCollection<SelfExerCategory> SelfExerCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerCategory>("WriteSysUnDBModel.FK_SelfExerCategory_SelfExer", "SelfExerCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerCategory>("WriteSysUnDBModel.FK_SelfExerCategory_SelfExer", "SelfExerCategory", value);
                }
            }
        }

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerTheme_SelfExer", "SelfExerTheme")]
        public EntityCollection<SelfExerTheme> SelfExerTheme
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerTheme>("WriteSysUnDBModel.FK_SelfExerTheme_SelfExer", "SelfExerTheme");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerTheme>("WriteSysUnDBModel.FK_SelfExerTheme_SelfExer", "SelfExerTheme", value);
                }
            }
        }

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuSelfSection_SelfExer", "SelfExerSection")]
        public EntityCollection<SelfExerSection> SelfExerSection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerSection>("WriteSysUnDBModel.FK_StuSelfSection_SelfExer", "SelfExerSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerSection>("WriteSysUnDBModel.FK_StuSelfSection_SelfExer", "SelfExerSection", value);
                }
            }
        }

        #endregion
    }
    #endregion
}
