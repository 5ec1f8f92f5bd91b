/*
 * Plain data holder for a class record. SysUserId and ClassSetId may be null, while TeachClassId
 * and both dates always hold a value.
 */
using System;

namespace WriteSysUtil
{
    public class ClassInfoEntity
    {
        public int? SysUserId { get; set; }

        public int? ClassSetId { get; set; }

        public int TeachClassId { get; set; }

        public string UserName { get; set; }

        public string ClassName { get; set; }

        public string ClassDes { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
