// Stands in for the NAudio voice-recorder sample's VoiceRecorderState, which the client's voiceRecord windows
// name without a using inside WriteSys.voiceRecord, so it is declared in that namespace.
namespace WriteSys.voiceRecord
{
    /// <summary>Where a recording is (or goes): the wave file, and where it is to be saved to (may be null).</summary>
    public class VoiceRecorderState
    {
        public VoiceRecorderState(string recordingFileName, string savePath)
        {
            RecordingFileName = recordingFileName;
            SavePath = savePath;
        }

        public string RecordingFileName { get; private set; }
        public string SavePath { get; private set; }
    }
}
