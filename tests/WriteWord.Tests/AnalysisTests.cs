using System;
using System.Linq;
using WriteWord;
using WriteWord.DocMember;
using Xunit;

public class AnalysisTests
{
    [Fact]
    public void ReadAnalysisCountsParagraphsSentencesWordsSyllablesAndReadability()
    {
        string text = "Running every day keeps me healthy. I enjoy runing in the morning.\r\n\r\nThe king told a simple story about education.";
        DocInfo info = new DocHandle().GetReadAnalysis(text);

        Assert.Equal(2, info.TotalParagraph);
        Assert.Equal(new[] { 2, 1 }, info.Paragraphs.Select(p => p.TotalSent));
        Assert.Equal(20, info.TotalWord);
        // Running(2) every(2: "ery"->"ry") day keeps me healthy(2) I enjoy(2) runing(2) in the morning(2)
        // The king told a simple(2) story(2) about(2) education(4, "tion" has two vowel runs)
        Assert.Equal(32, info.TotalSyllables);
        Assert.Equal(1, info.TotalComplexWord);
        // "morning" and "king" are in the list of words that only look like -ing forms.
        Assert.Equal(2, info.TotalIngWord);
        Assert.Equal(new[] { "runing" }, info.SpellErrorList);
        Assert.Equal(1, info.TotalSpellError);
        Assert.Equal(206.835 - 1.015 * 20 / 3 - 84.6 * 32 / 20, info.FleschEase, 6);
        Assert.Equal(0.39 * 20 / 3 + 11.8 * 32 / 20 - 15.59, info.FleschLevel, 6);
        Assert.Equal(Math.Sqrt(1 * 30.0 / 3) + 3, info.smog, 6);
        // Machine scoring counts the same essay: 3 sentences over 2 paragraphs average 1.5.
        Assert.Equal(1.5, new CountingPingGai().ParagraphAverage(text));
    }

    // Reaches PingGai's protected counting for machine scoring.
    class CountingPingGai : PingGai
    {
        public double ParagraphAverage(string text)
        {
            int sents, words, spell, grammar, startKeys, staWords, endKeys, endWords, centerKeys, cenWords, paragraphs, paragErrors;
            double sentAvg, wordAvg, fish, fishkin, paraLength;
            GetWordStatisticsExEx(text, "", 30, 60, out sents, out sentAvg, out words, out wordAvg, out spell, out grammar, out startKeys,
                out staWords, out endKeys, out endWords, out centerKeys, out cenWords, out fish, out fishkin, out paragraphs, out paraLength, out paragErrors);
            return paraLength;
        }
    }
}
