using System.Collections.Generic;
using WriteSysEntity.DB;
using WriteWord;
using WriteWord.MachineScore;
using Xunit;

public class ScoreRuleTests
{
    [Fact]
    public void EachScoreIsTheMeanOfItsChecksAndWeakChecksLeaveComments()
    {
        var m = new DocMeasure
        {
            Words = 200, Sents = 10, Paragraphs = 3, SpellErrors = 2, ToBe = 10, Vague = 2, Abst = 4, ParagErrors = 1,
            StartKeys = 1, EndKeys = 0, AllKeys = 3, LevelsReached = 2, LevelCount = 4, AvgSentLength = 20, AvgWordLength = 4.5,
            FleschEase = 60, FleschLevel = 9, Diversity = 50, PercentContentWord = 55, ThirdPersonPercent = 30, KeyWords = "school"
        };
        var norm = new ExerNorm { Standard_ToBePercentage = 4, Standard_SentCount = 12, Standard_ThemePercentage = 2 };
        var comments = new List<string>();

        AScore s = CalcuScore.Grade(m, norm, 300, new[] { 0.25, 0.2, 0.1, 0.4, 0.05 }, comments);

        // Fluency: ease 60 of 60 (1), sentences 20 words against 15 (0.67), "be" 5% against at most 4% (0.75).
        Assert.Equal(81, s.FluencyDegreeScore);
        // Organisation: 3 paragraphs (1), one short end paragraph (0.5), 10 of 12 sentences (0.83).
        Assert.Equal(78, s.ArtFrameWorkScore);
        // Vocabulary: 50% distinct (1), 2 of 4 levels (1); the norm sets no other standard.
        Assert.Equal(100, s.GlossaryStatScore);
        // Theme: topic in the first paragraph (1), not in the last (0), 1.5% of 2% (0.75), content words 55% (1).
        Assert.Equal(69, s.ThemeAndThoughtScore);
        // Conventions: 200 of 300 words (0.67), 2 misspellings in 200 words (0.9).
        Assert.Equal(78, s.ArtContextScore);
        Assert.Equal(77, s.AllScore);
        Assert.Equal(7, comments.Count);
        Assert.Contains("Sentences average 20 words; about 15 reads best.\r\n", comments);
        Assert.Contains("The essay has 200 words; 300 are required.\r\n", comments);
        Assert.Contains("2 word(s) are misspelled.\r\n", comments);
    }

    [Fact]
    public void WithoutANormOrTopicWordsOnlyTheBuiltInStandardsCount()
    {
        var m = new DocMeasure { Words = 100, Sents = 5, Paragraphs = 1, AvgSentLength = 20, FleschEase = 30, Diversity = 20, PercentContentWord = 50 };
        var comments = new List<string>();

        AScore s = CalcuScore.Grade(m, null, 0, new[] { 0.2, 0.2, 0.2, 0.2, 0.2 }, comments);

        Assert.Equal(58, s.FluencyDegreeScore);   // ease 30 of 60 (0.5), sentence length (0.67)
        Assert.Equal(67, s.ArtFrameWorkScore);    // 1 of 3 paragraphs (0.33), development (1)
        Assert.Equal(50, s.GlossaryStatScore);    // 20% of 40% distinct
        Assert.Equal(100, s.ThemeAndThoughtScore);
        Assert.Equal(100, s.ArtContextScore);
        Assert.Equal(75, s.AllScore);
        Assert.Equal(4, comments.Count);
    }
}
