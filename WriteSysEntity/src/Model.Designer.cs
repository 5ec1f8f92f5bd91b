using System;

namespace WriteSysEntity.DB
{
    #region 实体类型

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExamOnlineSetting")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExamOnlineSetting : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 ExamOnlineSetting 对象。
        /// </summary>
        /// <param name="examOnlineSettingId">ExamOnlineSettingId 属性的初始值。</param>
        public static ExamOnlineSetting CreateExamOnlineSetting(global::System.Int32 examOnlineSettingId)
        {
            ExamOnlineSetting examOnlineSetting = new ExamOnlineSetting();
            examOnlineSetting.ExamOnlineSettingId = examOnlineSettingId;
            return examOnlineSetting;
        }

        #endregion
        #region 基元属性
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ExamOnlineSettingId
        {
          get
          {
              return this._ExamOnlineSettingId;
          }
          set
          {
              if (this._ExamOnlineSettingId != value)
              {
                  this.ExamOnlineSettingIdChanging(value);
                  this.ReportPropertyChanging("ExamOnlineSettingId");
                  this._ExamOnlineSettingId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                  this.ReportPropertyChanged("ExamOnlineSettingId");
                  this.ExamOnlineSettingIdChanged();
              }
          }
        }
        private global::System.Int32 _ExamOnlineSettingId;
        partial void ExamOnlineSettingIdChanging(global::System.Int32 value);
        partial void ExamOnlineSettingIdChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> TeachExerId
        {
          get
          {
              return this._TeachExerId;
          }
          set
          {
              this.TeachExerIdChanging(value);
              this.ReportPropertyChanging("TeachExerId");
              this._TeachExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("TeachExerId");
              this.TeachExerIdChanged();
          }
        }
        private Nullable<global::System.Int32> _TeachExerId;
        partial void TeachExerIdChanging(Nullable<global::System.Int32> value);
        partial void TeachExerIdChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExamOnlineName
        {
          get
          {
              return this._ExamOnlineName;
          }
          set
          {
              this.ExamOnlineNameChanging(value);
              this.ReportPropertyChanging("ExamOnlineName");
              this._ExamOnlineName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("ExamOnlineName");
              this.ExamOnlineNameChanged();
          }
        }
        private global::System.String _ExamOnlineName;
        partial void ExamOnlineNameChanging(global::System.String value);
        partial void ExamOnlineNameChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineMarkMode
        {
          get
          {
              return this._ExamOnlineMarkMode;
          }
          set
          {
              this.ExamOnlineMarkModeChanging(value);
              this.ReportPropertyChanging("ExamOnlineMarkMode");
              this._ExamOnlineMarkMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineMarkMode");
              this.ExamOnlineMarkModeChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineMarkMode;
        partial void ExamOnlineMarkModeChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineMarkModeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineScoreShow
        {
          get
          {
              return this._ExamOnlineScoreShow;
          }
          set
          {
              this.ExamOnlineScoreShowChanging(value);
              this.ReportPropertyChanging("ExamOnlineScoreShow");
              this._ExamOnlineScoreShow = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineScoreShow");
              this.ExamOnlineScoreShowChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineScoreShow;
        partial void ExamOnlineScoreShowChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineScoreShowChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineMarkShow
        {
          get
          {
              return this._ExamOnlineMarkShow;
          }
          set
          {
              this.ExamOnlineMarkShowChanging(value);
              this.ReportPropertyChanging("ExamOnlineMarkShow");
              this._ExamOnlineMarkShow = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineMarkShow");
              this.ExamOnlineMarkShowChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineMarkShow;
        partial void ExamOnlineMarkShowChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineMarkShowChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineSentMark
        {
          get
          {
              return this._ExamOnlineSentMark;
          }
          set
          {
              this.ExamOnlineSentMarkChanging(value);
              this.ReportPropertyChanging("ExamOnlineSentMark");
              this._ExamOnlineSentMark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineSentMark");
              this.ExamOnlineSentMarkChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineSentMark;
        partial void ExamOnlineSentMarkChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineSentMarkChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineStuSort
        {
          get
          {
              return this._ExamOnlineStuSort;
          }
          set
          {
              this.ExamOnlineStuSortChanging(value);
              this.ReportPropertyChanging("ExamOnlineStuSort");
              this._ExamOnlineStuSort = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineStuSort");
              this.ExamOnlineStuSortChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineStuSort;
        partial void ExamOnlineStuSortChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineStuSortChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineIntOne
        {
          get
          {
              return this._ExamOnlineIntOne;
          }
          set
          {
              this.ExamOnlineIntOneChanging(value);
              this.ReportPropertyChanging("ExamOnlineIntOne");
              this._ExamOnlineIntOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineIntOne");
              this.ExamOnlineIntOneChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineIntOne;
        partial void ExamOnlineIntOneChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineIntOneChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamOnlineIntTwo
        {
          get
          {
              return this._ExamOnlineIntTwo;
          }
          set
          {
              this.ExamOnlineIntTwoChanging(value);
              this.ReportPropertyChanging("ExamOnlineIntTwo");
              this._ExamOnlineIntTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamOnlineIntTwo");
              this.ExamOnlineIntTwoChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamOnlineIntTwo;
        partial void ExamOnlineIntTwoChanging(Nullable<global::System.Int32> value);
        partial void ExamOnlineIntTwoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExamOnlineStringone
        {
          get
          {
              return this._ExamOnlineStringone;
          }
          set
          {
              this.ExamOnlineStringoneChanging(value);
              this.ReportPropertyChanging("ExamOnlineStringone");
              this._ExamOnlineStringone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("ExamOnlineStringone");
              this.ExamOnlineStringoneChanged();
          }
        }
        private global::System.String _ExamOnlineStringone;
        partial void ExamOnlineStringoneChanging(global::System.String value);
        partial void ExamOnlineStringoneChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExamOnlineStringTwo
        {
          get
          {
              return this._ExamOnlineStringTwo;
          }
          set
          {
              this.ExamOnlineStringTwoChanging(value);
              this.ReportPropertyChanging("ExamOnlineStringTwo");
              this._ExamOnlineStringTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("ExamOnlineStringTwo");
              this.ExamOnlineStringTwoChanged();
          }
        }
        private global::System.String _ExamOnlineStringTwo;
        partial void ExamOnlineStringTwoChanging(global::System.String value);
        partial void ExamOnlineStringTwoChanged();

        #endregion

    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExamQuestion")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExamQuestion : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 ExamQuestion 对象。
        /// </summary>
        /// <param name="examQuestionID">ExamQuestionID 属性的初始值。</param>
        /// <param name="examTitle">ExamTitle 属性的初始值。</param>
        public static ExamQuestion CreateExamQuestion(global::System.Int32 examQuestionID, global::System.String examTitle)
        {
            ExamQuestion examQuestion = new ExamQuestion();
            examQuestion.ExamQuestionID = examQuestionID;
            examQuestion.ExamTitle = examTitle;
            return examQuestion;
        }

        #endregion
        #region 基元属性
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ExamQuestionID
        {
          get
          {
              return this._ExamQuestionID;
          }
          set
          {
              if (this._ExamQuestionID != value)
              {
                  this.ExamQuestionIDChanging(value);
                  this.ReportPropertyChanging("ExamQuestionID");
                  this._ExamQuestionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                  this.ReportPropertyChanged("ExamQuestionID");
                  this.ExamQuestionIDChanged();
              }
          }
        }
        private global::System.Int32 _ExamQuestionID;
        partial void ExamQuestionIDChanging(global::System.Int32 value);
        partial void ExamQuestionIDChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ProvinceID
        {
          get
          {
              return this._ProvinceID;
          }
          set
          {
              this.ProvinceIDChanging(value);
              this.ReportPropertyChanging("ProvinceID");
              this._ProvinceID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ProvinceID");
              this.ProvinceIDChanged();
          }
        }
        private Nullable<global::System.Int32> _ProvinceID;
        partial void ProvinceIDChanging(Nullable<global::System.Int32> value);
        partial void ProvinceIDChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ArticleTypeID
        {
          get
          {
              return this._ArticleTypeID;
          }
          set
          {
              this.ArticleTypeIDChanging(value);
              this.ReportPropertyChanging("ArticleTypeID");
              this._ArticleTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ArticleTypeID");
              this.ArticleTypeIDChanged();
          }
        }
        private Nullable<global::System.Int32> _ArticleTypeID;
        partial void ArticleTypeIDChanging(Nullable<global::System.Int32> value);
        partial void ArticleTypeIDChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamTime
        {
          get
          {
              return this._ExamTime;
          }
          set
          {
              this.ExamTimeChanging(value);
              this.ReportPropertyChanging("ExamTime");
              this._ExamTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamTime");
              this.ExamTimeChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamTime;
        partial void ExamTimeChanging(Nullable<global::System.Int32> value);
        partial void ExamTimeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExamTitle
        {
          get
          {
              return this._ExamTitle;
          }
          set
          {
              this.ExamTitleChanging(value);
              this.ReportPropertyChanging("ExamTitle");
              this._ExamTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
              this.ReportPropertyChanged("ExamTitle");
              this.ExamTitleChanged();
          }
        }
        private global::System.String _ExamTitle;
        partial void ExamTitleChanging(global::System.String value);
        partial void ExamTitleChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExamDesc
        {
          get
          {
              return this._ExamDesc;
          }
          set
          {
              this.ExamDescChanging(value);
              this.ReportPropertyChanging("ExamDesc");
              this._ExamDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("ExamDesc");
              this.ExamDescChanged();
          }
        }
        private global::System.String _ExamDesc;
        partial void ExamDescChanging(global::System.String value);
        partial void ExamDescChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ExamWordNum
        {
          get
          {
              return this._ExamWordNum;
          }
          set
          {
              this.ExamWordNumChanging(value);
              this.ReportPropertyChanging("ExamWordNum");
              this._ExamWordNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamWordNum");
              this.ExamWordNumChanged();
          }
        }
        private Nullable<global::System.Int32> _ExamWordNum;
        partial void ExamWordNumChanging(Nullable<global::System.Int32> value);
        partial void ExamWordNumChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IsSection
        {
          get
          {
              return this._IsSection;
          }
          set
          {
              this.IsSectionChanging(value);
              this.ReportPropertyChanging("IsSection");
              this._IsSection = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("IsSection");
              this.IsSectionChanged();
          }
        }
        private Nullable<global::System.Int32> _IsSection;
        partial void IsSectionChanging(Nullable<global::System.Int32> value);
        partial void IsSectionChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SectionCount
        {
          get
          {
              return this._SectionCount;
          }
          set
          {
              this.SectionCountChanging(value);
              this.ReportPropertyChanging("SectionCount");
              this._SectionCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("SectionCount");
              this.SectionCountChanged();
          }
        }
        private Nullable<global::System.Int32> _SectionCount;
        partial void SectionCountChanging(Nullable<global::System.Int32> value);
        partial void SectionCountChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CategoryID
        {
          get
          {
              return this._CategoryID;
          }
          set
          {
              this.CategoryIDChanging(value);
              this.ReportPropertyChanging("CategoryID");
              this._CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("CategoryID");
              this.CategoryIDChanged();
          }
        }
        private Nullable<global::System.Int32> _CategoryID;
        partial void CategoryIDChanging(Nullable<global::System.Int32> value);
        partial void CategoryIDChanged();

        #endregion

        #region 导航属性
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXAMQUES_RELATIONS_ARTICLET", "ArticleType")]
        public ArticleType ArticleType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_ARTICLET", "ArticleType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_ARTICLET", "ArticleType").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ArticleType> ArticleTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_ARTICLET", "ArticleType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArticleType>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_ARTICLET", "ArticleType", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ExamQuestion_Category", "Category")]
        public Category Category
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_ExamQuestion_Category", "Category").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_ExamQuestion_Category", "Category").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Category> CategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("WriteSysUnDBModel.FK_ExamQuestion_Category", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("WriteSysUnDBModel.FK_ExamQuestion_Category", "Category", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamArtitle")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExamArtitle> ExamArtitle
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExamArtitle>("WriteSysUnDBModel.FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamArtitle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExamArtitle>("WriteSysUnDBModel.FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamArtitle", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXAMQUES_RELATIONS_PROVINCE", "Province")]
        public Province Province
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Province>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_PROVINCE", "Province").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Province>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_PROVINCE", "Province").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Province> ProvinceReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Province>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_PROVINCE", "Province");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Province>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_PROVINCE", "Province", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestionSection")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ExamQuestionSection> ExamQuestionSection
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExamQuestionSection>("WriteSysUnDBModel.FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestionSection");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExamQuestionSection>("WriteSysUnDBModel.FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestionSection", value);
                }
            }
        }

        #endregion

    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExamQuestionSection")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExamQuestionSection : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 ExamQuestionSection 对象。
        /// </summary>
        /// <param name="sectionId">SectionId 属性的初始值。</param>
        /// <param name="examQuestionId">ExamQuestionId 属性的初始值。</param>
        public static ExamQuestionSection CreateExamQuestionSection(global::System.Int32 sectionId, global::System.Int32 examQuestionId)
        {
            ExamQuestionSection examQuestionSection = new ExamQuestionSection();
            examQuestionSection.SectionId = sectionId;
            examQuestionSection.ExamQuestionId = examQuestionId;
            return examQuestionSection;
        }

        #endregion
        #region 基元属性
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SectionId
        {
          get
          {
              return this._SectionId;
          }
          set
          {
              if (this._SectionId != value)
              {
                  this.SectionIdChanging(value);
                  this.ReportPropertyChanging("SectionId");
                  this._SectionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                  this.ReportPropertyChanged("SectionId");
                  this.SectionIdChanged();
              }
          }
        }
        private global::System.Int32 _SectionId;
        partial void SectionIdChanging(global::System.Int32 value);
        partial void SectionIdChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ExamQuestionId
        {
          get
          {
              return this._ExamQuestionId;
          }
          set
          {
              this.ExamQuestionIdChanging(value);
              this.ReportPropertyChanging("ExamQuestionId");
              this._ExamQuestionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("ExamQuestionId");
              this.ExamQuestionIdChanged();
          }
        }
        private global::System.Int32 _ExamQuestionId;
        partial void ExamQuestionIdChanging(global::System.Int32 value);
        partial void ExamQuestionIdChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SectionNum
        {
          get
          {
              return this._SectionNum;
          }
          set
          {
              this.SectionNumChanging(value);
              this.ReportPropertyChanging("SectionNum");
              this._SectionNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("SectionNum");
              this.SectionNumChanged();
          }
        }
        private Nullable<global::System.Int32> _SectionNum;
        partial void SectionNumChanging(Nullable<global::System.Int32> value);
        partial void SectionNumChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SectionKey
        {
          get
          {
              return this._SectionKey;
          }
          set
          {
              this.SectionKeyChanging(value);
              this.ReportPropertyChanging("SectionKey");
              this._SectionKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("SectionKey");
              this.SectionKeyChanged();
          }
        }
        private global::System.String _SectionKey;
        partial void SectionKeyChanging(global::System.String value);
        partial void SectionKeyChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SectionContent
        {
          get
          {
              return this._SectionContent;
          }
          set
          {
              this.SectionContentChanging(value);
              this.ReportPropertyChanging("SectionContent");
              this._SectionContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("SectionContent");
              this.SectionContentChanged();
          }
        }
        private global::System.String _SectionContent;
        partial void SectionContentChanging(global::System.String value);
        partial void SectionContentChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IntPrepareOne
        {
          get
          {
              return this._IntPrepareOne;
          }
          set
          {
              this.IntPrepareOneChanging(value);
              this.ReportPropertyChanging("IntPrepareOne");
              this._IntPrepareOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("IntPrepareOne");
              this.IntPrepareOneChanged();
          }
        }
        private Nullable<global::System.Int32> _IntPrepareOne;
        partial void IntPrepareOneChanging(Nullable<global::System.Int32> value);
        partial void IntPrepareOneChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IntPrepareTwo
        {
          get
          {
              return this._IntPrepareTwo;
          }
          set
          {
              this.IntPrepareTwoChanging(value);
              this.ReportPropertyChanging("IntPrepareTwo");
              this._IntPrepareTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
              this.ReportPropertyChanged("IntPrepareTwo");
              this.IntPrepareTwoChanged();
          }
        }
        private Nullable<global::System.Int32> _IntPrepareTwo;
        partial void IntPrepareTwoChanging(Nullable<global::System.Int32> value);
        partial void IntPrepareTwoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StringPrepareOne
        {
          get
          {
              return this._StringPrepareOne;
          }
          set
          {
              this.StringPrepareOneChanging(value);
              this.ReportPropertyChanging("StringPrepareOne");
              this._StringPrepareOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
              this.ReportPropertyChanged("StringPrepareOne");
              this.StringPrepareOneChanged();
          }
        }
        private global::System.String _StringPrepareOne;
        partial void StringPrepareOneChanging(global::System.String value);
        partial void StringPrepareOneChanged();

        #endregion

        #region 导航属性
    
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestion")]
        public ExamQuestion ExamQuestion
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExamQuestion>("WriteSysUnDBModel.FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestion").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExamQuestion>("WriteSysUnDBModel.FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestion").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ExamQuestion> ExamQuestionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ExamQuestion>("WriteSysUnDBModel.FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestion");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ExamQuestion>("WriteSysUnDBModel.FK_ExamQuestionSection_ExamQuestionSection", "ExamQuestion", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
