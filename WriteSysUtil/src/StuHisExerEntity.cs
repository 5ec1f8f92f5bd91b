/*
 * Holds one student exercise record together with details of the teacher exercise it belongs to:
 * the submitted text, machine and teacher scores and comments, and exercise settings such as
 * timing, display options, opening and closing paragraphs and category. Every public property is a
 * plain get/set over its own private field, so the class adds no validation, defaults or links
 * between values. Yes/no settings are kept as strings or nullable ints rather than bools, so their
 * allowed values are decided by whoever fills and reads the object.
 */
using System;

namespace WriteSysUtil
{
    public class StuHisExerEntity
    {
        #region Model
        /// <summary>
        /// These ids and the user id are non-nullable ints, so a new instance reports 0 for each
        /// until the caller assigns them.
        /// </summary>
        private int _stuhisexerid;
        private int _stuexerid;
        private int _teachexerid;
        private int _sysuserid;
        private string _stuexertitle;
        private string _stuexercontent;
        /// <summary>
        /// Non-nullable DateTime: an unassigned submit time or deadline reads as DateTime.MinValue,
        /// not null, so callers that test for a missing date must compare against that value.
        /// </summary>
        private DateTime _stuexersubmittime;
        private string _commentstate;
        private string _examstate;
        private DateTime _deadline;
        /// <summary>
        /// Scores are float and default to 0, so an entry with no machine or teacher score yet
        /// looks the same as one scored 0.
        /// </summary>
        private float _machinescore;
        private string _machinecomment;
        private float _teacherscore;
        private string _teachercomment;
        private int _writecount;
        private string _commenttext;
        private string _handwritetext;
        private string _realname;
        private string _teachexertitle;
        /// <summary>
        /// These two times are nullable, unlike the submit time and deadline, so a missing value
        /// here stays null.
        /// </summary>
        private DateTime? _publishtime;
        private DateTime? _examendtime;
        private string _examtype;
        /// <summary>
        /// Being nullable, this flag has a third state, null, besides the values its property
        /// summary lists; nothing in this class limits it to those.
        /// </summary>
        private int? _ifshared;
        private int _teachexersectioncount;
        /// <summary>
        /// These yes/no settings are strings, not bools; the class accepts any text, so the values
        /// that count are fixed by the code that fills and reads them.
        /// </summary>
        private string _issection;
        private string _iftimeexer;
        /// <summary>
        /// Nullable, so an exercise with no set duration keeps null rather than 0.
        /// </summary>
        private int? _writedur;
        private string _ifshowsent;
        private string _ifshowword;
        private string _teachexerdesc;
        private string _startparagraphcontent;
        private string _tailerparagraphcontent;
        private string _categoryname;
        private string _articletypename;
        private int _wordnum;
        private int _intprepareone;
        private string _teachexerrefdoc;
        private string _stringprepareone;
        private int _intpreparetwo;
        private string _stuexermemo;
        public int StuHisExerID
        {
            set { _stuhisexerid = value; }
            get { return _stuhisexerid; }
        }
        public int StuExerID
        {
            set { _stuexerid = value; }
            get { return _stuexerid; }
        }
        public int TeachExerID
        {
            set { _teachexerid = value; }
            get { return _teachexerid; }
        }
        public int SysUserID
        {
            set { _sysuserid = value; }
            get { return _sysuserid; }
        }
        public string StuExerTitle
        {
            set { _stuexertitle = value; }
            get { return _stuexertitle; }
        }
        public string StuExerContent
        {
            set { _stuexercontent = value; }
            get { return _stuexercontent; }
        }
        public DateTime StuExerSubmitTime
        {
            set { _stuexersubmittime = value; }
            get { return _stuexersubmittime; }
        }
        public string CommentState
        {
            set { _commentstate = value; }
            get { return _commentstate; }
        }
        /// <summary>
        /// ExerState reads and writes the field named _examstate, so a change to either name must
        /// keep them paired.
        /// </summary>
        public string ExerState
        {
            set { _examstate = value; }
            get { return _examstate; }
        }
        public DateTime DeadLine
        {
            set { _deadline = value; }
            get { return _deadline; }
        }
        public float MachineScore
        {
            set { _machinescore = value; }
            get { return _machinescore; }
        }
        public string MachineComment
        {
            set { _machinecomment = value; }
            get { return _machinecomment; }
        }
        public float TeacherScore
        {
            set { _teacherscore = value; }
            get { return _teacherscore; }
        }
        public string TeacherComment
        {
            set { _teachercomment = value; }
            get { return _teachercomment; }
        }
        public int WriteCount
        {
            set { _writecount = value; }
            get { return _writecount; }
        }
        public string CommentText
        {
            set { _commenttext = value; }
            get { return _commenttext; }
        }
        public string HandWriteText
        {
            set { _handwritetext = value; }
            get { return _handwritetext; }
        }
        public string RealName
        {
            set { _realname = value; }
            get { return _realname; }
        }
        public string TeachExerTitle
        {
            set { _teachexertitle = value; }
            get { return _teachexertitle; }
        }
        public DateTime? PublishTime
        {
            set { _publishtime = value; }
            get { return _publishtime; }
        }
        /// <summary>
        /// Backed by _examendtime, not by a field named after the property.
        /// </summary>
        public DateTime? ExerEndTime
        {
            set { _examendtime = value; }
            get { return _examendtime; }
        }
        /// <summary>
        /// Backed by _examtype in the same way.
        /// </summary>
        public string ExerType
        {
            set { _examtype = value; }
            get { return _examtype; }
        }
        /// <summary>
        ///0未共享；1已共享
        /// </summary>
        public int? IfShared
        {
            set { _ifshared = value; }
            get { return _ifshared; }
        }
        /// <summary>
        /// A plain int that this class does not tie to ISSection; the two are set separately.
        /// </summary>
        public int TeachExerSectionCount
        {
            set { _teachexersectioncount = value; }
            get { return _teachexersectioncount; }
        }
        public string ISSection
        {
            set { _issection = value; }
            get { return _issection; }
        }
        public string IfTimeExer
        {
            set { _iftimeexer = value; }
            get { return _iftimeexer; }
        }
        /// <summary>
        ///分钟
        /// </summary>
        public int? WriteDur
        {
            set { _writedur = value; }
            get { return _writedur; }
        }
        public string IfShowSent
        {
            set { _ifshowsent = value; }
            get { return _ifshowsent; }
        }
        public string IfShowWord
        {
            set { _ifshowword = value; }
            get { return _ifshowword; }
        }
        public string TeachExerDesc
        {
            set { _teachexerdesc = value; }
            get { return _teachexerdesc; }
        }
        public string StartParagraphContent
        {
            set { _startparagraphcontent = value; }
            get { return _startparagraphcontent; }
        }
        public string TailerParagraphContent
        {
            set { _tailerparagraphcontent = value; }
            get { return _tailerparagraphcontent; }
        }
        public string CategoryName
        {
            set { _categoryname = value; }
            get { return _categoryname; }
        }
        public string ArticleTypeName
        {
            set { _articletypename = value; }
            get { return _articletypename; }
        }
        /// <summary>
        /// Non-nullable, unlike ExamWordNum in ExamQuestionEntity, so an unset word count reads as
        /// 0.
        /// </summary>
        public int WordNum
        {
            set { _wordnum = value; }
            get { return _wordnum; }
        }
        public int IntPrepareOne
        {
            set { _intprepareone = value; }
            get { return _intprepareone; }
        }
        public string TeachExerRefDoc
        {
            set { _teachexerrefdoc = value; }
            get { return _teachexerrefdoc; }
        }
        public string StringPrepareOne
        {
            set { _stringprepareone = value; }
            get { return _stringprepareone; }
        }
        public int IntPrepareTwo
        {
            set { _intpreparetwo = value; }
            get { return _intpreparetwo; }
        }
        public string StuExerMemo
        {
            set { _stuexermemo = value; }
            get { return _stuexermemo; }
        }

        /// <summary>
        /// Sets nothing, so every string starts as null and every value-type field at its default.
        /// </summary>
        public StuHisExerEntity() { }
        #endregion Model
    }
}
