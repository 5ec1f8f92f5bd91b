/*
 * Plain carrier that ties one deduction's type name and content to a work and a split sentence id.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 学生练习中某一扣分点类型的一条扣分明细
    /// </summary>
    public class SentUserCheckDetailsEntity
    {
        public int StuExerID { get; set; }

        public int SentSplitId { get; set; }

        public string UserCheckTypeName { get; set; }

        public string CheckContent { get; set; }
    }
}
