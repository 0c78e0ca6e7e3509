/*
 * Lets PasswordBox.Password take part in two-way binding through the attached string property
 * BoundPassword. A property change writes the new text into the box, and the box's PasswordChanged
 * handler writes typed text back into the property. A static flag stops that write-back from being
 * copied into the box again. The handler is hooked inside the property callback, so a box reports
 * typing only after BoundPassword has changed at least once.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolveLin.WPF.Helpers
{
    public static class PasswordBoxHelper
    {
        // Beschermt tegen oneindige lussen bij twee-weg binding
        private static bool _isUpdating;

        public static readonly DependencyProperty BoundPasswordProperty =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxHelper),
                new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

        public static string GetBoundPassword(DependencyObject d)
        {
            return (string)d.GetValue(BoundPasswordProperty);
        }

        public static void SetBoundPassword(DependencyObject d, string value)
        {
            d.SetValue(BoundPasswordProperty, value);
        }

        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PasswordBox passwordBox) return;

            // Verwijder tijdelijk de handler voor 'PasswordChanged' om een eindeloze lus te voorkomen
            passwordBox.PasswordChanged -= HandlePasswordChanged;

            string? nieuwWachtwoord = (string?)e.NewValue;

            if (!_isUpdating)
            {
                if (passwordBox.Password != nieuwWachtwoord)
                {
                    passwordBox.Password = nieuwWachtwoord;
                }
            }

            // Removing the handler first and then adding it means repeated callbacks leave exactly
            // one subscription on the box.
            passwordBox.PasswordChanged += HandlePasswordChanged;
        }

        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is PasswordBox passwordBox)
            {
                _isUpdating = true;
                SetBoundPassword(passwordBox, passwordBox.Password);
                _isUpdating = false;
            }
        }
    }
}
