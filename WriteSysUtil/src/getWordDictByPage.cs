/*
 * Holds one dictionary entry's word key, part of speech and meaning, all as strings that stay null
 * until assigned and are never checked here.
 */
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class getWordDictByPage
    {
        private string _wordKey;

        public string WordKey
        {
            get { return _wordKey; }
            set { _wordKey = value; }
        }

        private string _partOfSpeech;

        public string PartOfSpeech
        {
            get { return _partOfSpeech; }
            set { _partOfSpeech = value; }
        }

        private string _meaning;

        public string Meaning
        {
            get { return _meaning; }
            set { _meaning = value; }
        }
    }
}
