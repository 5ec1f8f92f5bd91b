/*
 * Checks the profile-field validators and the sentence and word splitters against accepted and
 * rejected samples; since each assertion joins several inputs, one wrong case fails the whole
 * test.
 */
using System.Linq;
using WriteSysUtil;
using Xunit;

public class RuleTests
{
    [Fact]
    public void ProfileFieldsAreValidated()
    {
        Assert.True(MyValidator.IsTel("010-12345678") && MyValidator.IsTel("0571-1234567-12") && MyValidator.IsTel("87654321"));
        Assert.False(MyValidator.IsTel("12-34") || MyValidator.IsTel("abc"));
        // Surrounding spaces are tolerated, as the second sample shows.
        Assert.True(MyValidator.IsMobile("13812345678") && MyValidator.IsMobile(" 19912345678 "));
        Assert.False(MyValidator.IsMobile("1381234567") || MyValidator.IsMobile("23812345678"));
        Assert.True(MyValidator.IsEmail("li.ming@mail.example.cn"));
        Assert.False(MyValidator.IsEmail("li.ming@") || MyValidator.IsEmail("li ming@example.cn"));
        Assert.True(MyValidator.IsQQ("12345") && MyValidator.IsQQ("12345678901"));
        // QQ numbers need 5 to 11 digits and no leading zero.
        Assert.False(MyValidator.IsQQ("01234") || MyValidator.IsQQ("1234") || MyValidator.IsQQ("123456789012"));
        Assert.True(MyValidator.IsPostCode("100871"));
        Assert.False(MyValidator.IsPostCode("10087") || MyValidator.IsPostCode("10087a"));
    }

    [Fact]
    public void TextIsSplitIntoWordsForComparisonAndScoring()
    {
        var deal = new SentenceDeal();
        var words = deal.SplitterSentWord("I like it, 3 times.", deal.getPattern(1033));
        Assert.Equal(new[] { "I", "like", "it", ",", "3", "times", "." }, words.Select(w => w.word));
        // index is the character offset in the sentence: "I" is at 0, "like" at 2, "it" at 7.
        Assert.Equal(7, words[2].index);

        // Each Chinese character becomes its own item, digit runs and Latin words stay whole, and
        // the final period is dropped.
        Assert.Equal(new[] { "我", "有", "12", "apples" }, WrtteSplitter.SplitterWord("我有12 apples."));
        int count = 0;
        // count receives the number of replacements made.
        Assert.Equal("It is ok", WrtteSplitter.RegReplace("It's ok", "'s", " is", ref count));
        Assert.Equal(1, count);
        // Full-width and repeated spaces collapse to single spaces.
        Assert.Equal("a b c", WrtteSplitter.RegSpace("a　　b   c"));
    }
}
