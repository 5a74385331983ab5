using System;
using Windows.ApplicationModel;

// Queries, enables or disables this package's startup task and prints its resulting state.
static class StartupTaskHelper
{
    const string TaskId = "MeerkatStartup";

    // Arg "state" (default)=query; "enable"=RequestEnableAsync; "disable"=Disable.
    // Exit code 0=success (state printed to stdout), 1=error (message printed to stderr).
    static int Main(string[] args)
    {
        string mode = args.Length > 0 ? args[0] : "state";
        try
        {
            StartupTask task = StartupTask.GetAsync(TaskId).AsTask().Result;
            // Any other mode, including an unrecognised one, only queries and prints the state.
            if (mode == "enable")
            {
                task.RequestEnableAsync().AsTask().Wait();
            }
            else if (mode == "disable")
            {
                task.Disable();
            }
            Console.WriteLine(task.State);
            return 0;
        }
        catch (Exception e)
        {
            // Result and Wait wrap failures in an AggregateException, so the inner exception holds
            // the message worth printing.
            Exception detail = e.InnerException ?? e;
            Console.Error.WriteLine(detail.Message);
            return 1;
        }
    }
}
