using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
namespace WriteSysEntity.DB
{
    #region 实体类

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerRelativePronoun")]
    public partial class StuHisExerRelativePronoun : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerRelativePronoun 对象。
        /// </summary>
        /// <param name="stuHisExerRelativePronounId">stuHisExerRelativePronounId 属性的初始值。</param>
        public static StuHisExerRelativePronoun CreateStuHisExerRelativePronoun(global::System.Int32 stuHisExerRelativePronounId)
        {
            StuHisExerRelativePronoun stuHisExerRelativePronoun = new StuHisExerRelativePronoun();
            stuHisExerRelativePronoun.StuHisExerRelativePronounId = stuHisExerRelativePronounId;
            return stuHisExerRelativePronoun;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerRelativePronounId
        {
            get
            {
                return _StuHisExerRelativePronounId;
            }
            set
            {
                if (_StuHisExerRelativePronounId != value)
                {
                    OnStuHisExerRelativePronounIdChanging(value);
                    ReportPropertyChanging("StuHisExerRelativePronounId");
                    _StuHisExerRelativePronounId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerRelativePronounId");
                    OnStuHisExerRelativePronounIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerRelativePronounId;
        partial void OnStuHisExerRelativePronounIdChanging(global::System.Int32 value);
        partial void OnStuHisExerRelativePronounIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String RelativePronounContent
        {
            get
            {
                return _RelativePronounContent;
            }
            set
            {
                OnRelativePronounContentChanging(value);
                ReportPropertyChanging("RelativePronounContent");
                _RelativePronounContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RelativePronounContent");
                OnRelativePronounContentChanged();
            }
        }
        private global::System.String _RelativePronounContent;
        partial void OnRelativePronounContentChanging(global::System.String value);
        partial void OnRelativePronounContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerSentInfo")]
    public partial class StuHisExerSentInfo : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerSentInfo 对象。
        /// </summary>
        /// <param name="stuHisExerSentInfoId">stuHisExerSentInfoId 属性的初始值。</param>
        public static StuHisExerSentInfo CreateStuHisExerSentInfo(global::System.Int32 stuHisExerSentInfoId)
        {
            StuHisExerSentInfo stuHisExerSentInfo = new StuHisExerSentInfo();
            stuHisExerSentInfo.StuHisExerSentInfoId = stuHisExerSentInfoId;
            return stuHisExerSentInfo;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerSentInfoId
        {
            get
            {
                return _StuHisExerSentInfoId;
            }
            set
            {
                if (_StuHisExerSentInfoId != value)
                {
                    OnStuHisExerSentInfoIdChanging(value);
                    ReportPropertyChanging("StuHisExerSentInfoId");
                    _StuHisExerSentInfoId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerSentInfoId");
                    OnStuHisExerSentInfoIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerSentInfoId;
        partial void OnStuHisExerSentInfoIdChanging(global::System.Int32 value);
        partial void OnStuHisExerSentInfoIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SentInfoContent
        {
            get
            {
                return _SentInfoContent;
            }
            set
            {
                OnSentInfoContentChanging(value);
                ReportPropertyChanging("SentInfoContent");
                _SentInfoContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentInfoContent");
                OnSentInfoContentChanged();
            }
        }
        private global::System.String _SentInfoContent;
        partial void OnSentInfoContentChanging(global::System.String value);
        partial void OnSentInfoContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerSentInfo_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentInfo_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentInfo_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentInfo_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentInfo_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerSentPattern")]
    public partial class StuHisExerSentPattern : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerSentPattern 对象。
        /// </summary>
        /// <param name="stuHisExerSentPatternId">stuHisExerSentPatternId 属性的初始值。</param>
        public static StuHisExerSentPattern CreateStuHisExerSentPattern(global::System.Int32 stuHisExerSentPatternId)
        {
            StuHisExerSentPattern stuHisExerSentPattern = new StuHisExerSentPattern();
            stuHisExerSentPattern.StuHisExerSentPatternId = stuHisExerSentPatternId;
            return stuHisExerSentPattern;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerSentPatternId
        {
            get
            {
                return _StuHisExerSentPatternId;
            }
            set
            {
                if (_StuHisExerSentPatternId != value)
                {
                    OnStuHisExerSentPatternIdChanging(value);
                    ReportPropertyChanging("StuHisExerSentPatternId");
                    _StuHisExerSentPatternId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerSentPatternId");
                    OnStuHisExerSentPatternIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerSentPatternId;
        partial void OnStuHisExerSentPatternIdChanging(global::System.Int32 value);
        partial void OnStuHisExerSentPatternIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SentPatternContent
        {
            get
            {
                return _SentPatternContent;
            }
            set
            {
                OnSentPatternContentChanging(value);
                ReportPropertyChanging("SentPatternContent");
                _SentPatternContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentPatternContent");
                OnSentPatternContentChanged();
            }
        }
        private global::System.String _SentPatternContent;
        partial void OnSentPatternContentChanging(global::System.String value);
        partial void OnSentPatternContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerSentPattern_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentPattern_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentPattern_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentPattern_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerSentPattern_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerTheProverb")]
    public partial class StuHisExerTheProverb : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerTheProverb 对象。
        /// </summary>
        /// <param name="stuHisExerTheProverbId">stuHisExerTheProverbId 属性的初始值。</param>
        public static StuHisExerTheProverb CreateStuHisExerTheProverb(global::System.Int32 stuHisExerTheProverbId)
        {
            StuHisExerTheProverb stuHisExerTheProverb = new StuHisExerTheProverb();
            stuHisExerTheProverb.StuHisExerTheProverbId = stuHisExerTheProverbId;
            return stuHisExerTheProverb;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerTheProverbId
        {
            get
            {
                return _StuHisExerTheProverbId;
            }
            set
            {
                if (_StuHisExerTheProverbId != value)
                {
                    OnStuHisExerTheProverbIdChanging(value);
                    ReportPropertyChanging("StuHisExerTheProverbId");
                    _StuHisExerTheProverbId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerTheProverbId");
                    OnStuHisExerTheProverbIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerTheProverbId;
        partial void OnStuHisExerTheProverbIdChanging(global::System.Int32 value);
        partial void OnStuHisExerTheProverbIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TheProverbContent
        {
            get
            {
                return _TheProverbContent;
            }
            set
            {
                OnTheProverbContentChanging(value);
                ReportPropertyChanging("TheProverbContent");
                _TheProverbContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TheProverbContent");
                OnTheProverbContentChanged();
            }
        }
        private global::System.String _TheProverbContent;
        partial void OnTheProverbContentChanging(global::System.String value);
        partial void OnTheProverbContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerTheProverb_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerTheProverb_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerTheProverb_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerTheProverb_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerTheProverb_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerThirdPerson")]
    public partial class StuHisExerThirdPerson : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerThirdPerson 对象。
        /// </summary>
        /// <param name="stuHisExerThirdPersonId">stuHisExerThirdPersonId 属性的初始值。</param>
        public static StuHisExerThirdPerson CreateStuHisExerThirdPerson(global::System.Int32 stuHisExerThirdPersonId)
        {
            StuHisExerThirdPerson stuHisExerThirdPerson = new StuHisExerThirdPerson();
            stuHisExerThirdPerson.StuHisExerThirdPersonId = stuHisExerThirdPersonId;
            return stuHisExerThirdPerson;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerThirdPersonId
        {
            get
            {
                return _StuHisExerThirdPersonId;
            }
            set
            {
                if (_StuHisExerThirdPersonId != value)
                {
                    OnStuHisExerThirdPersonIdChanging(value);
                    ReportPropertyChanging("StuHisExerThirdPersonId");
                    _StuHisExerThirdPersonId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerThirdPersonId");
                    OnStuHisExerThirdPersonIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerThirdPersonId;
        partial void OnStuHisExerThirdPersonIdChanging(global::System.Int32 value);
        partial void OnStuHisExerThirdPersonIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ThirdPersonContent
        {
            get
            {
                return _ThirdPersonContent;
            }
            set
            {
                OnThirdPersonContentChanging(value);
                ReportPropertyChanging("ThirdPersonContent");
                _ThirdPersonContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThirdPersonContent");
                OnThirdPersonContentChanged();
            }
        }
        private global::System.String _ThirdPersonContent;
        partial void OnThirdPersonContentChanging(global::System.String value);
        partial void OnThirdPersonContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerThirdPerson_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerThirdPerson_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerThirdPerson_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerThirdPerson_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerThirdPerson_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerWordCountStat")]
    public partial class StuHisExerWordCountStat : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerWordCountStat 对象。
        /// </summary>
        /// <param name="stuHisExerWordCountStatId">stuHisExerWordCountStatId 属性的初始值。</param>
        public static StuHisExerWordCountStat CreateStuHisExerWordCountStat(global::System.Int32 stuHisExerWordCountStatId)
        {
            StuHisExerWordCountStat stuHisExerWordCountStat = new StuHisExerWordCountStat();
            stuHisExerWordCountStat.StuHisExerWordCountStatId = stuHisExerWordCountStatId;
            return stuHisExerWordCountStat;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerWordCountStatId
        {
            get
            {
                return _StuHisExerWordCountStatId;
            }
            set
            {
                if (_StuHisExerWordCountStatId != value)
                {
                    OnStuHisExerWordCountStatIdChanging(value);
                    ReportPropertyChanging("StuHisExerWordCountStatId");
                    _StuHisExerWordCountStatId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerWordCountStatId");
                    OnStuHisExerWordCountStatIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerWordCountStatId;
        partial void OnStuHisExerWordCountStatIdChanging(global::System.Int32 value);
        partial void OnStuHisExerWordCountStatIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String WordCountStatContent
        {
            get
            {
                return _WordCountStatContent;
            }
            set
            {
                OnWordCountStatContentChanging(value);
                ReportPropertyChanging("WordCountStatContent");
                _WordCountStatContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordCountStatContent");
                OnWordCountStatContentChanged();
            }
        }
        private global::System.String _WordCountStatContent;
        partial void OnWordCountStatContentChanging(global::System.String value);
        partial void OnWordCountStatContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerWordCountStat_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordCountStat_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordCountStat_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordCountStat_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordCountStat_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="StuHisExerWordInfo")]
    public partial class StuHisExerWordInfo : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerWordInfo 对象。
        /// </summary>
        /// <param name="stuHisExerWordInfoId">stuHisExerWordInfoId 属性的初始值。</param>
        public static StuHisExerWordInfo CreateStuHisExerWordInfo(global::System.Int32 stuHisExerWordInfoId)
        {
            StuHisExerWordInfo stuHisExerWordInfo = new StuHisExerWordInfo();
            stuHisExerWordInfo.StuHisExerWordInfoId = stuHisExerWordInfoId;
            return stuHisExerWordInfo;
        }

        #endregion
        #region 基元属性
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StuHisExerWordInfoId
        {
            get
            {
                return _StuHisExerWordInfoId;
            }
            set
            {
                if (_StuHisExerWordInfoId != value)
                {
                    OnStuHisExerWordInfoIdChanging(value);
                    ReportPropertyChanging("StuHisExerWordInfoId");
                    _StuHisExerWordInfoId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerWordInfoId");
                    OnStuHisExerWordInfoIdChanged();
                }
            }
        }
        private global::System.Int32 _StuHisExerWordInfoId;
        partial void OnStuHisExerWordInfoIdChanging(global::System.Int32 value);
        partial void OnStuHisExerWordInfoIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                _StuHisExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String WordInfoContent
        {
            get
            {
                return _WordInfoContent;
            }
            set
            {
                OnWordInfoContentChanging(value);
                ReportPropertyChanging("WordInfoContent");
                _WordInfoContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordInfoContent");
                OnWordInfoContentChanged();
            }
        }
        private global::System.String _WordInfoContent;
        partial void OnWordInfoContentChanging(global::System.String value);
        partial void OnWordInfoContentChanged();

        #endregion

        #region 导航属性
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHisExerWordInfo_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordInfo_StuHistoryExer", "StuHistoryExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordInfo_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// 请不要使用此 API。仅出于序列化目的，才需要公共 EntityReference 属性。
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordInfo_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerWordInfo_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
    
}
