/*
 * A Xamarin.Forms view for a single selectable odds entry of a race. It holds the bound odds
 * model, the race and a streaming flag. A tap goes through Select: outside streaming it reaches
 * SelectQuota, which checks the race state, may switch the shared cart type held by
 * NavigatorService, and hands the selection to NavigatorService.SelectQuota; while streaming it
 * goes to ShowFastBet instead. Exceptions in each handler are caught locally and passed to
 * App.ManageException.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Resources;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.BusinessLogic.Enumeration;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, IEventoIppicaItem
    {
        public EventoItem()
        {
            try
            {
                // An exception from loading the XAML is passed to App.ManageException and not
                // rethrown, so construction still completes.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region Properties
        /// <summary>
        /// The propertyChanged callback copies each bound value into the plain Model property,
        /// which is what the rest of the class reads; assigning Model directly does not update this
        /// bindable property.
        /// </summary>
        public static readonly BindableProperty ModelProperty =
            BindableProperty.Create("Model", typeof(EventoItemIppicaModel), typeof(EventoItem), null, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).Model = (EventoItemIppicaModel)newValue);

        public EventoItemIppicaModel Model { get; set; }

        public IView View { get; set; }

        public CorsaModel Corsa { get; set; }

        public Carrello TipoCarrello { get; set; }

        public bool Streaming { get; set; }

        int flagLista = 0;
        /// <summary>
        /// Every assignment re-runs SetLayout, so the column width follows the value as it is set.
        /// </summary>
        public int FlagLista
        {
            get { return flagLista; }
            set { flagLista = value; SetLayout(); }
        }

        private void SetLayout()
        {
            try
            {
                // Only the value 1 widens the description column to one star; any other value
                // leaves the current width untouched, including a width set by an earlier 1.
                if (FlagLista == 1)
                {
                    clmDescrizione.Width = new GridLength(1, GridUnitType.Star);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        bool selected = false;
        /// <summary>
        /// Selected and Disabled only store flags; nothing in this class changes the view when they
        /// are set.
        /// </summary>
        public bool Selected
        {
            get => selected;
            set => selected = value;
        }

        bool disabled = false;
        public bool Disabled
        {
            get => disabled;
            set => disabled = value;
        }
        #endregion

        #region Events
        /// <summary>
        /// Shared tap handler: when Streaming is false the tap selects the odds, otherwise it goes
        /// to the fast bet path.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (!Streaming) //NON SIAMO IN STREAMING
                {
                    SelectQuota();
                }
                else
                {
                    ShowFastBet();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowFastBet(object sender, EventArgs e)
        {
            try
            {
                ShowFastBet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// Because this is async void, callers cannot observe failures, so the try/catch here also
        /// covers exceptions thrown after the await.
        /// </summary>
        private async void SelectQuota()
        {
            try
            {
                var quota = Model;
                var corsa = Corsa;

                // Without both a model and a race there is nothing to select, so the tap is
                // ignored silently.
                if (quota == null || corsa == null)
                    return;

                // A missing state code becomes 0 and is then compared with the named states like
                // any other value.
                var statoCorsa = corsa?.CodiceStatoAvvenimento ?? 0;

                if (statoCorsa == (int)Tipo.StatoAvvenimento.APERTO)
                {

                    var carrello = NavigatorService.TipoCarrello;
                    var tipoScommessa = quota?.TipoScommessa;

                    //GESTIONE TRIS
                    if (carrello == Carrello.IppicaTOT || carrello == Carrello.IppicaNAZ)
                    {
                        // The cart type is only changed when the bet type has at least one
                        // aggregation; for example a cart of IppicaTOT with FlagTris 1 is switched
                        // to IppicaNAZ, and any other flag value selects IppicaTOT.
                        if (tipoScommessa != null && tipoScommessa.Aggregazioni?.Count >= 1)
                        {
                            if (quota?.FlagTris == 1)
                            {
                                NavigatorService.SetTipoCarrello(Carrello.IppicaNAZ, false);
                            }
                            else
                            {
                                NavigatorService.SetTipoCarrello(Carrello.IppicaTOT, false);
                            }

                            // SetTipoCarrello changes NavigatorService's shared cart type, so it
                            // is read again to pass the updated value on.
                            carrello = NavigatorService.TipoCarrello;
                        }
                    }

                    var selezioneQuota = await NavigatorService.SelectQuota(quota, this, View, carrello, tipoScommessa);

                    // This result means the cart already holds a bet, and the user is warned.
                    if (selezioneQuota == NavigatorService.TipoSelezioneQuota.SostituzioneScommessa)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "Il carrello contiene già una scommessa!", "OK");
                    }
                }
                else
                {
                    // Each closed or not-yet-open state gets its own warning and no selection is
                    // made.
                    if (statoCorsa == (int)Tipo.StatoAvvenimento.IN_ATTESA)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "La corsa è in attesa di apertura, non è possibile effettuare giocate!", "OK");
                    }
                    else
                    if (statoCorsa == (int)Tipo.StatoAvvenimento.SOSPESO)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "La corsa è sospesa, non è possibile effettuare giocate!", "OK");
                    }
                    else
                    if (statoCorsa == (int)Tipo.StatoAvvenimento.CHIUSO)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "Le scommesse per la corsa sono chiuse, non è possibile effettuare giocate!", "OK");
                    }
                    else
                    if (statoCorsa == (int)Tipo.StatoAvvenimento.PAGATO)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata già pagata, non è possibile effettuare giocate!", "OK");
                    }
                    else
                    if (statoCorsa == (int)Tipo.StatoAvvenimento.ANNULLATO)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata annullata, non è possibile effettuare giocate!", "OK");
                    }
                    else
                    if (statoCorsa == (int)Tipo.StatoAvvenimento.ARCHIVIATO)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata archiviata, non è possibile effettuare giocate!", "OK");
                    }
                    else
                    {
                        //PARTENZA
                        NavigatorService.ShowMessage("ATTENZIONE", "La corsa è in partenza, non è possibile effettuare giocate!", "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reached both from Select while Streaming is true and from the ShowFastBet event handler.
        /// </summary>
        public void ShowFastBet()
        {
        }
        #endregion
    }
}
