// Stands in for VoiceRecorder.Audio.Note of the NAudio voice-recorder sample. The client only holds one
// (NoteViewModel.Note) and reads none of its members, so it has none.
namespace VoiceRecorder.Audio
{
    public class Note
    {
    }
}
