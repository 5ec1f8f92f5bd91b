/*
 * Question maps one Entity Framework entity row to an object whose setters feed the framework's
 * change tracking. Each scalar setter calls ReportPropertyChanging, stores the value through
 * StructuralObject.SetValidValue, then calls ReportPropertyChanged. CreateQuestion fills only the
 * key and the one required student id, and every other scalar stays null. The related Student is
 * not held in a field: Student and StudentReference both look up the same EntityReference through
 * the object's RelationshipManager, so a write through one is seen by the other.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A question a student (Stu_SysUserID) asks a teacher (SysUserID), with the answer once given.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Question")]
    public partial class Question : EntityObject
    {
        /// <summary>
        /// Creates a new Question with its key and required values.
        /// </summary>
        public static Question CreateQuestion(int questionID, int stu_SysUserID)
        {
            // Only the two non-nullable scalars are set. SysUserID, QuestionContent, QuestionTime,
            // Answer, AnswerTime and ShareStatus stay null until assigned, and no Student is
            // attached.
            Question question = new Question();
            question.QuestionID = questionID;
            question.Stu_SysUserID = stu_SysUserID;
            return question;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int QuestionID
        {
            get { return _QuestionID; }
            // The equality guard makes a repeated key assignment silent: setting QuestionID from 7
            // to 7 raises no events, while 7 to 8 reports changing, stores 8, then reports
            // changed. Entity Framework throws when the key of an attached, already saved entity
            // changes, so set the key before attaching.
            set { if (_QuestionID != value) { ReportPropertyChanging("QuestionID"); _QuestionID = StructuralObject.SetValidValue(value); ReportPropertyChanged("QuestionID"); } }
        }
        private int _QuestionID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int Stu_SysUserID
        {
            get { return _Stu_SysUserID; }
            // Unlike the key, this setter has no equality guard, so every assignment, even of the
            // same id, reports a change to listeners and to change tracking.
            set { ReportPropertyChanging("Stu_SysUserID"); _Stu_SysUserID = StructuralObject.SetValidValue(value); ReportPropertyChanged("Stu_SysUserID"); }
        }
        private int _Stu_SysUserID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> SysUserID
        {
            get { return _SysUserID; }
            // Null is a valid stored value here and is also the default after CreateQuestion,
            // because this id is declared nullable.
            set { ReportPropertyChanging("SysUserID"); _SysUserID = StructuralObject.SetValidValue(value); ReportPropertyChanged("SysUserID"); }
        }
        private Nullable<int> _SysUserID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string QuestionContent
        {
            get { return _QuestionContent; }
            // The second argument true lets SetValidValue accept null. With false, a null string
            // would be rejected with an exception.
            set { ReportPropertyChanging("QuestionContent"); _QuestionContent = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("QuestionContent"); }
        }
        private string _QuestionContent;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> QuestionTime
        {
            get { return _QuestionTime; }
            set { ReportPropertyChanging("QuestionTime"); _QuestionTime = StructuralObject.SetValidValue(value); ReportPropertyChanged("QuestionTime"); }
        }
        private Nullable<DateTime> _QuestionTime;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Answer
        {
            get { return _Answer; }
            set { ReportPropertyChanging("Answer"); _Answer = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Answer"); }
        }
        private string _Answer;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> AnswerTime
        {
            get { return _AnswerTime; }
            // Answer and AnswerTime are separate properties; no setter here updates one when the
            // other changes, so callers must assign both.
            set { ReportPropertyChanging("AnswerTime"); _AnswerTime = StructuralObject.SetValidValue(value); ReportPropertyChanged("AnswerTime"); }
        }
        private Nullable<DateTime> _AnswerTime;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> ShareStatus
        {
            get { return _ShareStatus; }
            // No range is checked, so any int or null is stored as given.
            set { ReportPropertyChanging("ShareStatus"); _ShareStatus = StructuralObject.SetValidValue(value); ReportPropertyChanged("ShareStatus"); }
        }
        private Nullable<int> _ShareStatus;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Student out of XML and SOAP output, and this
        /// property has no DataMember, so data-contract serialization carries the relationship only
        /// through StudentReference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_QUESTION_RELATIONS_STUDENT", "Student")]
        public Student Student
        {
            // Both accessors find the reference by the association name and the target role
            // "Student"; these strings must match the model, or the lookup fails at run time.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_QUESTION_RELATIONS_STUDENT", "Student").Value; }
            // Assigning a Student sets Value on the same EntityReference that StudentReference
            // returns, and assigning null removes the relationship.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_QUESTION_RELATIONS_STUDENT", "Student").Value = value; }
        }
        /// <summary>
        /// Browsable(false) hides the reference from property grids, and DataMember lets
        /// data-contract serialization carry it, with IsReference on the class keeping shared
        /// objects single.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Student> StudentReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_QUESTION_RELATIONS_STUDENT", "Student"); }
            // A null assignment is ignored instead of clearing anything. A non-null reference goes
            // to InitializeRelatedReference, which binds a reference rebuilt during
            // deserialization to this entity.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Student>("WriteSysUnDBModel.FK_QUESTION_RELATIONS_STUDENT", "Student", value); } }
        }
    }
}
