/*
 * Holds one format record: its own id, optional article type and category ids with their names,
 * and the format content and description, all as plain get/set properties.
 */
using System;

namespace WriteSysUtil
{
    public class WriteFormatEntity
    {

        private int _writeFormatId;
        /// <summary>
        /// ArticleTypeId and CategoryId are Nullable&lt;int&gt;, so null marks an absent id, while
        /// WriteFormatId is a plain int that starts at 0.
        /// </summary>
        private Nullable<int> _atricleTypeId;
        private Nullable<int> _categoryId;
        /// <summary>
        /// The name fields are stored apart from the ids. Nothing here keeps CategoryName in step
        /// with CategoryId, or ArticleTypeName with ArticleTypeId.
        /// </summary>
        private string _categoryName;
        private string _articleTypeName;
        private string _writeFormatContent;
        private string _writeFormatDesc;



        public int WriteFormatId
        {
            get
            {
                return _writeFormatId;
            }
            set
            {
                _writeFormatId = value;
            }
        }

        /// <summary>
        /// This property reads and writes _atricleTypeId; the field is spelled differently, but
        /// only the property name is visible outside the class.
        /// </summary>
        public Nullable<int> ArticleTypeId
        {
            get
            {
                return _atricleTypeId;
            }
            set
            {
                _atricleTypeId = value;
            }
        }


        public Nullable<int> CategoryId
        {
            get
            {
                return _categoryId;
            }
            set
            {
                _categoryId = value;
            }
        }


        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }


        public string ArticleTypeName
        {
            get
            {
                return _articleTypeName;
            }
            set
            {
                _articleTypeName = value;
            }
        }

        public string WriteFormatContent
        {
            get
            {
                return _writeFormatContent;
            }
            set
            {
                _writeFormatContent = value;
            }
        }

        public string WriteFormatDesc
        {
            get
            {
                return _writeFormatDesc;
            }
            set
            {
                _writeFormatDesc = value;
            }
        }
    }

}
