using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace WriteSysEntity.DB
{
    #region 实体
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="TeachExerSection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TeachExerSection : EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// Создание нового объекта TeachExerSection.
        /// </summary>
        /// <param name="sectionId">Исходное значение свойства SectionId.</param>
        /// <param name="teachExerId">Исходное значение свойства TeachExerId.</param>
        public static TeachExerSection CreateTeachExerSection(global::System.Int32 sectionId, global::System.Int32 teachExerId)
        {
            TeachExerSection teachExerSection = new TeachExerSection();
            teachExerSection.SectionId = sectionId;
            teachExerSection.TeachExerId = teachExerId;
            return teachExerSection;
        }
        #endregion
        #region Примитивные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SectionId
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
                    _SectionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SectionId");
                    OnSectionIdChanged();
                }
            }
        }
        private global::System.Int32 _SectionId;
        partial void OnSectionIdChanging(global::System.Int32 value);
        partial void OnSectionIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TeachExerId
        {
            get
            {
                return _TeachExerId;
            }
            set
            {
                OnTeachExerIdChanging(value);
                ReportPropertyChanging("TeachExerId");
                _TeachExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeachExerId");
                OnTeachExerIdChanged();
            }
        }
        private global::System.Int32 _TeachExerId;
        partial void OnTeachExerIdChanging(global::System.Int32 value);
        partial void OnTeachExerIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SectionNum
        {
            get
            {
                return _SectionNum;
            }
            set
            {
                OnSectionNumChanging(value);
                ReportPropertyChanging("SectionNum");
                _SectionNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SectionNum");
                OnSectionNumChanged();
            }
        }
        private Nullable<global::System.Int32> _SectionNum;
        partial void OnSectionNumChanging(Nullable<global::System.Int32> value);
        partial void OnSectionNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SectionKey
        {
            get
            {
                return _SectionKey;
            }
            set
            {
                OnSectionKeyChanging(value);
                ReportPropertyChanging("SectionKey");
                _SectionKey = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionKey");
                OnSectionKeyChanged();
            }
        }
        private global::System.String _SectionKey;
        partial void OnSectionKeyChanging(global::System.String value);
        partial void OnSectionKeyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SectionText
        {
            get
            {
                return _SectionText;
            }
            set
            {
                OnSectionTextChanging(value);
                ReportPropertyChanging("SectionText");
                _SectionText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionText");
                OnSectionTextChanged();
            }
        }
        private global::System.String _SectionText;
        partial void OnSectionTextChanging(global::System.String value);
        partial void OnSectionTextChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IntPrepareOne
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
        private Nullable<global::System.Int32> _IntPrepareOne;
        partial void OnIntPrepareOneChanging(Nullable<global::System.Int32> value);
        partial void OnIntPrepareOneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IntPrepareTwo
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
        private Nullable<global::System.Int32> _IntPrepareTwo;
        partial void OnIntPrepareTwoChanging(Nullable<global::System.Int32> value);
        partial void OnIntPrepareTwoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StringPrepareOne
        {
            get
            {
                return _StringPrepareOne;
            }
            set
            {
                OnStringPrepareOneChanging(value);
                ReportPropertyChanging("StringPrepareOne");
                _StringPrepareOne = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOne");
                OnStringPrepareOneChanged();
            }
        }
        private global::System.String _StringPrepareOne;
        partial void OnStringPrepareOneChanging(global::System.String value);
        partial void OnStringPrepareOneChanged();
        
        #endregion
        #region Свойства навигации
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<TeachExer> TeachExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerSection_TeachExer", "TeachExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerSection_TeachExer", "TeachExer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerSection_TeachExer", "TeachExer")]
        public TeachExer TeachExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerSection_TeachExer", "TeachExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerSection_TeachExer", "TeachExer").Value = value;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="TeachExerTheme")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TeachExerTheme : EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// Создание нового объекта TeachExerTheme.
        /// </summary>
        /// <param name="teachExerThemeId">Исходное значение свойства TeachExerThemeId.</param>
        public static TeachExerTheme CreateTeachExerTheme(global::System.Int32 teachExerThemeId)
        {
            TeachExerTheme teachExerTheme = new TeachExerTheme();
            teachExerTheme.TeachExerThemeId = teachExerThemeId;
            return teachExerTheme;
        }
        #endregion
        #region Примитивные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TeachExerThemeId
        {
            get
            {
                return _TeachExerThemeId;
            }
            set
            {
                if (_TeachExerThemeId != value)
                {
                    OnTeachExerThemeIdChanging(value);
                    ReportPropertyChanging("TeachExerThemeId");
                    _TeachExerThemeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TeachExerThemeId");
                    OnTeachExerThemeIdChanged();
                }
            }
        }
        private global::System.Int32 _TeachExerThemeId;
        partial void OnTeachExerThemeIdChanging(global::System.Int32 value);
        partial void OnTeachExerThemeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TeachExerId
        {
            get
            {
                return _TeachExerId;
            }
            set
            {
                OnTeachExerIdChanging(value);
                ReportPropertyChanging("TeachExerId");
                _TeachExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeachExerId");
                OnTeachExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _TeachExerId;
        partial void OnTeachExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnTeachExerIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                OnThemeIdChanging(value);
                ReportPropertyChanging("ThemeId");
                _ThemeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeId");
                OnThemeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ThemeId;
        partial void OnThemeIdChanging(Nullable<global::System.Int32> value);
        partial void OnThemeIdChanged();
        
        #endregion
        #region Свойства навигации
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<TeachExer> TeachExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerTheme_TeachExer", "TeachExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerTheme_TeachExer", "TeachExer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerTheme_TeachExer", "TeachExer")]
        public TeachExer TeachExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerTheme_TeachExer", "TeachExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TeachExerTheme_TeachExer", "TeachExer").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Theme> ThemeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Theme>("WriteSysUnDBModel.FK_TeachExerTheme_Theme", "Theme");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Theme>("WriteSysUnDBModel.FK_TeachExerTheme_Theme", "Theme", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerTheme_Theme", "Theme")]
        public Theme Theme
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Theme>("WriteSysUnDBModel.FK_TeachExerTheme_Theme", "Theme").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Theme>("WriteSysUnDBModel.FK_TeachExerTheme_Theme", "Theme").Value = value;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Terms")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Terms : EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// Создание нового объекта Terms.
        /// </summary>
        /// <param name="termId">Исходное значение свойства TermId.</param>
        /// <param name="termEndDate">Исходное значение свойства TermEndDate.</param>
        public static Terms CreateTerms(global::System.Int32 termId, global::System.DateTime termEndDate)
        {
            Terms terms = new Terms();
            terms.TermId = termId;
            terms.TermEndDate = termEndDate;
            return terms;
        }
        #endregion
        #region Примитивные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TermId
        {
            get
            {
                return _TermId;
            }
            set
            {
                if (_TermId != value)
                {
                    OnTermIdChanging(value);
                    ReportPropertyChanging("TermId");
                    _TermId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TermId");
                    OnTermIdChanged();
                }
            }
        }
        private global::System.Int32 _TermId;
        partial void OnTermIdChanging(global::System.Int32 value);
        partial void OnTermIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TermStartDate
        {
            get
            {
                return _TermStartDate;
            }
            set
            {
                OnTermStartDateChanging(value);
                ReportPropertyChanging("TermStartDate");
                _TermStartDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TermStartDate");
                OnTermStartDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _TermStartDate;
        partial void OnTermStartDateChanging(Nullable<global::System.DateTime> value);
        partial void OnTermStartDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime TermEndDate
        {
            get
            {
                return _TermEndDate;
            }
            set
            {
                OnTermEndDateChanging(value);
                ReportPropertyChanging("TermEndDate");
                _TermEndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TermEndDate");
                OnTermEndDateChanged();
            }
        }
        private global::System.DateTime _TermEndDate;
        partial void OnTermEndDateChanging(global::System.DateTime value);
        partial void OnTermEndDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TermName
        {
            get
            {
                return _TermName;
            }
            set
            {
                OnTermNameChanging(value);
                ReportPropertyChanging("TermName");
                _TermName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TermName");
                OnTermNameChanged();
            }
        }
        private global::System.String _TermName;
        partial void OnTermNameChanging(global::System.String value);
        partial void OnTermNameChanged();
        
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="TheachExerCategory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TheachExerCategory : EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// Создание нового объекта TheachExerCategory.
        /// </summary>
        /// <param name="theachExerCategoryId">Исходное значение свойства TheachExerCategoryId.</param>
        public static TheachExerCategory CreateTheachExerCategory(global::System.Int32 theachExerCategoryId)
        {
            TheachExerCategory theachExerCategory = new TheachExerCategory();
            theachExerCategory.TheachExerCategoryId = theachExerCategoryId;
            return theachExerCategory;
        }
        #endregion
        #region Примитивные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TheachExerCategoryId
        {
            get
            {
                return _TheachExerCategoryId;
            }
            set
            {
                if (_TheachExerCategoryId != value)
                {
                    OnTheachExerCategoryIdChanging(value);
                    ReportPropertyChanging("TheachExerCategoryId");
                    _TheachExerCategoryId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TheachExerCategoryId");
                    OnTheachExerCategoryIdChanged();
                }
            }
        }
        private global::System.Int32 _TheachExerCategoryId;
        partial void OnTheachExerCategoryIdChanging(global::System.Int32 value);
        partial void OnTheachExerCategoryIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TheachExerId
        {
            get
            {
                return _TheachExerId;
            }
            set
            {
                OnTheachExerIdChanging(value);
                ReportPropertyChanging("TheachExerId");
                _TheachExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TheachExerId");
                OnTheachExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _TheachExerId;
        partial void OnTheachExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnTheachExerIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                OnCategoryIdChanging(value);
                ReportPropertyChanging("CategoryId");
                _CategoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryId");
                OnCategoryIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CategoryId;
        partial void OnCategoryIdChanging(Nullable<global::System.Int32> value);
        partial void OnCategoryIdChanged();
        
        #endregion
        #region Свойства навигации
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_TheachExerCategory_Category", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("WriteSysUnDBModel.FK_TheachExerCategory_Category", "Category", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TheachExerCategory_Category", "Category")]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_TheachExerCategory_Category", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_TheachExerCategory_Category", "Category").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<TeachExer> TeachExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TheachExerCategory_TeachExer", "TeachExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TheachExerCategory_TeachExer", "TeachExer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TheachExerCategory_TeachExer", "TeachExer")]
        public TeachExer TeachExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TheachExerCategory_TeachExer", "TeachExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_TheachExerCategory_TeachExer", "TeachExer").Value = value;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Theme")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Theme : EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// Создание нового объекта Theme.
        /// </summary>
        /// <param name="themeId">Исходное значение свойства ThemeId.</param>
        public static Theme CreateTheme(global::System.Int32 themeId)
        {
            Theme theme = new Theme();
            theme.ThemeId = themeId;
            return theme;
        }
        #endregion
        #region Примитивные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                if (_ThemeId != value)
                {
                    OnThemeIdChanging(value);
                    ReportPropertyChanging("ThemeId");
                    _ThemeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ThemeId");
                    OnThemeIdChanged();
                }
            }
        }
        private global::System.Int32 _ThemeId;
        partial void OnThemeIdChanging(global::System.Int32 value);
        partial void OnThemeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThemeName
        {
            get
            {
                return _ThemeName;
            }
            set
            {
                OnThemeNameChanging(value);
                ReportPropertyChanging("ThemeName");
                _ThemeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThemeName");
                OnThemeNameChanged();
            }
        }
        private global::System.String _ThemeName;
        partial void OnThemeNameChanging(global::System.String value);
        partial void OnThemeNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThemeDesc
        {
            get
            {
                return _ThemeDesc;
            }
            set
            {
                OnThemeDescChanging(value);
                ReportPropertyChanging("ThemeDesc");
                _ThemeDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThemeDesc");
                OnThemeDescChanged();
            }
        }
        private global::System.String _ThemeDesc;
        partial void OnThemeDescChanging(global::System.String value);
        partial void OnThemeDescChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SystemState
        {
            get
            {
                return _SystemState;
            }
            set
            {
                OnSystemStateChanging(value);
                ReportPropertyChanging("SystemState");
                _SystemState = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SystemState");
                OnSystemStateChanged();
            }
        }
        private Nullable<global::System.Int32> _SystemState;
        partial void OnSystemStateChanging(Nullable<global::System.Int32> value);
        partial void OnSystemStateChanged();
        
        #endregion
        #region Свойства навигации
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerTheme_Theme", "SelfExerTheme")]
        public EntityCollection<SelfExerTheme> SelfExerTheme
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerTheme>("WriteSysUnDBModel.FK_SelfExerTheme_Theme", "SelfExerTheme");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerTheme>("WriteSysUnDBModel.FK_SelfExerTheme_Theme", "SelfExerTheme", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerTheme_Theme", "TeachExerTheme")]
        public EntityCollection<TeachExerTheme> TeachExerTheme
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExerTheme>("WriteSysUnDBModel.FK_TeachExerTheme_Theme", "TeachExerTheme");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExerTheme>("WriteSysUnDBModel.FK_TeachExerTheme_Theme", "TeachExerTheme", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ThemeType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ThemeType : EntityObject
    {
        #region 工厂方法
        /// <summary>
        /// Создание нового объекта ThemeType.
        /// </summary>
        /// <param name="themeTypeId">Исходное значение свойства ThemeTypeId.</param>
        public static ThemeType CreateThemeType(global::System.Int32 themeTypeId)
        {
            ThemeType themeType = new ThemeType();
            themeType.ThemeTypeId = themeTypeId;
            return themeType;
        }
        #endregion
        #region Примитивные свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ThemeTypeId
        {
            get
            {
                return _ThemeTypeId;
            }
            set
            {
                if (_ThemeTypeId != value)
                {
                    OnThemeTypeIdChanging(value);
                    ReportPropertyChanging("ThemeTypeId");
                    _ThemeTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ThemeTypeId");
                    OnThemeTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _ThemeTypeId;
        partial void OnThemeTypeIdChanging(global::System.Int32 value);
        partial void OnThemeTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                OnThemeIdChanging(value);
                ReportPropertyChanging("ThemeId");
                _ThemeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeId");
                OnThemeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ThemeId;
        partial void OnThemeIdChanging(Nullable<global::System.Int32> value);
        partial void OnThemeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThemeTypeText
        {
            get
            {
                return _ThemeTypeText;
            }
            set
            {
                OnThemeTypeTextChanging(value);
                ReportPropertyChanging("ThemeTypeText");
                _ThemeTypeText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThemeTypeText");
                OnThemeTypeTextChanged();
            }
        }
        private global::System.String _ThemeTypeText;
        partial void OnThemeTypeTextChanging(global::System.String value);
        partial void OnThemeTypeTextChanged();
        
        #endregion
        #region Свойства навигации
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<FunTheme> FunThemeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FunTheme>("WriteSysUnDBModel.FK_ThemeType_Theme", "FunTheme");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FunTheme>("WriteSysUnDBModel.FK_ThemeType_Theme", "FunTheme", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ThemeType_Theme", "FunTheme")]
        public FunTheme FunTheme
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FunTheme>("WriteSysUnDBModel.FK_ThemeType_Theme", "FunTheme").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FunTheme>("WriteSysUnDBModel.FK_ThemeType_Theme", "FunTheme").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ThemeWord_ThemeType", "ThemeWord")]
        public EntityCollection<ThemeWord> ThemeWord
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ThemeWord>("WriteSysUnDBModel.FK_ThemeWord_ThemeType", "ThemeWord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ThemeWord>("WriteSysUnDBModel.FK_ThemeWord_ThemeType", "ThemeWord", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
