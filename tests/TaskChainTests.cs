using Xunit;

namespace Chilkat.Tests;

// Tasks come from any class's ...Async method; here Compression's, on base64 text.
public class TaskChainTests
{
    static Compression Zlib() => new Compression { Algorithm = "zlib", EncodingMode = "base64" };

    [Fact]
    public void RunsTasksInOrderAndGivesTheirResults()
    {
        var zip = Zlib();
        var chain = new TaskChain();
        Assert.True(chain.Inert);
        Assert.True(chain.Append(zip.CompressStringENCAsync("first")) && chain.Append(zip.CompressStringENCAsync("second")));
        Assert.Equal(2, chain.NumTasks);
        Assert.Equal("loaded", chain.Status);
        Assert.True(chain.RunSynchronously());
        Assert.True(chain.Finished && !chain.Live && !chain.Inert);
        Assert.Equal("completed", chain.Status);
        string packed = (string)chain.GetTask(1).Finish();
        Assert.Equal("second", zip.DecompressStringENC(packed));
        Assert.Null(chain.GetTask(2));
        Assert.False(chain.Append(zip.CompressStringENCAsync("late")));
        Assert.False(chain.RunSynchronously());
        Assert.False(new TaskChain().Run());
    }

    [Fact]
    public void RunsInTheBackgroundAndWaits()
    {
        var zip = Zlib();
        int done = 0;
        Compression.TaskIdCompleted cb = id => Interlocked.Increment(ref done);
        zip.setTaskIdCompletedCb(cb);
        var chain = new TaskChain();
        for (int i = 0; i < 5; i++) chain.Append(zip.CompressStringENCAsync(new string('x', 200000)));
        Assert.True(chain.Run());
        Assert.True(chain.Wait(10000));
        Assert.Equal(6, chain.StatusInt);
        Assert.Equal(5, done);
        GC.KeepAlive(cb);
    }

    [Fact]
    public void StopsOnAFailedTaskOrWhenCanceled()
    {
        var zip = Zlib();
        var chain = new TaskChain { StopOnFailedTask = true };
        chain.Append(zip.CompressStringENCAsync("ok"));
        chain.Append(zip.DecompressStringENCAsync("this is not zlib data"));
        chain.Append(zip.CompressStringENCAsync("never"));
        Assert.False(chain.RunSynchronously());
        Assert.Equal("aborted", chain.Status);
        Assert.Contains("DecompressStringENC", chain.LastErrorText);

        var tolerant = new TaskChain();
        tolerant.Append(zip.DecompressStringENCAsync("this is not zlib data"));
        tolerant.Append(zip.CompressStringENCAsync("still runs"));
        Assert.False(tolerant.RunSynchronously());
        Assert.Equal("completed", tolerant.Status);
        Assert.Equal("still runs", zip.DecompressStringENC((string)tolerant.GetTask(1).Finish()));

        var canceled = new TaskChain();
        canceled.Append(zip.CompressStringENCAsync("x"));
        Assert.True(canceled.Cancel());
        Assert.Equal("canceled", canceled.Status);
        Assert.False(canceled.Run());
        Assert.False(canceled.Cancel());
        Assert.Null(canceled.GetTask(0).Finish());
    }

    [Fact]
    public void TaskRunsOnceAndFinishWaits()
    {
        var zip = Zlib();
        Task t = zip.CompressStringENCAsync("abc");
        Assert.True(t.Run());
        Assert.False(t.Run());
        Assert.Equal("abc", zip.DecompressStringENC((string)t.Finish()));
        Assert.Equal("abc", zip.DecompressStringENC((string)zip.CompressStringENCAsync("abc").Finish()));
    }
}
