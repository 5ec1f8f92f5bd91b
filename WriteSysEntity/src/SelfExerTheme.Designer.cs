#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// 无元数据文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SelfExerTheme")]
    [global::System.Serializable()]
    public partial class SelfExerTheme : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建新的 SelfExerTheme 对象。
        /// </summary>
        /// <param name="selfExerThemeId">SelfExerThemeId 属性初始值。</param>
        public static SelfExerTheme CreateSelfExerTheme(int selfExerThemeId)
        {
            SelfExerTheme selfExerTheme = new SelfExerTheme();
            selfExerTheme.SelfExerThemeId = selfExerThemeId;
            return selfExerTheme;
        }
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SelfExerThemeId
        {
            get
            {
                return _SelfExerThemeId;
            }
            set
            {
                if (_SelfExerThemeId != value)
                {
                    OnSelfExerThemeIdChanging(value);
                    ReportPropertyChanging("SelfExerThemeId");
                    _SelfExerThemeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SelfExerThemeId");
                    OnSelfExerThemeIdChanged();
                }
            }
        }
        private int _SelfExerThemeId;
        partial void OnSelfExerThemeIdChanging(int value);
        partial void OnSelfExerThemeIdChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SelfExerId
        {
            get
            {
                return _SelfExerId;
            }
            set
            {
                OnSelfExerIdChanging(value);
                ReportPropertyChanging("SelfExerId");
                _SelfExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfExerId");
                OnSelfExerIdChanged();
            }
        }
        private Nullable<int> _SelfExerId;
        partial void OnSelfExerIdChanging(Nullable<int> value);
        partial void OnSelfExerIdChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                OnThemeIdChanging(value);
                ReportPropertyChanging("ThemeId");
                _ThemeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeId");
                OnThemeIdChanged();
            }
        }
        private Nullable<int> _ThemeId;
        partial void OnThemeIdChanging(Nullable<int> value);
        partial void OnThemeIdChanged();

        #region Navigation Properties
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerTheme_SelfExer", "SelfExer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public SelfExer SelfExer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SelfExerTheme_SelfExer", "SelfExer").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SelfExerTheme_SelfExer", "SelfExer").Value = value;
            }
        }
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SelfExer> SelfExerReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SelfExerTheme_SelfExer", "SelfExer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SelfExerTheme_SelfExer", "SelfExer", value);
                }
            }
        }
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerTheme_Theme", "Theme")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Theme Theme
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Theme>("WriteSysUnDBModel.FK_SelfExerTheme_Theme", "Theme").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Theme>("WriteSysUnDBModel.FK_SelfExerTheme_Theme", "Theme").Value = value;
            }
        }
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Theme> ThemeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Theme>("WriteSysUnDBModel.FK_SelfExerTheme_Theme", "Theme");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Theme>("WriteSysUnDBModel.FK_SelfExerTheme_Theme", "Theme", value);
                }
            }
        }

        #endregion
    }
}
