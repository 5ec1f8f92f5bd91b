/*
 * Wraps a Note with a display name and a selection flag for binding. Only Selected raises change
 * notifications, so replacing Note or DisplayName after binding does not refresh the view.
 */
using System.Windows;
using System.Windows.Controls;
using VoiceRecorder.Audio;
using GalaSoft.MvvmLight;

namespace WriteSys
{
    public class NoteViewModel : ViewModelBase
    {
        bool selected;

        public NoteViewModel(Note note, string displayName)
        {
            Note = note;
            DisplayName = displayName;
        }

        public Note Note { get; set; }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                // Equal values are skipped, so no redundant PropertyChanged event is raised.
                if (selected != value)
                {
                    selected = value;
                    RaisePropertyChanged("Selected");
                }
            }
        }

        public string DisplayName { get; set; }
    }
}
