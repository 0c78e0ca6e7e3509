/*
 * Backs the login dialog: lists all users by first name, and Inloggen requires a picked user and a
 * matching PIN, setting Foutmelding on either failure. Success records the user in
 * IngelogdeGebruiker and raises DialogGesloten, which DialogService watches to close the window;
 * Annuleren closes it without a user.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SolveLin.Core.Entities;
using SolveLin.Data.DataAccess;

namespace SolveLin.WPF.ViewModels
{
    public partial class LoginViewModel : ObservableObject
    {
        public ObservableCollection<Gebruiker> Gebruikers { get; } = new();

        [ObservableProperty]
        private Gebruiker? _geselecteerdeGebruiker;

        /// <summary>
        /// Starts as null rather than empty, so the first binding update hooks PasswordBoxHelper
        /// to the box.
        /// </summary>
        [ObservableProperty]
        private string? _pincode;

        [ObservableProperty]
        private string? _foutmelding;

        [ObservableProperty]
        private bool _dialogGesloten;

        public Gebruiker? IngelogdeGebruiker { get; private set; }

        public LoginViewModel(INexusDbContextFactory contextFactory)
        {
            // Users are read once when the dialog opens; the context is disposed at the end of the
            // constructor.
            using var db = contextFactory.CreateDbContext();
            foreach (var g in db.Gebruikers.OrderBy(g => g.Voornaam).ToList())
            {
                Gebruikers.Add(g);
            }
        }

        [RelayCommand]
        private void Inloggen()
        {
            if (GeselecteerdeGebruiker == null)
            {
                Foutmelding = "Kies eerst een gebruiker.";
                return;
            }

            // The PIN is compared with PincodeHash as it is stored.
            if (Pincode != GeselecteerdeGebruiker.PincodeHash)
            {
                Foutmelding = "De pincode is niet juist.";
                return;
            }

            // Set before DialogGesloten, because raising that closes the window and the caller
            // then reads this property.
            IngelogdeGebruiker = GeselecteerdeGebruiker;
            DialogGesloten = true;
        }

        [RelayCommand]
        private void Annuleren()
        {
            DialogGesloten = true;
        }
    }
}
