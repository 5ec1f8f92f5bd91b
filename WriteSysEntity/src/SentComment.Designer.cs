#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentComment")]
    [global::System.Serializable()]
    public partial class SentComment : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new SentComment object.
        /// </summary>
        /// <param name="sentCommentID">Initial value of the SentCommentID property.</param>
        /// <param name="startPos">Initial value of the StartPos property.</param>
        /// <param name="endPos">Initial value of the EndPos property.</param>
        /// <param name="comment">Initial value of the Comment property.</param>
        public static SentComment CreateSentComment(int sentCommentID, int startPos, int endPos, string comment)
        {
            SentComment sentComment = new SentComment();
            sentComment.SentCommentID = sentCommentID;
            sentComment.StartPos = startPos;
            sentComment.EndPos = endPos;
            sentComment.Comment = comment;
            return sentComment;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SentCommentID
        {
            get
            {
                return _SentCommentID;
            }
            set
            {
                if (_SentCommentID != value)
                {
                    OnSentCommentIDChanging(value);
                    ReportPropertyChanging("SentCommentID");
                    _SentCommentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentCommentID");
                    OnSentCommentIDChanged();
                }
            }
        }
        private int _SentCommentID;
        partial void OnSentCommentIDChanging(int value);
        partial void OnSentCommentIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> StuExerID
        {
            get
            {
                return _StuExerID;
            }
            set
            {
                OnStuExerIDChanging(value);
                ReportPropertyChanging("StuExerID");
                _StuExerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerID");
                OnStuExerIDChanged();
            }
        }
        private Nullable<int> _StuExerID;
        partial void OnStuExerIDChanging(Nullable<int> value);
        partial void OnStuExerIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int StartPos
        {
            get
            {
                return _StartPos;
            }
            set
            {
                OnStartPosChanging(value);
                ReportPropertyChanging("StartPos");
                _StartPos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartPos");
                OnStartPosChanged();
            }
        }
        private int _StartPos;
        partial void OnStartPosChanging(int value);
        partial void OnStartPosChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EndPos
        {
            get
            {
                return _EndPos;
            }
            set
            {
                OnEndPosChanging(value);
                ReportPropertyChanging("EndPos");
                _EndPos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndPos");
                OnEndPosChanged();
            }
        }
        private int _EndPos;
        partial void OnEndPosChanging(int value);
        partial void OnEndPosChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                _Comment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }
        private string _Comment;
        partial void OnCommentChanging(string value);
        partial void OnCommentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SCNID
        {
            get
            {
                return _SCNID;
            }
            set
            {
                OnSCNIDChanging(value);
                ReportPropertyChanging("SCNID");
                _SCNID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SCNID");
                OnSCNIDChanged();
            }
        }
        private Nullable<int> _SCNID;
        partial void OnSCNIDChanging(Nullable<int> value);
        partial void OnSCNIDChanged();

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SENTCOMM_RELATIONS_STUEXER", "StuExer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public StuExer StuExer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_SENTCOMM_RELATIONS_STUEXER", "StuExer").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_SENTCOMM_RELATIONS_STUEXER", "StuExer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_SENTCOMM_RELATIONS_STUEXER", "StuExer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_SENTCOMM_RELATIONS_STUEXER", "StuExer", value);
                }
            }
        }

        #endregion
    }
}
