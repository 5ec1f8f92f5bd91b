#pragma warning disable 1591

using System;
using System.Data.Objects.DataClasses;

namespace WriteSysEntity.DB
{
    #region Entities
    
    /// <summary>
    /// 没有文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ProofContent")]
    [global::System.Serializable()]
    public partial class ProofContent : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ProofContent 对象。
        /// </summary>
        /// <param name="proofContentId">ProofContentId 属性的初始值。</param>
        /// <param name="stuExerId">StuExerId 属性的初始值。</param>
        /// <param name="transUserId">TransUserId 属性的初始值。</param>
        /// <param name="proofUserId">ProofUserId 属性的初始值。</param>
        public static ProofContent CreateProofContent(global::System.Int32 proofContentId, global::System.Int32 stuExerId, global::System.Int32 transUserId, global::System.Int32 proofUserId)
        {
            ProofContent proofContent = new ProofContent();
            proofContent.ProofContentId = proofContentId;
            proofContent.StuExerId = stuExerId;
            proofContent.TransUserId = transUserId;
            proofContent.ProofUserId = proofUserId;
            return proofContent;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ProofContentId
        {
            get
            {
                return _ProofContentId;
            }
            set
            {
                if (_ProofContentId != value)
                {
                    OnProofContentIdChanging(value);
                    ReportPropertyChanging("ProofContentId");
                    _ProofContentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProofContentId");
                    OnProofContentIdChanged();
                }
            }
        }
        private global::System.Int32 _ProofContentId;
        partial void OnProofContentIdChanging(global::System.Int32 value);
        partial void OnProofContentIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 StuExerId
        {
            get
            {
                return _StuExerId;
            }
            set
            {
                OnStuExerIdChanging(value);
                ReportPropertyChanging("StuExerId");
                _StuExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerId");
                OnStuExerIdChanged();
            }
        }
        private global::System.Int32 _StuExerId;
        partial void OnStuExerIdChanging(global::System.Int32 value);
        partial void OnStuExerIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String StuExerContent
        {
            get
            {
                return _StuExerContent;
            }
            set
            {
                OnStuExerContentChanging(value);
                ReportPropertyChanging("StuExerContent");
                _StuExerContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StuExerContent");
                OnStuExerContentChanged();
            }
        }
        private global::System.String _StuExerContent;
        partial void OnStuExerContentChanging(global::System.String value);
        partial void OnStuExerContentChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ProofContent1
        {
            get
            {
                return _ProofContent1;
            }
            set
            {
                OnProofContent1Changing(value);
                ReportPropertyChanging("ProofContent1");
                _ProofContent1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProofContent1");
                OnProofContent1Changed();
            }
        }
        private global::System.String _ProofContent1;
        partial void OnProofContent1Changing(global::System.String value);
        partial void OnProofContent1Changed();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 TransUserId
        {
            get
            {
                return _TransUserId;
            }
            set
            {
                OnTransUserIdChanging(value);
                ReportPropertyChanging("TransUserId");
                _TransUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransUserId");
                OnTransUserIdChanged();
            }
        }
        private global::System.Int32 _TransUserId;
        partial void OnTransUserIdChanging(global::System.Int32 value);
        partial void OnTransUserIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ProofUserId
        {
            get
            {
                return _ProofUserId;
            }
            set
            {
                OnProofUserIdChanging(value);
                ReportPropertyChanging("ProofUserId");
                _ProofUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProofUserId");
                OnProofUserIdChanged();
            }
        }
        private global::System.Int32 _ProofUserId;
        partial void OnProofUserIdChanging(global::System.Int32 value);
        partial void OnProofUserIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ProofStutas
        {
            get
            {
                return _ProofStutas;
            }
            set
            {
                OnProofStutasChanging(value);
                ReportPropertyChanging("ProofStutas");
                _ProofStutas = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProofStutas");
                OnProofStutasChanged();
            }
        }
        private Nullable<global::System.Int32> _ProofStutas;
        partial void OnProofStutasChanging(Nullable<global::System.Int32> value);
        partial void OnProofStutasChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> ProofSetDate
        {
            get
            {
                return _ProofSetDate;
            }
            set
            {
                OnProofSetDateChanging(value);
                ReportPropertyChanging("ProofSetDate");
                _ProofSetDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProofSetDate");
                OnProofSetDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ProofSetDate;
        partial void OnProofSetDateChanging(Nullable<global::System.DateTime> value);
        partial void OnProofSetDateChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> ProofEndDate
        {
            get
            {
                return _ProofEndDate;
            }
            set
            {
                OnProofEndDateChanging(value);
                ReportPropertyChanging("ProofEndDate");
                _ProofEndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProofEndDate");
                OnProofEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ProofEndDate;
        partial void OnProofEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnProofEndDateChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> TransCount
        {
            get
            {
                return _TransCount;
            }
            set
            {
                OnTransCountChanging(value);
                ReportPropertyChanging("TransCount");
                _TransCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransCount");
                OnTransCountChanged();
            }
        }
        private Nullable<global::System.Int32> _TransCount;
        partial void OnTransCountChanging(Nullable<global::System.Int32> value);
        partial void OnTransCountChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> ProofSubmitDate
        {
            get
            {
                return _ProofSubmitDate;
            }
            set
            {
                OnProofSubmitDateChanging(value);
                ReportPropertyChanging("ProofSubmitDate");
                _ProofSubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProofSubmitDate");
                OnProofSubmitDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ProofSubmitDate;
        partial void OnProofSubmitDateChanging(Nullable<global::System.DateTime> value);
        partial void OnProofSubmitDateChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> PrepareIntOne
        {
            get
            {
                return _PrepareIntOne;
            }
            set
            {
                OnPrepareIntOneChanging(value);
                ReportPropertyChanging("PrepareIntOne");
                _PrepareIntOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrepareIntOne");
                OnPrepareIntOneChanged();
            }
        }
        private Nullable<global::System.Int32> _PrepareIntOne;
        partial void OnPrepareIntOneChanging(Nullable<global::System.Int32> value);
        partial void OnPrepareIntOneChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> PrepareIntTwo
        {
            get
            {
                return _PrepareIntTwo;
            }
            set
            {
                OnPrepareIntTwoChanging(value);
                ReportPropertyChanging("PrepareIntTwo");
                _PrepareIntTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrepareIntTwo");
                OnPrepareIntTwoChanged();
            }
        }
        private Nullable<global::System.Int32> _PrepareIntTwo;
        partial void OnPrepareIntTwoChanging(Nullable<global::System.Int32> value);
        partial void OnPrepareIntTwoChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ExerTitle
        {
            get
            {
                return _ExerTitle;
            }
            set
            {
                OnExerTitleChanging(value);
                ReportPropertyChanging("ExerTitle");
                _ExerTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExerTitle");
                OnExerTitleChanged();
            }
        }
        private global::System.String _ExerTitle;
        partial void OnExerTitleChanging(global::System.String value);
        partial void OnExerTitleChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String TransName
        {
            get
            {
                return _TransName;
            }
            set
            {
                OnTransNameChanging(value);
                ReportPropertyChanging("TransName");
                _TransName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TransName");
                OnTransNameChanged();
            }
        }
        private global::System.String _TransName;
        partial void OnTransNameChanging(global::System.String value);
        partial void OnTransNameChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CommentText
        {
            get
            {
                return _CommentText;
            }
            set
            {
                OnCommentTextChanging(value);
                ReportPropertyChanging("CommentText");
                _CommentText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentText");
                OnCommentTextChanged();
            }
        }
        private global::System.String _CommentText;
        partial void OnCommentTextChanging(global::System.String value);
        partial void OnCommentTextChanged();
        #endregion

    
    }
    
    /// <summary>
    /// 没有文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Proverb")]
    [global::System.Serializable()]
    public partial class Proverb : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 Proverb 对象。
        /// </summary>
        /// <param name="proverbID">ProverbID 属性的初始值。</param>
        /// <param name="proverbTypeId">ProverbTypeId 属性的初始值。</param>
        /// <param name="proverbContent">ProverbContent 属性的初始值。</param>
        public static Proverb CreateProverb(global::System.Int32 proverbID, global::System.Int32 proverbTypeId, global::System.String proverbContent)
        {
            Proverb proverb = new Proverb();
            proverb.ProverbID = proverbID;
            proverb.ProverbTypeId = proverbTypeId;
            proverb.ProverbContent = proverbContent;
            return proverb;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProverbID
        {
            get
            {
                return _ProverbID;
            }
            set
            {
                if (_ProverbID != value)
                {
                    OnProverbIDChanging(value);
                    ReportPropertyChanging("ProverbID");
                    _ProverbID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProverbID");
                    OnProverbIDChanged();
                }
            }
        }
        private global::System.Int32 _ProverbID;
        partial void OnProverbIDChanging(global::System.Int32 value);
        partial void OnProverbIDChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProverbTypeId
        {
            get
            {
                return _ProverbTypeId;
            }
            set
            {
                OnProverbTypeIdChanging(value);
                ReportPropertyChanging("ProverbTypeId");
                _ProverbTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProverbTypeId");
                OnProverbTypeIdChanged();
            }
        }
        private global::System.Int32 _ProverbTypeId;
        partial void OnProverbTypeIdChanging(global::System.Int32 value);
        partial void OnProverbTypeIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProverbSource
        {
            get
            {
                return _ProverbSource;
            }
            set
            {
                OnProverbSourceChanging(value);
                ReportPropertyChanging("ProverbSource");
                _ProverbSource = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProverbSource");
                OnProverbSourceChanged();
            }
        }
        private global::System.String _ProverbSource;
        partial void OnProverbSourceChanging(global::System.String value);
        partial void OnProverbSourceChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProverbContent
        {
            get
            {
                return _ProverbContent;
            }
            set
            {
                OnProverbContentChanging(value);
                ReportPropertyChanging("ProverbContent");
                _ProverbContent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ProverbContent");
                OnProverbContentChanged();
            }
        }
        private global::System.String _ProverbContent;
        partial void OnProverbContentChanging(global::System.String value);
        partial void OnProverbContentChanged();
        #endregion

        #region 导航属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Proverb_ProverbType", "ProverbType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public ProverbType ProverbType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProverbType>("WriteSysUnDBModel.FK_Proverb_ProverbType", "ProverbType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProverbType>("WriteSysUnDBModel.FK_Proverb_ProverbType", "ProverbType").Value = value;
            }
        }
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ProverbType> ProverbTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProverbType>("WriteSysUnDBModel.FK_Proverb_ProverbType", "ProverbType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProverbType>("WriteSysUnDBModel.FK_Proverb_ProverbType", "ProverbType", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// 没有文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ProverbType")]
    [global::System.Serializable()]
    public partial class ProverbType : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 ProverbType 对象。
        /// </summary>
        /// <param name="proverbTypeId">ProverbTypeId 属性的初始值。</param>
        public static ProverbType CreateProverbType(global::System.Int32 proverbTypeId)
        {
            ProverbType proverbType = new ProverbType();
            proverbType.ProverbTypeId = proverbTypeId;
            return proverbType;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProverbTypeId
        {
            get
            {
                return _ProverbTypeId;
            }
            set
            {
                if (_ProverbTypeId != value)
                {
                    OnProverbTypeIdChanging(value);
                    ReportPropertyChanging("ProverbTypeId");
                    _ProverbTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProverbTypeId");
                    OnProverbTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _ProverbTypeId;
        partial void OnProverbTypeIdChanging(global::System.Int32 value);
        partial void OnProverbTypeIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProverbTypeName
        {
            get
            {
                return _ProverbTypeName;
            }
            set
            {
                OnProverbTypeNameChanging(value);
                ReportPropertyChanging("ProverbTypeName");
                _ProverbTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProverbTypeName");
                OnProverbTypeNameChanged();
            }
        }
        private global::System.String _ProverbTypeName;
        partial void OnProverbTypeNameChanging(global::System.String value);
        partial void OnProverbTypeNameChanged();
        #endregion

        #region 导航属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Proverb_ProverbType", "Proverb")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Proverb> Proverb
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Proverb>("WriteSysUnDBModel.FK_Proverb_ProverbType", "Proverb");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Proverb>("WriteSysUnDBModel.FK_Proverb_ProverbType", "Proverb", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// 市级城市
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Province")]
    [global::System.Serializable()]
    public partial class Province : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 Province 对象。
        /// </summary>
        /// <param name="provinceID">ProvinceID 属性的初始值。</param>
        public static Province CreateProvince(global::System.Int32 provinceID)
        {
            Province province = new Province();
            province.ProvinceID = provinceID;
            return province;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 编号
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProvinceID
        {
            get
            {
                return _ProvinceID;
            }
            set
            {
                if (_ProvinceID != value)
                {
                    OnProvinceIDChanging(value);
                    ReportPropertyChanging("ProvinceID");
                    _ProvinceID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProvinceID");
                    OnProvinceIDChanged();
                }
            }
        }
        private global::System.Int32 _ProvinceID;
        partial void OnProvinceIDChanging(global::System.Int32 value);
        partial void OnProvinceIDChanged();
        
        /// <summary>
        /// 地区名
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProvinceName
        {
            get
            {
                return _ProvinceName;
            }
            set
            {
                OnProvinceNameChanging(value);
                ReportPropertyChanging("ProvinceName");
                _ProvinceName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProvinceName");
                OnProvinceNameChanged();
            }
        }
        private global::System.String _ProvinceName;
        partial void OnProvinceNameChanging(global::System.String value);
        partial void OnProvinceNameChanged();
        #endregion

        #region 导航属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXAMQUES_RELATIONS_PROVINCE", "ExamQuestion")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExamQuestion> ExamQuestion
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExamQuestion>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_PROVINCE", "ExamQuestion");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExamQuestion>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_PROVINCE", "ExamQuestion", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// 没有文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Punctuation")]
    [global::System.Serializable()]
    public partial class Punctuation : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 Punctuation 对象。
        /// </summary>
        /// <param name="punctuationId">PunctuationId 属性的初始值。</param>
        public static Punctuation CreatePunctuation(global::System.Int32 punctuationId)
        {
            Punctuation punctuation = new Punctuation();
            punctuation.PunctuationId = punctuationId;
            return punctuation;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PunctuationId
        {
            get
            {
                return _PunctuationId;
            }
            set
            {
                if (_PunctuationId != value)
                {
                    OnPunctuationIdChanging(value);
                    ReportPropertyChanging("PunctuationId");
                    _PunctuationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PunctuationId");
                    OnPunctuationIdChanged();
                }
            }
        }
        private global::System.Int32 _PunctuationId;
        partial void OnPunctuationIdChanging(global::System.Int32 value);
        partial void OnPunctuationIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PunctuationContent
        {
            get
            {
                return _PunctuationContent;
            }
            set
            {
                OnPunctuationContentChanging(value);
                ReportPropertyChanging("PunctuationContent");
                _PunctuationContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PunctuationContent");
                OnPunctuationContentChanged();
            }
        }
        private global::System.String _PunctuationContent;
        partial void OnPunctuationContentChanging(global::System.String value);
        partial void OnPunctuationContentChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PunctuationFlag
        {
            get
            {
                return _PunctuationFlag;
            }
            set
            {
                OnPunctuationFlagChanging(value);
                ReportPropertyChanging("PunctuationFlag");
                _PunctuationFlag = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PunctuationFlag");
                OnPunctuationFlagChanged();
            }
        }
        private global::System.String _PunctuationFlag;
        partial void OnPunctuationFlagChanging(global::System.String value);
        partial void OnPunctuationFlagChanged();
        #endregion

    
    }
    
    /// <summary>
    /// 没有文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Punctuations")]
    [global::System.Serializable()]
    public partial class Punctuations : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 Punctuations 对象。
        /// </summary>
        /// <param name="punctuationsId">PunctuationsId 属性的初始值。</param>
        public static Punctuations CreatePunctuations(global::System.Int32 punctuationsId)
        {
            Punctuations punctuations = new Punctuations();
            punctuations.PunctuationsId = punctuationsId;
            return punctuations;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 PunctuationsId
        {
            get
            {
                return _PunctuationsId;
            }
            set
            {
                if (_PunctuationsId != value)
                {
                    OnPunctuationsIdChanging(value);
                    ReportPropertyChanging("PunctuationsId");
                    _PunctuationsId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PunctuationsId");
                    OnPunctuationsIdChanged();
                }
            }
        }
        private global::System.Int32 _PunctuationsId;
        partial void OnPunctuationsIdChanging(global::System.Int32 value);
        partial void OnPunctuationsIdChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PunctuationsContent
        {
            get
            {
                return _PunctuationsContent;
            }
            set
            {
                OnPunctuationsContentChanging(value);
                ReportPropertyChanging("PunctuationsContent");
                _PunctuationsContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PunctuationsContent");
                OnPunctuationsContentChanged();
            }
        }
        private global::System.String _PunctuationsContent;
        partial void OnPunctuationsContentChanging(global::System.String value);
        partial void OnPunctuationsContentChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PunctuationsPlag
        {
            get
            {
                return _PunctuationsPlag;
            }
            set
            {
                OnPunctuationsPlagChanging(value);
                ReportPropertyChanging("PunctuationsPlag");
                _PunctuationsPlag = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PunctuationsPlag");
                OnPunctuationsPlagChanged();
            }
        }
        private global::System.String _PunctuationsPlag;
        partial void OnPunctuationsPlagChanging(global::System.String value);
        partial void OnPunctuationsPlagChanged();
        #endregion

    
    }
    
    /// <summary>
    /// QQ消息
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="QQInfo")]
    [global::System.Serializable()]
    public partial class QQInfo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 QQInfo 对象。
        /// </summary>
        /// <param name="qQInfoID">QQInfoID 属性的初始值。</param>
        public static QQInfo CreateQQInfo(global::System.Int32 qQInfoID)
        {
            QQInfo qQInfo = new QQInfo();
            qQInfo.QQInfoID = qQInfoID;
            return qQInfo;
        }
        #endregion
        #region 基元属性
        
        /// <summary>
        /// 编号
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 QQInfoID
        {
            get
            {
                return _QQInfoID;
            }
            set
            {
                if (_QQInfoID != value)
                {
                    OnQQInfoIDChanging(value);
                    ReportPropertyChanging("QQInfoID");
                    _QQInfoID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("QQInfoID");
                    OnQQInfoIDChanged();
                }
            }
        }
        private global::System.Int32 _QQInfoID;
        partial void OnQQInfoIDChanging(global::System.Int32 value);
        partial void OnQQInfoIDChanged();
        
        /// <summary>
        /// 内容
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Content
        {
            get
            {
                return _Content;
            }
            set
            {
                OnContentChanging(value);
                ReportPropertyChanging("Content");
                _Content = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Content");
                OnContentChanged();
            }
        }
        private global::System.String _Content;
        partial void OnContentChanging(global::System.String value);
        partial void OnContentChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> SentTime
        {
            get
            {
                return _SentTime;
            }
            set
            {
                OnSentTimeChanging(value);
                ReportPropertyChanging("SentTime");
                _SentTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentTime");
                OnSentTimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _SentTime;
        partial void OnSentTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnSentTimeChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SentUserID
        {
            get
            {
                return _SentUserID;
            }
            set
            {
                OnSentUserIDChanging(value);
                ReportPropertyChanging("SentUserID");
                _SentUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentUserID");
                OnSentUserIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SentUserID;
        partial void OnSentUserIDChanging(Nullable<global::System.Int32> value);
        partial void OnSentUserIDChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ReceptionUserID
        {
            get
            {
                return _ReceptionUserID;
            }
            set
            {
                OnReceptionUserIDChanging(value);
                ReportPropertyChanging("ReceptionUserID");
                _ReceptionUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReceptionUserID");
                OnReceptionUserIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ReceptionUserID;
        partial void OnReceptionUserIDChanging(Nullable<global::System.Int32> value);
        partial void OnReceptionUserIDChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                OnFileNameChanging(value);
                ReportPropertyChanging("FileName");
                _FileName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
                OnFileNameChanged();
            }
        }
        private global::System.String _FileName;
        partial void OnFileNameChanging(global::System.String value);
        partial void OnFileNameChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SaveAddress
        {
            get
            {
                return _SaveAddress;
            }
            set
            {
                OnSaveAddressChanging(value);
                ReportPropertyChanging("SaveAddress");
                _SaveAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SaveAddress");
                OnSaveAddressChanged();
            }
        }
        private global::System.String _SaveAddress;
        partial void OnSaveAddressChanging(global::System.String value);
        partial void OnSaveAddressChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReceptionState
        {
            get
            {
                return _ReceptionState;
            }
            set
            {
                OnReceptionStateChanging(value);
                ReportPropertyChanging("ReceptionState");
                _ReceptionState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReceptionState");
                OnReceptionStateChanged();
            }
        }
        private global::System.String _ReceptionState;
        partial void OnReceptionStateChanging(global::System.String value);
        partial void OnReceptionStateChanged();
        
        /// <summary>
        /// 没有文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> InfoIco
        {
            get
            {
                return _InfoIco;
            }
            set
            {
                OnInfoIcoChanging(value);
                ReportPropertyChanging("InfoIco");
                _InfoIco = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InfoIco");
                OnInfoIcoChanged();
            }
        }
        private Nullable<global::System.Int32> _InfoIco;
        partial void OnInfoIcoChanging(Nullable<global::System.Int32> value);
        partial void OnInfoIcoChanged();
        #endregion

    
    }
    #endregion

    
}

#pragma warning restore 1591
