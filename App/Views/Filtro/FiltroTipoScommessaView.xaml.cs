/*
 * Shows a grid of bet-type filter items for a chosen sport, event group, event and bet-type group.
 * The four-argument constructor stores that selection and creates the view model. The caller must
 * then await BindView, which loads models by the selection's codes and lays out one
 * FiltroTipoScommessaItem per model, three per row. Each item gets a reference to this view, and
 * UnselectFiltriTipiScommesse clears Selected on every item but one. Most members send exceptions
 * to App.ManageException instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Threading.Tasks;
using SharedLayer.Models;
using App.ViewModels;
using App.Services;
using App.Interfaces;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroTipoScommessaView : ContentView, IView
    {
        public FiltroTipoScommessaViewModel ViewModel { get; set; }

        public SportModel Sport { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }

        public IList<FiltroTipoScommessaItem> Items
        {
            get
            {
                // Cast assumes every child of the panel is a FiltroTipoScommessaItem; any other
                // child would throw InvalidCastException here, and this getter has no catch.
                // ToList returns a snapshot, not the live children.
                var childrens = panelFiltriTipiScommesse.Children.Cast<FiltroTipoScommessaItem>();
                if (childrens == null)
                    return null;

                return childrens.ToList();
            }
        }

        #region CTOR

        /// <summary>
        /// Leaves the selection and ViewModel null, so a later BindView fails on ViewModel.Load and
        /// only reaches App.ManageException.
        /// </summary>
        public FiltroTipoScommessaView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public FiltroTipoScommessaView(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa)
        {
            try
            {
                InitializeComponent();

                this.Sport = sport;
                this.GruppoManifestazione = gruppoManifestazione;
                this.Manifestazione = manifestazione;
                this.GruppoTipoScommessa = gruppoTipoScommessa;
                
                // Only creates the view model; the panel stays empty until BindView is awaited.
                InitView();

            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        #endregion

        #region METHODS

        private void InitView()
        {
            try
            {
                InitViewModel();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        private void InitViewModel()
        {
            try
            {
                this.ViewModel = new FiltroTipoScommessaViewModel();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public async Task BindView()
        {
            try
            {
                // A missing selection level passes a null code to Load rather than failing.
                var codSport = Sport?.Codice;
                var codGruppoManifestazione = GruppoManifestazione?.Codice;
                var codManifestazione = Manifestazione?.Codice;
                var codTipoScommessa = GruppoTipoScommessa?.Codice;

                await this.ViewModel.Load(codSport, codGruppoManifestazione, codManifestazione, codTipoScommessa, false);

                // Clearing after Load means a repeated BindView replaces the items instead of
                // appending, and an empty result leaves the panel empty.
                this.panelFiltriTipiScommesse.Children.Clear();

                var tipiScommesse = this.ViewModel?.Models;
                if (tipiScommesse?.Count >= 1)
                {
                    // Fills row by row. For example, five models land at column,row (0,0), (1,0),
                    // (2,0), (0,1), (1,1).
                    var maxColumn = 3;
                    var column = 0;
                    var row = 0;
                    foreach (var item in tipiScommesse)
                    {
                        // Passing this lets the item reach back to this view, for example to
                        // UnselectFiltriTipiScommesse.
                        var filtroTipoScommessaItem = new FiltroTipoScommessaItem(this.GruppoTipoScommessa, item, this);
                        this.panelFiltriTipiScommesse.Children.Add(filtroTipoScommessaItem, column, row);

                        column++;
                        if (column >= maxColumn)
                        {
                            row++;
                            column = 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public void UnselectFiltriTipiScommesse(FiltroTipoScommessaItem item)
        {
            try
            {
                if (item != null)
                {
                    var filtriItems = this.panelFiltriTipiScommesse.Children.Cast<FiltroTipoScommessaItem>()?.ToList();
                    if (filtriItems?.Count >= 1)
                    {
                        // Compares by reference, so the given item keeps its state; if it is not
                        // in the panel, every item is cleared.
                        var filtriItemsDifferent = filtriItems?.Where(q => q != item)?.ToList();
                        if(filtriItemsDifferent?.Count >= 1)
                        {
                            filtriItemsDifferent.ForEach(q => q.Selected = false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public void Select()
        {
            try
            {
                // Ignores this view's selection and asks NavigatorService for the "SPORT" key.
                NavigatorService.Select("SPORT");
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        /// <summary>
        /// Empty body; calling it changes nothing.
        /// </summary>
        public void ResetView()
        {
        }

        /// <summary>
        /// Empty body; calling it changes nothing.
        /// </summary>
        public void UpdateView()
        {
        }

        #endregion
    }
}
