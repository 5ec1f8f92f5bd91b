/*
 * A window where a teacher views and edits the writing standards for a category: word counts,
 * average sentence and word lengths, several percentages, readability scores and character counts.
 * When the window loads, it fills the combo box with categories from the service and selects the
 * first one. Each change of selection fetches the standards record for that category and the
 * teacher id in the application settings, and shows its values in the fourteen text boxes. Submit
 * fetches the record again, parses the boxes into it, then updates the existing record or adds a
 * new one, and reports the outcome in a message box. Every handler uses the one service client
 * created in the constructor.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysEntity;

namespace WriteSys.WriteTeacher.SysSetting
{
    /// <summary>
    /// ExerNormWin.xaml 的交互逻辑
    /// </summary>
    public partial class ExerNormWin : Window
    {
        /// <summary>
        /// Created once in the constructor and shared by all handlers, so it is ready before
        /// Window_Loaded calls the service.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        public ExerNormWin()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }


        /// <summary>
        /// 绑定类目信息
        /// </summary>
        void CategoryData()
        {
            // A service error is swallowed and leaves the combo box empty. Submit then does
            // nothing, because SelectedItem stays null.
            try
            {
                Category[] myCategoryList = myWriteSysService.GetAllCategory();
                if (myCategoryList != null)
                {
                    if (myCategoryList.Count() > 0)
                    {

                        // Setting SelectedIndex to 0 changes the selection and raises
                        // cboCategory_SelectionChanged, which loads the first category's standards
                        // into the boxes.
                        cboCategory.ItemsSource = myCategoryList;
                        cboCategory.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        private void cboCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Category myCategory = cboCategory.SelectedItem as Category;
                if (myCategory != null)
                {
                    // The lookup key is the selected category together with the teacher id from
                    // the settings, so each teacher keeps separate standards per category.
                    ExerNorm[] myExerNorm = myWriteSysService.GetExerNormByCategoryIDOrSysUserId(myCategory.CategoryID, Properties.Settings.Default.teaId);
                    if (myExerNorm !=null)
                    {
                        // Exactly one record is displayed. If the service returns two or more,
                        // neither branch runs and the boxes keep whatever the previous category
                        // showed.
                        if (myExerNorm.Count()==1)
                        {
                             LoadTxt(myExerNorm[0]);
                        }

                        // When there is no record yet, every box shows "0", so pressing Submit at
                        // once would add a record whose values are all zero.
                        if (myExerNorm.Count() == 0)
                        {
                            txtStandard_StartWordCount.Text = "0";
                            txtStandard_EndWordCount.Text = "0";
                            txtStandard_SentAvgLength.Text = "0";
                            txtStandard_WordAvgLength.Text = "0";
                            txtStandard_VaguePercentage.Text = "0";
                            txtStandard_NegPercentage.Text = "0";
                            txtStandard_AbstPercentage.Text = "0";
                            txtStandard_ToBePercentage.Text = "0";
                            txtStandard_ThemePercentage.Text = "0";
                            txtStandard_ThirdPercentage.Text = "0";
                            txtStandard_fleshEase.Text = "0";
                            txtStandaed_fleshkincaid.Text = "0";
                            txtStandaed_Startcharacter.Text = "0";
                            txtStandaed_Endcharacter.Text = "0";
                        }

                        

                    }



                }
              
            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// 加载范文情况
        /// </summary>
        /// <param name="myExerNorm"></param>
        void LoadTxt(ExerNorm myExerNorm)
        {
            // If an exception occurs here, it is swallowed, and the boxes already written keep the
            // new values.
            try
            {
                // A null value is shown as an empty box. On submit, Convert.ToInt32 throws on an
                // empty string, so Submit fails until a number is typed in.
                txtStandard_StartWordCount.Text = myExerNorm.Standard_StartWordCount == null ? "" : myExerNorm.Standard_StartWordCount.ToString();
                txtStandard_EndWordCount.Text = myExerNorm.Standard_EndWordCount == null ? "" : myExerNorm.Standard_EndWordCount.ToString();
                txtStandard_SentAvgLength.Text = myExerNorm.Standard_SentAvgLength == null ? "" : myExerNorm.Standard_SentAvgLength.ToString();
                txtStandard_WordAvgLength.Text = myExerNorm.Standard_WordAvgLength == null ? "" : myExerNorm.Standard_WordAvgLength.ToString();
                txtStandard_VaguePercentage.Text = myExerNorm.Standard_VaguePercentage == null ? "" : myExerNorm.Standard_VaguePercentage.ToString();
                txtStandard_NegPercentage.Text = myExerNorm.Standard_NegPercentage == null ? "" : myExerNorm.Standard_NegPercentage.ToString();
                txtStandard_AbstPercentage.Text = myExerNorm.Standard_AbstPercentage == null ? "" : myExerNorm.Standard_AbstPercentage.ToString();
                txtStandard_ToBePercentage.Text = myExerNorm.Standard_ToBePercentage == null ? "" : myExerNorm.Standard_ToBePercentage.ToString();
                txtStandard_ThemePercentage.Text = myExerNorm.Standard_ThemePercentage == null ? "" : myExerNorm.Standard_ThemePercentage.ToString();
                txtStandard_ThirdPercentage.Text = myExerNorm.Standard_ThirdPercentage == null ? "" : myExerNorm.Standard_ThirdPercentage.ToString();
                txtStandard_fleshEase.Text = myExerNorm.Standard_fleshEase == null ? "" : myExerNorm.Standard_fleshEase.ToString();
                txtStandaed_fleshkincaid.Text = myExerNorm.Standaed_fleshkincaid == null ? "" : myExerNorm.Standaed_fleshkincaid.ToString();
                txtStandaed_Startcharacter.Text = myExerNorm.Standaed_Startcharacter == null ? "" : myExerNorm.Standaed_Startcharacter.ToString();
                txtStandaed_Endcharacter.Text = myExerNorm.Standaed_Endcharacter == null ? "" : myExerNorm.Standaed_Endcharacter.ToString();
            }
            catch (Exception)
            {
                
                
            }
        }


        /// <summary>
        /// 获取范文设置
        /// </summary>
        /// <param name="myExerNorm"></param>
        /// <returns></returns>
        ExerNorm GetExerNorm(ExerNorm myExerNorm)
        {
            try
            {
                // Fields are copied in this order. If one fails to parse, the fields before it
                // already hold the new values, the rest keep their old ones, and the parse error
                // is passed on to the caller.
                myExerNorm.Standard_StartWordCount = Convert.ToInt32(txtStandard_StartWordCount.Text);
                myExerNorm.Standard_EndWordCount = Convert.ToInt32(txtStandard_EndWordCount.Text);
                myExerNorm.Standard_SentAvgLength = Convert.ToInt32(txtStandard_SentAvgLength.Text);
                myExerNorm.Standard_WordAvgLength = Convert.ToInt32(txtStandard_WordAvgLength.Text);
                myExerNorm.Standard_VaguePercentage = Convert.ToInt32(txtStandard_VaguePercentage.Text);
                myExerNorm.Standard_NegPercentage = Convert.ToInt32(txtStandard_NegPercentage.Text);
                myExerNorm.Standard_AbstPercentage = Convert.ToInt32(txtStandard_AbstPercentage.Text);
                myExerNorm.Standard_ToBePercentage = Convert.ToInt32(txtStandard_ToBePercentage.Text);
                myExerNorm.Standard_ThemePercentage = Convert.ToInt32(txtStandard_ThemePercentage.Text);
                myExerNorm.Standard_ThirdPercentage = Convert.ToInt32(txtStandard_ThirdPercentage.Text);
                myExerNorm.Standard_fleshEase = Convert.ToInt32(txtStandard_fleshEase.Text);
                myExerNorm.Standaed_fleshkincaid = Convert.ToInt32(txtStandaed_fleshkincaid.Text);
                myExerNorm.Standaed_Startcharacter = Convert.ToInt32(txtStandaed_Startcharacter.Text);
                myExerNorm.Standaed_Endcharacter = Convert.ToInt32(txtStandaed_Endcharacter.Text);
            }
            catch (Exception)
            {
                // Rethrowing hands the parse error to btnSubmit_Click, whose catch shows the
                // failure message. Nothing is sent to the service in that case.
                throw;
                
               
            }
            // The same instance that was passed in is returned, now changed, so the caller can
            // hand it straight to the service.
            return myExerNorm;
         


        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Category myCategory = cboCategory.SelectedItem as Category;
                if (myCategory != null)
                {
                    // The record is fetched again at click time rather than reused from the last
                    // selection change. Whether to update or add therefore depends on what the
                    // service holds now.
                    ExerNorm[] myArrayExerNorm = myWriteSysService.GetExerNormByCategoryIDOrSysUserId(myCategory.CategoryID, Properties.Settings.Default.teaId);
                    if (myArrayExerNorm!=null)
                    {
                        bool result = false;
                        // One record means update and none means add. With two or more records,
                        // result stays false and the user sees "失败!".
                        if (myArrayExerNorm.Count() == 1)
                        {
                            result = myWriteSysService.UpdateExerNorm(GetExerNorm(myArrayExerNorm[0]));
                           
                        }
                        if (myArrayExerNorm.Count() == 0)
                        {
                            // A new record gets its category and teacher keys here, before
                            // GetExerNorm copies the typed values in. This matches the keys used
                            // by the lookup in cboCategory_SelectionChanged.
                            ExerNorm myExerNorm = new ExerNorm();
                            myExerNorm.CategoryID = myCategory.CategoryID;
                            myExerNorm.SysUserId = Properties.Settings.Default.teaId;
                            result = myWriteSysService.AddExerNorm(GetExerNorm(myExerNorm));
                        }
                        // The service's boolean return is the only success signal. No exception
                        // combined with a false return also counts as failure.
                        if (result)
                        {
                            MessageBox.Show("成功!");
                        }
                        else
                        {
                            MessageBox.Show("失败!");
                        }

                    }
                }
                
            }
            catch (Exception)
            {
                // Parse errors from GetExerNorm and service exceptions both end here with the same
                // message as a false result.
                MessageBox.Show("失败!");
            }
        }



        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The call runs from Loaded rather than the constructor, so the combo box and text
                // boxes exist when SelectionChanged fills them.
                CategoryData();
            }
            catch (Exception)
            {
                
                
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // The window closes without saving. Values typed since the last Submit are lost.
            Close();
        }
    }
}
