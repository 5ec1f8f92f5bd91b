#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 词性(WordTypes)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordTypes")]
    public partial class WordTypes : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“词性(WordTypes)”对象。
        /// </summary>
        /// <param name="wordTypeId">WordTypeId 属性的初始值。</param>
        public static WordTypes CreateWordTypes(global::System.Int32 wordTypeId)
        {
            WordTypes wordTypes = new WordTypes();
            wordTypes.WordTypeId = wordTypeId;
            return wordTypes;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WordTypeId
        {
            get
            {
                return _WordTypeId;
            }
            set
            {
                if (_WordTypeId != value)
                {
                    OnWordTypeIdChanging(value);
                    ReportPropertyChanging("WordTypeId");
                    _WordTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordTypeId");
                    OnWordTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _WordTypeId;
        partial void OnWordTypeIdChanging(global::System.Int32 value);
        partial void OnWordTypeIdChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WordTypeName
        {
            get
            {
                return _WordTypeName;
            }
            set
            {
                OnWordTypeNameChanging(value);
                ReportPropertyChanging("WordTypeName");
                _WordTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordTypeName");
                OnWordTypeNameChanged();
            }
        }
        private global::System.String _WordTypeName;
        partial void OnWordTypeNameChanging(global::System.String value);
        partial void OnWordTypeNameChanged();
    
        #endregion
    
        #region 导航属性
    
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Exends_WordTypes", "Exends")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Exends> Exends
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exends>("WriteSysUnDBModel.FK_Exends_WordTypes", "Exends");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exends>("WriteSysUnDBModel.FK_Exends_WordTypes", "Exends", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
