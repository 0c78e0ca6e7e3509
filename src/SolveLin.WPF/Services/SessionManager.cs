/*
 * Holds the logged-in Gebruiker and logs the user out after 30 minutes with no ResetIdleTimer
 * call. Every assignment to CurrentUser raises a change notification for IsUserLoggedIn and,
 * through OnCurrentUserChanged, starts or stops the idle timer. EnsureUserIsLoggedIn is the gate
 * for callers. It restarts the timer when a user is already set, and otherwise shows the login
 * dialog. The DispatcherTimer ticks on the dispatcher of the thread that built the manager.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using SolveLin.Core.Entities;
using Microsoft.Extensions.DependencyInjection;

namespace SolveLin.WPF.Services;

public partial class SessionManager : ObservableObject
{
    private readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// Taken from the provider on the first call that needs it, then reused.
    /// </summary>
    private IDialogService _dialogService;
    private readonly System.Windows.Threading.DispatcherTimer _idleTimer;

    public bool IsUserLoggedIn => CurrentUser != null;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsUserLoggedIn))]
    private Gebruiker _currentUser;

    public SessionManager(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
        _idleTimer = new System.Windows.Threading.DispatcherTimer
        {
            Interval = TimeSpan.FromMinutes(30) // Inactiviteitstimeout van 30 minuten
        };
        _idleTimer.Tick += IdleTimer_Tick;
    }

    private void IdleTimer_Tick(object sender, EventArgs e)
    {
        // Setting CurrentUser to null stops this repeating timer in OnCurrentUserChanged.
        Logout();
    }

    public void Login(Gebruiker gebruiker)
    {
        CurrentUser = gebruiker;
    }

    public void Logout()
    {
        CurrentUser = null;
    }

    public void ResetIdleTimer()
    {
        if (IsUserLoggedIn)
        {
            // Stopping and then starting restarts the interval, so the 30 minutes count from the
            // latest activity.
            _idleTimer.Stop();
            _idleTimer.Start();
        }
    }

    public bool EnsureUserIsLoggedIn()
    {
        if (IsUserLoggedIn)
        {
            ResetIdleTimer();
            return true;
        }

        if(_dialogService == null)
        {
            _dialogService = _serviceProvider.GetRequiredService<IDialogService>();
        }
            
        // A null result leaves the session logged out and returns false.
        var user = _dialogService.ShowLoginDialog();
        if (user != null)
        {
            Login(user);
            return true;
        }

        return false;
    }

    partial void OnCurrentUserChanged(Gebruiker value)
    {
        if (value != null)
        {
            _idleTimer.Start();
        }
        else
        {
            _idleTimer.Stop();
        }
    }
}
