using System.Data.Objects.DataClasses;

namespace WriteSysEntity.DBEntity
{
    public class S
    {
        public int S1;
        public string S2;
        public string S3;
        public string S4;
    }
}
