/*
 * Watches network changes on behalf of a MainPage and reports the result to it through
 * ShowHideConnectivity. The constructor hooks the plugin's static ConnectivityChanged event to
 * CheckConnection, which can also be called directly. Both paths record the outcome in
 * NavigatorService.ConnectivityBroken before telling the page.
 */
using App.Services;
using Plugin.Connectivity;
using System;
using System.Threading.Tasks;

namespace App.Controls
{
    public class ConnectivityChecker
    {
        #region Property
        public MainPage MainView { get; set; }
        #endregion

        #region Costruttore
        public ConnectivityChecker(MainPage view)
        {
            try
            {
                MainView = view;
                CrossConnectivity.Current.ConnectivityChanged -= Connectivity_ConnectivityChanged; // unsubscribe
                CrossConnectivity.Current.ConnectivityChanged += Connectivity_ConnectivityChanged; //subscribe
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Metodi
        public void CheckConnection()
        {
            try
            {
                // On platforms without connectivity support nothing is updated, and the previous
                // state stays.
                if (CrossConnectivity.IsSupported)
                {
                    // Copying MainView into a local lets the background task use the page that was
                    // set when the check began.
                    MainPage view = MainView;
                    if (view != null)
                    {
                        if (CrossConnectivity.Current.IsConnected)
                        {
                            Task.Run(async () =>
                            {
                                // A network connection alone is not enough: the host at
                                // ParameterService.URL_ROOT must answer on port 80 within 5000 ms,
                                // or the connection counts as broken. The method returns before
                                // this check finishes, and the result is applied from the
                                // background thread.
                                bool isRemoteReachable = await CrossConnectivity.Current.IsRemoteReachable(ParameterService.URL_ROOT, 80, 5000);
                                NavigatorService.ConnectivityBroken = !isRemoteReachable;
                                view.ShowHideConnectivity(!isRemoteReachable);
                            });
                        }
                        else
                        {
                            NavigatorService.ConnectivityBroken = true;
                            view.ShowHideConnectivity(true); // !IsConnected
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Eventi
        private void Connectivity_ConnectivityChanged(object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs e)
        {
            try
            {
                CheckConnection();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
