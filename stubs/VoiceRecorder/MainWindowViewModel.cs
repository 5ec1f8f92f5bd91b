// Stands in for the NAudio voice-recorder sample's MainWindowViewModel, which the client's voiceRecord windows
// name without a using inside WriteSys.voiceRecord, so it is declared in that namespace. It records from the
// default input device to a wave file through NAudio while its view is open; where no device exists (as on
// this Linux machine) it records nothing.
using System;
using System.IO;
using GalaSoft.MvvmLight;
using NAudio.Wave;

namespace WriteSys.voiceRecord
{
    public class MainWindowViewModel : ViewModelBase, IDisposable
    {
        public const string RecorderView = "RecorderView";

        readonly object gate = new object();
        WaveInEvent waveIn;
        WaveFileWriter writer;

        /// <summary>A new recording into a fresh wave file in the temp folder.</summary>
        public MainWindowViewModel()
            : this(RecorderView, new VoiceRecorderState(
                Path.Combine(Path.GetTempPath(), "voice_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".wav"), null))
        {
        }

        /// <summary>Opens the given view over the state: the recorder view records into its file; any other
        /// view (such as "SaveView") only holds the finished recording.</summary>
        public MainWindowViewModel(string view, VoiceRecorderState state)
        {
            State = state;
            if (view == RecorderView) Start();
        }

        public VoiceRecorderState State { get; private set; }

        void Start()
        {
            try
            {
                if (WaveIn.DeviceCount == 0) return;
                waveIn = new WaveInEvent { WaveFormat = new WaveFormat(16000, 16, 1) };
                writer = new WaveFileWriter(State.RecordingFileName, waveIn.WaveFormat);
                waveIn.DataAvailable += (s, e) =>
                {
                    lock (gate) if (writer != null) writer.Write(e.Buffer, 0, e.BytesRecorded);
                };
                waveIn.StartRecording();
            }
            catch (Exception)
            {
                // No sound system (winmm.dll missing) or the device refused: nothing is recorded.
                Stop();
            }
        }

        void Stop()
        {
            if (waveIn != null) { waveIn.StopRecording(); waveIn.Dispose(); waveIn = null; }
            lock (gate) if (writer != null) { writer.Dispose(); writer = null; }
        }

        /// <summary>Stops recording and closes the wave file, which then holds the whole recording.</summary>
        public void Dispose()
        {
            Stop();
        }
    }
}
