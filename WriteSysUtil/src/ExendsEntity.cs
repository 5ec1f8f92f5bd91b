/*
 * Holds one entry with an id, source text, meaning and comment, a word type id and name, and a
 * word dictionary id, all as plain get/set properties.
 */
using System;

namespace WriteSysUtil
{
    public class ExendsEntity
    {
        private int _exendsId;
        /// <summary>
        /// WordTypeId and wordDicId are Nullable&lt;int&gt;, so null stands for no value, whereas
        /// ExendsId is a plain int that defaults to 0.
        /// </summary>
        private Nullable<int> _wortTypeId;
        private string _exendsSrc;
        /// <summary>
        /// The WordTypeId and WordTypeName properties read these differently spelled fields, and
        /// code outside the class sees only the property names.
        /// </summary>
        private string _wortTypeName;
        private string _exendsMeaning;
        private string _comment;
        private Nullable<int> _wordDicId;




        /// <summary>
        /// Nothing here checks that ExendsId is positive or unique.
        /// </summary>
        public int ExendsId
        {
            get
            {
                return _exendsId;
            }
            set
            {
                _exendsId = value;
            }
        }
        public Nullable<int> WordTypeId
        {
            get
            {
                return _wortTypeId;
            }
            set
            {
                _wortTypeId = value;
            }
        }
        public string ExendsSrc
        {
            get
            {
                return _exendsSrc;
            }
            set
            {
                _exendsSrc = value;
            }
        }
        public string WordTypeName
        {
            get
            {
                return _wortTypeName;
            }
            set
            {
                _wortTypeName = value;
            }
        }
        public string ExendsMeaning
        {
            get
            {
                return _exendsMeaning;
            }
            set
            {
                _exendsMeaning = value;
            }
        }
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
            }
        }
        public Nullable<int> wordDicId
        {
            get
            {
                return _wordDicId;
            }
            set
            {
                _wordDicId = value;
            }
        }
    }
}
