#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 写作格式(WriteFormat)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WriteFormat")]
    public partial class WriteFormat : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“写作格式(WriteFormat)”对象。
        /// </summary>
        /// <param name="writeFormatID">WriteFormatID 属性的初始值。</param>
        public static WriteFormat CreateWriteFormat(global::System.Int32 writeFormatID)
        {
            WriteFormat writeFormat = new WriteFormat();
            writeFormat.WriteFormatID = writeFormatID;
            return writeFormat;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WriteFormatID
        {
            get
            {
                return _WriteFormatID;
            }
            set
            {
                if (_WriteFormatID != value)
                {
                    OnWriteFormatIDChanging(value);
                    ReportPropertyChanging("WriteFormatID");
                    _WriteFormatID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WriteFormatID");
                    OnWriteFormatIDChanged();
                }
            }
        }
        private global::System.Int32 _WriteFormatID;
        partial void OnWriteFormatIDChanging(global::System.Int32 value);
        partial void OnWriteFormatIDChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ArticleTypeID
        {
            get
            {
                return _ArticleTypeID;
            }
            set
            {
                OnArticleTypeIDChanging(value);
                ReportPropertyChanging("ArticleTypeID");
                _ArticleTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArticleTypeID");
                OnArticleTypeIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ArticleTypeID;
        partial void OnArticleTypeIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnArticleTypeIDChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                OnCategoryIDChanging(value);
                ReportPropertyChanging("CategoryID");
                _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
                OnCategoryIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _CategoryID;
        partial void OnCategoryIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnCategoryIDChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WriteFormatContent
        {
            get
            {
                return _WriteFormatContent;
            }
            set
            {
                OnWriteFormatContentChanging(value);
                ReportPropertyChanging("WriteFormatContent");
                _WriteFormatContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WriteFormatContent");
                OnWriteFormatContentChanged();
            }
        }
        private global::System.String _WriteFormatContent;
        partial void OnWriteFormatContentChanging(global::System.String value);
        partial void OnWriteFormatContentChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WriteFormatDesc
        {
            get
            {
                return _WriteFormatDesc;
            }
            set
            {
                OnWriteFormatDescChanging(value);
                ReportPropertyChanging("WriteFormatDesc");
                _WriteFormatDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WriteFormatDesc");
                OnWriteFormatDescChanged();
            }
        }
        private global::System.String _WriteFormatDesc;
        partial void OnWriteFormatDescChanging(global::System.String value);
        partial void OnWriteFormatDescChanged();
    
        #endregion
    
        #region 导航属性
    
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WRITEFOR_RELATIONS_ARTICLET", "ArticleType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public ArticleType ArticleType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_ARTICLET", "ArticleType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_ARTICLET", "ArticleType").Value = value;
            }
        }
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ArticleType> ArticleTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_ARTICLET", "ArticleType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_ARTICLET", "ArticleType", value);
                }
            }
        }

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WRITEFOR_RELATIONS_CATEGORY", "Category")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Category Category
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_CATEGORY", "Category").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_CATEGORY", "Category").Value = value;
            }
        }
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Category> CategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_CATEGORY", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_CATEGORY", "Category", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
