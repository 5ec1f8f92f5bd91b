/*
 * Holds paging settings and totals. After PageSize and AllNum are set, call getAllPageNum so that
 * PageNum matches them.
 */
using System;
namespace WriteSysUtil
{
    /// <summary>
    /// 列表分页部分
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 每页条数 
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 指定的页号 
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageNum { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int AllNum { get; set; }
        /// <summary>
        /// 根据每页条数和总记录数计算总页数
        /// </summary>
        public void getAllPageNum()
        {
            try
            {
                // An empty list still counts as one page, and PageSize is never read here, so even
                // a PageSize of 0 gives PageNum 1.
                if (AllNum == 0)
                {
                    PageNum = 1;
                }
                else
                {
                    // Rounds the page count up. AllNum 25 with PageSize 10 gives 25/10 = 2, plus
                    // 1, so 3 pages. AllNum 20 gives exactly 2.
                    if (AllNum % PageSize == 0)
                    {
                        PageNum = AllNum / PageSize;
                    }
                    else
                    {
                        PageNum = AllNum / PageSize + 1;
                    }
                }
            }
            catch (Exception)
            {
                // A PageSize of 0 with a nonzero AllNum makes the modulo throw
                // DivideByZeroException, which ends up here.
                PageNum = 0;
            }
        }

    }
}
