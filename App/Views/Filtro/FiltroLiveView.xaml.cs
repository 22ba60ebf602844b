/*
 * Builds a panel of FiltroLiveItem controls, one for each model the FiltroLiveViewModel loads for
 * the given sport's code, and exposes a single Active flag that reads and writes all of them
 * together. The constructor runs InitializeComponent, stores the sport, creates the view model in
 * InitView, then fills the panel in BindView. Items titled "FILTRO STREAM" are added but hidden,
 * and both halves of Active skip them. Exceptions are passed to App.ManageException instead of
 * propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.ViewModels;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(true)]
    public partial class FiltroLiveView : ContentView
    {
        public SportModel Sport { get; set; }
        /// <summary>
        /// Rebuilt from the panel's children on every read, so it matches what BindView added; the
        /// cast expects every child to be a FiltroLiveItem.
        /// </summary>
        public List<FiltroLiveItem> Items => panelItems.Children.Cast<FiltroLiveItem>().ToList();
        public FiltroLiveViewModel ViewModel { get; set; }
        public bool Active
        {
            get => GetActive();
            set
            {
                bool active = value;
                this.SetActive(active);
            }
        }

        void SetActive(bool active)
        {
            try
            {
                // Skipping the stream item means toggling Active never changes that hidden filter.
                this.Items?.Where(q => q.Model?.Titolo != "FILTRO STREAM").ToList().ForEach(q => { q.Active = active; });
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        bool GetActive()
        {
            try
            {
                // True when at least one non-stream item with a model is active, e.g. three items
                // with one active gives true; a null Items makes the comparison false.
                return this.Items?.Where(q => q.Model != null && q.Model.Titolo != "FILTRO STREAM").ToList()?.Where(q => q.Active).Count() >= 1;
            }
            catch (Exception ex) { App.ManageException(ex); }
            return false;
        }


        public FiltroLiveView(SportModel sport)
        {
            try
            {
                InitializeComponent();
                this.Sport = sport;
                // InitView must run first, because BindView calls Load on ViewModel, which is null
                // until InitView sets it.
                InitView();
                BindView();
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void BindView()
        {
            try
            {
                // A null sport passes a null code to Load.
                int? sportCode = Sport?.Codice;
                this.panelItems.Children.Clear();
                this.ViewModel.Load(sportCode);
                var  layoutModel = this.ViewModel.Models;
                if (layoutModel != null && layoutModel.Count >= 1)
                {
                    foreach (var item in layoutModel)
                    {
                        FiltroLiveItem control = new FiltroLiveItem(item);

                        // The hidden item is still added to the panel, so it stays in Items.
                        if (item.Titolo == "FILTRO STREAM")
                        {
                            control.IsVisible = false;
                        }
                        this.panelItems.Children.Add(control);
                    }
                }

            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void InitView()
        {
            try
            {
                this.ViewModel = new FiltroLiveViewModel();

            }
            catch (Exception ex) { App.ManageException(ex); }
        }

    }
}
