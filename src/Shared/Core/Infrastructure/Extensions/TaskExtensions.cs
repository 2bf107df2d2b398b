using System.Threading.Tasks;
using Shared.Core.Infrastructure.Logging;

namespace Shared.Core.Infrastructure.Extensions
{
    /// <summary>
    /// Lets a task run on unobserved: a failure is logged.
    /// </summary>
    public static class TaskExtensions
    {
        public static void LogAndContinueOnFaulted(this Task task)
        {
            task.ContinueWith(t => Logger.Instance.LogError("Task", t.Exception.GetBaseException()), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
