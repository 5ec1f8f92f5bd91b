/*
 * Checks StringConverter's code-to-label helpers and its half-width/full-width conversions.
 */
using System.Collections.Generic;
using WriteConvert;
using Xunit;

public class StringConverterTests
{
    [Fact]
    public void CodesBecomeLabelsAndUnknownCodesBecomeEmpty()
    {
        // The test expects surrounding spaces to be ignored and an int 0 to act like "0". Any
        // other code, and null, gives an empty string.
        Assert.Equal("是", StringConverter.ConvertToState(" 1 "));
        Assert.Equal("否", StringConverter.ConvertToState(0));
        Assert.Equal("", StringConverter.ConvertToState("2"));
        Assert.Equal("", StringConverter.ConvertToState(null));
        Assert.Equal("考试", StringConverter.ConvertToExerType("1"));
        Assert.Equal("已发布", StringConverter.ConvertToPublish("1"));
        Assert.Equal("", StringConverter.IsNull(null));
    }

    [Fact]
    public void WidthConversionRoundTripsAndCountsChangedCharacters()
    {
        int sbc;
        // "A b" widens to three full-width characters, with the space becoming U+3000, and the
        // count is 3. ToDBC narrows them back, leaves 中 unchanged and uncounted, and lists each
        // character it changed.
        string wide = StringConverter.ToSBC("A b", out sbc);
        Assert.Equal("\uFF21\u3000\uFF42", wide);
        Assert.Equal(3, sbc);
        int dbc;
        List<string> changed;
        Assert.Equal("A b中", StringConverter.ToDBC(wide + "中", out dbc, out changed));
        Assert.Equal(3, dbc);
        Assert.Equal(new[] { "A", " ", "b" }, changed);
    }
}
