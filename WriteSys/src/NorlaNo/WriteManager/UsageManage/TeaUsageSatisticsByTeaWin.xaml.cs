/*
 * Shows usage statistics for one chosen department over a date range that must fall within a
 * single year: a paged grid, a per-month table, four chart series and a per-term chart. Loading
 * the window fills the department list. The statistics button checks the two dates, stores the
 * year, then runs Search, ByMonth, the four chart loaders and TermStatistics in that order. The
 * chart loaders read the array that Search left in dgStuUsages, so they depend on running after
 * it. The paging buttons move CURRENT and re-run Search, and QueryMethod writes back the page
 * index and page count that the service returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;
using WriteSys;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;


namespace NorlaNo.WriteManager.UsageManage
{
	/// <summary>
	///     TeaUsageSatisticsByTeaWin.xaml 的交互逻辑
	/// </summary>
	public partial class TeaUsageSatisticsByTeaWin : Window
	{
		#region 分页数据处理（开始为0）

		protected const int Num = 10;

		/// <summary>
		///     最大页数
		/// </summary>
		protected int maxNum;


		#endregion
		/// <summary>
		/// Year shared by both chosen dates, set by Button_Click only after they match;
		/// TermStatistics passes it to the service.
		/// </summary>
		int year;

		private readonly WriteSysServiceClient myWriteSysService = null;

		/// <summary>
		/// Zero-based page index sent to the service; QueryMethod overwrites it with the index the
		/// service reports, and the page label shows it plus one.
		/// </summary>
		public int CURRENT = 0;

		public TeaUsageSatisticsByTeaWin()
		{
			InitializeComponent();
			myWriteSysService = WcfManager.GetWriteSysService();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			DepartmentListBinding();
		}


		/// <summary>
		///     初始化部门列表
		/// </summary>
		private void DepartmentListBinding()
		{
			var store = myWriteSysService.GetAllDepartment();
			DepartmentFilter.ItemsSource = store;
		}

		private void ClassSetList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		/// <summary>
		/// The page box is one-based: entering 3 with maxNum 5 sets CURRENT to 2. Numbers outside
		/// 1..maxNum do nothing, while text that int.Parse rejects reaches the catch, which re-runs
		/// Search on the current page.
		/// </summary>
		private void btnGo_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if ((int.Parse(tbxPageNum.Text) <= maxNum) && (int.Parse(tbxPageNum.Text) > 0))
				{
					CURRENT = int.Parse(tbxPageNum.Text) - 1;
					Search();
				}
			}
			catch (Exception)
			{
				Search();
			}
		}

		/// <summary>
		///     分页绑定页数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUp_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (CURRENT > 0)
				{
					CURRENT--;
					Search();
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnNext_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// maxNum is a page count, so the last valid index is maxNum - 1; with 4 pages,
				// Next stops once CURRENT is 3.
				if (CURRENT + 1 < maxNum)
				{
					CURRENT++;
					Search();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#region 数据处理

		/// <summary>
		///     查询和分页
		/// </summary>
		public void Search()
		{
			// Searches only when a department, a start date and an end date are chosen.
			if (DepartmentFilter.SelectedItem as Department != null && StartDateTime.Text != null&& StartDateTime.Text!="" && !string.IsNullOrEmpty(EndDateTime.Text))
			{

				TeacherExerFilter filter = new TeacherExerFilter();
				// Convert.ToDateTime throws FormatException when the picker text can't be parsed
				// as a date.
				filter.DStart = Convert.ToDateTime(StartDateTime.Text);
				filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
				filter.exerType = "0";
				var item = (Department)DepartmentFilter.SelectedItem;
				if (item != null)
				{
					filter.DepartmentId = item.DepartmentID;
				}
				
				PageInfo page = new PageInfo();
				// Each request asks for 18 rows per page.
				page.PageSize = 18;
				page.CurrentPage = CURRENT;

				QueryMethod(filter, page);
			}
		}

		/// <summary>
		///     按条件统计（起止日期须在同一年）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(StartDateTime.Text) || string.IsNullOrEmpty(EndDateTime.Text))
			{
				return;
			}
			TeacherExerFilter filter = new TeacherExerFilter();
			filter.DStart = Convert.ToDateTime(StartDateTime.Text);
			filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
			int i1 = (filter.DStart.Year);
			int i2 = (filter.DEnd.Year);
			// A range such as September of one year to January of the next is rejected here, which
			// keeps ByMonth's month loop and the single year passed to TermStatistics consistent.
			if(i1!=i2)
			{
				MessageBox.Show("请选择同一年！");
				return;
			}
			else
			{
				year = i1;
 				// Search runs first because the chart loaders below read the page it binds to
 				// dgStuUsages.
 				Search();
				ByMonth();
				StuExerLoad();
				StuExerLoad1();
				StuExerLoad2();
				StuExerLoad3();
				TermStatistics();
			}

			
		}


		private void QueryMethod(TeacherExerFilter filter, PageInfo page)
		{

			PageInfo pageInfo = new PageInfo();
			StuExerStatistic[] stuExer = myWriteSysService.GetStuExerFilterByPage(out pageInfo, filter, page);
			// The page index and count come back from the service, so a requested page can be
			// adjusted there; maxNum bounds the Next and Go buttons.
			CURRENT = pageInfo.CurrentPage;
			tbkTotal.Text = pageInfo.PageNum.ToString();
			maxNum = pageInfo.PageNum;

			// With zero pages the label shows CurrentPage unchanged rather than adding one, so an
			// empty result reads 0 when the service reports index 0.
			if (pageInfo.PageNum != 0)
			{
				tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
			}
			else
			{
				tbkCurrentsize.Text = pageInfo.CurrentPage.ToString();
			}


			dgStuUsages.ItemsSource = null;
			dgStuUsages.ItemsSource = stuExer;
			
		}
		#endregion


		/// <summary>
		/// Builds a table with a name column, then one column per month from the start month to the
		/// end month; for example, March to May gives columns 3, 4 and 5. Each cell holds the
		/// MonthCount of the first record for that teacher and month, or 0. Without a selected
		/// department or start date, the grid gets only the empty name column.
		/// </summary>
		public void  ByMonth()
		{
			DataTable ta=new DataTable();
			ta.Columns.Add(new DataColumn("姓名"));
			if (DepartmentFilter.SelectedItem as Department != null && StartDateTime.Text != null && StartDateTime.Text != "")
			{

				TeacherExerFilter filter = new TeacherExerFilter();
				filter.DStart = Convert.ToDateTime(StartDateTime.Text);
				filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
				filter.exerType = "0";
				var item = (Department)DepartmentFilter.SelectedItem;
				if (item != null)
				{
					filter.DepartmentId = item.DepartmentID;
				}


				StuExerStatistic[] stuExer = myWriteSysService.GetStuExerFilterByMonth(filter);

				// One row per distinct teacher id and name pair, in first-seen order; row j of the
				// table belongs to userList[j].
				var userList = stuExer.GroupBy(u => new { u.TeacherId, u.UserName }).Select(g => new { UserName = g.Key.UserName,TeacherId=g.Key.TeacherId}).ToList();

				for (int i = 0; i < userList.Count(); i++)
				{
					var item1 = userList[i];
					DataRow row = ta.NewRow();
					ta.Rows.Add(row);
					ta.Rows[i][0]=item1.UserName;
				}
				int startMonth = filter.DStart.Month;//分解
				int endMonth = filter.DEnd.Month;

				// Column index for the current month; it starts at 1 because column 0 holds the
				// names.
				int p = 1;

				for (int i = startMonth; i <= endMonth; i++)
				{
					ta.Columns.Add(new DataColumn(i.ToString()));
					List<StuExerStatistic> stuExer1 = stuExer.Where(u => u.Month == i).ToList();//根据每个月分割一个LIST

					for (int j = 0; j < userList.Count(); j++)
					{
						var item2 = userList[j];
						int userId=item2.TeacherId.Value;
						var userExer = stuExer1.Where(m => m.TeacherId ==userId);//根据一个LIST、按人去查
						if (userExer.Count() > 0)
						{
							ta.Rows[j][p] = userExer.First().MonthCount;
						}
						else
						{
							ta.Rows[j][p] =0;
						}
					}

					p++;
				
				}

			}

			dgStuUsagesByMonth.ItemsSource = null;
			dgStuUsagesByMonth.ItemsSource = ta.DefaultView;

		}


		/// <summary>
		/// Charts AllCommentCount per teacher name for the current grid page into OverallScore. If
		/// the grid source is not a StuExerStatistic array, or a name is null, the exception is
		/// swallowed and the chart keeps its previous data.
		/// </summary>
		private void StuExerLoad()
		{
			try
			{
				var arr = dgStuUsages.ItemsSource as StuExerStatistic[];
				
				var temp = new ObservableCollection<KeyValuePair<string, int?>>();
				
				var temp6 = new ObservableCollection<KeyValuePair<string, int?>>();

				int index = 1;
				foreach (var item in arr)
				{

					temp6.Add(new KeyValuePair<string, int?>(item.UserName.Trim(), item.AllCommentCount));
					index++;
				}
				if (temp6.Count > 0)
					((DataPointSeries)(OverallScore)).ItemsSource = temp6;
				else
					((DataPointSeries)(OverallScore)).ItemsSource = temp;

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as StuExerLoad, but charts NoCommentCount into OverallScore1.
		/// </summary>
		private void StuExerLoad1()
		{
			try
			{
				var arr = dgStuUsages.ItemsSource as StuExerStatistic[];

				var temp = new ObservableCollection<KeyValuePair<string, int?>>();

				var temp6 = new ObservableCollection<KeyValuePair<string, int?>>();

				int index = 1;
				foreach (var item in arr)
				{

					temp6.Add(new KeyValuePair<string, int?>(item.UserName.Trim(), item.NoCommentCount));
					index++;
				}
				if (temp6.Count > 0)
					((DataPointSeries)(OverallScore1)).ItemsSource = temp6;
				else
					((DataPointSeries)(OverallScore1)).ItemsSource = temp;

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as StuExerLoad, but charts CommentingCount into OverallScore2.
		/// </summary>
		private void StuExerLoad2()
		{
			try
			{
				var arr = dgStuUsages.ItemsSource as StuExerStatistic[];

				var temp = new ObservableCollection<KeyValuePair<string, int?>>();

				var temp6 = new ObservableCollection<KeyValuePair<string, int?>>();

				int index = 1;
				foreach (var item in arr)
				{

					temp6.Add(new KeyValuePair<string, int?>(item.UserName.Trim(), item.CommentingCount));
					index++;
				}
				if (temp6.Count > 0)
					((DataPointSeries)(OverallScore2)).ItemsSource = temp6;
				else
					((DataPointSeries)(OverallScore2)).ItemsSource = temp;

			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Charts the same AllCommentCount values as StuExerLoad, into OverallScore3.
		/// </summary>
		private void StuExerLoad3()
		{
			try
			{
				var arr = dgStuUsages.ItemsSource as StuExerStatistic[];

				var temp = new ObservableCollection<KeyValuePair<string, int?>>();

				var temp6 = new ObservableCollection<KeyValuePair<string, int?>>();

				int index = 1;
				foreach (var item in arr)
				{

					temp6.Add(new KeyValuePair<string, int?>(item.UserName.Trim(), item.AllCommentCount));
					index++;
				}
				if (temp6.Count > 0)
					((DataPointSeries)(OverallScore3)).ItemsSource = temp6;
				else
					((DataPointSeries)(OverallScore3)).ItemsSource = temp;

			}
			catch (Exception)
			{
			}
		}






		/// <summary>
		/// The service call sits outside the try, so its exceptions reach Button_Click; a null
		/// result leaves OverallScoreTerm unchanged.
		/// </summary>
		private void TermStatistics()	//学期统计
		{
			TeachExerStatistic[] teaExer = myWriteSysService.GetTeachExerStatisticByAllTerm(year);
			try
			{
				if (teaExer != null)
				{
					var temp = new ObservableCollection<KeyValuePair<string, int?>>();

					var temp6 = new ObservableCollection<KeyValuePair<string, int?>>();

					int index = 1;
					foreach (var item in teaExer)
					{
						temp6.Add(new KeyValuePair<string, int?>(item.TermName.Trim(), item.TermCount));
						index++;
					}

					if (temp6.Count > 0)
						((DataPointSeries) (OverallScoreTerm)).ItemsSource = temp6;
					else
						((DataPointSeries) (OverallScoreTerm)).ItemsSource = temp;
				}

			}
			catch (Exception)
			{
			}
		}
		
	}
}
