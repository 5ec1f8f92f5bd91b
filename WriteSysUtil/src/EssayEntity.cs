/*
 * Holds one essay record as plain mutable data. Each public property reads and writes its own
 * private field with no checks or conversion, so whatever a caller assigns comes back unchanged.
 * The article type and the theme are each kept both as an id and as a name, and nothing here keeps
 * the two in step.
 */
using System;

namespace WriteSysUtil
{
	public class EssayEntity
	{
		#region Model
		/// <summary>
		/// Non-nullable, so a new instance reports 0 here until a value is assigned.
		/// </summary>
		private int _essayid;
		/// <summary>
		/// This id, the time and the theme id are nullable, so an unset value stays null rather
		/// than reading as 0 or a default date.
		/// </summary>
		private int? _articletypeid;
		private string _essaychntitle;
		private string _articletypename;
		private DateTime? _rectime;
		private string _essayengtitle;
		private string _essayengcontent;
		private string _essaychncontent;
		private string _essaydesc;
		private string _mem;
		private string _categoryname;
        private int? _themeid;
        private string _themename;
		public int EssayId
		{
			set{ _essayid=value;}
			get{return _essayid;}
		}
		public int? ArticleTypeId
		{
			set{ _articletypeid=value;}
			get{return _articletypeid;}
		}
		public string EssayChnTitle
		{
			set{ _essaychntitle=value;}
			get{return _essaychntitle;}
		}
		public string ArticleTypeName
		{
			set{ _articletypename=value;}
			get{return _articletypename;}
		}
		public DateTime? RecTime
		{
			set{ _rectime=value;}
			get{return _rectime;}
		}
		public string EssayEngTitle
		{
			set{ _essayengtitle=value;}
			get{return _essayengtitle;}
		}
		public string EssayEngContent
		{
			set{ _essayengcontent=value;}
			get{return _essayengcontent;}
		}
		public string EssayChnContent
		{
			set{ _essaychncontent=value;}
			get{return _essaychncontent;}
		}
		public string EssayDesc
		{
			set{ _essaydesc=value;}
			get{return _essaydesc;}
		}
		public string Mem
		{
			set{ _mem=value;}
			get{return _mem;}
		}
        public string CategoryName
        {
            set{ _categoryname=value;}
            get{return _categoryname;}
        }

        public int? ThemeId
        {
            set { _themeid = value; }
            get { return _themeid; }
        }

        public string ThemeName
        {
            set { _themename = value; }
            get { return _themename; }
        }

		/// <summary>
		/// The constructor sets nothing, so every string property starts as null.
		/// </summary>
		public EssayEntity(){}
		#endregion Model
	}
}
