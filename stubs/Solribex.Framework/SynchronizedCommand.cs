// Stand-in for Solribex.Presentation.View's synchronized command: an ICommand that runs an action, and that
// with SkipIfRunning ignores a new call while the last one still runs.
using System.Windows.Input;

namespace Solribex.Presentation.View;

[Flags]
public enum SynchronizationBehavior
{
    Ignore = 0,
    TestAndSet = 1,
    SkipIfRunning = 2,
}

public class SynchronizedCommand : ICommand
{
    private readonly Action execute;
    private readonly SynchronizationBehavior behavior;
    private int running;

    public SynchronizedCommand(Action execute, SynchronizationBehavior behavior, bool canExecute = true)
    {
        this.execute = execute;
        this.behavior = behavior;
        Enabled = canExecute;
    }

    public bool Enabled { get; }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => Enabled;

    public void Execute(object? parameter)
    {
        var skip = behavior.HasFlag(SynchronizationBehavior.SkipIfRunning) || behavior.HasFlag(SynchronizationBehavior.TestAndSet);
        if (skip && Interlocked.Exchange(ref running, 1) == 1)
            return;
        try
        {
            execute();
        }
        finally
        {
            Volatile.Write(ref running, 0);
        }
    }
}
