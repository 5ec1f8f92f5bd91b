#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// 没有文档
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHistoryExer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class StuHistoryExer : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建一个新的 StuHistoryExer 对象。
        /// </summary>
        /// <param name="stuHistoryExerID">StuHistoryExerID 属性的初始值。</param>
        /// <param name="commentState">CommentState 属性的初始值。</param>
        /// <param name="exerState">ExerState 属性的初始值。</param>
        /// <param name="writeCount">WriteCount 属性的初始值。</param>
        public static StuHistoryExer CreateStuHistoryExer(global::System.Int32 stuHistoryExerID, global::System.String commentState, global::System.String exerState, global::System.Int32 writeCount)
        {
            // Starts from the parameterless constructor, so before the assignments every field
            // holds its default: 0 for the Int32 fields and null for the strings and nullable
            // values.
            StuHistoryExer stuHistoryExer = new StuHistoryExer();
            // The key field starts at 0, so a stuHistoryExerID of 0 fails the setter's inequality
            // test and raises no notifications, while 42 goes through the full Changing/Changed
            // sequence.
            stuHistoryExer.StuHistoryExerID = stuHistoryExerID;
            // CommentState and ExerState use the non-nullable string path of SetValidValue, so
            // passing null for either throws from inside the factory and no object is returned.
            stuHistoryExer.CommentState = commentState;
            stuHistoryExer.ExerState = exerState;
            // WriteCount is a plain Int32, so any value, negative ones included, is stored as
            // given; all nullable properties stay null for the caller to set.
            stuHistoryExer.WriteCount = writeCount;
            // The new object is detached; no context tracks it or saves it until a caller adds or
            // attaches it.
            return stuHistoryExer;
        }
        #region 基元属性
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 StuHistoryExerID
        {
            get
            {
                // Returns the cached field directly, without consulting the EntityKey or any
                // ObjectStateManager.
                return _StuHistoryExerID;
            }
            set
            {
                // Only the key setter compares before writing: assigning the current id does
                // nothing at all, while every other scalar setter below notifies and runs its
                // hooks even when the value is unchanged.
                if (_StuHistoryExerID != value)
                {
                    // The Changing hook receives the incoming value while the field still holds
                    // the old one, so a partial implementation can compare the two or throw to
                    // veto the change before the tracker hears of it.
                    OnStuHistoryExerIDChanging(value);
                    // Must run before the field is written so the change tracker can record the
                    // original value; Entity Framework does not accept a key change on an entity
                    // it already tracks in a state other than added.
                    ReportPropertyChanging("StuHistoryExerID");
                    // The Int32 overload of SetValidValue hands the value back unchanged; it has
                    // nothing to reject for a non-nullable value type.
                    _StuHistoryExerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Raised only after the field holds the new id, so PropertyChanged listeners
                    // that read StuHistoryExerID see the updated value.
                    ReportPropertyChanged("StuHistoryExerID");
                    // Runs last; when no other part of the partial class implements a hook, the
                    // compiler drops this call and the Changing call entirely.
                    OnStuHistoryExerIDChanged();
                }
            }
        }
        /// <summary>
        /// Key backing field; its default of 0 is why a factory call with id 0 triggers no change
        /// events.
        /// </summary>
        private global::System.Int32 _StuHistoryExerID;
        /// <summary>
        /// Bodiless partial hooks are implicitly private and return void, so only another part of
        /// this partial class can supply them.
        /// </summary>
        partial void OnStuHistoryExerIDChanging(global::System.Int32 value);
        partial void OnStuHistoryExerIDChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> StuExerID
        {
            get
            {
                // Null means the column has no value, which is different from an id of 0.
                return _StuExerID;
            }
            set
            {
                // No equality check here, so writing the value that is already held still runs
                // both hooks and both notifications.
                OnStuExerIDChanging(value);
                ReportPropertyChanging("StuExerID");
                // A Nullable<Int32> passes through SetValidValue as is, null included.
                _StuExerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerID");
                OnStuExerIDChanged();
            }
        }
        /// <summary>
        /// Stays null until a setter runs, including on objects built by the factory.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _StuExerID;
        partial void OnStuExerIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnStuExerIDChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TeachExerID
        {
            get
            {
                return _TeachExerID;
            }
            set
            {
                // Same sequence as StuExerID; no navigation property in this class uses this
                // column, so setting it changes only the scalar value.
                OnTeachExerIDChanging(value);
                ReportPropertyChanging("TeachExerID");
                _TeachExerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeachExerID");
                OnTeachExerIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TeachExerID;
        partial void OnTeachExerIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTeachExerIDChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                // Also a bare nullable column with no matching navigation property here; setting
                // it neither loads nor links any other entity.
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
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StuExerTitle
        {
            get
            {
                return _StuExerTitle;
            }
            set
            {
                // Any string, null or empty, reaches the hook first; this class does no trimming
                // and no length check before storing.
                OnStuExerTitleChanging(value);
                ReportPropertyChanging("StuExerTitle");
                // The true argument marks the string as nullable, so SetValidValue returns null
                // unchanged instead of throwing.
                _StuExerTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StuExerTitle");
                OnStuExerTitleChanged();
            }
        }
        private global::System.String _StuExerTitle;
        partial void OnStuExerTitleChanging(global::System.String value);
        partial void OnStuExerTitleChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StuExerContent
        {
            get
            {
                return _StuExerContent;
            }
            set
            {
                // Content strings may be long, and each assignment raises both notifications, so
                // repeated writes in a loop notify listeners every time.
                OnStuExerContentChanging(value);
                ReportPropertyChanging("StuExerContent");
                _StuExerContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StuExerContent");
                OnStuExerContentChanged();
            }
        }
        private global::System.String _StuExerContent;
        partial void OnStuExerContentChanging(global::System.String value);
        partial void OnStuExerContentChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> StuExerSubmitTime
        {
            get
            {
                return _StuExerSubmitTime;
            }
            set
            {
                OnStuExerSubmitTimeChanging(value);
                ReportPropertyChanging("StuExerSubmitTime");
                // The DateTime? is stored with its Kind untouched; this class converts nothing
                // between local time and UTC.
                _StuExerSubmitTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerSubmitTime");
                OnStuExerSubmitTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _StuExerSubmitTime;
        partial void OnStuExerSubmitTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnStuExerSubmitTimeChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CommentState
        {
            get
            {
                return _CommentState;
            }
            set
            {
                // Empty strings pass; only null is rejected on the non-nullable path.
                OnCommentStateChanging(value);
                ReportPropertyChanging("CommentState");
                // The false flag makes this a required string: a null throws here, after the
                // Changing hook and ReportPropertyChanging have already run, so the field keeps
                // its old value and ReportPropertyChanged is never reached.
                _CommentState = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CommentState");
                OnCommentStateChanged();
            }
        }
        private global::System.String _CommentState;
        partial void OnCommentStateChanging(global::System.String value);
        partial void OnCommentStateChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExerState
        {
            get
            {
                // Can still return null on an object made with the parameterless constructor and
                // never assigned, because the required check lives only in the setter.
                return _ExerState;
            }
            set
            {
                OnExerStateChanging(value);
                ReportPropertyChanging("ExerState");
                // Same required-string rule as CommentState; the factory completes only when both
                // are non-null.
                _ExerState = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ExerState");
                OnExerStateChanged();
            }
        }
        private global::System.String _ExerState;
        partial void OnExerStateChanging(global::System.String value);
        partial void OnExerStateChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DeadLine
        {
            get
            {
                return _DeadLine;
            }
            set
            {
                OnDeadLineChanging(value);
                ReportPropertyChanging("DeadLine");
                // Null is allowed; nothing in this class compares DeadLine with StuExerSubmitTime
                // or with the current time.
                _DeadLine = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeadLine");
                OnDeadLineChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DeadLine;
        partial void OnDeadLineChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDeadLineChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MachineScore
        {
            get
            {
                return _MachineScore;
            }
            set
            {
                OnMachineScoreChanging(value);
                ReportPropertyChanging("MachineScore");
                // The Double? passes SetValidValue with no range check, so NaN, negative or very
                // large scores are stored exactly as given.
                _MachineScore = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MachineScore");
                OnMachineScoreChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _MachineScore;
        partial void OnMachineScoreChanging(global::System.Nullable<global::System.Double> value);
        partial void OnMachineScoreChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MachineComment
        {
            get
            {
                return _MachineComment;
            }
            set
            {
                OnMachineCommentChanging(value);
                ReportPropertyChanging("MachineComment");
                // Nullable string path, so clearing the comment with null is accepted and notified
                // like any other change.
                _MachineComment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MachineComment");
                OnMachineCommentChanged();
            }
        }
        private global::System.String _MachineComment;
        partial void OnMachineCommentChanging(global::System.String value);
        partial void OnMachineCommentChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> TeacherScore
        {
            get
            {
                return _TeacherScore;
            }
            set
            {
                // Kept apart from MachineScore: neither setter reads or changes the other, so
                // keeping them consistent is left to callers.
                OnTeacherScoreChanging(value);
                ReportPropertyChanging("TeacherScore");
                _TeacherScore = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeacherScore");
                OnTeacherScoreChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _TeacherScore;
        partial void OnTeacherScoreChanging(global::System.Nullable<global::System.Double> value);
        partial void OnTeacherScoreChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TeacherComment
        {
            get
            {
                return _TeacherComment;
            }
            set
            {
                OnTeacherCommentChanging(value);
                ReportPropertyChanging("TeacherComment");
                // Separate from MachineComment and CommentText; writing one never touches the
                // others.
                _TeacherComment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TeacherComment");
                OnTeacherCommentChanged();
            }
        }
        private global::System.String _TeacherComment;
        partial void OnTeacherCommentChanging(global::System.String value);
        partial void OnTeacherCommentChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WriteCount
        {
            get
            {
                return _WriteCount;
            }
            set
            {
                // Required Int32, but unlike the key setter it has no equality check; WriteCount =
                // WriteCount + 1 moves 3 to 4 through one full notify sequence, and under default
                // unchecked arithmetic int.MaxValue + 1 would arrive here as int.MinValue.
                OnWriteCountChanging(value);
                ReportPropertyChanging("WriteCount");
                _WriteCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WriteCount");
                OnWriteCountChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 and is never null, so reading it on a fresh object needs no null check.
        /// </summary>
        private global::System.Int32 _WriteCount;
        partial void OnWriteCountChanging(global::System.Int32 value);
        partial void OnWriteCountChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CommentText
        {
            get
            {
                return _CommentText;
            }
            set
            {
                OnCommentTextChanging(value);
                ReportPropertyChanging("CommentText");
                // Nullable text column with the standard notify sequence; null clears it.
                _CommentText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentText");
                OnCommentTextChanged();
            }
        }
        private global::System.String _CommentText;
        partial void OnCommentTextChanging(global::System.String value);
        partial void OnCommentTextChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HandWriteText
        {
            get
            {
                return _HandWriteText;
            }
            set
            {
                OnHandWriteTextChanging(value);
                ReportPropertyChanging("HandWriteText");
                // Stored as given, null allowed; this class does not parse or check the text.
                _HandWriteText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HandWriteText");
                OnHandWriteTextChanged();
            }
        }
        private global::System.String _HandWriteText;
        partial void OnHandWriteTextChanging(global::System.String value);
        partial void OnHandWriteTextChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IfShared
        {
            get
            {
                return _IfShared;
            }
            set
            {
                OnIfSharedChanging(value);
                ReportPropertyChanging("IfShared");
                // Held as a nullable int rather than a bool, and the class puts no limit on the
                // values it accepts.
                _IfShared = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IfShared");
                OnIfSharedChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _IfShared;
        partial void OnIfSharedChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIfSharedChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IntPrepareOne
        {
            get
            {
                return _IntPrepareOne;
            }
            set
            {
                OnIntPrepareOneChanging(value);
                ReportPropertyChanging("IntPrepareOne");
                // Generic nullable column; nothing in this class gives it a meaning or a
                // constraint.
                _IntPrepareOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareOne");
                OnIntPrepareOneChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _IntPrepareOne;
        partial void OnIntPrepareOneChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIntPrepareOneChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IntPrepareTwo
        {
            get
            {
                return _IntPrepareTwo;
            }
            set
            {
                OnIntPrepareTwoChanging(value);
                ReportPropertyChanging("IntPrepareTwo");
                // Same unconstrained nullable int handling as IntPrepareOne.
                _IntPrepareTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareTwo");
                OnIntPrepareTwoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _IntPrepareTwo;
        partial void OnIntPrepareTwoChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIntPrepareTwoChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // Nullable string column with no checks beyond SetValidValue's null handling.
                _StringPrepareOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOne");
                OnStringPrepareOneChanged();
            }
        }
        private global::System.String _StringPrepareOne;
        partial void OnStringPrepareOneChanging(global::System.String value);
        partial void OnStringPrepareOneChanged();
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperationPath
        {
            get
            {
                return _OperationPath;
            }
            set
            {
                OnOperationPathChanging(value);
                ReportPropertyChanging("OperationPath");
                // Stored verbatim; the class does not check that the value is a valid path or that
                // it exists.
                _OperationPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OperationPath");
                OnOperationPathChanged();
            }
        }
        private global::System.String _OperationPath;
        partial void OnOperationPathChanging(global::System.String value);
        partial void OnOperationPathChanged();

        #endregion

    
        #region 导航属性
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheckHistory_StuHistoryExer", "SentMarkUserCheckHistory")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<SentMarkUserCheckHistory> SentMarkUserCheckHistory
        {
            // XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, and
            // without a DataMember it is also left out of the data contract.
            get
            {
                // Asks the RelationshipManager for the many end of the named relationship; the
                // collection holds only rows that have been loaded, attached or added, so an empty
                // result does not prove the database has none.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SentMarkUserCheckHistory>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_StuHistoryExer", "SentMarkUserCheckHistory");
            }
            set
            {
                // Null is ignored; a non-null collection goes to InitializeRelatedCollection, the
                // path Entity Framework uses to attach a collection during deserialization, so its
                // items are not merged one by one into an existing end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SentMarkUserCheckHistory>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_StuHistoryExer", "SentMarkUserCheckHistory", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHistoryExer_StuExer", "StuExer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public StuExer StuExer
        {
            get
            {
                // Returns the Value of the StuExer reference, which is null while no related
                // StuExer has been loaded or attached, even when StuExerID holds a number.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuHistoryExer_StuExer", "StuExer").Value;
            }
            // Setting Value on the same EntityReference changes the relationship through the
            // tracker; assigning null removes the link to StuExer.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuHistoryExer_StuExer", "StuExer").Value = value;
            }
        }
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<StuExer> StuExerReference
        {
            // Exposes the EntityReference itself for Load, IsLoaded or EntityKey access; unlike
            // the StuExer property it is a DataMember, so the link travels through data-contract
            // serialization here.
            get
            {
                // Uses the same relationship and role names as the StuExer property, so both work
                // on one underlying reference end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuHistoryExer_StuExer", "StuExer");
            }
            set
            {
                // Null is ignored; a deserialized reference is passed to
                // InitializeRelatedReference so the relationship end itself is restored instead of
                // its Value being copied.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuHistoryExer_StuExer", "StuExer", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHisExerAdvWordInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerAdvWordInfo> StuHisExerAdvWordInfo
        {
            get
            {
                // Adding an entity to this collection on a tracked StuHistoryExer relates it
                // through FK_StuHisExerAdvWordInfo_StuHistoryExer; removing one breaks that link
                // in the tracker.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerAdvWordInfo>("WriteSysUnDBModel.FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHisExerAdvWordInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerAdvWordInfo>("WriteSysUnDBModel.FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHisExerAdvWordInfo", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHisExerCoorConjunction")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerCoorConjunction> StuHisExerCoorConjunction
        {
            get
            {
                // Reads the many end of FK_StuHisExerCoorConjunction_StuHistoryExer; call Load on
                // the returned collection or include it in the query when its rows are needed.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerCoorConjunction>("WriteSysUnDBModel.FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHisExerCoorConjunction");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerCoorConjunction>("WriteSysUnDBModel.FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHisExerCoorConjunction", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHisExerFirstEndSent")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerFirstEndSent> StuHisExerFirstEndSent
        {
            get
            {
                // Count on this collection reflects only rows already in memory for
                // FK_StuHisExerFirstEndSent_StuHistoryExer, not a database count.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerFirstEndSent>("WriteSysUnDBModel.FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHisExerFirstEndSent");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerFirstEndSent>("WriteSysUnDBModel.FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHisExerFirstEndSent", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerFirstPerson_StuHistoryExer", "StuHisExerFirstPerson")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerFirstPerson> StuHisExerFirstPerson
        {
            get
            {
                // Collection end for FK_StuHisExerFirstPerson_StuHistoryExer; enumerating it runs
                // no query of its own in this code.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerFirstPerson>("WriteSysUnDBModel.FK_StuHisExerFirstPerson_StuHistoryExer", "StuHisExerFirstPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerFirstPerson>("WriteSysUnDBModel.FK_StuHisExerFirstPerson_StuHistoryExer", "StuHisExerFirstPerson", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerGraAnaly_StuHistoryExer", "StuHisExerGraAnaly")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerGraAnaly> StuHisExerGraAnaly
        {
            get
            {
                // Many end of FK_StuHisExerGraAnaly_StuHistoryExer; its setter follows the same
                // null-ignoring initialize rule as the other collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerGraAnaly>("WriteSysUnDBModel.FK_StuHisExerGraAnaly_StuHistoryExer", "StuHisExerGraAnaly");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerGraAnaly>("WriteSysUnDBModel.FK_StuHisExerGraAnaly_StuHistoryExer", "StuHisExerGraAnaly", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerNegativeWord_StuHistoryExer", "StuHisExerNegativeWord")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerNegativeWord> StuHisExerNegativeWord
        {
            get
            {
                // Reads the StuHisExerNegativeWord role of its relationship; entities added here
                // are saved as children of this history row when the context saves.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerNegativeWord>("WriteSysUnDBModel.FK_StuHisExerNegativeWord_StuHistoryExer", "StuHisExerNegativeWord");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerNegativeWord>("WriteSysUnDBModel.FK_StuHisExerNegativeWord_StuHistoryExer", "StuHisExerNegativeWord", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHisExerParagraphAnaly")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerParagraphAnaly> StuHisExerParagraphAnaly
        {
            get
            {
                // Collection end for FK_StuHisExerParagraphAnaly_StuHistoryExer; IsLoaded on it
                // tells whether a Load has filled it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerParagraphAnaly>("WriteSysUnDBModel.FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHisExerParagraphAnaly");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerParagraphAnaly>("WriteSysUnDBModel.FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHisExerParagraphAnaly", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHisExerRelativePronoun")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerRelativePronoun> StuHisExerRelativePronoun
        {
            get
            {
                // Reads the many end of FK_StuHisExerRelativePronoun_StuHistoryExer through the
                // same RelationshipManager as the other navigation properties.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerRelativePronoun>("WriteSysUnDBModel.FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHisExerRelativePronoun");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerRelativePronoun>("WriteSysUnDBModel.FK_StuHisExerRelativePronoun_StuHistoryExer", "StuHisExerRelativePronoun", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerSentInfo_StuHistoryExer", "StuHisExerSentInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerSentInfo> StuHisExerSentInfo
        {
            get
            {
                // Many end of FK_StuHisExerSentInfo_StuHistoryExer; like every collection here it
                // is ignored by XML, SOAP and data-contract serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerSentInfo>("WriteSysUnDBModel.FK_StuHisExerSentInfo_StuHistoryExer", "StuHisExerSentInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerSentInfo>("WriteSysUnDBModel.FK_StuHisExerSentInfo_StuHistoryExer", "StuHisExerSentInfo", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerSentPattern_StuHistoryExer", "StuHisExerSentPattern")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerSentPattern> StuHisExerSentPattern
        {
            get
            {
                // Reads the StuHisExerSentPattern end; the relationship and role strings must
                // match the model exactly, or the RelationshipManager call fails at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerSentPattern>("WriteSysUnDBModel.FK_StuHisExerSentPattern_StuHistoryExer", "StuHisExerSentPattern");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerSentPattern>("WriteSysUnDBModel.FK_StuHisExerSentPattern_StuHistoryExer", "StuHisExerSentPattern", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerTheProverb_StuHistoryExer", "StuHisExerTheProverb")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerTheProverb> StuHisExerTheProverb
        {
            get
            {
                // Collection end for FK_StuHisExerTheProverb_StuHistoryExer; only in-memory rows
                // are visible until it is loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerTheProverb>("WriteSysUnDBModel.FK_StuHisExerTheProverb_StuHistoryExer", "StuHisExerTheProverb");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerTheProverb>("WriteSysUnDBModel.FK_StuHisExerTheProverb_StuHistoryExer", "StuHisExerTheProverb", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerThirdPerson_StuHistoryExer", "StuHisExerThirdPerson")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerThirdPerson> StuHisExerThirdPerson
        {
            get
            {
                // Many end of FK_StuHisExerThirdPerson_StuHistoryExer, read the same way as the
                // other analysis collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerThirdPerson>("WriteSysUnDBModel.FK_StuHisExerThirdPerson_StuHistoryExer", "StuHisExerThirdPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerThirdPerson>("WriteSysUnDBModel.FK_StuHisExerThirdPerson_StuHistoryExer", "StuHisExerThirdPerson", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerWordCountStat_StuHistoryExer", "StuHisExerWordCountStat")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerWordCountStat> StuHisExerWordCountStat
        {
            get
            {
                // Reads the StuHisExerWordCountStat end; its rows are separate entities and are
                // not computed from StuExerContent by this class.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerWordCountStat>("WriteSysUnDBModel.FK_StuHisExerWordCountStat_StuHistoryExer", "StuHisExerWordCountStat");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerWordCountStat>("WriteSysUnDBModel.FK_StuHisExerWordCountStat_StuHistoryExer", "StuHisExerWordCountStat", value);
                }
            }
        }
    
        /// <summary>
        /// 没有文档
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerWordInfo_StuHistoryExer", "StuHisExerWordInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<StuHisExerWordInfo> StuHisExerWordInfo
        {
            get
            {
                // Last collection end, for FK_StuHisExerWordInfo_StuHistoryExer; adding, removing
                // and loading behave as for the other collections above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHisExerWordInfo>("WriteSysUnDBModel.FK_StuHisExerWordInfo_StuHistoryExer", "StuHisExerWordInfo");
            }
            set
            {
                // A null assignment leaves the current collection in place; only a non-null one is
                // initialized onto this end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHisExerWordInfo>("WriteSysUnDBModel.FK_StuHisExerWordInfo_StuHistoryExer", "StuHisExerWordInfo", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
