// Stand-in for the Solribex framework's root types: the empty marker `Void` that screens pass as a generic
// argument, and `WithSync()`, which awaits a task back on the caller's synchronization context.
namespace Solribex;

/// <summary>Marks a generic argument that carries nothing.</summary>
public sealed class Void
{
}

public static class TaskSyncExtensions
{
    public static System.Runtime.CompilerServices.ConfiguredTaskAwaitable WithSync(this Task task) => task.ConfigureAwait(true);

    public static System.Runtime.CompilerServices.ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> task) => task.ConfigureAwait(true);
}
