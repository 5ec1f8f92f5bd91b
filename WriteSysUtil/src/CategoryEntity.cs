/*
 * Holds one category's numeric ID, display name and a checked flag as a plain mutable object, with
 * no validation or logic of its own.
 */
namespace WriteSysUtil
{
    public class CategoryEntity
    {
        private int _categoryID;
        private string _categoryName;
        /// <summary>
        /// Defaults to false until set, so a new instance starts unchecked.
        /// </summary>
        private bool _isChecked;
        public int CategoryID
        {
            get { return _categoryID; }
            set { _categoryID = value; }
        }
        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }
        public bool IsChecked
        {
            get { return _isChecked;  }
            set { _isChecked = value; }
        }
    }
}
