/*
 * A header for a horse-racing event item that starts bet selection when tapped. The Select click
 * handler sends the tap to SelectQuota when Streaming is false, and to ShowFastBet otherwise.
 * SelectQuota acts only when Model and Corsa are both set, so the caller must assign them, along
 * with View, before a tap. It reads the race state from Corsa. An open race sets the cart type
 * from Model's FlagTris and passes the selection to NavigatorService.SelectQuota. Every other
 * state shows a warning instead. Exceptions from construction and from the handlers go to
 * App.ManageException.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica

{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoHeader : ContentView, IEventoIppicaItem
    {
        #region Properties
        public IView View { get; set; }
        public EventoItemIppicaModel Model { get; set; }
        public CorsaModel Corsa { get; set; }
        public Carrello TipoCarrello { get; set; }
        public bool Streaming { get; set; }
        /// <summary>
        /// The change callback copies the bound value into the plain Model property, which is what
        /// SelectQuota reads. Model's own setter does not call SetValue, so assigning Model
        /// directly leaves the bindable value unchanged.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create(propertyName: "Model", returnType: typeof(EventoItemIppicaModel), declaringType: typeof(EventoHeader), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => { var ctrl = (EventoHeader)bindable; ctrl.Model = (EventoItemIppicaModel)newValue; });
        
        string label;
        /// <summary>
        /// Setting Label also writes btnSelect.Text, so it must run after InitializeComponent has
        /// created the button.
        /// </summary>
        public string Label { get { return label; } set { label = value; btnSelect.Text = label; } }
        bool selected = false;
        public bool Selected { get { return selected; } set { selected = value; } }
        bool disabled = false;
        public bool Disabled { get { return disabled; } set { disabled = value; } }
        #endregion

        #region Constructors
        public EventoHeader()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception Ex)
            {
                App.ManageException(Ex);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Being async void, this method cannot be awaited by Select. Failures after the await are
        /// caught only by the try/catch here, not by the caller's.
        /// </summary>
        async void SelectQuota()
        {
            try
            {
                var @event = ((EventoItemIppicaModel)Model);
                var corsa = (CorsaModel)Corsa;
                if (@event != null && corsa != null)
                {
                    // A null state code becomes 0 before the cast. Any value that matches none of
                    // the listed cases falls to default and shows the "in partenza" warning.
                    var stato = (TipoSerieScommessaConcorso)(corsa?.CodiceStatoAvvenimento ?? 0);
                    switch (stato)
                    {
                        case TipoSerieScommessaConcorso.Aperta:
                            {
                                #region Verifica tipo scommessa
                                // A FlagTris of exactly 1 selects IppicaNAZ, and any other value,
                                // including null, selects IppicaTOT. The SelectQuota call below
                                // passes NavigatorService.TipoCarrello, not this view's own
                                // TipoCarrello property.
                                if (@event?.FlagTris == 1)
                                {
                                    NavigatorService.SetTipoCarrello(Carrello.IppicaNAZ, false);
                                }
                                else
                                {
                                    NavigatorService.SetTipoCarrello(Carrello.IppicaTOT, false);
                                }
                                var result = await NavigatorService.SelectQuota(@event, this, View, NavigatorService.TipoCarrello, @event?.TipoScommessa);
                                // A SostituzioneScommessa result means the cart already holds a
                                // bet, so the user is warned and the method returns without
                                // further steps.
                                if (result == NavigatorService.TipoSelezioneQuota.SostituzioneScommessa)
                                {
                                    NavigatorService.ShowMessage("ATTENZIONE", "Il carrello contiene già una scommessa!", "OK");
                                    return;
                                }
                                #endregion
                                break;
                            }
                        // Antepost, Sospesa, Chiusa, Pagata, Annullata and Archiviata each block
                        // betting and show their own warning.
                        case TipoSerieScommessaConcorso.Antepost:
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è in attesa di apertura, non è possibile effettuare giocate!", "OK");
                            break;
                        case TipoSerieScommessaConcorso.Sospesa:
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è sospesa, non è possibile effettuare giocate!", "OK");
                            break;
                        case TipoSerieScommessaConcorso.Chiusa:
                            NavigatorService.ShowMessage("ATTENZIONE", "Le scommesse per la corsa sono chiuse, non è possibile effettuare giocate!", "OK");
                            break;
                        case TipoSerieScommessaConcorso.Pagata:
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata già pagata, non è possibile effettuare giocate!", "OK");
                            break;
                        case TipoSerieScommessaConcorso.Annullata:
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata annullata, non è possibile effettuare giocate!", "OK");
                            break;
                        case TipoSerieScommessaConcorso.Archiviata:
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è stata archiviata, non è possibile effettuare giocate!", "OK");
                            break;
                        default:
                            NavigatorService.ShowMessage("ATTENZIONE", "La corsa è in partenza, non è possibile effettuare giocate!", "OK");
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                App.ManageException(Ex);
            }
        }
        public void ShowFastBet()
        {

        }
        #endregion


        /// <summary>
        /// Tapping the button runs this handler. Its catch covers only the synchronous start of
        /// SelectQuota, not the code that runs after its await.
        /// </summary>
        private void Select(object sender, EventArgs e)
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
            catch (Exception Ex)
            {
                App.ManageException(Ex);
            }
        }
    }
}
