/*
 * Holds one student's part-of-speech breakdown: ID, name, a list of percentages, a list of counts,
 * the student's total word count, and per-type word lists held as WordAnalysisEntity items.
 * WordAnalysisEntity pairs a part-of-speech name with the words used of that type. Both classes
 * only store what they are given; nothing here computes the percentages or keeps the lists
 * aligned.
 */
using System.Collections.Generic;

namespace WriteSysUtil
{
    public class WordClassAnalysis
    {
        /// <summary>
        /// 学生id
        /// </summary>
        private int _stuid;

        public int stuid
        {
            get { return _stuid; }
            set { _stuid = value; }
        }

        /// <summary>
        /// 学生姓名
        /// </summary>
        private string _stuName;

        public string stuName
        {
            get { return _stuName; }
            set { _stuName = value; }
        }
       
        /// <summary>
        /// 名词-占总用词的百分比 名词:69.2/7:30.8
        /// </summary>
        private List<double> _wordClassNum;

        /// <summary>
        /// Starts null, and no totals or ordering are enforced, so the values need not add up to
        /// 100.
        /// </summary>
        public List<double> wordClassNum
        {
            get { return _wordClassNum; }
            set { _wordClassNum = value; }
        }
        /// <summary>
        /// 名词个数 名词:69.2/7个:30.8/4个
        /// </summary>
        private List<int> _wordNum;

        public List<int> wordNum
        {
            get { return _wordNum; }
            set { _wordNum = value; }
        }
        
        /// <summary>
        /// 学生所有用词个数
        /// </summary>
        private int _allWord;

        public int allWord
        {
            get { return _allWord; }
            set { _allWord = value; }
        }

        /// <summary>
        /// 每种词性所有用词
        /// </summary>
        private List<WordAnalysisEntity> _wordAsList;

        /// <summary>
        /// Each entry groups words under one wordType; the list starts null and may repeat types,
        /// since nothing checks.
        /// </summary>
        public List<WordAnalysisEntity> wordAsList
        {
            get { return _wordAsList; }
            set { _wordAsList = value; }
        }
    }
    public class WordAnalysisEntity
    {
        /// <summary>
        /// 每种词性
        /// </summary>
        private string _wordType;

        public string wordType
        {
            get { return _wordType; }
            set { _wordType = value; }
        }

        /// <summary>
        /// /每种词性所有用词
        /// </summary>
        private List<string> _wordList;

        public List<string> wordList
        {
            get { return _wordList; }
            set { _wordList = value; }
        }
    }
}
