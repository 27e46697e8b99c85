// The library as a caller uses it: a StringBuilder fed from the command line, encoded and decoded,
// then a TaskChain that compresses the text in the background with three algorithms.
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

var chain = new Chilkat.TaskChain();
var algorithms = new[] { "deflate", "zlib", "bzip2" };
foreach (var alg in algorithms)
{
    var zip = new Chilkat.Compression { Algorithm = alg, EncodingMode = "base64" };
    chain.Append(zip.CompressStringENCAsync(text));
}
chain.Run();
chain.Wait(10000);
Console.WriteLine($"chain:   {chain.Status}, {chain.NumTasks} tasks");
for (int i = 0; i < chain.NumTasks; i++)
    Console.WriteLine($"{algorithms[i],-8} {chain.GetTask(i).Finish()}");
return 0;
