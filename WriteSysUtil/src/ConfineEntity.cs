/*
 * Pairs a display text with a string value, both null until assigned; neither property checks or
 * converts its input.
 */
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class ConfineEntity
    {
        private string _mText;

        public string Text
        {
            get { return _mText; }
            set { _mText = value; }
        }
        private string _mValue;

        public string Value
        {
            get { return _mValue; }
            set { _mValue = value; }
        }
    }
}
