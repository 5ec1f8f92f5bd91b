/*
 * Holds a directory name and its description as two strings, both null until assigned.
 */
namespace WriteSysUtil
{
    public class WriteFormatFilter
    {
        /// <summary>
        /// 目录名称
        /// </summary>
        public string content
        {
            get;
            set;
        }

        /// <summary>
        /// 目录描述
        /// </summary>
        public string desc
        {
            get;
            set;
        }
    }
}
