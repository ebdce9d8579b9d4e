/*
 * Calls DataFormat's parsing, padding, rounding and date helpers directly, without a host. On
 * input they cannot handle, the helpers are expected to return 0, an empty string or null rather
 * than throw. The constructor sets the invariant culture so decimal points and month names parse
 * and print the same way on any machine.
 */
using System.Globalization;
using PritaVio.Common;

namespace PRITAVIO.Tests;

public class DataFormatTests
{
    public DataFormatTests() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

    [Fact]
    public void ParsingFallsBackToZero()
    {
        // 256 does not fit in a byte, so the result falls back to 0.
        Assert.Equal(0, DataFormat.TextToByte("256"));
        Assert.Equal(12, DataFormat.TextToByte("12"));
        Assert.Equal(0m, DataFormat.TextToDecimal("abc"));
        Assert.Equal(2.5m, DataFormat.TextToDecimal("2.5"));
        Assert.Equal(0d, DataFormat.TextToDouble(null!));
        // "1.5" is not an integer string, so it gives 0.
        Assert.Equal(0, DataFormat.TextToInt("1.5"));
        Assert.Equal(42, DataFormat.TextToInt("42"));
    }

    [Fact]
    public void LeftStringPadsCutsAndTrims()
    {
        Assert.Equal("ab  ", DataFormat.LeftString("ab", 4, false));
        Assert.Equal("ab", DataFormat.LeftString("ab", 4, true));
        Assert.Equal("abc", DataFormat.LeftString("abcdef", 3, false));
        Assert.Equal("    ", DataFormat.LeftString(null!, 4, false));
    }

    [Fact]
    public void DecimalTextAndRoundingByPrecision()
    {
        Assert.Equal("2.35", DataFormat.DecimalToText(2.345m, 2));
        // 2.5 at precision 0 gives 3, rounding the midpoint away from zero.
        Assert.Equal("3", DataFormat.DecimalToText(2.5m, 0));
        // Precision 5 gives empty text here, and precision 7 below gives 0 from rounding.
        Assert.Equal("", DataFormat.DecimalToText(1m, 5));
        Assert.Equal("", DataFormat.DecimalToText(null, 2));
        Assert.Equal(2.35m, DataFormat.DecimalRound(2.345m, 2));
        Assert.Equal(0m, DataFormat.DecimalRound(2.345m, 7));
        Assert.Equal(0m, DataFormat.DecimalRound(null, 1));
    }

    [Fact]
    public void DatesParseAndFormat()
    {
        Assert.Equal(new DateTime(2024, 3, 5), DataFormat.StringToDateFormat("05/03/2024"));
        Assert.Null(DataFormat.StringToDateFormat("not a date"));
        Assert.Null(DataFormat.StringToDateFormat(""));
        Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), DataFormat.StringyyyyMMddToDateTime("20240305 14:30"));
        // Without a time part, this parser returns null.
        Assert.Null(DataFormat.StringyyyyMMddToDateTime("20240305"));
        Assert.Equal("05/03/2024", DataFormat.StringDateToFormatddmmyyyy("20240305"));
        Assert.Equal("05/Mar/2024", DataFormat.DateToFormatddMMMyyyy(new DateTime(2024, 3, 5)));
        Assert.Equal("", DataFormat.DateToFormatddmmyyyy((DateTime?)null));
        Assert.Equal("05/03/2024 14:30:09", DataFormat.DateNullToFormatddmmyyyyTimeHHmmss(new DateTime(2024, 3, 5, 14, 30, 9)));
        Assert.Equal("14:30", DataFormat.TimeHHmmss(new DateTime(2024, 3, 5, 14, 30, 9)));
        Assert.True(DataFormat.IsMobilePhoneNumber("+60123456789"));
        // An international +60 number passes, while a local number with a dash fails.
        Assert.False(DataFormat.IsMobilePhoneNumber("012-3456789"));
    }
}
