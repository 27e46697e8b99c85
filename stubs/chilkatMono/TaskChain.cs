// Stand-in for the vendor's native library chilkatMono-9_5_0: class TaskChain; hands the work to .NET.
namespace ChilkatMono;

public sealed partial class TaskChainObj : CkBase
{
    public readonly List<CkTask> Tasks = new();
    public bool StopOnFailedTask;
    /// <summary>0 empty, then as CkTask.Status.</summary>
    public volatile int Status;
    volatile bool cancel;
    string failure;
    CkTask current;
    readonly ManualResetEventSlim done = new(true);

    public bool Append(CkTask t)
    {
        if (t == null) throw new ArgumentException("no task given");
        lock (Tasks)
        {
            if (Status > 1) throw new InvalidOperationException("the chain has already run");
            Tasks.Add(t);
            Status = 1;
        }
        return true;
    }

    bool Start()
    {
        lock (Tasks)
        {
            if (Status != 1) throw new InvalidOperationException(Status == 0 ? "the chain has no task" : "the chain has already run");
            Status = 2;
            done.Reset();
        }
        return true;
    }

    public bool Run()
    {
        Start();
        ThreadPool.QueueUserWorkItem(_ => Exec());
        return true;
    }

    public bool RunSynchronously() => Start() && (Exec() ? true : throw new InvalidOperationException(failure));

    /// <summary>Runs the tasks one after the other; false when one failed or the chain was canceled.</summary>
    bool Exec()
    {
        Status = 3;
        bool ok = true;
        foreach (var t in Tasks)
        {
            if (cancel) break;
            current = t;
            bool success = t.Exec();
            ok &= success;
            if (!success) failure ??= $"task {t.Id} failed: {t.LastErrorText}";
            if (!success && StopOnFailedTask) { Status = 5; break; }
        }
        if (cancel) { foreach (var t in Tasks) t.Cancel(); Status = 4; }
        else if (Status == 3) Status = 6;
        done.Set();
        if (cancel) failure ??= "the chain was canceled";
        return ok && !cancel;
    }

    public bool Cancel()
    {
        if (Status >= 4) throw new InvalidOperationException("the chain has already finished");
        cancel = true;
        current?.Cancel();
        if (Status <= 1) { Status = 4; foreach (var t in Tasks) t.Cancel(); }
        return true;
    }

    public bool Wait(int ms) => done.Wait(ms <= 0 ? -1 : ms) ? true : throw new TimeoutException("the chain did not finish in time");
}

static unsafe class TaskChainApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_CreateW")] static IntPtr Create() => N.New(new TaskChainObj());
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getFinishedW")] static int getFinished(IntPtr p) => N.Obj<TaskChainObj>(p).Status >= 4 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getInertW")] static int getInert(IntPtr p) => N.Obj<TaskChainObj>(p).Status <= 1 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getLiveW")] static int getLive(IntPtr p) => N.Obj<TaskChainObj>(p).Status is 2 or 3 ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getNumTasksW")] static int getNumTasks(IntPtr p) => N.Obj<TaskChainObj>(p).Tasks.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_statusW")] static IntPtr status(IntPtr p) => N.Base(p).Ret(CkTask.StatusNames[N.Obj<TaskChainObj>(p).Status]);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getStatusIntW")] static int getStatusInt(IntPtr p) => N.Obj<TaskChainObj>(p).Status;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_getStopOnFailedTaskW")] static int getStopOnFailedTask(IntPtr p) => N.Obj<TaskChainObj>(p).StopOnFailedTask ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_putStopOnFailedTaskW")] static void putStopOnFailedTask(IntPtr p, int v) => N.Obj<TaskChainObj>(p).StopOnFailedTask = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_AppendW")] static int Append(IntPtr p, IntPtr task) => N.B<TaskChainObj>(p, o => o.Append(N.Ref<CkTask>(task)));
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_CancelW")] static int Cancel(IntPtr p) => N.B<TaskChainObj>(p, o => o.Cancel());
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_GetTaskW")] static IntPtr GetTask(IntPtr p, int index) => N.Out<TaskChainObj>(p, o => o.Tasks[index]);
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_RunW")] static int Run(IntPtr p) => N.B<TaskChainObj>(p, o => o.Run());
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_RunSynchronouslyW")] static int RunSynchronously(IntPtr p) => N.B<TaskChainObj>(p, o => o.RunSynchronously());
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_SleepMsW")] static void SleepMs(IntPtr p, int ms) => Thread.Sleep(Math.Max(ms, 0));
    [UnmanagedCallersOnly(EntryPoint = "CkTaskChainU_WaitW")] static int Wait(IntPtr p, int maxWaitMs) => N.B<TaskChainObj>(p, o => o.Wait(maxWaitMs));
}
