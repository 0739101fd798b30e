// Stands in for Microsoft.Bcl.Async's TaskEx (package not served): the Run overloads the
// programs call, on Task.Run of .NET 4.5+.
namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task Run(Action action) { return Task.Run(action); }

        public static Task<TResult> Run<TResult>(Func<TResult> function) { return Task.Run(function); }

        public static Task Run(Func<Task> function) { return Task.Run(function); }

        public static Task<TResult> Run<TResult>(Func<Task<TResult>> function) { return Task.Run(function); }
    }
}
