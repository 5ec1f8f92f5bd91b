/*
 * Holds one Essay row of the WriteSysUnDBModel as an Entity Framework EntityObject, so an
 * ObjectContext can track and save changes to it. Every scalar property keeps its value in a
 * private field, and its setter runs the same five steps in order: a partial OnXChanging hook,
 * ReportPropertyChanging, validation and storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, and a partial OnXChanged hook. The navigation properties store nothing in
 * fields; they read and write related ArticleType, Category and Teacher objects through the
 * RelationshipManager, looked up by relationship and role name. DataContract with IsReference=true
 * keeps shared references intact when related entities point back at each other during
 * serialization.
 */
namespace WriteSysEntity.DB
{
    #region 实体类派生代码
    
    /// <summary>
    /// 作文表
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Essay")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Essay : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 用指定的属性创建 Essay 对象
        /// </summary>
        /// <param name="essayID">EssayID 属性的初始值</param>
        /// <param name="essayEngTitle">EssayEngTitle 属性的初始值</param>
        /// <param name="essayEngContent">EssayEngContent 属性的初始值</param>
        public static Essay CreateEssay(global::System.Int32 essayID, global::System.String essayEngTitle, global::System.String essayEngContent)
        {
            // The factory sets only the members the model marks non-nullable: the key and the two
            // English text fields. Each value goes through its property setter, so a null title or
            // content throws here, not later at save time. For example, CreateEssay(7, "T", "C")
            // returns an unattached Essay with EssayID 7 and every nullable member still null.
            Essay essay = new Essay();
            essay.EssayID = essayID;
            essay.EssayEngTitle = essayEngTitle;
            essay.EssayEngContent = essayEngContent;
            return essay;
        }
    
        #region 基元类型属性
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 EssayID
        {
            // The getter returns the backing field directly; nothing is loaded from the database
            // here.
            get
            {
                return _EssayID;
            }
            set
            {
                // Only the key setter skips work when the value does not change, so setting
                // EssayID from 5 to 5 raises no notifications, while 5 to 6 runs the full
                // sequence. Entity Framework treats EntityKeyProperty members as the identity of a
                // tracked object, and changing the key of an entity already attached to a context
                // throws.
                if (_EssayID != value)
                {
                    // The hook runs before the change tracker is told, so a body supplied for
                    // OnEssayIDChanging elsewhere in the partial class can throw to veto the
                    // change before any state moves; with no body the call does nothing.
                    OnEssayIDChanging(value);
                    // The string passed to ReportPropertyChanging and ReportPropertyChanged must
                    // match the property name in the model, because the change tracker uses it to
                    // find the member and record the original value.
                    ReportPropertyChanging("EssayID");
                    // The int overload of SetValidValue hands the value back unchanged; it is
                    // called so every property goes through the same validation path.
                    _EssayID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EssayID");
                    OnEssayIDChanged();
                }
            }
        }
        /// <summary>
        /// The field holds the key value and is written only through the EssayID setter, so change
        /// tracking sees every update.
        /// </summary>
        private global::System.Int32 _EssayID;
        /// <summary>
        /// These partial declarations are extension points: another part of this partial class may
        /// give them bodies to validate or react to a new EssayID.
        /// </summary>
        partial void OnEssayIDChanging(global::System.Int32 value);
        partial void OnEssayIDChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> ArticleTypeID
        {
            get
            {
                return _ArticleTypeID;
            }
            set
            {
                // Unlike the key, this setter has no equality guard, so assigning the same
                // ArticleTypeID again, say 3 to 3, still raises both notifications and runs both
                // hooks.
                OnArticleTypeIDChanging(value);
                ReportPropertyChanging("ArticleTypeID");
                // Null is a legal value here because the column is nullable, and SetValidValue
                // passes it through.
                _ArticleTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArticleTypeID");
                OnArticleTypeIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ArticleTypeID;
        partial void OnArticleTypeIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnArticleTypeIDChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                // CategoryID follows the same unguarded sequence as ArticleTypeID; any assignment
                // is reported to the change tracker even if the value is unchanged.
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
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                // ThemeId is a plain nullable integer with no navigation property in this class,
                // so setting it changes only the stored value.
                OnThemeIdChanging(value);
                ReportPropertyChanging("ThemeId");
                _ThemeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeId");
                OnThemeIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ThemeId;
        partial void OnThemeIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnThemeIdChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                // SysUserID is likewise a bare nullable integer; no related object is resolved
                // from it here.
                OnSysUserIDChanging(value);
                ReportPropertyChanging("SysUserID");
                _SysUserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
                OnSysUserIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _SysUserID;
        partial void OnSysUserIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSysUserIDChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EssayEngTitle
        {
            get
            {
                return _EssayEngTitle;
            }
            set
            {
                // The Changing hook sees the raw value before SetValidValue checks it, so it runs
                // even for a null that will be rejected a few steps later.
                OnEssayEngTitleChanging(value);
                ReportPropertyChanging("EssayEngTitle");
                // The false argument tells SetValidValue that this string column is not nullable,
                // so a null title throws before the field or the tracker state is updated.
                _EssayEngTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EssayEngTitle");
                OnEssayEngTitleChanged();
            }
        }
        private global::System.String _EssayEngTitle;
        partial void OnEssayEngTitleChanging(global::System.String value);
        partial void OnEssayEngTitleChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EssayEngContent
        {
            get
            {
                return _EssayEngContent;
            }
            set
            {
                OnEssayEngContentChanging(value);
                ReportPropertyChanging("EssayEngContent");
                // The English content is also required: passing false makes SetValidValue throw on
                // null, matching IsNullable=false in the attribute above.
                _EssayEngContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EssayEngContent");
                OnEssayEngContentChanged();
            }
        }
        private global::System.String _EssayEngContent;
        partial void OnEssayEngContentChanging(global::System.String value);
        partial void OnEssayEngContentChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EssayChnTitle
        {
            get
            {
                return _EssayChnTitle;
            }
            set
            {
                OnEssayChnTitleChanging(value);
                ReportPropertyChanging("EssayChnTitle");
                // Passing true marks the Chinese title as nullable, so null is stored as is; an
                // empty string is kept too, as a distinct value from null.
                _EssayChnTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EssayChnTitle");
                OnEssayChnTitleChanged();
            }
        }
        private global::System.String _EssayChnTitle;
        partial void OnEssayChnTitleChanging(global::System.String value);
        partial void OnEssayChnTitleChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EssayChnContent
        {
            get
            {
                return _EssayChnContent;
            }
            set
            {
                OnEssayChnContentChanging(value);
                ReportPropertyChanging("EssayChnContent");
                // The Chinese content accepts null for the same reason, so an Essay can be saved
                // with only its English fields filled in.
                _EssayChnContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EssayChnContent");
                OnEssayChnContentChanged();
            }
        }
        private global::System.String _EssayChnContent;
        partial void OnEssayChnContentChanging(global::System.String value);
        partial void OnEssayChnContentChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EssayDesc
        {
            get
            {
                return _EssayDesc;
            }
            set
            {
                OnEssayDescChanging(value);
                ReportPropertyChanging("EssayDesc");
                // EssayDesc is an optional string; null and empty both pass SetValidValue when the
                // nullable flag is true.
                _EssayDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EssayDesc");
                OnEssayDescChanged();
            }
        }
        private global::System.String _EssayDesc;
        partial void OnEssayDescChanging(global::System.String value);
        partial void OnEssayDescChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Mem
        {
            get
            {
                return _Mem;
            }
            set
            {
                OnMemChanging(value);
                ReportPropertyChanging("Mem");
                // Mem uses the nullable string overload, so the setter never rejects any value.
                _Mem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
                OnMemChanged();
            }
        }
        private global::System.String _Mem;
        partial void OnMemChanging(global::System.String value);
        partial void OnMemChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.DateTime> RecTime
        {
            get
            {
                return _RecTime;
            }
            set
            {
                OnRecTimeChanging(value);
                ReportPropertyChanging("RecTime");
                // RecTime is not filled in by this class; it stays null unless the caller assigns
                // it.
                _RecTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecTime");
                OnRecTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _RecTime;
        partial void OnRecTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnRecTimeChanged();

        #endregion

    
        #region 导航属性
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ESSAY_RELATIONS_ARTICLET", "ArticleType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WriteSysEntity.DB.ArticleType ArticleType
        {
            get
            {
                // The getter asks the RelationshipManager for the reference at the ArticleType end
                // of FK_ESSAY_RELATIONS_ARTICLET and returns its Value, which is null when no
                // related ArticleType is loaded or linked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ArticleType>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_ARTICLET", "ArticleType").Value;
            }
            // Assigning the related object changes the relationship in the RelationshipManager,
            // which records the change for the context to save; assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ArticleType>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_ARTICLET", "ArticleType").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.ArticleType> ArticleTypeReference
        {
            get
            {
                // The Reference property exposes the EntityReference itself, which gives access to
                // Load and IsLoaded for explicit loading of the related ArticleType.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ArticleType>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_ARTICLET", "ArticleType");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place. A
                // non-null one is handed to InitializeRelatedReference, which a deserializer can
                // use to restore the reference it received.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.ArticleType>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_ARTICLET", "ArticleType", value);
                }
            }
        }
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ESSAY_RELATIONS_CATEGORY", "Category")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WriteSysEntity.DB.Category Category
        {
            get
            {
                // Unlike ArticleType, the Category navigation property carries no DataMember
                // attribute, so a data contract serializer sends only CategoryReference and not
                // the Category object through this property.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_CATEGORY", "Category").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_CATEGORY", "Category").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.Category> CategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_CATEGORY", "Category");
            }
            set
            {
                // The same null check applies: CategoryReference cannot be cleared by assigning
                // null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_CATEGORY", "Category", value);
                }
            }
        }
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Essay_Teacher", "Teacher")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WriteSysEntity.DB.Teacher Teacher
        {
            get
            {
                // Teacher is resolved through FK_Essay_Teacher. As with Category, the object is
                // not a DataMember, so only TeacherReference is serialized.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Teacher>("WriteSysUnDBModel.FK_Essay_Teacher", "Teacher").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Teacher>("WriteSysUnDBModel.FK_Essay_Teacher", "Teacher").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.Teacher> TeacherReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Teacher>("WriteSysUnDBModel.FK_Essay_Teacher", "Teacher");
            }
            set
            {
                // A null TeacherReference is ignored; only a non-null reference is passed to the
                // RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.Teacher>("WriteSysUnDBModel.FK_Essay_Teacher", "Teacher", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
