/*
 * Dialog for adding or editing a teacher's comment on one sentence of a student exercise. The
 * caller sets sentsEntity, stuExerId, sentId, checkId and sentKey before showing it. Window_Loaded
 * loads the comment types and fills the text box from the stored comment (edit) or from sentKey
 * (new). On submit the comment is either updated or inserted through the service, and the matching
 * CheckTypeAndContent in sentsEntity is changed or appended, so the caller's list reflects the
 * result without reloading.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysUtil;
using WriteSys.Properties;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// AddSentMarkUserCheck.xaml 的交互逻辑
    /// </summary>
    public partial class AddSentMarkUserCheck : Window
    {
        //获取班级学生作业时获得的学生作业信息
        private List<SentsEntity> _SentsEntity = null;

        /// <summary>
        /// The list is kept by reference, so changes to checkContents made on submit are seen by
        /// the caller; submit saves nothing when it is null.
        /// </summary>
        public List<SentsEntity> sentsEntity
        {
            set { _SentsEntity = value; }
            get { return _SentsEntity; }
        }

        //学生作业的Id
        private int _stuExerId = 0;

        public int stuExerId
        {
            set { _stuExerId = value; }
            get { return _stuExerId; }
        }

        //句子的Id
        private int _sentId = 0;

        /// <summary>
        /// Zero means no sentence was given, and submit then saves nothing.
        /// </summary>
        public int sentId
        {
            set { _sentId = value; }
            get { return _sentId; }
        }

        //评语的Id
        private int _checkId = 0;

        /// <summary>
        /// Zero means a new comment is being added; any other value is the id of an existing
        /// comment to edit.
        /// </summary>
        public int checkId
        {
            set { _checkId = value; }
            get { return _checkId; }
        }

        //评语的关键词
        private string _sentKey;

        /// <summary>
        /// Starting text when checkId is 0; it must then be non-null, since Trim on null throws
        /// inside Window_Loaded's catch and skips the rest of its setup.
        /// </summary>
        public string sentKey
        {
            set { _sentKey = value; }
            get { return _sentKey; }
        }

        WriteSysService.WriteSysServiceClient myWriteSysService = null;        //WCF接口
        public AddSentMarkUserCheck()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        //提交
        private void btnSumbit_Click(object sender, RoutedEventArgs e)
        {
            UserCheckTypeEntity myUserCheckType = null;

            UserCheckTypeEntity[] myUserCheckTypeEntitys = cboUserCheckType.ItemsSource as UserCheckTypeEntity[];
            // The type is taken from SelectedItem only if some item in ItemsSource has IsChecked;
            // if none does, or ItemsSource is not a UserCheckTypeEntity array, the type stays null
            // and the window closes without saving.
            foreach (UserCheckTypeEntity myUserCheckTypeEntity in myUserCheckTypeEntitys ?? new UserCheckTypeEntity[0])
            {
                if (myUserCheckTypeEntity.IsChecked)
                {
                    myUserCheckType = cboUserCheckType.SelectedItem as UserCheckTypeEntity;              //用户选择的扣分点类型
                }
            }

            if (myUserCheckType != null)
            {
                if (sentsEntity != null && sentId != 0)
                {
                    // Stops at the first sentence whose sentId matches, through the break below.
                    for (int i = 0; i < sentsEntity.Count; i++)
                    {
                        SentsEntity mySentsEntity = sentsEntity[i];
                        if (mySentsEntity.sentId == sentId)
                        {
                            if (checkId != 0)
                            {
                                for (int j = 0; j < sentsEntity[i].checkContents.Count; j++)
                                {
                                    CheckTypeAndContent myCheckTypeAndContent = sentsEntity[i].checkContents[j];
                                    if (myCheckTypeAndContent.checkId == checkId)
                                    {
                                        // The stored record is fetched again, given the new type
                                        // and trimmed text, and saved; the local entry changes
                                        // only when the update returns true.
                                        SentMarkUserCheck mySentMarkUserCheck = myWriteSysService.GetSentMarkUserCheckById(myCheckTypeAndContent.checkId);
                                        if (mySentMarkUserCheck != null)
                                        {
                                            mySentMarkUserCheck.UserCheckTypeId = myUserCheckType.UserCheckTypeId;
                                            mySentMarkUserCheck.CheckContent = CheckContent.Text.Trim();

                                            bool result = myWriteSysService.UpdateSentMarkUserCheck(mySentMarkUserCheck);
                                            if (result)
                                            {
                                                sentsEntity[i].checkContents[j].checkType = myUserCheckType.UserCheckTypeName.Trim();
                                                sentsEntity[i].checkContents[j].checkContent = CheckContent.Text.Trim();
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                            else
                            {
                                SentMarkUserCheck mySentMarkUserCheck = new SentMarkUserCheck();
                                mySentMarkUserCheck.StuExerID = stuExerId;
                                mySentMarkUserCheck.UserCheckTypeId = myUserCheckType.UserCheckTypeId;
                                mySentMarkUserCheck.SentSplitId = sentId;
                                mySentMarkUserCheck.CheckContent = CheckContent.Text.Trim();

                                // The insert returns the new id or -1 on failure; this local hides
                                // the checkId property within the block, so the property stays 0.
                                int checkId = myWriteSysService.InsertSentMarkUserCheck(mySentMarkUserCheck);

                                if (checkId != -1)
                                {
                                    CheckTypeAndContent checkTypeAndContent = new CheckTypeAndContent();
                                    checkTypeAndContent.checkId = Convert.ToInt32(checkId);
                                    checkTypeAndContent.checkType = myUserCheckType.UserCheckTypeName.Trim();
                                    checkTypeAndContent.checkContent = CheckContent.Text.Trim();
                                    // The appended entry is marked as a teacher-added comment,
                                    // with the type name and text just submitted.
                                    checkTypeAndContent.isUserCheck = 1;

                                    sentsEntity[i].checkContents.Add(checkTypeAndContent);
                                }
                            }

                            break;
                        }
                    }
                }
            }

            // Runs on every path, including when nothing was saved; DialogResult is not set.
            this.Close();
        }

        //教师评改作业备注类型管理
        private void btnUserCheckTypeManage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UserCheckTypeManage UserCheckTypeManage = new UserCheckTypeManage();
                UserCheckTypeManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                bool? dialogResult = UserCheckTypeManage.ShowDialog();

                // Types are reloaded only when the dialog returns false, so changes made in the
                // management window appear in the combo box.
                if (dialogResult == false)
                {
                    UserCheckTypeLoad();
                }
            }
            catch (Exception) { }
        }

        //加载扣分点类型
        private void UserCheckTypeLoad()
        {
            try
            {
                //用户自已添加的扣分点类型
                cboUserCheckType.ItemsSource = myWriteSysService.GetAllUserCheckTypeEx();
            }
            catch (Exception) { }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                UserCheckTypeLoad();

                //等于0是老师进行批注，不等于0是老师进行修改
                if (checkId != 0)
                {
                    SentMarkUserCheck mySentMarkUserCheck = myWriteSysService.GetSentMarkUserCheckById(checkId);
                    // Both branches show the stored text, but a trimmed length over 200 disables
                    // submit: 201 characters show the message and leave the button off, while 200
                    // enables it. A null record throws and the rest is skipped silently.
                    if (mySentMarkUserCheck.CheckContent.Trim().Length > 200)
                    {
                        MessageBox.Show("您选择的内容超过了最大长度，请重新选择！");

                        CheckContent.Text = mySentMarkUserCheck.CheckContent;

                        //确定按钮禁用
                        btnSumbit.IsEnabled = false;
                    }
                    else
                    {
                        CheckContent.Text = mySentMarkUserCheck.CheckContent;

                        //确定按钮可用
                        btnSumbit.IsEnabled = true;
                    }
                }
                else
                {
                    // Same 200-character rule for a new comment, applied to the trimmed key, which
                    // is also the text shown.
                    if (sentKey.Trim().Length > 200)
                    {
                        MessageBox.Show("您选择的内容超过了最大长度，请重新选择！");

                        CheckContent.Text = sentKey.Trim();

                        //确定按钮禁用
                        btnSumbit.IsEnabled = false;
                    }
                    else
                    {
                        CheckContent.Text = sentKey.Trim();

                        //确定按钮可用
                        btnSumbit.IsEnabled = true;
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
