/*
 * Describes one system user's account and profile: integer key, login number, login name,
 * password, real name, birthday, sex and contact fields. Each property reads and writes its own
 * private field with no checks, so the not-null notes in the summaries are not enforced by this
 * class. Strings start null, and Birthday, being nullable, stays null until set, while SysUserID
 * defaults to 0.
 */
using System;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class TeacherEntity
    {
        /// <summary>
        /// Non-nullable key, so an unsaved instance reads 0.
        /// </summary>
        private int _sysUserID;
        /// <summary>
        /// 系统用户ID 主键
        /// (主键,not null)
        /// </summary> 
        public int SysUserID
        {
            get { return _sysUserID; }
            set { _sysUserID = value; }
        }

        private string _userNo;
        /// <summary>
        /// 用户登陆编号
        /// (not null)
        /// </summary> 
        public string UserNo
        {
            get { return _userNo; }
            set { _userNo = value; }
        }

        private string _sysUserName;
        /// <summary>
        /// 登陆名
        /// (not null)
        /// </summary> 
        public string SysUserName
        {
            get { return _sysUserName; }
            set { _sysUserName = value; }
        }

        /// <summary>
        /// Returned exactly as it was set; the class does no conversion.
        /// </summary>
        private string _pwd;
        /// <summary>
        /// 登录密码
        /// (not null)
        /// </summary> 
        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        private string _realName;
        /// <summary>
        /// 真实姓名
        /// (null)
        /// </summary> 
        public string RealName
        {
            get { return _realName; }
            set { _realName = value; }
        }

        private DateTime? _birthday;
        /// <summary>
        /// 生日
        /// (null)
        /// </summary> 
        public DateTime? Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// Held as a free string rather than an enum or bool, so any text is accepted.
        /// </summary>
        private string _userSex;
        /// <summary>
        /// 性别
        /// (null)
        /// </summary> 
        public string UserSex
        {
            get { return _userSex; }
            set { _userSex = value; }
        }

        /// <summary>
        /// Telphone and MobilePhone are separate fields; neither is copied into the other, and both
        /// may be null.
        /// </summary>
        private string _telphone;
        /// <summary>
        /// 座机
        /// (null)
        /// </summary> 
        public string Telphone
        {
            get { return _telphone; }
            set { _telphone = value; }
        }

        private string _mobilePhone;
        /// <summary>
        /// 移动电话
        /// (null)
        /// </summary> 
        public string MobilePhone
        {
            get { return _mobilePhone; }
            set { _mobilePhone = value; }
        }

        private string _email;
        /// <summary>
        /// 邮箱
        /// (null)
        /// </summary> 
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

    }
}
