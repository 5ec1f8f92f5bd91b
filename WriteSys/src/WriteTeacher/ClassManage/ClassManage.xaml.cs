/*
 * A window that loads its XAML and gets a service client from WcfManager when constructed, keeping
 * the teacher id read from settings.
 */
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.ClassManage
{
    public partial class ClassManage : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        private int teaID = Properties.Settings.Default.teaId;
        public ClassManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
    }
}
