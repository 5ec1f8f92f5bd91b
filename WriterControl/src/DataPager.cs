using System;
using System.Windows;
using System.Windows.Controls;

namespace WriterControl
{
    /// <summary>What a page change tells: the page now shown (from 1) and how many pages there are.</summary>
    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int currentPageIndex, int pageCount)
        {
            CurrentPageIndex = currentPageIndex;
            PageCount = pageCount;
        }

        public int CurrentPageIndex { get; private set; }
        public int PageCount { get; private set; }
    }

    /// <summary>
    /// A pager under a list: first / previous / next / last buttons and "page i / n, total rows". The owner
    /// sets PageSize, TotalCount and PageIndex (from 1) after each load; a button moves PageIndex within
    /// 1..PageCount and raises PageChanged so the owner loads that page.
    /// </summary>
    public class DataPager : UserControl
    {
        readonly Button first = new Button { Content = "首页" }, previous = new Button { Content = "上一页" },
            next = new Button { Content = "下一页" }, last = new Button { Content = "末页" };
        readonly TextBlock info = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) };
        int pageIndex = 1, pageSize = 10, totalCount;

        public event EventHandler<PageChangedEventArgs> PageChanged;

        public DataPager()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            foreach (Button b in new[] { first, previous, next, last })
            {
                b.Margin = new Thickness(2);
                b.Padding = new Thickness(6, 1, 6, 1);
            }
            first.Click += (s, e) => GoTo(1);
            previous.Click += (s, e) => GoTo(PageIndex - 1);
            next.Click += (s, e) => GoTo(PageIndex + 1);
            last.Click += (s, e) => GoTo(PageCount);
            panel.Children.Add(first);
            panel.Children.Add(previous);
            panel.Children.Add(info);
            panel.Children.Add(next);
            panel.Children.Add(last);
            Content = panel;
            Refresh();
        }

        /// <summary>The page shown, from 1.</summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = Math.Max(1, value); Refresh(); }
        }

        /// <summary>Rows a page holds (at least 1).</summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); Refresh(); }
        }

        /// <summary>Rows in all pages together.</summary>
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = Math.Max(0, value); Refresh(); }
        }

        /// <summary>Pages needed for TotalCount rows (0 when there are none).</summary>
        public int PageCount
        {
            get { return (totalCount + pageSize - 1) / pageSize; }
        }

        /// <summary>Moves to the page, kept within 1..PageCount, and raises PageChanged if it changed.</summary>
        void GoTo(int page)
        {
            page = Math.Max(1, Math.Min(page, PageCount));
            if (page == pageIndex) return;
            PageIndex = page;
            EventHandler<PageChangedEventArgs> handler = PageChanged;
            if (handler != null) handler(this, new PageChangedEventArgs(pageIndex, PageCount));
        }

        void Refresh()
        {
            info.Text = string.Format("第 {0} / {1} 页，共 {2} 条", PageCount == 0 ? 0 : pageIndex, PageCount, totalCount);
            first.IsEnabled = previous.IsEnabled = pageIndex > 1;
            next.IsEnabled = last.IsEnabled = pageIndex < PageCount;
        }
    }
}
