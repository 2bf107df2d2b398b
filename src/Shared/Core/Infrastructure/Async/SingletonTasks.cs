using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Core.Infrastructure.Async
{
    /// <summary>
    /// Runs at most one task per key: while a task of that key is running, callers share it.
    /// </summary>
    public static class SingletonTasks
    {
        private static readonly Dictionary<string, Task> Running = new Dictionary<string, Task>();

        public static Task GetOrCreate(string key, Func<Task> create)
        {
            lock (Running)
            {
                if (Running.TryGetValue(key, out var running) && !running.IsCompleted)
                {
                    return running;
                }

                var task = create();
                Running[key] = task;
                return task;
            }
        }
    }
}
