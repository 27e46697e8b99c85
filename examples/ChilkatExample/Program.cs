// The library as a caller uses it: a StringBuilder fed from the command line, encoded and decoded.
// Usage: ChilkatExample "text" [encoding]
string text = args.Length > 0 ? args[0] : "Hello, world";
string encoding = args.Length > 1 ? args[1] : "base64";

var sb = new Chilkat.StringBuilder();
sb.Append(text);
Console.WriteLine($"text:    {sb.GetAsString()} ({sb.Length} chars)");
if (!sb.Encode(encoding, "utf-8"))
{
    Console.WriteLine($"encode:  failed, unknown encoding '{encoding}'");
    return 1;
}
Console.WriteLine($"{encoding}: {sb.GetAsString()}");
sb.Decode(encoding, "utf-8");
Console.WriteLine($"decoded: {sb.GetAsString()}");
return 0;
