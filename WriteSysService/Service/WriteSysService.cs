using System;
using System.Linq;
using System.ServiceModel;
using WriteSysUtil;

namespace WriteSysService
{
    /// <summary>
    /// The implementation of IWriteSysService; its operations are split by area into
    /// WriteSysService.Accounts.cs, .Assignments.cs, .Statistics.cs, .Resources.cs, .SentencesAndCorpus.cs and
    /// .Community.cs, each handing on to the business (WriteSysBll) or data (WriteSysDao) classes,
    /// or to WriteWord/LangAnalysis, with results materialised (arrays) before they leave.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public partial class WriteSysService : IWriteSysService
    {
        /// <summary>
        /// The page a window asked for, as served: AllNum rows in PageNum pages, the current page kept between the
        /// first page (0, or 1 where the window counts from 1) and the last; the windows show the page the reply gives.
        /// </summary>
        private static PageInfo Served(PageInfo page, int all, int first = 0)
        {
            PageInfo served = new PageInfo { PageSize = page.PageSize > 0 ? page.PageSize : 10, AllNum = all };
            served.getAllPageNum();
            served.CurrentPage = Math.Max(first, Math.Min(page.CurrentPage, first + served.PageNum - 1));
            return served;
        }

        /// <summary>One page of the rows (pages counted from first), and the page served.</summary>
        private static T[] Page<T>(IQueryable<T> rows, PageInfo page, out PageInfo served, int first = 0)
        {
            served = Served(page, rows.Count(), first);
            return rows.Skip((served.CurrentPage - first) * served.PageSize).Take(served.PageSize).ToArray();
        }
    }
}
