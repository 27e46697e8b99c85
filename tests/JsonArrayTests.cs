using Xunit;

namespace Chilkat.Tests;

public class JsonArrayTests
{
    [Fact]
    public void LoadsReadsAndEmits()
    {
        var a = new Chilkat.JsonArray();
        Assert.True(a.Load("[\"x<y\", 42, 2.5, true, null, [1, 2], {\"k\": \"v\"}]"));
        Assert.Equal(7, a.Size);
        Assert.Equal(new[] { 1, 2, 2, 5, 6, 4, 3, -1 }, Enumerable.Range(0, 8).Select(a.TypeAt));
        Assert.Equal("x<y", a.StringAt(0));
        Assert.Equal(42, a.IntAt(1));
        Assert.Equal(2, a.IntAt(2));
        Assert.True(a.BoolAt(3));
        Assert.True(a.IsNullAt(4));
        Assert.False(a.IsNullAt(3));
        Assert.True(a.LastMethodSuccess);
        Assert.Equal("[1,2]", a.ArrayAt(5).Emit());
        Assert.NotNull(a.ObjectAt(6));
        Assert.Null(a.ObjectAt(5));
        Assert.Contains("not an object", a.LastErrorText);
        Assert.Equal("[\"x<y\",42,2.5,true,null,[1,2],{\"k\":\"v\"}]", a.Emit());
        a.EmitCompact = false;
        a.EmitCrlf = true;
        Assert.StartsWith("[\r\n  \"x<y\",\r\n", a.Emit());
    }

    [Fact]
    public void AddsSetsAndDeletesThroughViews()
    {
        var a = new Chilkat.JsonArray();
        Assert.True(a.AddStringAt(-1, "s"));
        Assert.True(a.AddIntAt(0, 7));
        Assert.True(a.AddBoolAt(-1, false));
        Assert.True(a.AddNullAt(-1));
        Assert.True(a.AddNumberAt(-1, "1.50"));
        Assert.True(a.AddArrayAt(-1));
        Assert.True(a.AddObjectAt(-1));
        Assert.True(a.ArrayAt(5).AddStringAt(-1, "inner"));
        Assert.Equal("[7,\"s\",false,null,1.50,[\"inner\"],{}]", a.Emit());
        Assert.True(a.SetStringAt(0, "t"));
        Assert.True(a.SetIntAt(1, 9));
        Assert.True(a.SetBoolAt(2, true));
        Assert.True(a.SetNumberAt(3, "-3e2"));
        Assert.True(a.SetNullAt(4));
        Assert.True(a.DeleteAt(6));
        Assert.Equal("[\"t\",9,true,-3e2,null,[\"inner\"]]", a.Emit());
        Assert.False(a.AddNumberAt(0, "12abc"));
        Assert.Contains("not a number", a.LastErrorText);
        Assert.False(a.SetIntAt(6, 1));
        Assert.Contains("out of range", a.LastErrorText);
        Assert.False(a.AddIntAt(8, 1));
        Assert.False(a.DeleteAt(-1));
        Assert.Equal(0, a.BoolAt(1) ? 1 : 0);
        Assert.False(a.LastMethodSuccess);
    }

    [Fact]
    public void LoadsAndEmitsThroughStringBuilder()
    {
        var sb = new Chilkat.StringBuilder();
        sb.Append("[1, \"two\"]");
        var a = new Chilkat.JsonArray();
        Assert.True(a.LoadSb(sb));
        var outSb = new Chilkat.StringBuilder();
        Assert.True(a.EmitSb(outSb));
        Assert.Equal("[1,\"two\"]", outSb.GetAsString());
        Assert.False(a.Load("{\"not\": \"an array\"}"));
        Assert.False(a.Load("[1,"));
        Assert.Equal(2, a.Size);
    }
}
