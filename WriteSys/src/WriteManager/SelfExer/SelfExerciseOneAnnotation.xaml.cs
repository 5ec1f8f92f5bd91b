/*
 * Code-behind for a WPF window that adds no behaviour beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteManager.SelfExer
{
    /// <summary>
    /// Interaction logic for SelfExerciseOneAnnotation.xaml
    /// </summary>
    public partial class SelfExerciseOneAnnotation : Window
    {
        public SelfExerciseOneAnnotation()
        {
            // Named elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
