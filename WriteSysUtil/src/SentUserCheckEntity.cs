/*
 * Holds one manual check record for a sentence: its key, the student answer and sentence split it
 * belongs to, the check type's ID and name, and the check content. It also carries a student count
 * and a list of student IDs. All members are plain accessors with no validation. The ints default
 * to 0, and the strings and the list default to null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class SentUserCheckEntity
    {
        private int _sentMarkUserCheckId;
        /// <summary>
        /// 句子批阅人工检查表ID (主键)
        /// (NOT FIND)
        /// </summary>
        public int SentMarkUserCheckId
        {
            set { _sentMarkUserCheckId = value; }
            get { return _sentMarkUserCheckId; }
        }
        /// <summary>
        /// 学生作答ID
        /// (NOT FIND)
        /// </summary>
        public int StuExerID
        {
            set { _stuExerID = value; }
            get { return _stuExerID; }
        }
        /// <summary>
        /// 句子拆分表id
        /// (NOT FIND)
        /// </summary>
        public int SentSplitId
        {
            set { _sentSplitId = value; }
            get { return _sentSplitId; }
        }
        /// <summary>
        /// 抽查内容类别id
        /// (NOT FIND)
        /// </summary>
        public int UserCheckTypeId
        {
            set { _userCheckTypeId = value; }
            get { return _userCheckTypeId; }
        }
        /// <summary>
        /// 具体内容
        /// (NOT FIND)
        /// </summary>
        public string CheckContent
        {
            set { _checkContent = value; }
            get { return _checkContent; }
        }
        private string _userCheckTypeName;
        /// <summary>
        /// 人工检查种类名
        /// (NOT FIND)
        /// </summary>
        public string UserCheckTypeName
        {
            set { _userCheckTypeName = value; }
            get { return _userCheckTypeName; }
        }
        private int _stuCount;
        /// <summary>
        /// These backing fields sit below the properties that use them; C# allows this, so moving
        /// them changes nothing.
        /// </summary>
        private int _stuExerID;
        private int _sentSplitId;
        private int _userCheckTypeId;
        private string _checkContent;

        public int stuCount
        {
            get { return _stuCount; }
            set { _stuCount = value; }
        }
        

        /// <summary>
        /// Typed as IEnumerable, so if a deferred query is assigned it runs again on each
        /// enumeration; entries may be null.
        /// </summary>
        private IEnumerable<int?> _stuIdList;
        public IEnumerable<int?> StuIdList
        {
            get { return _stuIdList; }
            set { _stuIdList = value; }
        }
    }
}
