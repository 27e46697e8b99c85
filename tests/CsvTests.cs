using Xunit;

namespace Chilkat.Tests;

public class CsvTests
{
    [Fact]
    public void LoadsWithHeaderEditsAndSaves()
    {
        var csv = new Chilkat.Csv { HasColumnNames = true };
        Assert.True(csv.LoadFromString("name,city,age\r\nAnn,\"Oslo, NO\",31\nbob,\"say \"\"hi\"\"\",7\n\n"));
        Assert.Equal(2, csv.NumRows);
        Assert.Equal(3, csv.NumColumns);
        Assert.Equal("city", csv.GetColumnName(1));
        Assert.Equal(2, csv.GetIndex("age"));
        Assert.Equal("Oslo, NO", csv.GetCell(0, 1));
        Assert.Equal("say \"hi\"", csv.GetCellByName(1, "city"));
        Assert.True(csv.SetCellByName(1, "age", "8"));
        Assert.True(csv.SetCell(2, 0, "Cy"));
        Assert.Equal(3, csv.NumRows);
        Assert.Equal(1, csv.GetNumCols(2));
        Assert.Equal("", csv.GetCell(2, 2));
        Assert.True(csv.SortByColumn("name", true, false));
        Assert.Equal("bob", csv.GetCell(1, 0));
        Assert.True(csv.SortByColumn("name", true, true));
        Assert.Equal("bob", csv.GetCell(2, 0));
        Assert.True(csv.RowMatches(0, "*slo*", true));
        Assert.False(csv.RowMatches(0, "*SLO*", true));
        Assert.True(csv.RowMatches(0, "*SLO*", false));
        Assert.True(csv.DeleteColumnByName("age"));
        Assert.True(csv.DeleteRow(1));
        Assert.True(csv.SetColumnName(0, "who"));
        csv.Crlf = false;
        Assert.Equal("who,city\nAnn,\"Oslo, NO\"\nbob,\"say \"\"hi\"\"\"\n", csv.SaveToString());
    }

    [Fact]
    public void DelimiterTrimEscapesAndFiles()
    {
        var csv = new Chilkat.Csv { Delimiter = ";", AutoTrim = true, EscapeBackslash = true };
        Assert.True(csv.LoadFromString(" a ; \"b;c\" ;d\\;e\nx"));
        Assert.Equal(new[] { "a", "b;c", "d;e" }, Enumerable.Range(0, 3).Select(c => csv.GetCell(0, c)));
        Assert.Equal(3, csv.NumColumns);
        Assert.Equal(1, csv.GetNumCols(1));
        string path = Path.Combine(Path.GetTempPath(), "csvtest-" + Guid.NewGuid() + ".csv");
        Assert.True(csv.SetCell(1, 1, "ü\\"));
        Assert.True(csv.SaveFile2(path, "iso-8859-1"));
        Assert.Equal(0xFC, File.ReadAllBytes(path)[^5]);
        var back = new Chilkat.Csv { Delimiter = ";", EscapeBackslash = true };
        Assert.True(back.LoadFile2(path, "iso-8859-1"));
        Assert.Equal("ü\\", back.GetCell(1, 1));
        Assert.True(back.SaveFile(path));
        Assert.True(back.LoadFile(path));
        Assert.Equal("b;c", back.GetCell(0, 1));
        File.Delete(path);
    }

    [Fact]
    public void ErrorPaths()
    {
        var csv = new Chilkat.Csv { HasColumnNames = true };
        Assert.False(csv.LoadFile(Path.Combine(Path.GetTempPath(), "no-such-" + Guid.NewGuid() + ".csv")));
        Assert.False(csv.LoadFromString("a,b\n\"open"));
        Assert.Contains("not closed", csv.LastErrorText);
        Assert.True(csv.LoadFromString("a,b\n1,2"));
        Assert.Equal(-1, csv.GetIndex("zz"));
        Assert.Null(csv.GetCellByName(0, "zz"));
        Assert.Null(csv.GetCell(5, 0));
        Assert.Null(csv.GetCell(0, 2));
        Assert.False(csv.SetCell(-1, 0, "x"));
        Assert.False(csv.DeleteColumn(2));
        Assert.False(csv.SortByColumn("zz", true, true));
        Assert.False(csv.LoadFile2(Path.GetTempFileName(), "no-such-charset"));
    }
}
