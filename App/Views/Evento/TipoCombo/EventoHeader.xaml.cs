/*
 * A Xamarin.Forms view that shows a selection button and opens a picker of betting outcomes for
 * one event, then handles the outcome chosen from that picker. ShowPickerSelection builds lookup
 * models from Model and TipoScommessa on ordinary tabs, or from ModelItem on the Marcatori tab. It
 * loads them through its own EventoViewModel and passes the results, wrapped as EventoItemModel,
 * to MainPage.ShowPicker together with this header. AddEvento either asks NavigatorService to
 * select the odds and may then remove matching rows from the host view's list, or opens the fast
 * bet when Streaming is set. The host must set View, Model or ModelItem, and the related
 * properties, before the button is used.
 */
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic;
using SharedLayer.Marcatori;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoCombo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoHeader : ContentView, Interfaces.IEventoItem
    {
        /// <summary>
        /// Backing field for Label; the setter also copies it into btnSelect.
        /// </summary>
        string label;

        /// <summary>
        /// The propertyChanged callback is the only way a binding reaches the Model auto-property,
        /// because that property does not use GetValue or SetValue.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create(propertyName: nameof(Model), returnType: typeof(EventoItemModel), declaringType: typeof(EventoHeader), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ((EventoHeader)bindable).Model = (EventoItemModel)newValue;
        });

        /// <summary>
        /// Same pattern as ModelProperty; ModelItem is read only on the Marcatori tab.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create(propertyName: nameof(ModelItem), returnType: typeof(DataItemModel), declaringType: typeof(EventoHeader), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ((EventoHeader)bindable).ModelItem = (DataItemModel)newValue;
        });

        /// <summary>
        /// Same pattern; TipoScommessa supplies the group code, the type code, InfoAggiuntiva and
        /// Antepost for the ordinary-tab load.
        /// </summary>
        public static readonly BindableProperty TipoScommessaProperty = BindableProperty.Create(propertyName: nameof(TipoScommessa), returnType: typeof(TipoScommessaModel), declaringType: typeof(EventoHeader), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ((EventoHeader)bindable).TipoScommessa = (TipoScommessaModel)newValue;
        });

        #region Public properties

        /// <summary>
        /// Host view. AddEvento does nothing while it is null, and GetItemsSource recognises only
        /// AvvenimentoView and AvvenimentoDetailView.
        /// </summary>
        public Interfaces.IView View { get; set; }

        public ViewModels.EventoViewModel ViewModel { get; set; }

        public DataItemModel ModelItem { get; set; }

        public EventoItemModel Model { get; set; }

        /// <summary>
        /// Forwarded unchanged to NavigatorService.SelectQuota.
        /// </summary>
        public SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello TipoCarrello { get; set; }

        /// <summary>
        /// When true, AddEvento opens the fast bet instead of selecting odds and removing rows.
        /// </summary>
        public bool Streaming { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }

        public TipoScommessaModel TipoScommessa { get; set; }

        /// <summary>
        /// When it has a value, the ordinary-tab load is restricted to a team with this code; when
        /// null, no team is passed.
        /// </summary>
        public int? CodiceSquadra { get; set; }

        /// <summary>
        /// Writing this property touches btnSelect, which exists only after InitializeComponent has
        /// run in the constructor.
        /// </summary>
        public string Label { get { return label; } set { label = value; btnSelect.Text = label; } }

        #endregion Public properties

        #region Builder

        /// <summary>
        /// Any exception is handed to App.ManageException instead of escaping, so a failed
        /// construction can leave ViewModel null.
        /// </summary>
        public EventoHeader()
        {
            try
            {
                InitializeComponent();

                InitViewModel();
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        /// <summary>
        /// Each header owns its own view model, and that view model's Models collection feeds the
        /// picker list.
        /// </summary>
        void InitViewModel()
        {
            try
            {
                ViewModel = new ViewModels.EventoViewModel();
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        #region Private methods

        /// <summary>
        /// Visualizza la selezione corretta in base alla tab
        /// </summary>
        async void ShowPickerSelection(object sender, EventArgs e)
        {
            try
            {
                MainPage mainPage = null;
                string ag = null;

                // The current tab decides where the lookup keys come from: Model and header
                // properties here, ModelItem.Evento1 in the else branch.
                if (NavigatorService.TabGruppiTipiScommesse != TipoTabGruppiTipiScommesse.Marcatori)
                {
                    mainPage = NavigatorService.MainPage;
                    if (mainPage != null)
                    {
                        var model = Model;
                        if (model != null)
                        {
                            //Mostro il waiting
                            NavigatorService.ShowWaiting(false, 30d);

                            var tipo = Manifestazione?.Tipo;
                            var codDisciplina = model.CodiceDisciplina;
                            // If TipoScommessa is null, the group and type codes become 0 and
                            // Antepost becomes 0, and InfoAggiuntiva falls back to the model's own
                            // value.
                            var codGruppoTS = TipoScommessa?.CodiceGruppoTipoScommessa??0;
                            var codTS = TipoScommessa?.Codice ?? 0;
                            var infoAgg = TipoScommessa?.InfoAggiuntiva ?? model.InfoAggiuntiva;
                            ag = model?.Aggregazione;

                            SportModel sport = new SportModel { Codice = codDisciplina };
                            // The event's Manifestazione type is compared with the name of the
                            // PrimoPiano enum value. When they match, the tournament is resolved
                            // from the model by NavigatorService; otherwise the header's own
                            // Manifestazione is used.
                            ManifestazioneModel manifestazione = tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.Manifestazione.PrimoPiano.ToString() ? NavigatorService.GetManifestazione(model, false) : Manifestazione;
                            GruppoTipoScommessaModel gruppoTipoScommessa = new GruppoTipoScommessaModel { Codice = codGruppoTS };
                            TipoScommessaModel tipoScommessa = new TipoScommessaModel { Codice = codTS, Aggregazione = ag, InfoAggiuntiva = infoAgg, Antepost = (TipoScommessa?.Antepost??0) };
                            AvvenimentoModel avvenimento = NavigatorService.GetAvvenimento(model);
                            SquadraModel squadra = null;
                            // For example, CodiceSquadra 12 yields a SquadraModel with Codice 12,
                            // while null passes a null team to Load.
                            if (CodiceSquadra.HasValue)
                            {
                                squadra = new SquadraModel();
                                squadra.Codice = CodiceSquadra.Value;
                            }

                            //Carico la combo
                            await ViewModel.Load(sport, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, squadra, false);

                            // If Models is null, the list is null and ShowPicker receives null.
                            List<EventoItemModel> listaEventi = ViewModel.Models?.Select(q => new EventoItemModel(q)).ToList();

                            //Seleziono l'evento
                            mainPage.ShowPicker(listaEventi, ag, this);

                            //Nascondo waiting
                            NavigatorService.HideWaiting(true);
                        }
                    }
                }
                else
                {
                    mainPage = NavigatorService.MainPage;
                    if (mainPage != null)
                    {
                        var item = ModelItem;
                        // The Marcatori path runs only when ModelItem and its Evento1 are both
                        // set; otherwise nothing is shown and the waiting indicator is never
                        // started.
                        if (item != null && item.Evento1 != null)
                        {
                            NavigatorService.ShowWaiting(false, 30d);

                            // Every key in this branch comes from Evento1 and none from the
                            // header's own properties, and here a group of tournaments is also
                            // passed.
                            var codDisciplina = item.Evento1.CodiceDisciplina;
                            var codGruppoManifestazione = item.Evento1.CodiceGruppoManifestazione;
                            var codManifestazione = item.Evento1.CodiceManifestazione;
                            var codGruppoTS = item.Evento1.CodiceGruppoTipoScommessa;
                            var codTipoScommessa = item.Evento1.CodiceTipoScommessa;

                            SportModel sport = new SportModel { Codice = codDisciplina };
                            GruppoManifestazioneModel gruppoManifestazione = new GruppoManifestazioneModel { Codice = codGruppoManifestazione };
                            ManifestazioneModel manifestazione = new ManifestazioneModel { Codice = codManifestazione };
                            GruppoTipoScommessaModel gruppoTipoScommessa = new GruppoTipoScommessaModel { Codice = codGruppoTS };
                            TipoScommessaModel tipoScommessa = new TipoScommessaModel { Codice = codTipoScommessa };
                            AvvenimentoModel avvenimento = NavigatorService.GetAvvenimento(item.Evento1);
                            // Here the team is identified by CodListaAnag taken from the scorer
                            // item, not by CodiceSquadra.
                            SquadraModel squadra = new SquadraModel { CodListaAnag = item.MarcatoreItem.SquadraExtraInfo.CodListaAnag };

                            MarcatoreModel tmpMarcatore = new MarcatoreModel();
                            tmpMarcatore = item.Marcatore;

                            //imposto l'aggregazione
                            ag = item.Evento1.Aggregazione;

                            //Carico la combo marcatori del pannello laterale
                            await ViewModel.LoadComboMarcatore(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, squadra, tmpMarcatore);

                            // Converted the same way as in the ordinary branch, so the picker
                            // always receives EventoItemModel items.
                            List<EventoItemModel> listaEventi = ViewModel.Models?.Select(q => new EventoItemModel(q)).ToList();

                            //Seleziono l'evento
                            mainPage.ShowPicker(listaEventi, ag, this);

                            NavigatorService.HideWaiting(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        #endregion Private methods

        #region IEventoItem membri

        /// <summary>
        /// Handles an outcome chosen for this header. Because it is async void, callers cannot
        /// await it, and errors surface only through App.ManageException.
        /// </summary>
        internal async void AddEvento(EventoItemModel eventoItem)
        {
            try
            {
                if (eventoItem != null && View != null)
                {
                    var itemsSource = GetItemsSource();
                    if (itemsSource != null)
                    {
                        // Only rows rendered with this template count as combo outcomes when rows
                        // are removed.
                        var templateName = "TemplateItemComboEsito";

                        var avvenimento = NavigatorService.GetAvvenimento(eventoItem);
                        // ts is always non-null here, so the check below depends only on
                        // avvenimento.
                        var ts = new TipoScommessaModel { Codice = eventoItem.CodiceTipoScommessa, Descrizione = eventoItem.DescrizioneTipoScommessa, InfoAggiuntiva = eventoItem.InfoAggiuntiva };

                        if (avvenimento != null && ts != null)
                        {
                            if (!Streaming)
                            {
                                var tipoSelezioneQuota = await SelectQuota(eventoItem);
                                // Rows are removed only when the odds selection reports
                                // SostituzioneQuota. For example, with two combo rows for event 5
                                // and one row with another template, both combo rows for event 5
                                // are removed and the third stays.
                                if (tipoSelezioneQuota == NavigatorService.TipoSelezioneQuota.SostituzioneQuota)
                                {
                                    // ToList takes a snapshot first, since removing from the
                                    // ObservableCollection while enumerating it would throw.
                                    var temp = itemsSource?.Where(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == avvenimento.NumeroAvvenimento && q.TemplateName == templateName).ToList();
                                    if (temp?.Count >= 1)
                                    {
                                        foreach (var item in temp)
                                        {
                                            itemsSource.Remove(item);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //apro la giocata veloce
                                ShowFastBet(eventoItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        /// <summary>
        /// Chooses which collection AddEvento edits, based on the host view type and the current
        /// tab.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<DataItemModel> GetItemsSource()
        {
            try
            {
                if (NavigatorService.TabGruppiTipiScommesse != TipoTabGruppiTipiScommesse.Marcatori)
                {
                    var tmpView = View;
                    if (tmpView is Views.Avvenimento.AvvenimentoView)
                        return (tmpView as Views.Avvenimento.AvvenimentoView).ItemsSource;
                    else if (tmpView is Views.AvvenimentoDetail.AvvenimentoDetailView)
                        return (tmpView as Views.AvvenimentoDetail.AvvenimentoDetailView).ItemsSource;
                }
                else
                {
                    var tmpView = View;
                    if (tmpView is Views.Avvenimento.AvvenimentoView)
                        return (tmpView as Views.Avvenimento.AvvenimentoView).ItemsSource;
                    else if (tmpView is Views.AvvenimentoDetail.AvvenimentoDetailView)
                        return (tmpView as Views.AvvenimentoDetail.AvvenimentoDetailView).ItemsSourceMarcatore;
                }
            }
            catch (Exception ex)
            { App.ManageException(ex); }

            // Reached for any other view type, a null View, or after an exception, and AddEvento
            // then does nothing.
            return null;
        }

        /// <summary>
        /// Delegates the choice to NavigatorService, passing this header, the host view and
        /// TipoCarrello.
        /// </summary>
        async System.Threading.Tasks.Task<NavigatorService.TipoSelezioneQuota> SelectQuota(EventoItemModel evento)
        {
            try
            {
                var tipoCarrello = TipoCarrello;
                var ts = Model?.TipoScommessa;

                return await NavigatorService.SelectQuota(evento, this, View, tipoCarrello);
            }
            catch (Exception ex)
            { App.ManageException(ex); }

            // Nessuna is returned on failure, so AddEvento removes no rows.
            return NavigatorService.TipoSelezioneQuota.Nessuna;
        }

        public void ShowFastBet(EventoItemModel evento)
        {
            try
            {
                // A null event or a null Disabled value still passes this test, since only an
                // explicit true blocks it.
                if (evento?.Disabled != true)
                {

                    // The tournament comes from the header, while the event and bet type come from
                    // the chosen item.
                    var man = Manifestazione;
                    var av = evento?.Avvenimento;
                    var ts = evento?.TipoScommessa;

                    NavigatorService.ShowFastBet(man, av, ts, evento, this);
                }
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }
        #endregion IEventoItem membri

        #endregion Builder

    }
}
