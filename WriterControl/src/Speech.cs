using System;
using System.Speech.Synthesis;

namespace WriterControl
{
    /// <summary>Reads text aloud with the system's speech synthesizer.</summary>
    public static class Speech
    {
        static SpeechSynthesizer synthesizer;

        /// <summary>Speaks the text, cutting off whatever was still being read.</summary>
        public static void readText(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            if (synthesizer == null)
            {
                synthesizer = new SpeechSynthesizer();
                synthesizer.SetOutputToDefaultAudioDevice();
            }
            synthesizer.SpeakAsyncCancelAll();
            synthesizer.SpeakAsync(text);
        }
    }
}
