/*
 * Shows one weekly journal entry read-only in a window. The caller sets either cs or ws before the
 * window loads. On load, InitWeeklys copies the title, content and date from whichever one is set,
 * using cs first, and then locks the text boxes. If neither is set, the fields keep whatever the
 * markup gave them. Errors while filling the fields are logged instead of being raised. The close
 * button ends the window, and a row-loading handler numbers grid rows from 1.
 */
namespace WriteSys.WriteManager.WeeklyManagement
{
    using WriteSys.WriteSysService;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    /// <summary>周志详情</summary>
    public partial class DetailsWeekly : Window
    {
        /// <summary>WcfService实例化</summary>
        private WriteSysServiceClient myWriteSysService = null;
        
        /// <summary>获取老师ID</summary>
        private int teaID = Properties.Settings.Default.teaId;
        
        /// <summary>
        /// Entry to display; set it before the window loads, and when it is not null it wins over
        /// ws.
        /// </summary>
        public WriteSysUtil.WeeklyEntity cs = null;
        /// <summary>
        /// Fallback entry, read only when cs is null.
        /// </summary>
        public WriteSysEntity.DB.Weeklys ws = null;
        
        /// <summary>初始化DetailsWeekly类的实例。</summary>
        public DetailsWeekly()
        {
            InitializeComponent();
            
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        
        /// <summary>窗口加载</summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件实参</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The date box is disabled here as well as in InitWeeklys, so it stays disabled even
            // when neither cs nor ws is set.
            this.NowDateTime.IsEnabled = false;
            this.InitWeeklys();
        }
        
        /// <summary>周志初始化</summary>
        private void InitWeeklys()
        {
            try
            {
                if (cs != null)
                {
                    this.txtWeeklyTitle.Text = cs.WeeklyTitle;
                    this.txtWeeklyContent.Text = cs.WeeklyContent;
                    this.NowDateTime.Text = cs.NowDate.ToString();
                    this.NowDateTime.IsEnabled = false;
                    
                    this.txtWeeklyTitle.IsEnabled = false;
                    this.txtWeeklyContent.IsEnabled = false;
                }
                else if (ws != null)
                {
                    this.txtWeeklyTitle.Text = ws.WeeklyTitle;
                    this.txtWeeklyContent.Text = ws.WeeklyContent;
                    this.NowDateTime.Text = ws.NowDate.ToString();
                    this.NowDateTime.IsEnabled = false;
                    
                    this.txtWeeklyTitle.IsEnabled = false;
                    this.txtWeeklyContent.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged with a method and location tag; fields filled
                // before the failure keep their text.
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InitWeeklys", "ClassInfo.xaml");
            }
        }
        
        /// <summary>关闭设置窗口</summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件实参</param>
        private void btnClosed_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        /// <summary>获取行号</summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void dgClassSet_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the row at index 0 shows header 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
    }
}
