using System.Windows.Controls;

namespace WriteSys
{
    /// <summary>
    /// The busy indicator that the search and analysis windows place as _loading and show while
    /// their work runs on another thread.
    /// </summary>
    public partial class loading : UserControl
    {
        public loading()
        {
            InitializeComponent();
        }
    }
}

// The windows name the same control from their own XAML namespaces.
namespace WriteSys.WriteTeacher.WriteStuExer
{
    public class loading : WriteSys.loading { }
}

namespace WriteSys.WriteTeacher.CorpusResearch
{
    public class loading : WriteSys.loading { }
}
