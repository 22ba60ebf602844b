/*
 * Builds the list of bet types for a chosen sport, manifestation and bet type group, and tells the
 * events view which type to show. The full constructor stores the navigation context and creates
 * the view model, but loads nothing; callers must await BindView to fill the panel. BindView takes
 * the types either from the group (Antepost tab) or from ViewModel.Load, applies the optional text
 * filter, updates the TipoScommessaItem children, and selects a default type when none was
 * preselected. The Select overloads keep one item marked as selected and scroll it into view.
 * Every method sends exceptions to App.ManageException instead of throwing.
 */
#nullable disable warnings
using App.Interfaces;
using App.Services;
using App.ViewModels;
using App.Views.Avvenimento;
using Plugin.Connectivity;
using Syncfusion.SfNumericUpDown.XForms;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.TipoScommessa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaView : ContentView, IView
    {
        //Props
        public TipoScommessaViewModel ViewModel { get; set; }
        /// <summary>
        /// Navigation context set by the full constructor. BindView reads it to build the load
        /// query, and passes it on to each new TipoScommessaItem and to the events view.
        /// </summary>
        public SharedLayer.Models.SportModel Sport { get; set; }
        public SharedLayer.Models.GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public SharedLayer.Models.ManifestazioneModel Manifestazione { get; set; }
        public SharedLayer.Models.GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public SharedLayer.Models.TipoScommessaModel TipoScommessaSelected { get; set; }
        /// <summary>
        /// Optional filter text, with several keys separated by '|'. When set, BindView keeps only
        /// types whose description contains one of the keys, and it does not select a default type.
        /// </summary>
        public string Filtro { get; set; }

        //Controls
        public IList<TipoScommessaItem> Items => panelTipiScommesse.Children.Cast<TipoScommessaItem>()?.ToList();

        //Objects
        public IList<SharedLayer.Models.TipoScommessaModel> ItemsModel { get; set; }

        //Constructors
        public TipoScommessaView()
        {
            // Builds only the XAML. ViewModel stays null here, so BindView does nothing until
            // something assigns ViewModel through its public setter.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// The controls must exist before the props are set. InitView then creates the view model
        /// that BindView needs.
        /// </summary>
        public TipoScommessaView(SharedLayer.Models.SportModel sport, SharedLayer.Models.GruppoManifestazioneModel gruppoManifestazione, SharedLayer.Models.ManifestazioneModel manifestazione, SharedLayer.Models.GruppoTipoScommessaModel gruppoTipoScommessa, SharedLayer.Models.TipoScommessaModel tipoScommessaSelected, string filtro = null)
        {
            try
            {
                InitializeComponent();

                //assegno le props
                Sport = sport;
                GruppoManifestazione = gruppoManifestazione;
                Manifestazione = manifestazione;
                GruppoTipoScommessa = gruppoTipoScommessa;
                TipoScommessaSelected = tipoScommessaSelected;
                Filtro = filtro;

                //init della view                
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        //Methods
        private void InitView()
        {
            try
            {
                InitViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public async System.Threading.Tasks.Task BindView()
        {
            try
            {
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30);

                    // An aggregating sport stands for other disciplines, so its reference
                    // discipline code is used as the sport code. Otherwise the sport's own code is
                    // used.
                    int? codScommessa = Sport != null && Sport.Aggregatore ? Sport?.CodiceDisciplinaRiferimento : Sport?.Codice;
                    int? codiceManifestazione = Manifestazione?.Codice;
                    string tipoManifestazione = Manifestazione?.Tipo;
                    var filtroPrimoPianoLive = Manifestazione?.FiltroPrimoPiano;
                    int? codGruppoTipoScommessa = GruppoTipoScommessa?.Codice;
                    int? codGruppoManifestazione = GruppoManifestazione?.Codice;
                    bool isSubManifestazione = Manifestazione?.IsSubManif ?? false;
                    string brSportId = Manifestazione?.BrSportId;
                    string tournamentId = Manifestazione?.TournamentId;

                    // On the Antepost tab the types already come with the group, so nothing is
                    // loaded. All other tabs query the view model with the codes gathered above.
                    if (NavigatorService.TabGruppiTipiScommesse == SharedLayer.BusinessLogic.TipoTabGruppiTipiScommesse.Antepost)
                    {
                        ItemsModel = GruppoTipoScommessa?.TipoScommessas;
                    }
                    else
                    {
                        ItemsModel = await ViewModel.Load(codScommessa, codiceManifestazione, tipoManifestazione, filtroPrimoPianoLive, codGruppoTipoScommessa, codGruppoManifestazione, isSubManifestazione, false, brSportId, tournamentId);
                    }

                    //pulisco i controlli
                    panelTipiScommesse.Children.Clear();

                    // Items is read after the panel is cleared and is a snapshot list. Later Add
                    // or Insert calls on the panel do not change it, so items.Count stays fixed
                    // through the loop.
                    IList<TipoScommessaItem> items = Items;
                    IList<SharedLayer.Models.TipoScommessaModel> models = ItemsModel;

                    //filtro i dati
                    if (Filtro != null)
                    {
                        //split del filtro se questo ha più valori separati da |                        
                        var keys = Filtro.Split('|')?.ToList();
                        // Contains is case-sensitive. For example, a Filtro of "Goal|Under" keeps
                        // a type described as "Under 2.5" but not one described as "under 2.5".
                        // When the filter matches nothing, models becomes empty and the panel is
                        // cleared below.
                        models = models?.Where(q => keys.Any(r => q.Descrizione.Contains(r)))?.ToList();
                    }

                    // On the Antepost tab no items are added, so the panel stays empty after the
                    // Clear above.
                    if (NavigatorService.TabGruppiTipiScommesse != SharedLayer.BusinessLogic.TipoTabGruppiTipiScommesse.Antepost)
                    {
                        if (models?.Count >= 1 && items != null)
                        {
                            #region Inserimento/Aggiornamento dati                        

                            // This is the position the model should take in the panel, so new
                            // items follow the order of the models list.
                            int index = 0; //mi serve per capire dove inserire

                            foreach (var model in models)
                            {
                                // An item matches a model when the Codice is equal and
                                // InfoAggiuntiva is equal ignoring case. The same Codice with
                                // different extra info counts as a separate type.
                                var item = items?.Where(q => q.Model?.Codice == model.Codice && model?.InfoAggiuntiva?.ToLower() == q.Model?.InfoAggiuntiva?.ToLower())?.FirstOrDefault();

                                if (item == null)
                                {
                                    item = new TipoScommessaItem(Sport, GruppoManifestazione, Manifestazione, GruppoTipoScommessa, model, this);

                                    // An index past the snapshot's end is appended. For example,
                                    // with 2 items in the snapshot, the model at index 3 is added
                                    // at the end, while the one at index 1 is inserted at position
                                    // 1.
                                    if (index >= items.Count)
                                    {
                                        panelTipiScommesse.Children.Add(item);
                                    }
                                    else
                                    {
                                        panelTipiScommesse.Children.Insert(index, item);
                                    }
                                }
                                else
                                {
                                    // A matching item is reused and given the fresh model, so it
                                    // is not rebuilt.
                                    item.Model = model;
                                }

                                index++;
                            }

                            // Items that match none of the current models, by the same key as
                            // above, are taken out of the panel.
                            var removeItems = items.Where(q => models.All(r => !(r.Codice == q.Model?.Codice && r.InfoAggiuntiva?.ToLower() == q.Model?.InfoAggiuntiva?.ToLower())))?.ToList();

                            if (removeItems?.Count >= 1)
                            {
                                foreach (var tmp in removeItems)
                                {
                                    panelTipiScommesse.Children.Remove(tmp);
                                }
                            }

                            #endregion
                        }
                        else
                        {
                            panelTipiScommesse.Children.Clear();
                        }
                    }

                    #region Visualizzo l'elenco degli avvenimenti se nessun tipo è selezionato

                    // The default selection below runs only when the caller did not pass a
                    // preselected type.
                    if (TipoScommessaSelected == null)
                    {
                        //pre-selezionato in altri posti
                        if (NavigatorService.TabGruppiTipiScommesse == SharedLayer.BusinessLogic.TipoTabGruppiTipiScommesse.Antepost)
                        {
                            // The default is the first type of the group, before any filter is
                            // applied.
                            var itemSelected = ItemsModel?.FirstOrDefault();

                            // The events are shown unless the current selection already has this
                            // code and, for a real manifestation, belongs to the same
                            // manifestation.
                            if (!(TipoScommessaSelected?.Codice == itemSelected?.Codice && (tipoManifestazione != SharedLayer.BusinessLogic.Enumeration.Tipo.Manifestazione.Reale.ToString() || TipoScommessaSelected?.CodiceManifestazione == Manifestazione?.Codice)))
                            {
                                ShowAvvenimenti(itemSelected);
                            }
                        }
                        else
                        {
                            // Items is read again so that the check below sees the panel after the
                            // inserts and removals.
                            items = Items;

                            if (items != null && items.Count >= 1)
                            {
                                if (Filtro == null)
                                {
                                    //get del selezionato se esiste                                
                                    var itemSelected = items?.FirstOrDefault(q => q.Selected) ?? items[0];
                                    var tmp = itemSelected?.Model;

                                    // This is the same check as on the Antepost tab, but it also
                                    // compares InfoAggiuntiva ignoring case. When it passes, the
                                    // item is highlighted and its events are shown.
                                    if (!(TipoScommessaSelected?.Codice == tmp?.Codice && TipoScommessaSelected?.InfoAggiuntiva.ToLower() == tmp?.InfoAggiuntiva.ToLower() && (tipoManifestazione != SharedLayer.BusinessLogic.Enumeration.Tipo.Manifestazione.Reale.ToString() || TipoScommessaSelected?.CodiceManifestazione == Manifestazione?.Codice)))
                                    {
                                        Select(itemSelected);
                                        ShowAvvenimenti(tmp);
                                    }
                                }
                            }
                            else
                            {
                                //non ci sono tipi su cui ricercare, purtroppo
                                ShowAvvenimenti(null);
                            }
                        }
                    }
                    #endregion

                    NavigatorService.HideWaiting(false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowAvvenimenti(SharedLayer.Models.TipoScommessaModel model)
        {
            try
            {
                // When no events view is registered with NavigatorService, this does nothing.
                NavigatorService.ViewAvvenimenti?.ShowAvvenimenti(GruppoTipoScommessa, model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Every other item is cleared and this one is marked. The match uses Codice plus
        /// InfoAggiuntiva ignoring case, so an item equal to the target keeps its state. The scroll
        /// is started but not awaited.
        /// </summary>
        public void Select(TipoScommessaItem item)
        {
            try
            {
                if (item != null)
                {
                    //deseleziono tutti
                    IList<TipoScommessaItem> tipi = Items;

                    if (tipi != null && tipi.Count >= 1)
                    {
                        var itemsTmp = tipi.Where(q => !(q.Model?.Codice == item.Model?.Codice && item.Model?.InfoAggiuntiva?.ToLower() == q.Model?.InfoAggiuntiva?.ToLower()))?.ToList();
                        if (itemsTmp?.Count >= 1)
                        {
                            itemsTmp.ForEach(q => q.Selected = false);
                        }
                    }

                    item.Selected = true;
                    scrollView.ScrollToAsync(item, ScrollToPosition.MakeVisible, true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// This overload finds the item for a model by the same key. When no item matches, the
        /// others are still deselected and nothing ends up selected.
        /// </summary>
        public async System.Threading.Tasks.Task Select(SharedLayer.Models.TipoScommessaModel item)
        {
            try
            {
                if (item != null)
                {
                    //deseleziono tutti
                    IList<TipoScommessaItem> tipi = Items;

                    if (tipi != null && tipi.Count >= 1)
                    {
                        var itemsTmp = tipi?.Where(q => !(q.Model?.Codice == item.Codice && item.InfoAggiuntiva?.ToLower() == q.Model?.InfoAggiuntiva?.ToLower()))?.ToList();
                        if (itemsTmp?.Count >= 1)
                        {
                            itemsTmp.ForEach(q => q.Selected = false);
                        }

                        var tmp = tipi.FirstOrDefault(q => q.Model.Codice == item?.Codice && item.InfoAggiuntiva?.ToLower() == q.Model?.InfoAggiuntiva?.ToLower());

                        if (tmp != null)
                        {
                            tmp.Selected = true;
                            await scrollView.ScrollToAsync(tmp, ScrollToPosition.MakeVisible, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Called from the full constructor. BindView skips all work while this property is null.
        /// </summary>
        private void InitViewModel()
        {
            try
            {
                ViewModel = new TipoScommessaViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        //Methods        
        public void Select()
        {
            // Selecting this view switches the navigator to the "SPORT" tab.
            try
            {
                //imposto la tab selezionata
                NavigatorService.Select("SPORT");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This member of IView has an empty body, as does UpdateView, so calling either has no
        /// effect on this view.
        /// </summary>
        public void ResetView()
        {
        }

        public void UpdateView()
        {
        }
    }
}
