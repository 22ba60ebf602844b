/*
 * A Xamarin.Forms view for one selectable item of a horse-racing event, exposed through
 * IEventoIppicaItem. A tap enters Select: when Streaming is false it tries to add the item's quota
 * through NavigatorService, otherwise it calls ShowFastBet. A selection goes ahead only when the
 * race's state code equals InCorso; any other state shows a warning dialog instead. Model can come
 * from a binding through ModelProperty or be set directly, while Corsa and View must be assigned
 * by the caller before a tap has any effect.
 */
using System;
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItemLabel : ContentView, IEventoIppicaItem
    {
        /// <summary>
        /// One-way bindable property, default null, whose change callback copies the new value into
        /// the plain Model property, so bound values reach the same property that SelectQuota
        /// reads.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(EventoItemIppicaModel), typeof(EventoItemLabel), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
        {
            var view = (EventoItemLabel)bindable;
            view.Model = (EventoItemIppicaModel)newValue;
        });

        /// <summary>
        /// Handed to NavigatorService.SelectQuota along with this view when a quota is selected.
        /// </summary>
        public IView View { get; set; }

        /// <summary>
        /// Race whose CodiceStatoAvvenimento decides whether a tap may place a selection; while it
        /// is null, SelectQuota does nothing.
        /// </summary>
        public CorsaModel Corsa { get; set; }
        public Carrello TipoCarrello { get; set; }

        public bool Streaming { get; set; }

        private int flagLista;

        public EventoItemIppicaModel Model { get; set; }

        /// <summary>
        /// Every assignment reruns SetLayout, even when the value is unchanged.
        /// </summary>
        public int FlagLista
        {
            get { return flagLista; }
            set
            {
                flagLista = value;
                SetLayout();
            }
        }

        public EventoItemLabel()
        {
            try
            {
                // Exceptions from loading the XAML go to App.ManageException instead of reaching
                // the code that creates the view.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Only the value 1 changes the layout, giving the description column a star width so it
        /// fills the remaining space; other values leave the column as the XAML defines it.
        /// </summary>
        private void SetLayout()
        {
            try
            {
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

        private bool selected;
        public bool Selected { get => selected; set => selected = value; }

        private bool disabled;
        public bool Disabled { get => disabled; set => disabled = value; }

        /// <summary>
        /// Tap handler: Streaming picks between quota selection and the fast-bet path, and any
        /// exception is passed to App.ManageException.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (!Streaming)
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

        private async void SelectQuota()
        {
            try
            {
                // Model and Corsa are copied into locals once, so the null check and the awaited
                // call below use the same references even if the properties change during the
                // await.
                var model = Model;
                var corsa = Corsa;
                if (model != null && corsa != null)
                {
                    // A code that matches none of the states tested here ends in the final else
                    // branch.
                    int codiceStatoAvvenimento = corsa?.CodiceStatoAvvenimento ?? 0;
                    if (codiceStatoAvvenimento == (int)StatoAvvenimento.InCorso)
                    {
                        var tipoCarrello = NavigatorService.TipoCarrello;
                        var tipoScommessa = model?.TipoScommessa;
                        // The current cart type and the model's bet type go to NavigatorService;
                        // of the possible results, only SostituzioneScommessa gets a follow-up
                        // message, saying the cart already holds a bet.
                        var tipoSelezione = await NavigatorService.SelectQuota(model, this, View, tipoCarrello, tipoScommessa);
                        if (tipoSelezione == NavigatorService.TipoSelezioneQuota.SostituzioneScommessa)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "Il carrello contiene già una scommessa!", "OK");
                        }               
                    }
                    else
                    {
                        // Each closed state (waiting to open, suspended, bets closed, finished,
                        // cancelled, archived) has its own warning; any other code shows the last,
                        // generic one.
                        if (codiceStatoAvvenimento == (int)StatoAvvenimento.InAttesaDiApertura)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è in attesa di apertura, non è possibile effettuare giocate!", "OK");
                        }
                        else if (codiceStatoAvvenimento == (int)StatoAvvenimento.Sospesa)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è sospesa, non è possibile effettuare giocate!", "OK");
                        }
                        else if (codiceStatoAvvenimento == (int)StatoAvvenimento.ScommesseChiuse)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "Le scommesse per la corsa sono chiuse, non è possibile effettuare giocate!", "OK");
                        }
                        else if (codiceStatoAvvenimento == (int)StatoAvvenimento.Finita)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata già pagata, non è possibile effettuare giocate!", "OK");
                        }
                        else if (codiceStatoAvvenimento == (int)StatoAvvenimento.Annullata)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata annullata, non è possibile effettuare giocate!", "OK");
                        }
                        else if (codiceStatoAvvenimento == (int)StatoAvvenimento.Archiviata)
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata archiviata, non è possibile effettuare giocate!", "OK");
                        }
                        else
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è in partenza, non è possibile effettuare giocate!", "OK");
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowFastBet()
        {
        }
    }
}
