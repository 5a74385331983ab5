// Stand-in for Windows' startup-task API: a task's state is a file in the folder STARTUP_TASKS names.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Windows.ApplicationModel
{
    public enum StartupTaskState
    {
        Disabled,
        Enabled
    }

    public class StartupTask(string path)
    {
        public StartupTaskState State =>
            Enum.Parse<StartupTaskState>(File.Exists(path) ? File.ReadAllText(path) : "Disabled");

        // The work runs in the task, so a failure reaches the caller wrapped, as Windows' does.
        public static Task<StartupTask> GetAsync(string taskId) => Task.Run(() => new StartupTask(Path.Combine(
            Environment.GetEnvironmentVariable("STARTUP_TASKS") ?? throw new Exception("STARTUP_TASKS is not set"), taskId)));

        public Task<StartupTaskState> RequestEnableAsync() => Task.Run(() =>
        {
            File.WriteAllText(path, "Enabled");
            return State;
        });

        public void Disable() => File.WriteAllText(path, "Disabled");
    }

    public static class TaskExtensions
    {
        public static Task<T> AsTask<T>(this Task<T> task) => task;
    }
}
