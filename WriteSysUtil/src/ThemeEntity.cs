/*
 * Describes one theme by id, name and description, with an int SystemState and a bool IsChecked
 * selection flag, all as plain get/set properties.
 */
namespace WriteSysUtil
{
    public class ThemeEntity
    {
        private int _themeId;
        private string _themeName;
        private string _themeDesc;
        /// <summary>
        /// SystemState is a plain int, and no set of allowed values is defined or checked here.
        /// </summary>
        private int _systemState;
        private bool _isChecked;


        /// <summary>
        /// ThemeId defaults to 0 and IsChecked to false, so a new instance reads as an unselected
        /// theme with no id until values are assigned.
        /// </summary>
        public int ThemeId
        {
            get
            {
                return _themeId;
            }
            set
            {
                _themeId = value;
            }
        }

        public string ThemeName
        {
            get
            {
                return _themeName;
            }
            set
            {
                _themeName = value;
            }
        }

        public string ThemeDesc
        {
            get
            {
                return _themeDesc;
            }
            set
            {
                _themeDesc = value;
            }
        }
        public int SystemState
        {
            get
            {
                return _systemState;
            }
            set
            {
                _systemState = value;
            }
        }


        /// <summary>
        /// 是否选中True 选中 False 未选中
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
            }
        }

    }
}
