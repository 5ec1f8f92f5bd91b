/*
 * Defines the Entity Framework entity for one StuExer row of the WriteSysUnDBModel model, so the
 * rest of the program can read, create and save those rows through an object context. Each scalar
 * property keeps its value in a private field, and its setter wraps the write between
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees every edit. Each
 * navigation property stores nothing itself; it asks the inherited RelationshipManager for the
 * collection or reference registered under a relationship name and a role name. CreateStuExer
 * builds an unattached instance with the four non-nullable columns filled, and the setters enforce
 * the null rules for the string columns.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes DataContractSerializer write each instance once and refer back to it
    /// by id. A graph where this entity and its related entities point at each other can then be
    /// serialized without endless recursion.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExer")]
    public class StuExer : EntityObject
    {
        /// <summary>
        /// Builds a new entity that no context is tracking yet, filling only the properties whose
        /// columns are marked not nullable. Every other property keeps its default of null, or zero
        /// for the key. Passing null for commentState or exerState makes that setter throw
        /// ConstraintException before the object is returned, so no half-built instance escapes.
        /// </summary>
        public static StuExer CreateStuExer(int stuExerID, string commentState, string exerState, int writeCount)
        {
            // The parameterless constructor attaches the entity to nothing, so the change reports
            // raised by the assignments below record no state in any ObjectStateManager.
            StuExer stuExer = new StuExer();
            // For stuExerID 0 the key setter's equality check finds the field already holding 0
            // and skips both change reports. For any other value the field is written and both
            // reports fire.
            stuExer.StuExerID = stuExerID;
            stuExer.CommentState = commentState;
            stuExer.ExerState = exerState;
            // WriteCount is a plain int, so any value passes, zero and negatives included;
            // SetValidValue performs no range check on value types.
            stuExer.WriteCount = writeCount;
            return stuExer;
        }
        /// <summary>
        /// Backing field for the entity key. Its value goes into the EntityKey that Entity
        /// Framework builds when the entity is attached or added.
        /// </summary>
        private int _StuExerID;
        /// <summary>
        /// EntityKeyProperty=true makes this the identity of the row. Two instances with the same
        /// key cannot both be tracked by one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int StuExerID
        {
            get
            {
                return _StuExerID;
            }
            set
            {
                // Only the key setter compares before writing. Re-assigning the current value does
                // nothing. Assigning a different value to an entity that a context tracks as
                // Unchanged or Modified is rejected by Entity Framework with an
                // InvalidOperationException, because key members of a persisted entity cannot
                // change.
                if (_StuExerID != value)
                {
                    // ReportPropertyChanging must come before the field is written so the tracker
                    // can keep the original value. ReportPropertyChanged afterwards marks the
                    // property modified and raises PropertyChanged. Dropping either call, or
                    // swapping their order, leaves the tracker out of step with the field, and
                    // SaveChanges would then miss or misreport the edit.
                    this.ReportPropertyChanging("StuExerID");
                    _StuExerID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StuExerID");
                }
            }
        }
        /// <summary>
        /// Nullable&lt;int&gt; maps to a column that allows NULL. A null assigned here is passed
        /// through SetValidValue unchanged and is saved as a database NULL.
        /// </summary>
        private Nullable<int> _TeachExerID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> TeachExerID
        {
            get
            {
                return _TeachExerID;
            }
            set
            {
                // Unlike the key setter, this one has no equality check. Assigning the value it
                // already holds still notifies the tracker, which then treats the property as
                // modified and includes the column in the next update.
                this.ReportPropertyChanging("TeachExerID");
                _TeachExerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TeachExerID");
            }
        }
        /// <summary>
        /// Same nullable-int pattern as TeachExerID. Nothing in this class links this value to any
        /// navigation property.
        /// </summary>
        private Nullable<int> _SysUserID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                this.ReportPropertyChanging("SysUserID");
                _SysUserID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SysUserID");
            }
        }
        /// <summary>
        /// Strings use the two-argument SetValidValue overload, and the second argument says
        /// whether null is allowed.
        /// </summary>
        private string _StuExerTitle;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string StuExerTitle
        {
            get
            {
                return _StuExerTitle;
            }
            set
            {
                this.ReportPropertyChanging("StuExerTitle");
                // The flag here is true, so null and empty strings are both stored as given.
                // Length is not checked in this setter, so an over-long value only fails when the
                // database rejects it.
                _StuExerTitle = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StuExerTitle");
            }
        }
        private string _StuExerContent;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string StuExerContent
        {
            get
            {
                return _StuExerContent;
            }
            set
            {
                this.ReportPropertyChanging("StuExerContent");
                // Same nullable string handling as StuExerTitle; the value is stored without
                // trimming or conversion.
                _StuExerContent = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StuExerContent");
            }
        }
        /// <summary>
        /// Nullable&lt;DateTime&gt;: null means no time is stored. A DateTime value is kept exactly
        /// as given, including its Kind, with no conversion.
        /// </summary>
        private Nullable<System.DateTime> _StuExerSubmitTime;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> StuExerSubmitTime
        {
            get
            {
                return _StuExerSubmitTime;
            }
            set
            {
                this.ReportPropertyChanging("StuExerSubmitTime");
                // SetValidValue returns value-type arguments unchanged, so this line adds no
                // validation.
                _StuExerSubmitTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StuExerSubmitTime");
            }
        }
        /// <summary>
        /// The attribute marks this column not nullable, and the setter below enforces it.
        /// </summary>
        private string _CommentState;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string CommentState
        {
            get
            {
                return _CommentState;
            }
            set
            {
                this.ReportPropertyChanging("CommentState");
                // The false flag makes SetValidValue throw ConstraintException on null. The throw
                // happens before assignment, so the field keeps its previous value. An empty
                // string is not null and is accepted.
                _CommentState = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CommentState");
            }
        }
        /// <summary>
        /// A second non-nullable string with the same rule as CommentState. An instance made with
        /// new StuExer() instead of CreateStuExer still holds null here until the property is set.
        /// </summary>
        private string _ExerState;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ExerState
        {
            get
            {
                return _ExerState;
            }
            set
            {
                this.ReportPropertyChanging("ExerState");
                // Throws ConstraintException on null exactly as CommentState does. Both are filled
                // by CreateStuExer for that reason.
                _ExerState = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ExerState");
            }
        }
        /// <summary>
        /// Nullable&lt;DateTime&gt; again; nothing in this class compares it with StuExerSubmitTime
        /// or with the current time.
        /// </summary>
        private Nullable<System.DateTime> _DeadLine;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> DeadLine
        {
            get
            {
                return _DeadLine;
            }
            set
            {
                this.ReportPropertyChanging("DeadLine");
                _DeadLine = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeadLine");
            }
        }
        /// <summary>
        /// Nullable&lt;double&gt;, so "no score" (null) stays distinct from a score of 0.0. NaN and
        /// infinities are passed through unchecked.
        /// </summary>
        private Nullable<double> _MachineScore;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> MachineScore
        {
            get
            {
                return _MachineScore;
            }
            set
            {
                this.ReportPropertyChanging("MachineScore");
                // No rounding or range check is applied. For example, 87.5 is stored as 87.5 and
                // -1 as -1.
                _MachineScore = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MachineScore");
            }
        }
        /// <summary>
        /// Nullable string stored as given, like the other text columns that pass true to
        /// SetValidValue.
        /// </summary>
        private string _MachineComment;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MachineComment
        {
            get
            {
                return _MachineComment;
            }
            set
            {
                this.ReportPropertyChanging("MachineComment");
                _MachineComment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MachineComment");
            }
        }
        /// <summary>
        /// A second nullable double held apart from MachineScore. This class never derives one from
        /// the other.
        /// </summary>
        private Nullable<double> _TeacherScore;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> TeacherScore
        {
            get
            {
                return _TeacherScore;
            }
            set
            {
                this.ReportPropertyChanging("TeacherScore");
                // As with MachineScore, the value is stored exactly as assigned, and null clears
                // it.
                _TeacherScore = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TeacherScore");
            }
        }
        /// <summary>
        /// Nullable string; SetValidValue with true accepts null, empty or any length.
        /// </summary>
        private string _TeacherComment;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string TeacherComment
        {
            get
            {
                return _TeacherComment;
            }
            set
            {
                this.ReportPropertyChanging("TeacherComment");
                _TeacherComment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TeacherComment");
            }
        }
        /// <summary>
        /// The third not-nullable scalar besides the two state strings, and the only one whose type
        /// cannot hold null. A new StuExer() starts with 0 here.
        /// </summary>
        private int _WriteCount;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int WriteCount
        {
            get
            {
                return _WriteCount;
            }
            set
            {
                this.ReportPropertyChanging("WriteCount");
                // The value is written without an equality check, so setting WriteCount to its
                // current value still marks it modified.
                _WriteCount = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WriteCount");
            }
        }
        /// <summary>
        /// Nullable text column using the same setter shape as TeacherComment.
        /// </summary>
        private string _CommentText;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CommentText
        {
            get
            {
                return _CommentText;
            }
            set
            {
                this.ReportPropertyChanging("CommentText");
                _CommentText = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CommentText");
            }
        }
        /// <summary>
        /// Nullable text column; the setter applies no length or content check.
        /// </summary>
        private string _HandWriteText;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string HandWriteText
        {
            get
            {
                return _HandWriteText;
            }
            set
            {
                this.ReportPropertyChanging("HandWriteText");
                _HandWriteText = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HandWriteText");
            }
        }
        /// <summary>
        /// Nullable&lt;int&gt; column; any int or null is accepted and stored unchanged.
        /// </summary>
        private Nullable<int> _IfShared;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IfShared
        {
            get
            {
                return _IfShared;
            }
            set
            {
                this.ReportPropertyChanging("IfShared");
                _IfShared = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IfShared");
            }
        }
        /// <summary>
        /// Nullable int column with the standard notify, write, notify setter; this class gives it
        /// no other behavior.
        /// </summary>
        private Nullable<int> _IntPrepareOne;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IntPrepareOne
        {
            get
            {
                return _IntPrepareOne;
            }
            set
            {
                this.ReportPropertyChanging("IntPrepareOne");
                _IntPrepareOne = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IntPrepareOne");
            }
        }
        /// <summary>
        /// Same nullable-int handling as IntPrepareOne, held in its own field and column.
        /// </summary>
        private Nullable<int> _IntPrepareTwo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IntPrepareTwo
        {
            get
            {
                return _IntPrepareTwo;
            }
            set
            {
                this.ReportPropertyChanging("IntPrepareTwo");
                _IntPrepareTwo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IntPrepareTwo");
            }
        }
        /// <summary>
        /// Nullable string column stored as given through SetValidValue with null allowed.
        /// </summary>
        private string _StringPrepareOne;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string StringPrepareOne
        {
            get
            {
                return _StringPrepareOne;
            }
            set
            {
                this.ReportPropertyChanging("StringPrepareOne");
                _StringPrepareOne = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StringPrepareOne");
            }
        }
        /// <summary>
        /// Nullable string. The setter does not validate it as a path, so any text is stored.
        /// </summary>
        private string _OperationPath;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string OperationPath
        {
            get
            {
                return _OperationPath;
            }
            set
            {
                this.ReportPropertyChanging("OperationPath");
                _OperationPath = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OperationPath");
            }
        }
        /// <summary>
        /// Nullable string; null and empty strings are both kept as they are.
        /// </summary>
        private string _StuMemo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string StuMemo
        {
            get
            {
                return _StuMemo;
            }
            set
            {
                this.ReportPropertyChanging("StuMemo");
                _StuMemo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StuMemo");
            }
        }
        /// <summary>
        /// The property name is kept as spelled. The mapping depends on it matching the model, so a
        /// rename would have to change the model too.
        /// </summary>
        private string _SinmilarExer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SinmilarExer
        {
            get
            {
                return _SinmilarExer;
            }
            set
            {
                this.ReportPropertyChanging("SinmilarExer");
                _SinmilarExer = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SinmilarExer");
            }
        }
        /// <summary>
        /// A string column despite a name that reads like a flag; any string value, or null, is
        /// accepted.
        /// </summary>
        private string _ifAssistant;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ifAssistant
        {
            get
            {
                return _ifAssistant;
            }
            set
            {
                this.ReportPropertyChanging("ifAssistant");
                _ifAssistant = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ifAssistant");
            }
        }
        /// <summary>
        /// Stored as a nullable string, so callers compare text values rather than booleans.
        /// </summary>
        private string _ifOutline;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ifOutline
        {
            get
            {
                return _ifOutline;
            }
            set
            {
                this.ReportPropertyChanging("ifOutline");
                _ifOutline = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ifOutline");
            }
        }
        /// <summary>
        /// Another nullable string; the setter does not relate it to DeadLine or to any time value.
        /// </summary>
        private string _ifOutOfDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ifOutOfDate
        {
            get
            {
                return _ifOutOfDate;
            }
            set
            {
                this.ReportPropertyChanging("ifOutOfDate");
                _ifOutOfDate = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ifOutOfDate");
            }
        }
        /// <summary>
        /// Nullable&lt;int&gt; column; no range is enforced here, so negative numbers are stored as
        /// given.
        /// </summary>
        private Nullable<int> _CorrectNum;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> CorrectNum
        {
            get
            {
                return _CorrectNum;
            }
            set
            {
                this.ReportPropertyChanging("CorrectNum");
                _CorrectNum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CorrectNum");
            }
        }
        /// <summary>
        /// Its own column, separate from ifOutline. A write to one never touches the other.
        /// </summary>
        private string _isOutline;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string isOutline
        {
            get
            {
                return _isOutline;
            }
            set
            {
                this.ReportPropertyChanging("isOutline");
                _isOutline = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("isOutline");
            }
        }
    
        /// <summary>
        /// SoapIgnore and XmlIgnore keep this collection out of SOAP and XML serialization. Because
        /// it also has no DataMember, DataContractSerializer skips it, so related items do not
        /// travel with a serialized StuExer.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_SENTCOMM_RELATIONS_STUEXER", "SentComment")]
        public EntityCollection<SentComment> SentComment
        {
            get
            {
                // RelationshipManager creates the collection on first request and hands back the
                // same instance afterward. Its contents are only what has been loaded or added, so
                // an empty result does not prove that no rows exist in the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SentComment>("WriteSysUnDBModel.FK_SENTCOMM_RELATIONS_STUEXER", "SentComment");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place. A
                // non-null collection is handed to InitializeRelatedCollection, which binds it to
                // this entity under the named relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SentComment>("WriteSysUnDBModel.FK_SENTCOMM_RELATIONS_STUEXER", "SentComment", value);
                }
            }
        }
    
        /// <summary>
        /// Same serialization exclusions as SentComment, for a second relationship from a different
        /// table.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_SentMarkUserCheck_StuExer", "SentMarkUserCheck")]
        public EntityCollection<SentMarkUserCheck> SentMarkUserCheck
        {
            get
            {
                // Both strings must match the model exactly, the model namespace plus relationship
                // name and then the target role. A mismatch makes RelationshipManager throw at the
                // first access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SentMarkUserCheck>("WriteSysUnDBModel.FK_SentMarkUserCheck_StuExer", "SentMarkUserCheck");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SentMarkUserCheck>("WriteSysUnDBModel.FK_SentMarkUserCheck_StuExer", "SentMarkUserCheck", value);
                }
            }
        }
    
        /// <summary>
        /// The single Student on the other end of FK_STUEXER_RELATIONS_STUDENT, exposed as an
        /// object rather than a collection.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_STUEXER_RELATIONS_STUDENT", "Student")]
        public Student Student
        {
            get
            {
                // Value is null both when no Student is related and when the related one has not
                // been loaded. StudentReference.IsLoaded tells the two cases apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_STUDENT", "Student").Value;
            }
            // Assigning Value replaces the related Student and updates both ends of the
            // relationship; assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_STUDENT", "Student").Value = value;
            }
        }
    
        /// <summary>
        /// This reference end, unlike the Student property, carries DataMember, so DataContract
        /// serialization transfers the relationship through the reference object. Browsable(false)
        /// hides it from property grids and designers.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Student> StudentReference
        {
            get
            {
                // Uses the same relationship and role strings as the Student property, so both go
                // through one EntityReference, and a change made through either is seen by the
                // other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_STUDENT", "Student");
            }
            set
            {
                // Null is ignored; a non-null reference is bound to this entity through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Student>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_STUDENT", "Student", value);
                }
            }
        }

        /// <summary>
        /// Navigation to the related TeachExer. It is independent of the TeachExerID scalar in this
        /// class, which neither reads nor writes that field.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_STUEXER_RELATIONS_TEACHEXE", "TeachExer")]
        public TeachExer TeachExer
        {
            get
            {
                // Returns null when no TeachExer is related or loaded; TeachExerReference.Load can
                // fetch it while a context tracks the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_TEACHEXE", "TeachExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_TEACHEXE", "TeachExer").Value = value;
            }
        }
    
        /// <summary>
        /// Serializable reference end for TeachExer, built the same way as StudentReference.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<TeachExer> TeachExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_TEACHEXE", "TeachExer");
            }
            set
            {
                // A null argument leaves the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_TEACHEXE", "TeachExer", value);
                }
            }
        }

        /// <summary>
        /// One of many child collections that all follow the SentComment pattern, differing only in
        /// relationship name and item type.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerAdvWordInfo_StuExer", "StuExerAdvWordInfo")]
        public EntityCollection<StuExerAdvWordInfo> StuExerAdvWordInfo
        {
            get
            {
                // The relationship string is the model namespace followed by the constraint name.
                // Renaming the constraint in the model requires changing it here and in the setter
                // below.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerAdvWordInfo>("WriteSysUnDBModel.FK_StuExerAdvWordInfo_StuExer", "StuExerAdvWordInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerAdvWordInfo>("WriteSysUnDBModel.FK_StuExerAdvWordInfo_StuExer", "StuExerAdvWordInfo", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerCoorConjunction_StuExer", "StuExerCoorConjunction")]
        public EntityCollection<StuExerCoorConjunction> StuExerCoorConjunction
        {
            get
            {
                // Adding an item to this collection also points the item's reference end at this
                // StuExer, since both ends share one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerCoorConjunction>("WriteSysUnDBModel.FK_StuExerCoorConjunction_StuExer", "StuExerCoorConjunction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerCoorConjunction>("WriteSysUnDBModel.FK_StuExerCoorConjunction_StuExer", "StuExerCoorConjunction", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerFile_StuExer", "StuExerFile")]
        public EntityCollection<StuExerFile> StuExerFile
        {
            get
            {
                // Removing an item only breaks the relationship; it does not delete the item from
                // the context or the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerFile>("WriteSysUnDBModel.FK_StuExerFile_StuExer", "StuExerFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerFile>("WriteSysUnDBModel.FK_StuExerFile_StuExer", "StuExerFile", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerFirstEndSent_StuExer", "StuExerFirstEndSent")]
        public EntityCollection<StuExerFirstEndSent> StuExerFirstEndSent
        {
            get
            {
                // When a context tracks this entity, calling Load on the returned collection
                // queries the database for the related rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerFirstEndSent>("WriteSysUnDBModel.FK_StuExerFirstEndSent_StuExer", "StuExerFirstEndSent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerFirstEndSent>("WriteSysUnDBModel.FK_StuExerFirstEndSent_StuExer", "StuExerFirstEndSent", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerFirstPerson_StuExer", "StuExerFirstPerson")]
        public EntityCollection<StuExerFirstPerson> StuExerFirstPerson
        {
            get
            {
                // IsLoaded on the returned collection shows whether its contents have been fetched
                // from the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerFirstPerson>("WriteSysUnDBModel.FK_StuExerFirstPerson_StuExer", "StuExerFirstPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerFirstPerson>("WriteSysUnDBModel.FK_StuExerFirstPerson_StuExer", "StuExerFirstPerson", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerGraAnaly_StuExer", "StuExerGraAnaly")]
        public EntityCollection<StuExerGraAnaly> StuExerGraAnaly
        {
            get
            {
                // Count reports only the items in memory, not the number of matching rows in the
                // database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerGraAnaly>("WriteSysUnDBModel.FK_StuExerGraAnaly_StuExer", "StuExerGraAnaly");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerGraAnaly>("WriteSysUnDBModel.FK_StuExerGraAnaly_StuExer", "StuExerGraAnaly", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerNegativeWord_StuExer", "StuExerNegativeWord")]
        public EntityCollection<StuExerNegativeWord> StuExerNegativeWord
        {
            get
            {
                // Same getter shape; the collection is created lazily by RelationshipManager the
                // first time it is requested.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerNegativeWord>("WriteSysUnDBModel.FK_StuExerNegativeWord_StuExer", "StuExerNegativeWord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerNegativeWord>("WriteSysUnDBModel.FK_StuExerNegativeWord_StuExer", "StuExerNegativeWord", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerParagraphAnaly_StuExer", "StuExerParagraphAnaly")]
        public EntityCollection<StuExerParagraphAnaly> StuExerParagraphAnaly
        {
            get
            {
                // Each call returns the collection already tied to this entity, so holding onto it
                // and reading it again later gives the same object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerParagraphAnaly>("WriteSysUnDBModel.FK_StuExerParagraphAnaly_StuExer", "StuExerParagraphAnaly");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerParagraphAnaly>("WriteSysUnDBModel.FK_StuExerParagraphAnaly_StuExer", "StuExerParagraphAnaly", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerRelativePronoun_StuExer", "StuExerRelativePronoun")]
        public EntityCollection<StuExerRelativePronoun> StuExerRelativePronoun
        {
            get
            {
                // The relationship string and the role name must stay paired; using the wrong role
                // for the name makes the lookup fail.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerRelativePronoun>("WriteSysUnDBModel.FK_StuExerRelativePronoun_StuExer", "StuExerRelativePronoun");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerRelativePronoun>("WriteSysUnDBModel.FK_StuExerRelativePronoun_StuExer", "StuExerRelativePronoun", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerSection_StuExer", "StuExerSection")]
        public EntityCollection<StuExerSection> StuExerSection
        {
            get
            {
                // Items added here are inserted on SaveChanges along with the relationship to this
                // StuExer, provided a context tracks both.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerSection>("WriteSysUnDBModel.FK_StuExerSection_StuExer", "StuExerSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerSection>("WriteSysUnDBModel.FK_StuExerSection_StuExer", "StuExerSection", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerSent_StuExer", "StuExerSent")]
        public EntityCollection<StuExerSent> StuExerSent
        {
            get
            {
                // Another lazily created child collection under its own constraint name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerSent>("WriteSysUnDBModel.FK_StuExerSent_StuExer", "StuExerSent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerSent>("WriteSysUnDBModel.FK_StuExerSent_StuExer", "StuExerSent", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerSentInfo_StuExer", "StuExerSentInfo")]
        public EntityCollection<StuExerSentInfo> StuExerSentInfo
        {
            get
            {
                // Contents depend on what the caller loaded or added; nothing in this getter
                // queries the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerSentInfo>("WriteSysUnDBModel.FK_StuExerSentInfo_StuExer", "StuExerSentInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerSentInfo>("WriteSysUnDBModel.FK_StuExerSentInfo_StuExer", "StuExerSentInfo", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerSentPattern_StuExer", "StuExerSentPattern")]
        public EntityCollection<StuExerSentPattern> StuExerSentPattern
        {
            get
            {
                // Same pattern; an empty collection here means only that nothing is in memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerSentPattern>("WriteSysUnDBModel.FK_StuExerSentPattern_StuExer", "StuExerSentPattern");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerSentPattern>("WriteSysUnDBModel.FK_StuExerSentPattern_StuExer", "StuExerSentPattern", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerTheProverb_StuExer", "StuExerTheProverb")]
        public EntityCollection<StuExerTheProverb> StuExerTheProverb
        {
            get
            {
                // Uses its own relationship name, so its items are kept apart from every other
                // collection on this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerTheProverb>("WriteSysUnDBModel.FK_StuExerTheProverb_StuExer", "StuExerTheProverb");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerTheProverb>("WriteSysUnDBModel.FK_StuExerTheProverb_StuExer", "StuExerTheProverb", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerThirdPerson_StuExer", "StuExerThirdPerson")]
        public EntityCollection<StuExerThirdPerson> StuExerThirdPerson
        {
            get
            {
                // Same shape as StuExerFirstPerson under a different constraint.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerThirdPerson>("WriteSysUnDBModel.FK_StuExerThirdPerson_StuExer", "StuExerThirdPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerThirdPerson>("WriteSysUnDBModel.FK_StuExerThirdPerson_StuExer", "StuExerThirdPerson", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerWordCountStat_StuExer", "StuExerWordCountStat")]
        public EntityCollection<StuExerWordCountStat> StuExerWordCountStat
        {
            get
            {
                // Collection of child rows tied to this StuExer through
                // FK_StuExerWordCountStat_StuExer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerWordCountStat>("WriteSysUnDBModel.FK_StuExerWordCountStat_StuExer", "StuExerWordCountStat");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerWordCountStat>("WriteSysUnDBModel.FK_StuExerWordCountStat_StuExer", "StuExerWordCountStat", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuExerWordInfo_StuExer", "StuExerWordInfo")]
        public EntityCollection<StuExerWordInfo> StuExerWordInfo
        {
            get
            {
                // Same getter pattern; Add, Remove and Load on the result act on this relationship
                // only.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerWordInfo>("WriteSysUnDBModel.FK_StuExerWordInfo_StuExer", "StuExerWordInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerWordInfo>("WriteSysUnDBModel.FK_StuExerWordInfo_StuExer", "StuExerWordInfo", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_StuHistoryExer_StuExer", "StuHistoryExer")]
        public EntityCollection<StuHistoryExer> StuHistoryExer
        {
            get
            {
                // Last child collection. Like every collection above, its setter ignores null and
                // only binds a non-null collection through InitializeRelatedCollection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuHistoryExer>("WriteSysUnDBModel.FK_StuHistoryExer_StuExer", "StuHistoryExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuHistoryExer>("WriteSysUnDBModel.FK_StuHistoryExer_StuExer", "StuHistoryExer", value);
                }
            }
        }
    }
}
