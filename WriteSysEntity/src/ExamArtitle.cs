/*
 * Holds one ExamArtitle row of the WriteSysUnDBModel as an Entity Framework EntityObject tracked
 * by an ObjectContext. The factory sets the key and the required content string. Each scalar
 * setter wraps storage through SetValidValue between the partial Changing and Changed hooks and
 * the change tracker notifications. Only the key setter returns early when the value is unchanged.
 * The related ExamQuestion is reached through the RelationshipManager, using the
 * FK_EXAMARTI_RELATIONS_EXAMQUES relationship.
 */
namespace WriteSysEntity.DB
{
    #region 实体类派生代码
    
    /// <summary>
    /// 没有元数据文档可用
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExamArtitle")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExamArtitle : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 用指定的属性创建 ExamArtitle 对象
        /// </summary>
        /// <param name="examArtitleID">ExamArtitleID 属性的初始值</param>
        /// <param name="examArtitleContent">ExamArtitleContent 属性的初始值</param>
        public static ExamArtitle CreateExamArtitle(global::System.Int32 examArtitleID, global::System.String examArtitleContent)
        {
            // Both arguments go through the property setters, so a null examArtitleContent throws
            // here. For example, CreateExamArtitle(4, "text") returns an unattached entity with
            // ArtitleScore, ArtitleComment and ExamQuestionID still null.
            ExamArtitle examArtitle = new ExamArtitle();
            examArtitle.ExamArtitleID = examArtitleID;
            examArtitle.ExamArtitleContent = examArtitleContent;
            return examArtitle;
        }
    
        #region 基元类型属性
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 ExamArtitleID
        {
            get
            {
                return _ExamArtitleID;
            }
            set
            {
                // The guard skips notifications when the key is set to its current value. Changing
                // the key of an attached entity throws, because Entity Framework uses it as the
                // identity of the tracked object.
                if (_ExamArtitleID != value)
                {
                    OnExamArtitleIDChanging(value);
                    ReportPropertyChanging("ExamArtitleID");
                    _ExamArtitleID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExamArtitleID");
                    OnExamArtitleIDChanged();
                }
            }
        }
        private global::System.Int32 _ExamArtitleID;
        partial void OnExamArtitleIDChanging(global::System.Int32 value);
        partial void OnExamArtitleIDChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> ExamQuestionID
        {
            get
            {
                return _ExamQuestionID;
            }
            set
            {
                // ExamQuestionID has no equality guard, so re-assigning the same ID still reports
                // a change to the tracker.
                OnExamQuestionIDChanging(value);
                ReportPropertyChanging("ExamQuestionID");
                _ExamQuestionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExamQuestionID");
                OnExamQuestionIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ExamQuestionID;
        partial void OnExamQuestionIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnExamQuestionIDChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ExamArtitleContent
        {
            get
            {
                return _ExamArtitleContent;
            }
            set
            {
                OnExamArtitleContentChanging(value);
                ReportPropertyChanging("ExamArtitleContent");
                // The false flag makes SetValidValue throw on null, matching the non-nullable
                // content column; an empty string is still accepted.
                _ExamArtitleContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ExamArtitleContent");
                OnExamArtitleContentChanged();
            }
        }
        private global::System.String _ExamArtitleContent;
        partial void OnExamArtitleContentChanging(global::System.String value);
        partial void OnExamArtitleContentChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ArtitleComment
        {
            get
            {
                return _ArtitleComment;
            }
            set
            {
                OnArtitleCommentChanging(value);
                ReportPropertyChanging("ArtitleComment");
                // The comment text is optional: with true passed, null is stored as given.
                _ArtitleComment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ArtitleComment");
                OnArtitleCommentChanged();
            }
        }
        private global::System.String _ArtitleComment;
        partial void OnArtitleCommentChanging(global::System.String value);
        partial void OnArtitleCommentChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> ArtitleScore
        {
            get
            {
                return _ArtitleScore;
            }
            set
            {
                OnArtitleScoreChanging(value);
                ReportPropertyChanging("ArtitleScore");
                // The score is stored exactly as given. This setter checks no range and does not
                // compute the score, so any int or null passes.
                _ArtitleScore = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArtitleScore");
                OnArtitleScoreChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ArtitleScore;
        partial void OnArtitleScoreChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnArtitleScoreChanged();
    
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
                // Mem takes any string, including null.
                _Mem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
                OnMemChanged();
            }
        }
        private global::System.String _Mem;
        partial void OnMemChanging(global::System.String value);
        partial void OnMemChanged();

        #endregion

    
        #region 导航属性
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamQuestion")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WriteSysEntity.DB.ExamQuestion ExamQuestion
        {
            get
            {
                // Reads the ExamQuestion end of the relationship. Value is null when the related
                // question is not loaded or not linked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ExamQuestion>("WriteSysUnDBModel.FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamQuestion").Value;
            }
            // Assigning an ExamQuestion, or null, changes the link through the
            // RelationshipManager. This property is not a DataMember, so only
            // ExamQuestionReference is serialized.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ExamQuestion>("WriteSysUnDBModel.FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamQuestion").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.ExamQuestion> ExamQuestionReference
        {
            get
            {
                // Returns the EntityReference, through which a caller can load the ExamQuestion
                // explicitly and check IsLoaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ExamQuestion>("WriteSysUnDBModel.FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamQuestion");
            }
            set
            {
                // A null reference is ignored, so the existing reference stays. A non-null one
                // goes to InitializeRelatedReference, which a deserializer can use to restore the
                // link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.ExamQuestion>("WriteSysUnDBModel.FK_EXAMARTI_RELATIONS_EXAMQUES", "ExamQuestion", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
