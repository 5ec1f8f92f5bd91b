/*
 * Carries one exam question as mutable data through properties that pass straight to private
 * fields. Besides the ids, title, description and word count, it holds a list of section ids and
 * both the id and the name of its article type and category, which this class never checks against
 * each other.
 */
using System.Collections.Generic;

namespace WriteSysUtil
{
    public class ExamQuestionEntity
    {
        #region Model
        private int _examquestionid;
        /// <summary>
        /// Starts as null because the constructor creates no list; the setter stores the caller's
        /// list reference, so later changes to that list show through SectionId.
        /// </summary>
        private List<int> _SectionId;
        private int? _articletypeid;
        /// <summary>
        /// Nullable, so a missing word count stays null, while the non-nullable CategoryID defaults
        /// to 0.
        /// </summary>
        private int? _examwordnum;
        private string _examtitle;
        private string _examdesc;
        private string _articletypename;
        private int _categoryid;
        private string _categoryname;
        public int ExamQuestionID
        {
            set { _examquestionid = value; }
            get { return _examquestionid; }
        }

        public List<int> SectionId
        {
            set { _SectionId = value; }
            get { return _SectionId; }
        }
        public int? ArticleTypeID
        {
            set { _articletypeid = value; }
            get { return _articletypeid; }
        }
        public int? ExamWordNum
        {
            set { _examwordnum = value; }
            get { return _examwordnum; }
        }
        public string ExamTitle
        {
            set { _examtitle = value; }
            get { return _examtitle; }
        }
        public string ExamDesc
        {
            set { _examdesc = value; }
            get { return _examdesc; }
        }
        public string ArticleTypeName
        {
            set { _articletypename = value; }
            get { return _articletypename; }
        }

        /// <summary>
        /// 分组ID
        /// </summary>
        public int CategoryID
        {
            set { _categoryid = value; }
            get { return _categoryid; }
        }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string CategoryName
        {
            set { _categoryname = value; }
            get { return _categoryname; }
        }

        public ExamQuestionEntity() { }
        #endregion Model
    }
}
