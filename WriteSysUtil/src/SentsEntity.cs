/*
 * Holds a sentence's ID and text along with a list of CheckTypeAndContent items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class SentsEntity
    {
        private int _sentId;
        private string _sentContent;

        public int sentId
        {
            get { return _sentId; }
            set { _sentId = value; }
        }

        public string sentContent
        {
            get { return _sentContent; }
            set { _sentContent = value; }
        }
        /// <summary>
        /// Starts null rather than empty, so callers must assign a list before adding to it or
        /// reading its Count.
        /// </summary>
        private List<CheckTypeAndContent> _checkContents;
        public List<CheckTypeAndContent> checkContents
        {
            get { return _checkContents; }
            set { _checkContents = value; }
        }
    }
}
