/*
 * Describes one topic word with its identifier, optional type, content, type name, meaning,
 * comment and a timestamp; System is imported for DateTime.
 */
using System;

namespace WriteSysUtil
{
    public class TopicWordEntity
    {
        /// <summary>
        /// 主题词标识
        /// </summary>
        public int TopicWordId
        {
            get;
            set;
        }

        /// <summary>
        /// 主题词类型标识
        /// </summary>
        public int? TopicWordTypeId
        {
            // Nullable, so a topic word may have no type at all, unlike TopicWordId, which reads 0
            // when unset.
            get;
            set;
        }

        /// <summary>
        /// 主题词内容
        /// </summary>
        public string TopicWordContent
        {
            get;
            set;
        }

        /// <summary>
        /// 主题词类型名称
        /// </summary>
        public string TopicWordTypeName
        {
            get;
            set;
        }

        /// <summary>
        /// 主题词含义
        /// </summary>
        public string TopicWordMeaning
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// As a DateTime struct it holds DateTime.MinValue, not null, when never assigned.
        /// </summary>
        public DateTime NowDate
        {
            get;
            set;
        }
    }
}
