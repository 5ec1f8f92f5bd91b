/*
 * Holds one marking template tied to a user id, with its content text, last modified time, a
 * checked flag and three further int and string values, each exposed as a property over its own
 * private field with no logic.
 */
using System;

namespace WriteSysUtil
{
	public class MarkingTemplateEntity
	{
		#region Model
		private int _markingtemplateid;
		private int _sysuserid;
		private string _markingtemplatecontent;
		/// <summary>
		/// DateTime is a value type here, so an unset ModifyDate reads as DateTime.MinValue rather
		/// than null.
		/// </summary>
		private System.DateTime _modifydate;
		private int _intprepareone;
		private int _intpreparetwo;
		private string _stringprepareone;
		private bool _ischecked;
		public int MarkingTemplateId
		{
			set{ _markingtemplateid=value;}
			get{return _markingtemplateid;}
		}
		public int SysUserId
		{
			set{ _sysuserid=value;}
			get{return _sysuserid;}
		}
		public string MarkingTemplateContent
		{
			set{ _markingtemplatecontent=value;}
			get{return _markingtemplatecontent;}
		}
		public DateTime ModifyDate
		{
			set{ _modifydate=value;}
			get{return _modifydate;}
		}
		public int IntPrepareOne
		{
			set{ _intprepareone=value;}
			get{return _intprepareone;}
		}
		public int IntPrepareTwo
		{
			set{ _intpreparetwo=value;}
			get{return _intpreparetwo;}
		}
		public string StringPrepareOne
		{
			set{ _stringprepareone=value;}
			get{return _stringprepareone;}
		}
		public bool IsChecked
		{
			set{ _ischecked=value;}
			get{return _ischecked;}
		}

		public MarkingTemplateEntity(){}
		#endregion Model
	}
}
