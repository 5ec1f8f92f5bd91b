/*
 * Describes one writing model: its ID, the ID and name of its theme, and its content and meaning
 * text. ThemeName is stored alongside ThemeId, and nothing keeps the two consistent.
 */
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class WriteModelEntity
    {
        private int _writeModelId;

        public int WriteModelId
        {
            get { return _writeModelId; }
            set { _writeModelId = value; }
        }

        private int _themeId;

        public int ThemeId
        {
            get { return _themeId; }
            set { _themeId = value; }
        }

        private string _themeName;

        public string ThemeName
        {
            get { return _themeName; }
            set { _themeName = value; }
        }

        /// <summary>
        /// ModelContent and ModelMeaning start null and accept any string.
        /// </summary>
        private string _modelContent;

        public string ModelContent
        {
            get { return _modelContent; }
            set { _modelContent = value; }
        }

        private string _modelMeaning;

        public string ModelMeaning
        {
            get { return _modelMeaning; }
            set { _modelMeaning = value; }
        }
    }
}
