/*
 * Groups per-student StuUseWordPre entries under one word name, together with a double avguse
 * value.
 */
using System.Collections.Generic;

namespace WriteSysUtil
{
    public class StuExerSentIndexEntity
    {
        private string _wordName;
        public string WordName
        {
            get { return _wordName; }
            set { _wordName = value; }
        }
        /// <summary>
        /// Backs the stuUseWordPre property despite the different name; it starts null.
        /// </summary>
        private List<StuUseWordPre> _statisWordInfoByName;
        public List<StuUseWordPre> stuUseWordPre
        {
            get { return _statisWordInfoByName; }
            set { _statisWordInfoByName = value; }
        }
        private double _avguse;
        public double avguse
        {
            get { return _avguse; }
            set { _avguse = value; }
        }
    }
}
