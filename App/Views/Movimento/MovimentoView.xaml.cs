/*
 * Shows a list of movements with four filter panels: state, discipline, period and ordering. The
 * panels are built from a filter set that NavigatorService keeps separately for the embedded and
 * the standalone variant. The constructor stores its flags, then InitView runs the layout,
 * calendar, view-model and filter steps in a fixed order before BindView. Each filter handler
 * keeps one selection per panel by writing Selected on every item's Model, then hides its panel
 * and refreshes the list. Every step catches its own exceptions and passes them to
 * App.ManageException, so one failing step does not stop the later ones.
 */
using App.Controls;
using App.Interfaces;
using App.Services;
using App.ViewModels;
using App.Views.Filtro;
using Plugin.DeviceOrientation.Abstractions;
using SharedLayer.Extensions;
using SharedLayer.Helpers;
using SharedLayer.Models;
using static SharedLayer.Models.MovimentoModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MovimentoView : ContentView, IView
    {
        /// <summary>
        /// Backing field for ItemsSource; the getter overwrites it on every read.
        /// </summary>
        private ObservableCollection<SharedLayer.Models.MovimentoModel.Movimento> itemsSource;

        public MovimentoViewModel ViewModel { get; set; }

        public bool ScommesseAperte { get; set; }

        public bool Share { get; set; }

        public string Ticket { get; set; }

        public bool Embedded { get; set; }

        /// <summary>
        /// The getter reads listMovimenti.ItemsSource, so it reflects whatever the list currently
        /// shows. If that source is not an ObservableCollection of Movimento, the `as` cast returns
        /// null.
        /// </summary>
        public ObservableCollection<SharedLayer.Models.MovimentoModel.Movimento> ItemsSource
        {
            get
            {
                itemsSource = listMovimenti.ItemsSource as ObservableCollection<SharedLayer.Models.MovimentoModel.Movimento>;
                return itemsSource;
            }
            // Only assigns the backing field and does not touch listMovimenti. The next get
            // replaces the value with the list's own source.
            set => itemsSource = value;
        }

        /// <summary>
        /// SetFiltroPeriodo sets this to false while it handles a tap. It puts it back to true
        /// afterwards, and also when that handler catches an exception.
        /// </summary>
        public bool FirstSelectionRange { get; set; } = true;

        /// <summary>
        /// All parameters are optional, so a plain new MovimentoView() gives a standalone,
        /// non-shared view with no ticket.
        /// </summary>
        public MovimentoView(bool scommesseAperte = false, bool share = false, string ticket = null,bool embedded = false)
        {
            try
            {
                InitializeComponent();
                ScommesseAperte = scommesseAperte;
                Share = share;
                Ticket = ticket;
                Embedded = embedded;
                // The flags must be assigned before this call, because InitLayout and
                // InitFiltriMovimenti read Embedded. InitializeComponent must also run first,
                // because the init steps use the named XAML elements.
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
              
                InitLayout();
                InitCalendar();
                InitViewModel();
                InitFiltriMovimenti();
                BindView();
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        private void InitLayout()
        {
            try
            {

                // Converts physical pixels to device-independent units. For example, 1080 px at
                // density 3 gives 360, which counts as a narrow screen and gets the compact
                // ordering layout.
                if ((DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density) <= 360)
                {
                    btnOrdinamento.SetValue(Grid.ColumnSpanProperty, 2);
                    panelOrdinamentoContainer.SetValue(AbsoluteLayout.LayoutBoundsProperty, new Rectangle(0, 160, 1, 1));
                    var height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
                    var mainPage = NavigatorService.MainPage;
                    // The scroll area is the screen height in device-independent units minus 340.
                    // For example, 2340 px at density 3 gives 780, so the height becomes 440.
                    panelOrdinamentoScroll.HeightRequest = height - 340;
                }

                // When embedded, the host supplies its own navigation. The period and ordering
                // panels are then moved up 40 units to take the space left by the hidden bar.
                panelNavigationBar.IsVisible = !Embedded;
                panelFiltriTopMovimenti.IsVisible = true;

                if (Embedded)
                {
                    panelFiltroPeriodoContainer.TranslationY = -40;
                    panelOrdinamentoContainer.TranslationY = -40;
                }

            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        private void InitCalendar()
        {
            try
            {
                // Italian locale and Monday as first weekday for the date-range calendar.
                calendar.Locale = new System.Globalization.CultureInfo("it-IT");
                calendar.FirstDayofWeek = (int)DayOfWeek.Monday;
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        private void InitViewModel()
        {
            try
            {
                // A fresh view model is created on every construction and stored in the public
                // ViewModel property.
                ViewModel = new MovimentoViewModel();
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        private void InitFiltriMovimenti()
        {
            try
            {
                var embedded = Embedded;
                // The filter set is cached per embedded flag, so both variants keep independent
                // selections. On a cache hit, the stored set is used as it is and nothing is
                // reset.
                var filtriMovimenti = NavigatorService.GetFiltriMovimenti(embedded);
                if (!(filtriMovimenti is null))
                {

                }
                else
                {

                    FiltroMovimentiViewModel viewModel = new FiltroMovimentiViewModel();
                    // Cache miss: the default filter set is loaded from FiltroMovimentiViewModel.
                    viewModel.Load();

                    filtriMovimenti = viewModel.Models;

                    // In embedded mode, the STATO defaults change: option "99" is selected and
                    // option "0" is cleared. This happens only on first load, so later user
                    // choices are not overwritten.
                    if (embedded)
                    {
                        // Selezione di default per il filtro 'Stato' quando embedded
                        var filtroStato = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "STATO").Opzioni?.FirstOrDefault(q => q.Codice == "99");
                        if (!(filtroStato is null))
                            filtroStato.Selected = true;

                        var filtroStatoInEvidenza = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "STATO").Opzioni?.FirstOrDefault(q => q.Codice == "0");
                        if (!(filtroStatoInEvidenza is null))
                            filtroStatoInEvidenza.Selected = false;
                    }

                    // The set is stored right away, before any panel is built.
                    NavigatorService.SetFiltriMovimenti(embedded, filtriMovimenti);
                }

                // Each panel is filled only while it is empty, so running this method again does
                // not add duplicate controls.
                if (panelStatiBiglietto.Children.Count == 0)
                {

                    var filtriStati = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "STATO")?.Opzioni;
                    if (!(filtriStati is null) && filtriStati.Count >= 1)
                    {
                        panelStatiBiglietto.Children.Clear();

                        foreach (var item in filtriStati)
                        {
                            FiltroOpzioneMovimentiButton itemButton = new FiltroOpzioneMovimentiButton(item, false, true);
                            // Taps on a state button go to SetStatoBiglietto.
                            itemButton.Selected += SetStatoBiglietto;
                            panelStatiBiglietto.Children.Add(itemButton);
                        }
                    }
                }

                if (panelFiltroDisciplina.Children.Count == 0)
                {

                    var filtriDiscipline = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "DISCIPLINA")?.Opzioni;
                    if (!(filtriDiscipline is null) && filtriDiscipline.Count >= 1)
                    {
                        panelFiltroDisciplina.Children.Clear();

                        foreach (var item in filtriDiscipline)
                        {
                            FiltroMovimentiItem itemView = new FiltroMovimentiItem(item);
                            itemView.Selected += SetFiltroDisciplina;
                            panelFiltroDisciplina.Children.Add(itemView);
                        }
                    }
                }

                if (panelFiltroPeriodo.Children.Count == 0)
                {

                    // The "Custom" period is left out of the buttons; custom ranges are set by
                    // other means. SetFiltroPeriodo clears it whenever a preset period is tapped.
                    var filtriPeriodi = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "PERIODO")?.Opzioni?.Where(q => q.Codice != "Custom")?.ToList();

                    if (filtriPeriodi?.Count >= 1)
                    {
                        bool selected = false;

                        panelFiltroPeriodo.Children.Clear();
                        // The periods are laid out in horizontal rows of up to three buttons each.
                        var i = 3;

                        // The loop has no condition and ends at the first empty chunk. For
                        // example, 7 periods give j = 0, 3, 6, which yield rows of 3, 3 and 1;
                        // then j = 9 yields nothing and the loop breaks.
                        for (var j = 0; ; j += i)
                        {
                            List<FiltroOpzioneModel> subfiltriPeriodi = filtriPeriodi?.Skip(j)?.Take(i)?.ToList();
                            if (subfiltriPeriodi?.Count >= 1)
                            {
                                var column = new StackLayout();
                                column.HorizontalOptions = LayoutOptions.FillAndExpand;
                                column.Orientation = StackOrientation.Horizontal;

                                foreach (var item in subfiltriPeriodi)
                                {
                                    FiltroOpzioneMovimentiButton itemButton = new FiltroOpzioneMovimentiButton(item, true, selected);
                                    itemButton.Selected += SetFiltroPeriodo;
                                    column.Children.Add(itemButton);
                                }

                                panelFiltroPeriodo.Children.Add(column);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // Unlike the buttons, this looks at every PERIODO option, including "Custom".
                    // The selected code (or null) goes to SetFiltroPeriodoRange to set up the
                    // initial range.
                    var filtroPeriodoSelected = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "PERIODO")?.Opzioni?.FirstOrDefault(q => q.Selected)?.Codice;
                    SetFiltroPeriodoRange(filtroPeriodoSelected);
                }

                if (panelOrdinamento.Children.Count == 0)
                {

                    var filtriOridinamenti = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "ORDINAMENTO")?.Opzioni;
                    if (!(filtriOridinamenti is null) && filtriOridinamenti.Count >= 1)
                    {
                        panelOrdinamento.Children.Clear();

                        foreach (var item in filtriOridinamenti)
                        {
                            FiltroMovimentiItem itemView = new FiltroMovimentiItem(item);
                            itemView.Selected += SetOrdinamento;
                            panelOrdinamento.Children.Add(itemView);
                        }
                    }
                }

                // Stores the set again under the same key, both after a fresh load and on a cache
                // hit.
                NavigatorService.SetFiltriMovimenti(embedded, filtriMovimenti);
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }


        private void SetOrdinamento(FiltroMovimentiItem sender)
        {
            try
            {
                if (!(sender is null))
                {
                    // Cast assumes every child is a FiltroMovimentiItem. Any other child type
                    // throws, and the exception goes to the catch below.
                    var items = panelOrdinamento.Children.Cast<FiltroMovimentiItem>()?.ToList();
                    if (items?.Count >= 1)
                    {
                        foreach (var item in items)
                        {
                            // Single choice: only the tapped item stays selected. BindView then
                            // refreshes each item's look.
                            var isSelected = item == sender;
                            var model = item.Model;
                            if (model != null)
                            {
                                item.Model.Selected = isSelected;
                                item.BindView();
                            }
                        }
                    }
                }

                // These run even when sender is null, so the panel still closes and the list is
                // refreshed.
                HideOrdinamento();
                BindViewMovimenti();
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        private void SetFiltroDisciplina(FiltroMovimentiItem sender)
        {
            try
            {
                if (!(sender is null))
                {
                    var items = panelFiltroDisciplina.Children.Cast<FiltroMovimentiItem>()?.ToList();
                    if (items?.Count >= 1)
                    {
                        foreach (var item in items)
                        {
                            var isSelected = item == sender;
                            var model = item.Model;
                            if (model != null)
                            {
                                item.Model.Selected = isSelected;
                                item.BindView();
                            }
                        }
                    }
                }

                // The discipline summary is rebound before the panel is hidden and the list
                // refreshed.
                BindViewFiltriDisciplina();
                HideFiltriDisciplina();
                BindViewMovimenti();
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        private void SetFiltroPeriodo(FiltroOpzioneMovimentiButton sender)
        {
            try
            {
                if (!(sender is null))
                {
                    // FirstSelectionRange stays false while SetFiltroPeriodoRange runs from this
                    // handler.
                    FirstSelectionRange = false;
                    // Each child of panelFiltroPeriodo is a row StackLayout built in
                    // InitFiltriMovimenti, with buttons inside it.
                    var rows = panelFiltroPeriodo.Children.Cast<StackLayout>()?.ToList();
                    if (rows?.Count >= 1)
                    {
                        bool hasBeenSelected = false;

                        foreach (var row in rows)
                        {
                            var columns = row.Children.Cast<FiltroOpzioneMovimentiButton>()?.ToList();
                            if (columns?.Count >= 1)
                            {
                                foreach (var item in columns)
                                {
                                    var isSelected = item == sender;
                                    // Records whether the sender was found among the buttons. Only
                                    // then is the Custom option cleared.
                                    hasBeenSelected |= isSelected;
                                    var model = item.Model;
                                    if (model != null)
                                    {
                                        item.Model.Selected = isSelected;
                                        item.BindView();

                                        // Applies the date range of the tapped period only.
                                        if (isSelected)
                                            SetFiltroPeriodoRange(model.Codice);
                                    }
                                }
                            }

                        }

                        if (hasBeenSelected)
                        {
                            // "Custom" has no button, so it is cleared directly in the cached set.
                            // This keeps a custom range from staying selected next to a preset.
                            var filtriMovimenti = NavigatorService.GetFiltriMovimenti(Embedded);
                            var filtroCustomDate = filtriMovimenti?.FirstOrDefault(q => q.Titolo == "PERIODO")?.Opzioni?.FirstOrDefault(q => q.Codice == "Custom");
                            if (!(filtroCustomDate is null))
                                filtroCustomDate.Selected = false;
                        }
                    }

                    FirstSelectionRange = true;
                }
            }
            catch (Exception ex)
            {
                // Restored here too, so an exception does not leave the flag false.
                FirstSelectionRange = true;
                App.ManageException(ex);
            }
        }
    }
}
