/*
 * Defines an Entity Framework entity whose key is an integer ID and whose data is a required
 * content string, optional theme, article-type and user IDs, three optional text fields and a
 * record time. Each scalar setter runs in the same order: a partial Changing hook, a change report
 * to the object context's tracker, storage through StructuralObject.SetValidValue, a second change
 * report and then a partial Changed hook. The ArticleType and Teacher navigation properties keep
 * no fields of their own. They read and write related entities through the entity's
 * RelationshipManager, and their Reference twins expose the underlying EntityReference objects.
 */
using System;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "WriteSysUnDBModel", Name = "WriteModel")]
    public partial class WriteModel : EntityObject
    {
        #region 工厂方法

        /// <summary>
        /// 创建一个新的WriteModel对象。
        /// </summary>
        /// <param name="writeModelID">WriteModelID 属性的初始值。</param>
        /// <param name="modelContent">ModelContent 属性的初始值。</param>
        public static WriteModel CreateWriteModel(global::System.Int32 writeModelID, global::System.String modelContent)
        {
            // Builds a detached entity with only its two required values set, and every other
            // scalar stays null until assigned; for example, CreateWriteModel(5, "text") yields
            // WriteModelID 5, ModelContent "text" and ThemeID null.
            WriteModel writeModel = new WriteModel();
            writeModel.WriteModelID = writeModelID;
            // Going through the property setter means a null modelContent throws a
            // ConstraintException here, when the object is built, rather than later when changes
            // are saved.
            writeModel.ModelContent = modelContent;
            return writeModel;
        }
        #endregion
        #region 简单属性

        /// <summary>
        /// Marks the entity key, which may not be null; the context matches rows and resolves
        /// attached objects by this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 WriteModelID
        {
            get
            {
                return _WriteModelID;
            }
            set
            {
                // Only a different value reaches the change notifications, so assigning the
                // current key again does nothing and does not mark the entity as changed.
                if (_WriteModelID != value)
                {
                    // The Changing hook runs before anything is stored, so a partial
                    // implementation that throws leaves the old value in place.
                    OnWriteModelIDChanging(value);
                    // ReportPropertyChanging must come before the assignment and
                    // ReportPropertyChanged after it; the pair lets the context keep the original
                    // value and mark the property modified, and EF throws if Changed is reported
                    // without a preceding Changing.
                    ReportPropertyChanging("WriteModelID");
                    _WriteModelID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WriteModelID");
                    OnWriteModelIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing value of the key; it stays 0 for an entity created with new and never assigned.
        /// </summary>
        private global::System.Int32 _WriteModelID;
        /// <summary>
        /// If no other part of this partial class implements these hooks, the compiler drops the
        /// declarations and every call to them.
        /// </summary>
        partial void OnWriteModelIDChanging(global::System.Int32 value);
        partial void OnWriteModelIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ThemeID
        {
            get
            {
                return _ThemeID;
            }
            set
            {
                // Unlike the key, this setter does not compare values, so assigning the same
                // ThemeID again still goes through both notifications and hooks.
                OnThemeIDChanging(value);
                ReportPropertyChanging("ThemeID");
                _ThemeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeID");
                OnThemeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ThemeID;
        partial void OnThemeIDChanging(Nullable<global::System.Int32> value);
        partial void OnThemeIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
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
                _ArticleTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArticleTypeID");
                OnArticleTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ArticleTypeID;
        partial void OnArticleTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnArticleTypeIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                // Null means no user ID is set; non-null values get no range check, so zero or
                // negative numbers are stored as given.
                OnSysUserIDChanging(value);
                ReportPropertyChanging("SysUserID");
                _SysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
                OnSysUserIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SysUserID;
        partial void OnSysUserIDChanging(Nullable<global::System.Int32> value);
        partial void OnSysUserIDChanged();

        /// <summary>
        /// IsNullable = false here matches the false passed to SetValidValue below: both mark
        /// ModelContent as required.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String ModelContent
        {
            get
            {
                return _ModelContent;
            }
            set
            {
                OnModelContentChanging(value);
                ReportPropertyChanging("ModelContent");
                // Passing false makes SetValidValue throw a ConstraintException for null; only
                // null is rejected, and no length or content check is made.
                _ModelContent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModelContent");
                OnModelContentChanged();
            }
        }
        private global::System.String _ModelContent;
        partial void OnModelContentChanging(global::System.String value);
        partial void OnModelContentChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ModelMeaning
        {
            get
            {
                return _ModelMeaning;
            }
            set
            {
                OnModelMeaningChanging(value);
                ReportPropertyChanging("ModelMeaning");
                // Passing true lets this optional text be cleared by assigning null.
                _ModelMeaning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModelMeaning");
                OnModelMeaningChanged();
            }
        }
        private global::System.String _ModelMeaning;
        partial void OnModelMeaningChanging(global::System.String value);
        partial void OnModelMeaningChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ModelDesc
        {
            get
            {
                return _ModelDesc;
            }
            set
            {
                OnModelDescChanging(value);
                ReportPropertyChanging("ModelDesc");
                _ModelDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModelDesc");
                OnModelDescChanged();
            }
        }
        private global::System.String _ModelDesc;
        partial void OnModelDescChanging(global::System.String value);
        partial void OnModelDescChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ModelMem
        {
            get
            {
                return _ModelMem;
            }
            set
            {
                OnModelMemChanging(value);
                ReportPropertyChanging("ModelMem");
                _ModelMem = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModelMem");
                OnModelMemChanged();
            }
        }
        private global::System.String _ModelMem;
        partial void OnModelMemChanging(global::System.String value);
        partial void OnModelMemChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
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
                // A null value leaves the record time unset.
                _RecTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecTime");
                OnRecTimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _RecTime;
        partial void OnRecTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnRecTimeChanged();
        #endregion


        #region 导航属性

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization;
        /// under DataContract serialization the relation travels through ArticleTypeReference
        /// instead, which carries DataMember.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WRITEMOD_RELATIONS_ARTICLET", "ArticleType")]
        public ArticleType ArticleType
        {
            get
            {
                // Looks the reference up by relationship name and target role on every access;
                // Value is null when no related ArticleType is present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEMOD_RELATIONS_ARTICLET", "ArticleType").Value;
            }
            // Assigning sets or replaces the related ArticleType through the RelationshipManager,
            // and assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEMOD_RELATIONS_ARTICLET", "ArticleType").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers by Browsable(false); it exposes the EntityReference itself, which
        /// gives access to loading and to the related EntityKey.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ArticleType> ArticleTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEMOD_RELATIONS_ARTICLET", "ArticleType");
            }
            set
            {
                // A null value is ignored, so the reference object can never be cleared this way;
                // a non-null value goes to InitializeRelatedReference, which is how a deserialized
                // reference gets attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArticleType>("WriteSysUnDBModel.FK_WRITEMOD_RELATIONS_ARTICLET", "ArticleType", value);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as ArticleType, over the relationship named
        /// FK_WriteModel_WriteModel with the Teacher role; both names must match the model
        /// metadata, or the lookup throws.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WriteModel_WriteModel", "Teacher")]
        public Teacher Teacher
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_WriteModel_WriteModel", "Teacher").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_WriteModel_WriteModel", "Teacher").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teacher> TeacherReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_WriteModel_WriteModel", "Teacher");
            }
            set
            {
                // As with ArticleTypeReference, a null value is skipped without error.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teacher>("WriteSysUnDBModel.FK_WriteModel_WriteModel", "Teacher", value);
                }
            }
        }

        #endregion

    }
}
