/*
 * Polls network connectivity five seconds after startup and again after each successful check,
 * through one-shot timers that CheckConnection reschedules. While offline it shows an alert and
 * rechecks once the alert is dismissed, and after recovery it rebuilds the main page.
 */
using Complexo.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Complexo
{
    public partial class App : Application
    {
        private bool isNotification;
        private bool hasInternetFailed;

        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
            StartCountDown(5);
        }

        protected override void OnStart()
        {
         

        }

        protected override void OnSleep()
        {
          
        }

        protected override void OnResume()
        {
 
        }

        private void StartCountDown(int howMuchSeconds)
        {
            Device.StartTimer(TimeSpan.FromSeconds(howMuchSeconds), delegate
            {
                CheckConnection();
                // Returning false makes the timer fire once, so repeats come only from
                // CheckConnection calling StartCountDown again.
                return false;
            });
        }

        private async void CheckConnection()
        {
            if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                hasInternetFailed = true;
                await MainPage.DisplayAlert("Sem conexão à Internet", "Não conseguimos detectar ligação à internet por favor verifique a sua ligação e tente novamente.", "Tentar Novamente");
                // Rechecks immediately after dismissal with no delay, so the alert keeps
                // reappearing until a connection is detected.
                CheckConnection();
            }
            else
            {
                if (isNotification)
                {
                    // Polling stops here because no new timer is started.
                    return;
                }

                if (hasInternetFailed)
                {
                    // A fresh MainPage is created only on the first connected check after a
                    // failure.
                    MainPage = new MainPage();
                    hasInternetFailed = false;
                }
                StartCountDown(5);
            }
        }


    }
}
