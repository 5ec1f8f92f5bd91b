/*
 * A WPF window for managing teacher accounts through a WCF service client. The selected department
 * and the three search boxes filter a paged teacher grid, which Binding loads from the service.
 * The shared CURRENT field holds the zero-based page index that Binding and the paging buttons
 * read and update. Other handlers delete teachers, reset passwords, and open the TeacherInfo
 * editor. Excel interop imports teachers from a workbook into the selected department and exports
 * the rows the grid currently holds to a new .xls file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysEntity;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSys.WriteManager.PersonnelManage
{
	public partial class TeacherInfoManage : Window
	{
		/// <summary>
		/// Service proxy taken from WcfManager in the constructor and used by every data operation
		/// in the window.
		/// </summary>
		WriteSysServiceClient myWriteSysService = null;

		//记录导出的地址
		private string localFilePath;

		//默认值为0
		public int CURRENT = 0;

		//显示的数据条数
		protected const int Num = 26;

		public TeacherInfoManage()
		{
			InitializeComponent();
			myWriteSysService = WcfManager.GetWriteSysService();
		}

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Departments must be loaded first, because Binding reads the selected department to
			// build its filter.
			InitTeachersDepas();
			//加载数据 
			this.Binding(0, 1, "", "", "");
		}

		private void InitTeachersDepas()
		{
			WriteSysEntity.DB.Department[] deps = myWriteSysService.GetAllDepartment();
			// With a null or empty department list nothing is selected, so Binding filters with
			// departmentId 0.
			if (deps != null && deps.Count() > 0)
			{
				this.lbTeachClass.SelectedIndex = 0;
				this.lbTeachClass.ItemsSource = deps;
			}
		}
		private void dgTeacherInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			WriteSysEntity.DB.Teacher wsteacher = this.dgTeacherInfo.SelectedItem as WriteSysEntity.DB.Teacher;
		}

		/// <summary>
		/// Each page is a separate ItemsSource, so the numbering restarts at 1 on every page.
		/// </summary>
		private void dgTeacherInfo_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			//显示行序号
			e.Row.Header = e.Row.GetIndex() + 1;
		}

		/// <summary>
		/// 删除 
		/// 很简单，通过所选择的TeacherId，来确定数据库中的唯一性，进行查询然后删除，成功则会弹出提示框，以相互交流！  
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void btnTeaInfoDel_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				WriteSysEntity.DB.Teacher wsteacher = this.dgTeacherInfo.SelectedItem as WriteSysEntity.DB.Teacher;
				// The confirmation is asked before the selection is checked, so with no row
				// selected the user still confirms, nothing is deleted and the grid is just
				// reloaded.
				MessageBoxResult result = MessageBox.Show("确认要删除？并将删除与其相关信息!操作不可逆！", "Delete Warning!", MessageBoxButton.OKCancel);
				if (result != MessageBoxResult.OK && result != MessageBoxResult.Yes)
				{
					return;
				}
				if (wsteacher != null)
				{
					// The teacher is identified by SysUserID, and the service's boolean result
					// picks the message shown.
					bool bResult = myWriteSysService.DelTeacherInfo(wsteacher.SysUserID);
					if (bResult)
					{
						MessageBox.Show("删除成功.");
					}
					else
					{
						MessageBox.Show("删除失败.");
					}
				}
				// Rebinding has its own try, so a load failure is logged under "Binding" rather
				// than as a delete failure; Binding(1, 0) goes to page 0 with the search boxes
				// ignored.
				try
				{
					//重新绑定
					Binding(1, 0, "", "", "");
				}
				catch (Exception ex)
				{
					WriteSysLog.PrintLog(ex.Message, "Binding", "TeacherInfoManage");
				}
			}
			catch (Exception ex)
			{
				WriteSysLog.PrintLog(ex.Message, "btnTeaInfoDel_Click", "TeacherInfoManage");
			}
		}

		/// <summary>
		/// 通过TeacherInfo窗体修改所选老师的信息
		/// </summary>
		public void btnTeaInfoModify_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				WriteSysEntity.DB.Teacher wsteacher = this.dgTeacherInfo.SelectedItem as WriteSysEntity.DB.Teacher;
				// The editor gets the selected teacher (null if none) and is marked as a modify;
				// ShowDialog blocks this window until the editor closes.
				var win = new TeacherInfo()
				{
					TeaUser = wsteacher,
					Owner = this,
					IsModify = "modify"
				};
				win.ShowDialog();
			}
			catch (Exception ex)
			{
				WriteSysLog.PrintLog(ex.Message, "btnTeaInfoModify_Click", "TeacherInfoManage");
			}
		}

		/// <summary>
		/// 单个重置密码
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void btnResetPass_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// With no row selected, wsTeacher is null, the next line throws, and the exception
				// is only logged.
				WriteSysEntity.DB.Teacher wsTeacher = this.dgTeacherInfo.SelectedItem as WriteSysEntity.DB.Teacher;
				// This is the same default password value that ExcelTeacher assigns to imported
				// teachers.
				wsTeacher.Pwd = PassWordToMd5.GetPassWord("000000");
				bool bResult = myWriteSysService.UpdateTeacherInfo(wsTeacher);
				if (bResult)
				{
					MessageBox.Show("重置密码成功.");
				}
				else
				{
					MessageBox.Show("重置密码失败.");
				}
			}
			catch (Exception ex)
			{
				WriteSysLog.PrintLog(ex.Message, "btnResetPass_Click", "TeacherInfoManage");
			}
		}

		/// <summary>
		/// 查询 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSearch_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				string number = string.Empty;
				string realName = string.Empty;
				string sysUserName = string.Empty;
				// Each box is trimmed when it has text and empty otherwise; empty strings are what
				// the service receives for unused conditions.
				if (this.txtUserNo.Text != string.Empty)
				{
					number = this.txtUserNo.Text.Trim();
				}
				else
				{
					number = "";
				}
				if (this.txtSysUserName.Text != string.Empty)
				{
					sysUserName = this.txtSysUserName.Text.Trim();
				}
				else
				{
					sysUserName = "";
				}
				if (this.txtRealName.Text != string.Empty)
				{
					realName = this.txtRealName.Text.Trim();
				}
				else
				{
					realName = "";
				}
				//绑定数据
				this.Binding(0, 1, number, realName, sysUserName);
			}
			catch (Exception ex)
			{
				// The grid is cleared on failure, but the page labels keep their old values.
				dgTeacherInfo.ItemsSource = null;
				WriteSysLog.PrintLog(ex.Message, "btnSearch_Click", "TeacherInfoManage");
			}
		}

		#region 绑定数据
		/// <summary>
		///  GridView 的数据绑定
		/// </summary>
		/// <param name="number">0点击跳转到首页，1绑定其他的Page</param>
		/// <param name="currentSize">默认为0或第几页</param>
		/// <param name="userNo">查询条件</param>
		/// <param name="realName">查询条件</param>
		/// <param name="sysUserName">查询条件</param>
		public void Binding(int number, int currentSize, string userNo, string realName, string sysUserName)
		{
			try
			{
				WriteSysEntity.DB.Department selDepart = this.lbTeachClass.SelectedItem as WriteSysEntity.DB.Department;
				int departmentId = 0;
				if (selDepart != null)
				{
					departmentId = selDepart.DepartmentID;
				}

				//向服务端传递条件
				PageInfo pgInfo = new PageInfo();
				pgInfo.PageSize = Num;
				if (number == 0)
				{
					CURRENT = 0;
				}
				if (number == 1)
				{
					CURRENT = currentSize;
				}
				pgInfo.CurrentPage = CURRENT;
				//第一页的信息
				PageInfo firstPage = new PageInfo();
				// The service fills firstPage through the out parameter with the page it actually
				// returned and the total page count, so an out-of-range request is resolved by the
				// server.
				List<WriteSysEntity.DB.Teacher> lstTeacher = myWriteSysService.GetTeachInfoByConditions(out firstPage, userNo, sysUserName, realName, departmentId, pgInfo).ToList<WriteSysEntity.DB.Teacher>();

				// Example: asking for page 5 when only 3 pages exist leaves CURRENT at whatever
				// the service reports, not at 5.
				CURRENT = firstPage.CurrentPage;
				//当前总页数
				this.tbkTotal.Text = firstPage.PageNum.ToString();
				//当前页序
				if (firstPage.PageNum != 0)
				{
					// Labels show one-based pages, so index 0 displays as "1"; when there are no
					// pages the raw value (normally 0) is shown, and the paging handlers treat "0"
					// as no data.
					this.tbkCurrentsize.Text = (firstPage.CurrentPage + 1).ToString();
				}
				else
				{
					this.tbkCurrentsize.Text = firstPage.CurrentPage.ToString();
				}
				//绑定数据
				dgTeacherInfo.ItemsSource = lstTeacher;
			}
			catch (Exception)
			{
				// On any failure the grid falls back to every teacher, unpaged and unfiltered, and
				// the page labels are left as they were.
				List<WriteSysEntity.DB.Teacher> lstTeacher = myWriteSysService.GetAllTeachInfo().ToList<WriteSysEntity.DB.Teacher>();
				dgTeacherInfo.ItemsSource = lstTeacher;
			}
		}
		#endregion

		#region 分页部分
		private void btnGo_Click(object sender, RoutedEventArgs e)
		{
			string number = string.Empty;
			string realName = string.Empty;
			string sysUserName = string.Empty;
			if (this.txtUserNo.Text != string.Empty)
			{
				number = this.txtUserNo.Text.Trim();
			}
			else
			{
				number = "";
			}
			if (this.txtSysUserName.Text != string.Empty)
			{
				sysUserName = this.txtSysUserName.Text.Trim();
			}
			else
			{
				sysUserName = "";
			}
			if (this.txtRealName.Text != string.Empty)
			{
				realName = this.txtRealName.Text.Trim();
			}
			else
			{
				realName = "";
			}
			try
			{
				//当前总页数值
				int result = int.Parse(this.tbkTotal.Text);
				//当前页数
				if (this.tbkCurrentsize.Text == "0")
				{
					CURRENT = 0;
				}
				else if (this.tbkCurrentsize.Text.Trim() == this.tbkTotal.Text && string.IsNullOrEmpty(this.tbxPageNum.Text))
				{
					//当前为最大页
					CURRENT = int.Parse(this.tbkTotal.Text.Trim()) - 1;
				}
				else
				{
					if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
					{
						// A typed page is one-based, so typing "3" requests index 2; non-numeric
						// text throws and falls back to page 0.
						CURRENT = Convert.ToInt32(this.tbxPageNum.Text.ToString()) - 1;
					}
				}
				Binding(1, CURRENT, number, realName, sysUserName);
			}
			catch (Exception)
			{
				//翻页异常时，始终返回到第一页！
				Binding(1, 0, number, realName, sysUserName);
			}
		}

		private void btnUp_Click(object sender, RoutedEventArgs e)
		{
			string number = string.Empty;
			string realName = string.Empty;
			string sysUserName = string.Empty;
			if (this.txtUserNo.Text != string.Empty)
			{
				number = this.txtUserNo.Text.Trim();
			}
			else
			{
				number = "";
			}
			if (this.txtSysUserName.Text != string.Empty)
			{
				sysUserName = this.txtSysUserName.Text.Trim();
			}
			else
			{
				sysUserName = "";
			}
			if (this.txtRealName.Text != string.Empty)
			{
				realName = this.txtRealName.Text.Trim();
			}
			else
			{
				realName = "";
			}
			try
			{
				// It steps back only when the displayed page is above 1: display "3" with CURRENT
				// 2 becomes CURRENT 1. On page 1 or with no data it just reloads the same page.
				if (tbkCurrentsize.Text != "1" && tbkCurrentsize.Text != "0")
				{
					CURRENT--;
				}
				Binding(1, CURRENT, number, realName, sysUserName);
			}
			catch (Exception)
			{ }
		}

		private void btnNext_Click(object sender, RoutedEventArgs e)
		{
			string number = string.Empty;
			string realName = string.Empty;
			string sysUserName = string.Empty;
			if (this.txtUserNo.Text != string.Empty)
			{
				number = this.txtUserNo.Text.Trim();
			}
			else
			{
				number = "";
			}
			if (this.txtSysUserName.Text != string.Empty)
			{
				sysUserName = this.txtSysUserName.Text.Trim();
			}
			else
			{
				sysUserName = "";
			}
			if (this.txtRealName.Text != string.Empty)
			{
				realName = this.txtRealName.Text.Trim();
			}
			else
			{
				realName = "";
			}
			try
			{
				//当前总页数值
				int result = int.Parse(this.tbkTotal.Text);
				//当前页数
				if (this.tbkCurrentsize.Text != this.tbkTotal.Text)
				{
					CURRENT++;
				}
				// Errors here are swallowed, so a failed page turn leaves the grid as it was.
				Binding(1, CURRENT, number, realName, sysUserName);
			}
			catch (Exception)
			{ }
		}
		#endregion

		#region Excel的导入导出
		private void Import_Click(object sender, RoutedEventArgs e)
		{
			WriteSysEntity.DB.Department wsDepart = this.lbTeachClass.SelectedItem as WriteSysEntity.DB.Department;
			// Imported teachers are assigned to the selected department, so one must be chosen
			// before the file dialog opens.
			if (wsDepart != null)
			{
				Microsoft.Win32.OpenFileDialog ExcelFileDialog = new Microsoft.Win32.OpenFileDialog();
				ExcelFileDialog.Filter = "Excel(2003) (*.XLS)|*.xls|Excel(2007) (*.XLSX)|*.xlsx";
				try
				{
					if ((bool)ExcelFileDialog.ShowDialog())
					{
						string filePath = ExcelFileDialog.FileName;
						try
						{
							ExcelTeacher(filePath, wsDepart.DepartmentID);
							// After a successful import the grid returns to page 0 with no search
							// conditions.
							this.Binding(0, 1, "", "", "");
							MessageBox.Show("导入成功！");

						}
						catch (Exception eex)
						{
							// Rows added before a failure stay added, because ExcelTeacher writes
							// each row to the service as it goes.
							MessageBox.Show("导入失败！");
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("打开Excel文件出错");
				}
			}
			else
			{
				MessageBox.Show("请选择");
				return;
			}
		}

		/// <summary>
		/// excel文件解析
		/// </summary>
		/// <param name="fileName"></param>
		public void ExcelTeacher(string fileName, int departId)
		{
			WriteSysEntity.DB.Teacher teacher = null;
			Microsoft.Office.Interop.Excel.Application excelClass = null;
			Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
			Microsoft.Office.Interop.Excel.Workbook workbookData = null;
			Microsoft.Office.Interop.Excel.Worksheet worksheetData = null;
			Microsoft.Office.Interop.Excel.Range rang = null;
			object Nothing = System.Reflection.Missing.Value;

			try
			{
				excelClass = new Microsoft.Office.Interop.Excel.Application();
				// DisplayAlerts is turned off so Excel does not raise prompts while the hidden
				// instance opens and closes the file.
				excelClass.UserControl = true;
				excelClass.DisplayAlerts = false;
				excelClass.Application.Workbooks.Open(fileName, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing);
				workbooks = excelClass.Workbooks;
				// The Open call's return value is not kept; the workbook is taken back from the
				// new instance's collection as item 1, since it is the only one opened.
				workbookData = workbooks[1];
				worksheetData = (Microsoft.Office.Interop.Excel.Worksheet)(workbookData.Worksheets[1]);
				// Rows are counted from UsedRange, so the loop runs from row 2 up to that count.
				int rows = worksheetData.UsedRange.Rows.Count;
				int colums = worksheetData.UsedRange.Columns.Count;
				try
				{
					for (int row = 2; row <= rows; row++)
					{
						string UserNo = worksheetData.Cells[row, 1].Text.ToString();
						teacher = new WriteSysEntity.DB.Teacher();
						teacher.UserNo = UserNo.Trim().ToString();
						teacher.SysUserName = worksheetData.Cells[row, 2].Text.ToString().Trim().ToString();
						teacher.RealName = worksheetData.Cells[row, 3].Text.ToString().Trim().ToString();
						teacher.DepartmentId = departId;
						string pwd = PassWordToMd5.GetPassWord("000000");
						teacher.Pwd = pwd;
						//性别
						string sex = worksheetData.Cells[row, 4].Text.ToString().Trim().ToString();
						// Only the exact text "男" maps to "0"; every other value, including an
						// empty cell, maps to "1". SaveToEx reverses this mapping.
						if (sex == "男")
						{
							teacher.UserSex = "0";
						}
						else
						{
							teacher.UserSex = "1";
						}
						//出生年月
						try
						{
							// An unparseable or empty birth date is ignored, leaving Birthday at
							// the new entity's default.
							DateTime date = Convert.ToDateTime(worksheetData.Cells[row, 5].Text.ToString().Trim().ToString());
							teacher.Birthday = date;
						}
						catch (Exception ex)
						{ }
						//用户名已存在时跳过
						WriteSysEntity.DB.Teacher oldTeacher = myWriteSysService.GetTeacherByName(teacher.SysUserName);
						if (oldTeacher == null)
						{
							bool result = myWriteSysService.AddTeacherInfo(teacher);
						}
						else
						{
							continue;
						}
					}
				}
				catch (Exception ex)
				{ throw; }
			}
			finally
			{
				// COM objects are released from the innermost outward: range, sheet, the workbook
				// (closed without saving), the collection, then the application itself. GC.Collect
				// then finalizes leftover wrappers so the Excel process can exit.
				if (excelClass != null)
				{
					if (workbooks != null)
					{
						if (workbookData != null)
						{
							if (worksheetData != null)
							{
								if (rang != null)
								{
									WriteSysUtil.ComObject.Release(rang);
									rang = null;
								}
								WriteSysUtil.ComObject.Release(worksheetData);
								worksheetData = null;
							}

							((Microsoft.Office.Interop.Excel._Workbook)workbookData).Close(false, Nothing, Nothing);
							WriteSysUtil.ComObject.Release(workbookData);
							workbookData = null;
						}
						workbooks.Close();
						WriteSysUtil.ComObject.Release(workbooks);
						workbooks = null;
					}
					excelClass.Application.Workbooks.Close();
					excelClass.Quit();
					WriteSysUtil.ComObject.Release(excelClass);
					excelClass = null;
					GC.Collect();
				}
			}
		}
		private void Export_Click(object sender, RoutedEventArgs e)
		{
			string number = string.Empty;
			string realName = string.Empty;
			string sysUserName = string.Empty;
			if (this.txtUserNo.Text != string.Empty)
			{
				number = this.txtUserNo.Text.Trim();
			}
			else
			{
				number = "";
			}
			if (this.txtSysUserName.Text != string.Empty)
			{
				sysUserName = this.txtSysUserName.Text.Trim();
			}
			else
			{
				sysUserName = "";
			}
			if (this.txtRealName.Text != string.Empty)
			{
				realName = this.txtRealName.Text.Trim();
			}
			else
			{
				realName = "";
			}
			WriteSysEntity.DB.Department selDepart = this.lbTeachClass.SelectedItem as WriteSysEntity.DB.Department;
			int departmentId = 0;
			if (selDepart != null)
			{
				departmentId = selDepart.DepartmentID;
			}

			// Only the rows the grid holds are exported, meaning the current page, or every
			// teacher if Binding fell back.
			List<WriteSysEntity.DB.Teacher> lstTeacher = this.dgTeacherInfo.ItemsSource as List<WriteSysEntity.DB.Teacher>;
			// The path is cleared before the dialog so that cancelling leaves it empty and ends
			// the export.
			localFilePath = null;
			SaveFileDialog();
			if (string.IsNullOrEmpty(localFilePath))
			{
				return;
			}
			string flag = SaveToEx(localFilePath, lstTeacher);
			if (flag == "OK")
			{
				MessageBox.Show("导出成功！");
			}
			else
			{
				// SaveToEx returns null when an exception occurred, which shows the generic
				// failure text; any other non-"OK" value is its own message.
				MessageBox.Show(flag ?? "导出失败！");
			}
		}

		/// <summary>
		/// 将Grid中的内容导入到EXCEL中
		/// </summary>
		/// <param name="path"></param>
		/// <param name="myTeacherList"></param>
		public string SaveToEx(string path, List<WriteSysEntity.DB.Teacher> myTeacherList)
		{
			string flag = "";
			Microsoft.Office.Interop.Excel.Application excel = null;
			Microsoft.Office.Interop.Excel._Worksheet workSheet = null;
			Microsoft.Office.Interop.Excel._Workbook workBook = null;
			Object missing = System.Reflection.Missing.Value;

			try
			{
				// An existing file is never overwritten; the method returns that message before
				// Excel is started. The finally still runs, but excel is still null at that point.
				if (File.Exists(path))
				{
					flag = "源文件存在！";
					return flag;
				}

				excel = new Microsoft.Office.Interop.Excel.Application();
				workBook = excel.Application.Workbooks.Add(true);
				workSheet = (Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet;
				workSheet.Cells[1, 1].Value2 = "职工编号";
				workSheet.Cells[1, 2].Value2 = "用户名";
				workSheet.Cells[1, 3].Value2 = "真实姓名";
				workSheet.Cells[1, 4].Value2 = "性别";
				workSheet.Cells[1, 5].Value2 = "出生年月";
				workSheet.Cells[1, 6].Value2 = "电话";
				workSheet.Cells[1, 7].Value2 = "手机";
				workSheet.Cells[1, 8].Value2 = "Email";
				workSheet.Cells[1, 9].Value2 = "QQ";
				workSheet.Cells[1, 10].Value2 = "MSN";
				workSheet.Cells[1, 11].Value2 = "邮编";
				workSheet.Cells[1, 12].Value2 = "地址";
				// i starts at the header row and is incremented before each write, so the first
				// teacher lands on row 2.
				int i = 1;
				foreach (var tch in myTeacherList)
				{
					i++;
					workSheet.Cells[i, 1].Value2 = tch.UserNo;
					workSheet.Cells[i, 2].Value2 = tch.SysUserName;
					workSheet.Cells[i, 3].Value2 = tch.RealName;
					var sex = workSheet.Cells[i, 4];
					// Mirror of the import mapping: "0" is written as "男" and every other value as
					// "女".
					if (tch.UserSex == "0")
					{
						sex.Value2 = "男";
					}
					else
					{
						sex.Value2 = "女";
					}
					var time = workSheet.Cells[i, 5];
					// Convert.ToDateTime on a missing Birthday yields DateTime.MinValue rather
					// than throwing, so that row shows the minimum date.
					DateTime date = Convert.ToDateTime(tch.Birthday);
					time.Value2 = date.ToShortDateString();
					workSheet.Cells[i, 6].Value2 = tch.Telphone;
					workSheet.Cells[i, 7].Value2 = tch.MobilePhone;
					workSheet.Cells[i, 8].Value2 = tch.Email;
					workSheet.Cells[i, 9].Value2 = tch.QQ;
					workSheet.Cells[i, 10].Value2 = tch.MSN;
					workSheet.Cells[i, 11].Value2 = tch.PostCode;
					workSheet.Cells[i, 12].Value2 = tch.Address;
				}

				// xlExcel8 saves in the Excel 97-2003 .xls format, which matches the extension the
				// save dialog offers.
				workBook.SaveAs(path, Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel8, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				WriteSysUtil.ComObject.Release(workBook);
				workBook = null;
			}
			catch (Exception ex)
			{
				return null;
			}
			finally
			{
				try
				{
					// Quit is wrapped in its own try so a failing shutdown cannot replace the
					// method's return value.
					if (excel != null)
					{
						excel.Quit();
						WriteSysUtil.ComObject.Release(excel);
						excel = null;
					}
				}
				catch
				{ }
				GC.Collect();
			}
			// Reached only when the try neither returned nor threw, so "OK" means the file was
			// saved.
			flag = "OK";
			return flag;
		}

		private void SaveFileDialog()
		{
			Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
			saveFileDialog.Filter = "Excel (*.XLS)|*.xls";
			saveFileDialog.RestoreDirectory = true;
			// localFilePath is set only when the user confirms, so Export_Click reads it as the
			// dialog's result.
			if (saveFileDialog.ShowDialog() == true)
			{
				localFilePath = saveFileDialog.FileName.ToString();
			}
		}
		#endregion

		//添加老师信息
		private void btnAdd_Click(object sender, RoutedEventArgs e)
		{
			TeacherInfo infoPage = new TeacherInfo();
			infoPage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			infoPage.Owner = this;
			// The grid is refreshed with the current search boxes when the dialog closes with a
			// false result.
			if (infoPage.ShowDialog() == false)
			{
				btnSearch_Click(null, null);
			}
		}

		//删除
		private void btnMulDelete_Click(object sender, RoutedEventArgs e)
		{
			MessageBoxResult result = MessageBox.Show("确认删除？", "Delete Warning!", MessageBoxButton.YesNo);
			// The dialog is YesNo, so in practice only Yes continues.
			if (result != MessageBoxResult.OK && result != MessageBoxResult.Yes)
			{
				return;
			}

			try
			{
				int selectCount = dgTeacherInfo.SelectedItems.Count;
				int success = 0;
				for (int i = 0; i < selectCount; i++)
				{
					// A selected item that is not a Teacher becomes null, throws on the next line,
					// and lands in the catch's failure message.
					var selItem = this.dgTeacherInfo.SelectedItems[i] as WriteSysEntity.DB.Teacher;
					bool bSel = myWriteSysService.DelTeacherInfo(selItem.SysUserID);
					if (bSel)
					{
						success += 1;
					}
				}
				// Success is reported only if every selected delete succeeded; a single failure
				// shows the failure message, even though the other deletes already took effect.
				if (success == selectCount)
				{
					MessageBox.Show("删除成功！");
				}
				else
				{
					MessageBox.Show("删除失败！");
				}
				int curentsizeValue = int.Parse(tbkCurrentsize.Text);
				// Passing Num as the mode matches neither 0 nor 1, so Binding keeps CURRENT and
				// requests the same page again with the search conditions cleared; curentsizeValue
				// is not used for paging.
				this.Binding(Num, curentsizeValue, "", "", "");
			}
			catch (Exception)
			{
				MessageBox.Show("删除失败！");
			}
		}

		/// <summary>
		/// 选中教研室老师的密码重置为  000000
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnResetAllPass_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				WriteSysEntity.DB.Department wsDepart = this.lbTeachClass.SelectedItem as WriteSysEntity.DB.Department;
				if (wsDepart != null)
				{
					string pifre = string.Format("[教研室：{0}]", wsDepart.DepartmentName.Trim());
					string usertype = "老师";
					// UpPassMessageBox returns a nullable bool, and only an explicit true goes
					// ahead.
					bool? isReset = UpPassMessageBox.Show(pifre, usertype);
					if (isReset == true)
					{
						var teachers = myWriteSysService.GetTeacherByDepartment(wsDepart.DepartmentID);
						// Each teacher is updated with its own service call; the per-teacher
						// results do not change the message shown after the loop.
						foreach (var wsTeacher in teachers)
						{
							wsTeacher.Pwd = PassWordToMd5.GetPassWord("000000");
							bool bResult = myWriteSysService.UpdateTeacherInfo(wsTeacher);
						}
						MessageBox.Show("成功!");
					}
				}
				else
				{
					MessageBox.Show("请选择教研室!");
					return;
				}
			}
			catch (Exception)
			{

			}
		}
	}
}
