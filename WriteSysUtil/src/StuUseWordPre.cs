/*
 * Holds one student's figures for a word: the answer ID, the student's ID and name, a double
 * preNum, an integer Num and an allWord total.
 */
namespace WriteSysUtil
{
    public class StuUseWordPre
    {
        private int _stuExerId;
        public int stuExerId
        {
            get { return _stuExerId; }
            set { _stuExerId = value; }
        }

        private int _stuId;
        public int stuId
        {
            get { return _stuId; }
            set { _stuId = value; }
        }

        private string _stuName;
        public string StuName
        {
            get { return _stuName; }
            set { _stuName = value; }
        }

        /// <summary>
        /// Typed double while Num and allWord are ints; this class neither computes nor checks any
        /// relation between the three.
        /// </summary>
        private double _preNum;
        public double preNum
        {
            get { return _preNum; }
            set { _preNum = value; }
        }

        private int _num;
        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private int _allWord;
        public int allWord
        {
            get { return _allWord; }
            set { _allWord = value; }
        }
    }
}
