/*
 * Represents one dictionary word with its meaning, an optional category id and a string flag, each
 * kept in a private field behind a property that does no checking.
 */
namespace WriteSysUtil
{
	public class WordDictEntity
	{
		#region Model
		private int _worddictid;
		/// <summary>
		/// Nullable, so a word with no category keeps null rather than 0.
		/// </summary>
		private int? _categoryid;
		private string _word;
		private string _wordmeanig;
        private string _ismore;
		/// <summary>
		/// 主键
		/// </summary>
		public int WordDictID
		{
			set{ _worddictid=value;}
            get { return _worddictid; }
		}
		/// <summary>
		/// 分组专业词典ID
		/// </summary>
		public int? CategoryId
		{
			set{ _categoryid=value;}
			get{return _categoryid;}
		}
		/// <summary>
		/// 单词
		/// </summary>
		public string Word
		{
			set{ _word=value;}
			get{return _word;}
		}
		/// <summary>
		/// 释义
		/// </summary>
		public string WordMeanig
		{
			set{ _wordmeanig=value;}
			get{return _wordmeanig;}
		}
        /// <summary>
		/// 多词性
		/// </summary>
		public string isMore
        {
            set { _ismore = value; }
            get { return _ismore; }
        }
		#endregion Model

	}
}
