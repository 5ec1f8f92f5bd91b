/*
 * Declares LINQ to SQL mappings for five tables: each class names its table with Table, and each
 * Column property maps the column of the same name, using nullable value types where the column
 * allows NULL. The classes carry no association attributes or logic. They are linked only through
 * id columns such as SentLibIndex.SentLibId and StuExerSentIndex.StuExerSentId.
 */
namespace WriteSysLinq.DB
{
	using System;
	using System.Data.Linq.Mapping;

	// The LINQ to SQL table classes of WriteEntityDataContext: the corpus search reads the system
	// sentence library and the students' sentences through them. They map the same tables as the
	// entity model's classes of the same names.

	[Table(Name="dbo.SentLib")]
	public class SentLib
	{
		/// <summary>
		/// IsDbGenerated means an insert omits SentLibID and reads the database-generated value
		/// back into the property after SubmitChanges; the same holds for each class's key.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)] public int SentLibID { get; set; }
		[Column] public Nullable<int> CategoryID { get; set; }
		[Column] public Nullable<int> ArticleTypeID { get; set; }
		[Column] public Nullable<int> ThemeId { get; set; }
		/// <summary>
		/// A Column without a Name maps by property name, so renaming SrcSent, Desc or any other
		/// property here changes the column LINQ to SQL queries.
		/// </summary>
		[Column] public string SrcSent { get; set; }
		[Column] public string Meaning { get; set; }
		[Column] public string Desc { get; set; }
		[Column] public Nullable<int> SentLen { get; set; }
		[Column] public Nullable<int> Frequency { get; set; }
		[Column] public Nullable<DateTime> RecTime { get; set; }
	}

	[Table(Name="dbo.SentLibIndex")]
	public class SentLibIndex
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)] public int SentLibIndexId { get; set; }
		[Column] public Nullable<int> SentLibId { get; set; }
		[Column] public string WordName { get; set; }
		[Column] public Nullable<int> OrderNumber { get; set; }
		[Column] public Nullable<int> SentLength { get; set; }
		[Column] public Nullable<DateTime> NowDate { get; set; }
	}

	[Table(Name="dbo.SentLibType")]
	public class SentLibType
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)] public int LIbraryTypeId { get; set; }
		[Column] public Nullable<int> SentLibId { get; set; }
		[Column] public string TypeId { get; set; }
	}

	[Table(Name="dbo.StuExerSent")]
	public class StuExerSent
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)] public int StuExerSentId { get; set; }
		[Column] public Nullable<int> StuExerID { get; set; }
		[Column] public Nullable<int> ParagraphMark { get; set; }
		[Column] public Nullable<int> SentMark { get; set; }
		[Column] public string SentContent { get; set; }
		[Column] public Nullable<DateTime> CreateDate { get; set; }
		[Column] public Nullable<int> SentNo { get; set; }
	}

	[Table(Name="dbo.StuExerSentIndex")]
	public class StuExerSentIndex
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)] public int StuExerSentIndexId { get; set; }
		[Column] public Nullable<int> StuExerSentId { get; set; }
		[Column] public string WordName { get; set; }
		/// <summary>
		/// PartOfSpeech is present only on the students' index, not on SentLibIndex.
		/// </summary>
		[Column] public string PartOfSpeech { get; set; }
		[Column] public Nullable<int> OrderNumber { get; set; }
		[Column] public Nullable<int> SentLength { get; set; }
		[Column] public Nullable<DateTime> NowDate { get; set; }
	}
}
