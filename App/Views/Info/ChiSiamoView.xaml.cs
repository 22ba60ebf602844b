/*
 * Shows a company-information panel whose labels are filled from ParameterService values when the
 * view is built. A back handler asks the navigator to go back, and a share handler sends the
 * displayed text plus the web root address to the platform share sheet. The constructor, handlers
 * and binding method each catch exceptions and pass them to App.ManageException instead of letting
 * them propagate.
 */
using App.Interfaces;
using Xamarin.Essentials;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;

namespace App.Views.Info
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChiSiamoView : ContentView, IView
    {
        #region COSTRUTTORI

        public ChiSiamoView()
        {
            try
            {
                InitializeComponent();
                // InitView has to run after InitializeComponent, because BindView writes to the
                // named labels that InitializeComponent creates.
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            try
            {
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region EVENTI

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                Services.NavigatorService.AsyncExecute(() => Services.NavigatorService.GoBack(), 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region METODI

        public void Select()
        {
            try
            {
                // Selecting this view asks the navigator to select the "Conto" entry.
                Services.NavigatorService.Select("Conto");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region METODI IVIEW

        public Task BindView()
        {
            try
            {
                // The title and six rows are copied once, at construction; later changes to
                // ParameterService reach the labels only if BindView is called again.
                lblTitle.Text = Services.ParameterService.TitoloAzienda;
                lblRow1.Text = Services.ParameterService.IndirizzoAzienda;
                lblRow2.Text = Services.ParameterService.IscrizioneREA;
                lblRow3.Text = Services.ParameterService.RegistroImpresa;
                lblRow4.Text = Services.ParameterService.PartitaIVA;
                lblRow5.Text = Services.ParameterService.CapitaleSociale;
                lblRow6.Text = Services.ParameterService.NumeroConcessione;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        public void ResetView()
        {

        }

        public void UpdateView()
        {

        }

        #endregion

        #region CONDIVIDI

        private async void ShareChiSiamo(object sender, EventArgs e)
        {
            try
            {
                // The text is built from the labels rather than from ParameterService, so it
                // matches what is on screen; each of the seven lines, the last included, ends with
                // a newline.
                string text = lblTitle.Text + "\n" + lblRow1.Text + "\n" + lblRow2.Text + "\n" + lblRow3.Text + "\n" + lblRow4.Text + "\n" + lblRow5.Text + "\n" + lblRow6.Text + "\n";
                string uri = Services.ParameterService.UrlWebRoot;

                // Because the share call is awaited inside the try, failures it raises are still
                // caught below, even though the handler is async void.
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = text,
                    Uri = uri
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
