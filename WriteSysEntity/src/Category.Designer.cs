namespace WriteSysEntity.DB
{
    #region 实体
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Category")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Category : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
    /// 创建新的 Category 对象。
        /// </summary>
        /// <param name="categoryID">CategoryID 属性的初始值。</param>
        /// <param name="categoryName">CategoryName 属性的初始值。</param>
        public static Category CreateCategory(global::System.Int32 categoryID, global::System.String categoryName)
        {
            Category category = new Category();
            category.CategoryID = categoryID;
            category.CategoryName = categoryName;
            return category;
        }

        #endregion
        #region 基元属性
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                if (_CategoryID != value)
                {
                    OnCategoryIDChanging(value);
                    ReportPropertyChanging("CategoryID");
                    _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CategoryID");
                    OnCategoryIDChanged();
                }
            }
        }
        private global::System.Int32 _CategoryID;
        partial void OnCategoryIDChanging(global::System.Int32 value);
        partial void OnCategoryIDChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                _CategoryName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private global::System.String _CategoryName;
        partial void OnCategoryNameChanging(global::System.String value);
        partial void OnCategoryNameChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EnGradeDesc
        {
            get
            {
                return _EnGradeDesc;
            }
            set
            {
                OnEnGradeDescChanging(value);
                ReportPropertyChanging("EnGradeDesc");
                _EnGradeDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EnGradeDesc");
                OnEnGradeDescChanged();
            }
        }
        private global::System.String _EnGradeDesc;
        partial void OnEnGradeDescChanging(global::System.String value);
        partial void OnEnGradeDescChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> EnGradeScores
        {
            get
            {
                return _EnGradeScores;
            }
            set
            {
                OnEnGradeScoresChanging(value);
                ReportPropertyChanging("EnGradeScores");
                _EnGradeScores = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EnGradeScores");
                OnEnGradeScoresChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _EnGradeScores;
        partial void OnEnGradeScoresChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnEnGradeScoresChanged();

        #endregion

    	#region 导航属性
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ESSAY_RELATIONS_CATEGORY", "Essay")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Essay> Essay
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Essay>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_CATEGORY", "Essay");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Essay>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_CATEGORY", "Essay", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ExamQuestion_Category", "ExamQuestion")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExamQuestion> ExamQuestion
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExamQuestion>("WriteSysUnDBModel.FK_ExamQuestion_Category", "ExamQuestion");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExamQuestion>("WriteSysUnDBModel.FK_ExamQuestion_Category", "ExamQuestion", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ExerNorm_Category", "ExerNorm")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExerNorm> ExerNorm
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExerNorm>("WriteSysUnDBModel.FK_ExerNorm_Category", "ExerNorm");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExerNorm>("WriteSysUnDBModel.FK_ExerNorm_Category", "ExerNorm", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerCategory_Category", "SelfExerCategory")]
        public global::System.Data.Objects.DataClasses.EntityCollection<SelfExerCategory> SelfExerCategory
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerCategory>("WriteSysUnDBModel.FK_SelfExerCategory_Category", "SelfExerCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerCategory>("WriteSysUnDBModel.FK_SelfExerCategory_Category", "SelfExerCategory", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TheachExerCategory_Category", "TheachExerCategory")]
        public global::System.Data.Objects.DataClasses.EntityCollection<TheachExerCategory> TheachExerCategory
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TheachExerCategory>("WriteSysUnDBModel.FK_TheachExerCategory_Category", "TheachExerCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TheachExerCategory>("WriteSysUnDBModel.FK_TheachExerCategory_Category", "TheachExerCategory", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WRITEFOR_RELATIONS_CATEGORY", "WriteFormat")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WriteFormat> WriteFormat
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteFormat>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_CATEGORY", "WriteFormat");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteFormat>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_CATEGORY", "WriteFormat", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
