using Xunit;

namespace Chilkat.Tests;

public class StringBuilderTests
{
    [Fact]
    public void AppendsEncodesAndDecodes()
    {
        var sb = new Chilkat.StringBuilder();
        Assert.True(sb.Append("Hello"));
        Assert.True(sb.AppendInt(42));
        Assert.Equal("Hello42", sb.GetAsString());
        Assert.True(sb.Encode("base64", "utf-8"));
        Assert.Equal("SGVsbG80Mg==", sb.GetAsString());
        Assert.True(sb.Decode("base64", "utf-8"));
        Assert.Equal("Hello42", sb.GetAsString());
        Assert.False(sb.Encode("no-such-encoding", "utf-8"));
        Assert.False(sb.LastMethodSuccess);
    }
}
