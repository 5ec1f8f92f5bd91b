/*
 * Holds an integer and three strings as public fields, without behavior or validation.
 */
using System.Data.Objects.DataClasses;

namespace WriteSysEntity.DBEntity
{
    public class SpeDictWord
    {
        public int SpeDictLibId;
        public string SourceDict;
        public string S3;
        public string S4;
    }
}
