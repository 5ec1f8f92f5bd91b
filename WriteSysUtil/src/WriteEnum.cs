/*
 * Shared constants for the app: the codes that tell exercises from exams, a word level, homework
 * types, publish and submit states, file category labels, folder names, and the names of local XML
 * files, nodes and setting keys. Several values are built from others at compile time, so renaming
 * a base node also renames its derived tags and paths.
 */
using System.Management;

namespace WriteSysUtil
{
    public static class WriteEnum
    {
        #region 作业与试卷的区分
        /// <summary>
        /// Exercise and exam are told apart by string codes, while the homework types below use
        /// ints.
        /// </summary>
        public const string Exer = "0";
        public const string Exam = "1";
        #endregion
        #region 词汇等级
        /// <summary>
        /// 高级词汇等级
        /// </summary>
        public const int AdvWordLevel = 2;
        #endregion

        #region 作业类型
        public const int HomeWork_Exer = 0;
        public const int HomeWork_Self = 1;
        #endregion

        #region 发布状态
        public const string Published = "1";
        public const string UnPublished = "0";

        /// <summary>
        /// These submit codes reuse the same text as the publish codes, so a bare "0" or "1" does
        /// not say which state it means.
        /// </summary>
        public const string Exer_UnSubmit = "0"; //作业未提交状态     
        public const string Exer_DoSubmit = "1"; //正在提交状态
        public const string Exer_Submit = "2";   //提交完成状态
        #endregion
        #region 本地课程目录名称
        public const string localXmlNode = "localStu";
        public const string localXmlName = "LocalCoures.xml";
        
        public const string xmlHead = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
        /// <summary>
        /// Joined at compile time to give "&lt;localStu&gt;" and "&lt;/localStu&gt;".
        /// </summary>
        public const string xmlStartNode = "<" + localXmlNode + ">";
        public const string xmlEndNode = "</" + localXmlNode + ">";
        #endregion
        #region 文件类型
        public const string FileCategory_ExerFile = "作业文件";
        public const string FileCategory_StuExerFile = "作业附件";
        public const string FileCategory_RefDocFile = "参考文献";
        #endregion
        #region 服务端文件目录
        public const string ServerUpLoadPath = "UpLoadFiles";
        /// <summary>
        /// Holds the same text as UserBmmUpPath, so the server folder and the local folder share
        /// one name.
        /// </summary>
        public const string ServerLoaclBmmFilePath = "LoaclBmmFile";       
        #endregion

        #region 本地路径文件目录
        public const string UserSetUpPath = "UpLoadLocation";
        public const string UserBmmUpPath = "LoaclBmmFile";
        #region 用户设置目录名称
        public const string UserXmlNode = "localUser";
        public const string UserXmlName = "UserData.xml";

        /// <summary>
        /// Slash-joined paths under the user root node: "localUser/usr" and "localUser/admin".
        /// </summary>
        public const string UserNode = UserXmlNode + "/usr";
        public const string AdminNode = UserXmlNode + "/admin";
        /// <summary>
        /// Setting key names; each key's text is the same as its constant's name, so "username"
        /// maps to "username".
        /// </summary>
        public const string IfDebug = "IfDebug";
        public const string savePassword = "savePassword";
        public const string username = "username";
        public const string userPwd = "userPwd";
        public const string serviceName = "serviceName";
        public const string ipService = "ipService";
        public const string IsIdentity = "IsIdentity";
        public const string localDataPath = "localDataPath";
        #endregion
        #endregion        
    }

}
