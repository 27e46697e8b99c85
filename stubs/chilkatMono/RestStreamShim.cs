// TEMPORARY until branch stream is merged: the StreamObj members Rest reads and writes (to be deleted at the merge).
namespace ChilkatMono;
public sealed partial class StreamObj { public byte[] ReadChunk() => null; public void WriteBytes(byte[] b) { } public void WriteClose() { } public bool EndOfStream; }
