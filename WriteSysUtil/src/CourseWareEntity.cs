/*
 * Describes one courseware document record: its integer key, file type name, owning teacher,
 * title, summary, four separate location strings and an input time. Every property is a plain
 * get/set over its own private field with no checks, so the nullability notes in the summaries are
 * not enforced here. Nullable value types such as SysUserID and InputDate stay null until set,
 * while CourseWareId falls back to 0.
 */
using System;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class CourseWareEntity
    {
        /// <summary>
        /// Non-nullable, so an instance that was never given a key reports 0 rather than null.
        /// </summary>
        private int _courseWareId;
        /// <summary>
        /// 课件ID 主键
        /// (not null,not null)
        /// </summary> 
        public int CourseWareId
        {
            get { return _courseWareId; }
            set { _courseWareId = value; }
        }

        /// <summary>
        /// Holds the type as a name string, not an enum, so any value is accepted, including one
        /// outside the listed types.
        /// </summary>
        private string _fileTypeName;
        /// <summary>
        /// 文档类型名 _ndoc docx,rtf,txt,_nppt,_nppts,_npptx
        /// (null)
        /// </summary> 
        public string FileTypeName
        {
            get { return _fileTypeName; }
            set { _fileTypeName = value; }
        }

        private int? _sysUserID;
        /// <summary>
        /// 教师ID
        /// (null)
        /// </summary> 
        public int? SysUserID
        {
            get { return _sysUserID; }
            set { _sysUserID = value; }
        }

        private string _courseWareTitle;
        /// <summary>
        /// 课件标题
        /// (null)
        /// </summary> 
        public string CourseWareTitle
        {
            get { return _courseWareTitle; }
            set { _courseWareTitle = value; }
        }

        private string _courseWareDesc;
        /// <summary>
        /// 课件简介
        /// (null)
        /// </summary> 
        public string CourseWareDesc
        {
            get { return _courseWareDesc; }
            set { _courseWareDesc = value; }
        }

        /// <summary>
        /// PhysicalAddress, RelativeAddress, WebAddress and FtpAddress are independent; setting one
        /// does not fill or change the others.
        /// </summary>
        private string _physicalAddress;
        /// <summary>
        /// 本地服务器地址 物理地址
        /// (null)
        /// </summary> 
        public string PhysicalAddress
        {
            get { return _physicalAddress; }
            set { _physicalAddress = value; }
        }

        private string _relativeAddress;
        /// <summary>
        /// 网站服务器保存文档路径 站内相对路径
        /// (null)
        /// </summary> 
        public string RelativeAddress
        {
            get { return _relativeAddress; }
            set { _relativeAddress = value; }
        }

        private string _webAddress;
        /// <summary>
        /// 网址文档路径
        /// (null)
        /// </summary> 
        public string WebAddress
        {
            get { return _webAddress; }
            set { _webAddress = value; }
        }

        private string _ftpAddress;
        /// <summary>
        /// FTP服务器文档路径 FTP地址
        /// (null)
        /// </summary> 
        public string FtpAddress
        {
            get { return _ftpAddress; }
            set { _ftpAddress = value; }
        }

        private DateTime? _inputDate;
        /// <summary>
        /// 处理时间
        /// (null)
        /// </summary> 
        public DateTime? InputDate
        {
            get { return _inputDate; }
            set { _inputDate = value; }
        }

        /// <summary>
        /// Unlike the fields above, this one has no summary or nullability note; it starts null
        /// like the other strings.
        /// </summary>
        private string _courseTypeName;

        public string CourseTypeName
        {
            get { return _courseTypeName; }
            set { _courseTypeName = value; }
        }

    }
}
