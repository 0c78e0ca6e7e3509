// Test stand-in for the one WPF type that the view model sources compiled here use: the session's
// idle timer, which never ticks in a test.
namespace System.Windows.Threading;

public class DispatcherTimer
{
    public TimeSpan Interval { get; set; }
    public event EventHandler? Tick;
    public void Start() { }
    public void Stop() { }
}
