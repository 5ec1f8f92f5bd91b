#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SelfExerSection")]
    [global::System.Serializable()]
    public partial class SelfExerSection : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new SelfExerSection object.
        /// </summary>
        /// <param name="sectionId">Initial value of the SectionId property.</param>
        /// <param name="stuSelfExerId">Initial value of the StuSelfExerId property.</param>
        public static SelfExerSection CreateSelfExerSection(int sectionId, int stuSelfExerId)
        {
            SelfExerSection selfExerSection = new SelfExerSection();
            selfExerSection.SectionId = sectionId;
            selfExerSection.StuSelfExerId = stuSelfExerId;
            return selfExerSection;
        }
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SectionId
        {
            get
            {
                return _SectionId;
            }
            set
            {
                if (_SectionId != value)
                {
                    OnSectionIdChanging(value);
                    ReportPropertyChanging("SectionId");
                    _SectionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SectionId");
                    OnSectionIdChanged();
                }
            }
        }
        private int _SectionId;
        partial void OnSectionIdChanging(int value);
        partial void OnSectionIdChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int StuSelfExerId
        {
            get
            {
                return _StuSelfExerId;
            }
            set
            {
                OnStuSelfExerIdChanging(value);
                ReportPropertyChanging("StuSelfExerId");
                _StuSelfExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuSelfExerId");
                OnStuSelfExerIdChanged();
            }
        }
        private int _StuSelfExerId;
        partial void OnStuSelfExerIdChanging(int value);
        partial void OnStuSelfExerIdChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SectionNum
        {
            get
            {
                return _SectionNum;
            }
            set
            {
                OnSectionNumChanging(value);
                ReportPropertyChanging("SectionNum");
                _SectionNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SectionNum");
                OnSectionNumChanged();
            }
        }
        private Nullable<int> _SectionNum;
        partial void OnSectionNumChanging(Nullable<int> value);
        partial void OnSectionNumChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionKey
        {
            get
            {
                return _SectionKey;
            }
            set
            {
                OnSectionKeyChanging(value);
                ReportPropertyChanging("SectionKey");
                _SectionKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionKey");
                OnSectionKeyChanged();
            }
        }
        private string _SectionKey;
        partial void OnSectionKeyChanging(string value);
        partial void OnSectionKeyChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionContent
        {
            get
            {
                return _SectionContent;
            }
            set
            {
                OnSectionContentChanging(value);
                ReportPropertyChanging("SectionContent");
                _SectionContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionContent");
                OnSectionContentChanged();
            }
        }
        private string _SectionContent;
        partial void OnSectionContentChanging(string value);
        partial void OnSectionContentChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> IntPrepareOne
        {
            get
            {
                return _IntPrepareOne;
            }
            set
            {
                OnIntPrepareOneChanging(value);
                ReportPropertyChanging("IntPrepareOne");
                _IntPrepareOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareOne");
                OnIntPrepareOneChanged();
            }
        }
        private Nullable<int> _IntPrepareOne;
        partial void OnIntPrepareOneChanging(Nullable<int> value);
        partial void OnIntPrepareOneChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> IntPrepareTwo
        {
            get
            {
                return _IntPrepareTwo;
            }
            set
            {
                OnIntPrepareTwoChanging(value);
                ReportPropertyChanging("IntPrepareTwo");
                _IntPrepareTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareTwo");
                OnIntPrepareTwoChanged();
            }
        }
        private Nullable<int> _IntPrepareTwo;
        partial void OnIntPrepareTwoChanging(Nullable<int> value);
        partial void OnIntPrepareTwoChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StringPrepareOne
        {
            get
            {
                return _StringPrepareOne;
            }
            set
            {
                OnStringPrepareOneChanging(value);
                ReportPropertyChanging("StringPrepareOne");
                _StringPrepareOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOne");
                OnStringPrepareOneChanged();
            }
        }
        private string _StringPrepareOne;
        partial void OnStringPrepareOneChanging(string value);
        partial void OnStringPrepareOneChanged();

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuSelfSection_SelfExer", "SelfExer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public SelfExer SelfExer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_StuSelfSection_SelfExer", "SelfExer").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_StuSelfSection_SelfExer", "SelfExer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SelfExer> SelfExerReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_StuSelfSection_SelfExer", "SelfExer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SelfExer>("WriteSysUnDBModel.FK_StuSelfSection_SelfExer", "SelfExer", value);
                }
            }
        }

        #endregion
    }
}
