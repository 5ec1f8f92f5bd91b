/*
 * Carries one student exercise row along with data from the teacher exercise it belongs to, as a
 * flat set of settable properties. These cover ids, titles and content, and submit, publish, end
 * and deadline times. They also cover machine and teacher scores and comments, display and option
 * flags, section, category and class data, and class-wide submission and marking counts. Every
 * property only stores and returns its own field. None validates, converts or derives a value from
 * another, so callers fill whichever fields they have and the rest keep their defaults.
 */
using System;
using System.Windows.Media;
namespace WriteSysUtil
{
    public class StuExerEntity
    {
       
        #region  Model

        /// <summary>
        /// StuExerID is a plain int and reads 0 when unset. TeachExerID and SysUserID are int?, so
        /// a row with no linked teacher exercise or user can hold null.
        /// </summary>
        private int _stuexerid;
        private int? _teachexerid;
        private int? _sysuserid;
        private string _stuexertitle;
        private string _stuexercontent;
        /// <summary>
        /// The date fields (submit, deadline, publish, end and make time) are all DateTime?, so
        /// null marks a time that is not set, instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _stuexersubmittime;
        /// <summary>
        /// CommentState, ExerState and ExerStateString are three independent strings. Setting
        /// ExerState does not fill ExerStateString, so code that shows the state text must set that
        /// field itself.
        /// </summary>
        private string _commentstate;
        private string _exerstate;
        private string _exerstateString;
        private DateTime? _deadline;
        /// <summary>
        /// Both scores are double?, which keeps a missing score (null) apart from a score of 0.
        /// </summary>
        private double? _machinescore;
        private string _machinecomment;
        private double? _teacherscore;
        private string _teachercomment;
        /// <summary>
        /// WriteCount, WordNum, CorrectNum and the other count fields below are plain ints that
        /// accept any value, negatives included, and default to 0.
        /// </summary>
        private int _writecount;
        private string _commenttext;
        private string _handwritetext;
        private string _realname;
        private string _teachexertitle;
        private DateTime? _publishtime;
        private DateTime? _exerendtime;
        private string _exertype;
        /// <summary>
        /// IfShared is an int?, while the other If flags are strings; this class checks the allowed
        /// values of none of them.
        /// </summary>
        private int? _ifshared;
        private string _sharedname;
        /// <summary>
        /// The row's background: the client sets a WPF brush here. Typed object, so this record does not
        /// need PresentationCore.
        /// </summary>
        private object  _bgcolor;

        /// <summary>
        /// TeachExerSectionCount (int) and SectionCount (int?) are separate fields that nothing
        /// keeps equal, and ISSection is a string flag stored beside them.
        /// </summary>
        private int _teachexersectioncount;
        
        private  string   _issection;
        private string _ifTimeExer;
        /// <summary>
        /// WriteDur is int? and independent of IfTimeExer; setting one neither sets nor checks the
        /// other.
        /// </summary>
        private int? _writedur;
        private string _ifShowSent;
        private string _ifShowWord;
        private string _teachexerdesc;
        /// <summary>
        /// The start and tail paragraph texts are stored as given; nothing joins them to
        /// StuExerContent.
        /// </summary>
        private string _startparagraphcontent;
        private string _tailerparagraphcontent;
        /// <summary>
        /// CategoryName with CategoryID, and ArticleTypeName with ArticleTypeID, form name and id
        /// pairs that are set separately. CategoryID is int? while ArticleTypeID is a plain int, so
        /// an unset category id reads null but an unset article type id reads 0.
        /// </summary>
        private string _categoryname;
        private string _articletypename;
        private int _wordnum;
        /// <summary>
        /// IntPrepareOne, IntPrepareTwo and StringPrepareOne are slots whose meaning this class
        /// does not fix.
        /// </summary>
        private int? _intprepareone;
        private string _teachexerrefdoc;
        private string _proofstate;
         private string _ifpublish;
        private DateTime? _exermaketime;
        private int _articletypeid;
        private int _classsetid;
        private string _ifhandwrite;
        private string _classname;
        private int? _intpreparetwo;
        private string _stringprepareone;
        private string _operationpath;
        private int? _sectioncount;
        private int? _categoryid;
        private string _stuexermemo;
        private string _similarstring;
        private string _similarexer;
        /// <summary>
        /// ifOutline and isOutline are different properties over different fields, so a value set
        /// through one is not seen through the other.
        /// </summary>
        private string _ifassistant;
        private string _ifoutline;
        private string _ifoutofdate;
        private int _correctnum;
        private string _isoutline;
        /// <summary>
        /// RealSubNum and ShouldSubNum are ints, while RealShouldPerNum is a string that nothing
        /// computes from them. A caller that sets RealSubNum 18 and ShouldSubNum 20 still leaves
        /// RealShouldPerNum null until it sets that text itself.
        /// </summary>
        private int _realsubnum;
        private int _shouldsubnum;
        private string _realshouldpernum;
        private int _alreadycommentnum;
        private int _alreadydonum;
        public int StuExerID
        {
            set { _stuexerid = value; }
            get { return _stuexerid; }
        }
        public int? TeachExerID
        {
            set { _teachexerid = value; }
            get { return _teachexerid; }
        }
        public int? SysUserID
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
        public DateTime? StuExerSubmitTime
        {
            set { _stuexersubmittime = value; }
            get { return _stuexersubmittime; }
        }
        public string CommentState
        {
            set { _commentstate = value; }
            get { return _commentstate; }
        }
        public string ExerState
        {
            set { _exerstate = value; }
            get { return _exerstate; }
        }

        public string ExerStateString
        {
            set { _exerstateString = value; }
            get { return _exerstateString; }
        }

        /// <summary>
        /// DeadLine and ExerEndTime are independent, and nothing here compares either with
        /// StuExerSubmitTime or with the current time.
        /// </summary>
        public DateTime? DeadLine
        {
            set { _deadline = value; }
            get { return _deadline; }
        }
        public double? MachineScore
        {
            set { _machinescore = value; }
            get { return _machinescore; }
        }
        public string MachineComment
        {
            set { _machinecomment = value; }
            get { return _machinecomment; }
        }
        public double? TeacherScore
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
            set {  _realname = value; }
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
        public DateTime? ExerEndTime
        {
            set { _exerendtime = value; }
            get { return _exerendtime; }
        }
        public string ExerType
        {
            set { _exertype = value; }
            get { return _exertype; }
        }
        public int? IfShared
        {
            set { _ifshared = value; }
            get { return _ifshared; }
        }
        public string SharedName
        {
            set { _sharedname = value; }
            get { return _sharedname; }
        }

        /// <summary>
        /// Some names here start in lower case (bgColor, proofState, ifAssistant). Binding paths
        /// and reflection lookups match names case-sensitively, so rename these with care.
        /// The row colour is the client's own (a brush it sets after loading): held as object and kept out of
        /// the service's messages, so the record travels and loads where WPF is absent.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public object bgColor
        {
            // The setter accepts any object, and the getter returns that same reference, so
            // readers must cast it before using it as a brush.
            set { _bgcolor = value; }
            get { return _bgcolor; }
        }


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
            set { _ifTimeExer = value; }
            get { return _ifTimeExer; }
        }
        public int? WriteDur
        {
            set { _writedur = value; }
            get { return _writedur; }
        }
        public string IfShowSent
        {
            set { _ifShowSent = value; }
            get { return _ifShowSent; }
        }
        public string IfShowWord
        {
            set { _ifShowWord = value; }
            get { return _ifShowWord; }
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
        public int WordNum
        {
            set { _wordnum = value; }
            get { return _wordnum; }
        }
        public int? IntPrepareOne
        {
            set { _intprepareone = value; }
            get { return _intprepareone; }
        }
        public string TeachExerRefDoc
        {
            set { _teachexerrefdoc = value; }
            get { return _teachexerrefdoc; }
        }
        public string proofState
        {
            set { _proofstate = value; }
            get { return _proofstate; }
        }

        public string IfPublish
        {
            set { _ifpublish = value; }
            get { return _ifpublish; }
        }
        public DateTime? ExerMakeTime
        {
            set { _exermaketime = value; }
            get { return _exermaketime; }
        }
        public int ArticleTypeID
        {
            set { _articletypeid = value; }
            get { return _articletypeid; }
        }
        /// <summary>
        /// ClassSetID is a plain int that defaults to 0, and ClassName is filled separately from
        /// it.
        /// </summary>
        public int ClassSetID
        {
            set { _classsetid = value; }
            get { return _classsetid; }
        }
        /// <summary>
        /// IfHandWrite and HandWriteText are separate; the flag neither clears nor requires the
        /// text.
        /// </summary>
        public string IfHandWrite
        {
            set { _ifhandwrite = value; }
            get { return _ifhandwrite; }
        }
        public string ClassName
        {
            set { _classname = value; }
            get { return _classname; }
        }
        public int? IntPrepareTwo
        {
            set { _intpreparetwo = value; }
            get { return _intpreparetwo; }
        }
        public string StringPrepareOne
        {
            set { _stringprepareone = value; }
            get { return _stringprepareone; }
        }
        /// <summary>
        /// OperationPath is an unchecked string; nothing here tests that it names an existing file
        /// or folder.
        /// </summary>
        public string OperationPath
        {
            set { _operationpath = value; }
            get { return _operationpath; }
        }
        public int? SectionCount
        {
            set { _sectioncount = value; }
            get { return _sectioncount; }
        }
        public int? CategoryID
        {
            set { _categoryid = value; }
            get { return _categoryid; }
        }
        public string StuExerMemo
        {
            set { _stuexermemo = value; }
            get { return _stuexermemo; }
        }

        public string SimilarString
        {
            set { _similarstring = value; }
            get { return _similarstring; }
        }
        public string SimilarExer
        {
            set { _similarexer = value; }
            get { return _similarexer; }
        }
        public string ifAssistant
        {
            set { _ifassistant = value; }
            get { return _ifassistant; }
        }
        public string ifOutline
        {
            set { _ifoutline = value; }
            get { return _ifoutline; }
        }
        /// <summary>
        /// ifOutOfDate is a stored string, not computed from DeadLine or ExerEndTime.
        /// </summary>
        public string ifOutOfDate
        {
            set { _ifoutofdate = value; }
            get { return _ifoutofdate; }
        }
        public int  CorrectNum
        {
            set { _correctnum = value; }
            get { return _correctnum; }
        }
        public string isOutline
        {
            set { _isoutline = value; }
            get { return _isoutline; }
        }
        public int RealSubNum
        {
            set { _realsubnum = value; }
            get { return _realsubnum; }
        }
        public int ShouldSubNum
        {
            set { _shouldsubnum = value; }
            get { return _shouldsubnum; }
        }
        public string RealShouldPerNum
        {
            set { _realshouldpernum = value; }
            get { return _realshouldpernum; }
        }



        /// <summary>
        /// AlreadyCommentNum and AlreadyDoNum are not tied to RealSubNum or CommentState; each
        /// holds only what the caller stores.
        /// </summary>
        public int AlreadyCommentNum
        {
            set { _alreadycommentnum = value; }
            get { return _alreadycommentnum; }
        }

        public int AlreadyDoNum
        {
            set { _alreadydonum = value; }
            get { return _alreadydonum; }
        }
        #endregion Model

    }
}
