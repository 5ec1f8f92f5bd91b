using System.Collections.Generic;

namespace WriteSysUtil
{
    /// <summary>
    /// 主题词实体类
    /// </summary>
    public class ThemeWordInfo
    {
        /// <summary>
        /// 主题词标识
        /// </summary>
        public int ThemeWordId
        {
            get;
            set;
        }

        /// <summary>
        /// 主题词含义
        /// </summary>
        public string Meaning
        {
            get;
            set;
        }

        public string Men
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }

        /// <summary>
        /// 主题词类型标识
        /// </summary>
        public int? ThemeTypeId
        {
            // A single optional type id; ThemeWordTypeId below holds a list of ids instead, and
            // nothing keeps the two in step.
            get;
            set;
        }

        /// <summary>
        /// 主题词
        /// </summary>
        public string ThemeWordText
        {
            get;
            set;
        }

        /// <summary>
        /// 词性
        /// </summary>
        public string PartOfSpeech
        {
            get;
            set;
        }

        /// <summary>
        /// 与当前主题词具有相同词性的主题词类型
        /// </summary>
        public List<int> ThemeWordTypeId
        {
            // Null until assigned; may list several type ids sharing this word's part of speech.
            get;
            set;
        }


        /// <summary>
        /// 与当前主题词具有相同词性的主题词类型名称
        /// </summary>
        public string SameThemeWordTypeText
        {
            get;
            set;
        }

        /// <summary>
        /// 当前主题词自己独立的词性
        /// </summary>
        public string DiffThemeWordTypeText
        {
            get;
            set;
        }

        /// <summary>
        /// 主题词类型标识
        /// </summary>
        public int? ThemeWordTypeName
        {
            // Nullable int, so null means unset; it is stored independently of ThemeTypeId.
            get;
            set;
        }
    }
}
