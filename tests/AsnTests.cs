using System.Formats.Asn1;
using Xunit;

namespace Chilkat.Tests;

public class AsnTests
{
    [Fact]
    public void ParsesAndWalksACertificate()
    {
        var asn = new Asn();
        Assert.True(asn.LoadBinary(TestCerts.CaCert.RawData));
        Assert.Equal("sequence", asn.Tag);
        Assert.Equal(3, asn.NumSubItems);
        var tbs = asn.GetSubItem(0);
        var version = tbs.GetSubItem(0);
        Assert.Equal("contextSpecific", version.Tag);
        Assert.Equal(0, version.TagValue);
        Assert.True(version.Constructed);
        Assert.Equal(2, version.GetSubItem(0).IntValue);
        Assert.Equal("1.2.840.113549.1.1.11", tbs.GetSubItem(2).GetSubItem(0).ContentStr);
        var cn = tbs.GetSubItem(5).GetSubItem(0).GetSubItem(0);
        Assert.Equal("Test CA", cn.GetSubItem(1).ContentStr);
        Assert.Equal(Convert.ToBase64String(TestCerts.CaCert.RawData), asn.GetEncodedDer("base64"));
        Assert.Null(asn.GetSubItem(3));
        Assert.Contains("out of range", asn.LastErrorText);
        Assert.True(asn.LoadEncoded(Convert.ToHexString(TestCerts.CaCert.RawData), "hex"));
        Assert.False(asn.LoadEncoded("3005", "hex"));
        string path = TestCerts.Temp("c.der");
        Assert.True(asn.WriteBinaryDer(path));
        Assert.True(new Asn().LoadBinaryFile(path));
    }

    [Fact]
    public void BuildsAndEditsItems()
    {
        var asn = new Asn();
        Assert.True(asn.AppendInt(-129));
        Assert.True(asn.AppendBigInt("FF01", "hex"));
        Assert.True(asn.AppendBool(true));
        Assert.True(asn.AppendNull());
        Assert.True(asn.AppendOid("2.5.4.3"));
        Assert.True(asn.AppendOctets("AQI=", "base64"));
        Assert.True(asn.AppendBits("0F", "hex"));
        Assert.True(asn.AppendString("printable", "Hello"));
        Assert.False(asn.AppendString("printable", "no@at"));
        Assert.True(asn.AppendTime("utc", "2024-01-02T03:04:05Z"));
        Assert.True(asn.AppendContextPrimitive(1, "abc", "ascii"));
        Assert.True(asn.AppendContextConstructed(2));
        var set = asn.AppendSetR();
        Assert.True(set.AppendInt(7));
        Assert.True(set.AppendSequence2());
        Assert.True(set.AppendInt(8));

        var outer = new AsnReader(new Asn().GetBinaryDer(), AsnEncodingRules.DER);
        Assert.False(outer.ReadSequence().HasData);
        var r = new AsnReader(asn.GetBinaryDer(), AsnEncodingRules.DER).ReadSequence();
        Assert.Equal(-129, (int)r.ReadInteger());
        Assert.Equal(0xFF01, (int)r.ReadInteger());
        Assert.True(r.ReadBoolean());
        r.ReadNull();
        Assert.Equal("2.5.4.3", r.ReadObjectIdentifier());
        Assert.Equal(new byte[] { 1, 2 }, r.ReadOctetString());
        Assert.Equal(new byte[] { 0x0F }, r.ReadBitString(out _));
        Assert.Equal("Hello", r.ReadCharacterString(UniversalTagNumber.PrintableString));
        Assert.Equal(new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero), r.ReadUtcTime());
        Assert.Equal("abc"u8.ToArray(), r.ReadOctetString(new Asn1Tag(TagClass.ContextSpecific, 1)));
        Assert.False(r.ReadSequence(new Asn1Tag(TagClass.ContextSpecific, 2)).HasData);
        var inSet = r.ReadSetOf();
        Assert.Equal(7, (int)inSet.ReadInteger());
        Assert.Equal(8, (int)inSet.ReadSequence().ReadInteger()); // AppendSequence2 moved the handle into the new SEQUENCE

        // edits through sub-item handles change the shared tree
        var root = new Asn();
        root.AppendInt(1);
        root.AppendString("utf8", "x");
        root.GetSubItem(0).IntValue = 300;
        root.GetLastSubItem().ContentStr = "grüß";
        Assert.Equal("grüß", root.GetSubItem(1).ContentStr);
        Assert.True(root.GetSubItem(0).SetEncodedContent("05", "hex"));
        Assert.Equal(5, root.GetSubItem(0).IntValue);
        Assert.True(root.DeleteSubItem(1));
        Assert.False(root.DeleteSubItem(1));
        Assert.Equal("3003020105", root.GetEncodedDer("hex"));
        Assert.Equal("020105", root.GetEncodedContent("hex"));
        Assert.False(root.GetSubItem(0).AppendInt(2));
        var item = root.GetSubItem(0);
        Assert.False(item.AppendNull());
        Assert.Contains("not constructed", item.LastErrorText);
    }


    [Fact]
    public void XmlRoundTrip()
    {
        var asn = new Asn();
        asn.LoadBinary(TestCerts.Leaf.RawData);
        string xml = asn.AsnToXml();
        Assert.Contains("<oid>1.2.840.113549.1.1.11</oid>", xml);
        Assert.Contains("<contextSpecific tag=\"0\" constructed=\"1\">", xml);
        var back = new Asn();
        Assert.True(back.LoadAsnXml(xml));
        Assert.Equal(TestCerts.Leaf.RawData, back.GetBinaryDer());
        Assert.False(back.LoadAsnXml("<sequence><whatever/></sequence>"));
        Assert.Contains("unknown ASN.1 element", back.LastErrorText);
    }
}
