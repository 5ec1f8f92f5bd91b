/*
 * Pairs a type name with an English name as two plain string properties that start as null.
 * Nothing here checks that the two agree or are set together.
 */
namespace WriteSysUtil
{
    public class OnlineType
    {
        private string _onlineTypeName;
        private string _onlineTypeEnName;


        public string OnlineTypeName
        {
            get
            {
                return _onlineTypeName;
            }
            set
            {
                _onlineTypeName = value;
            }
        }
        public string OnlineTypeEnName
        {
            get
            {
                return _onlineTypeEnName;
            }
            set
            {
                _onlineTypeEnName = value;
            }
        }
    }
}
