/*
 * Builds a panel of filter items, one per model that its view model loads, and exposes them as a
 * single on/off switch. The constructor must run in order: InitializeComponent creates the XAML
 * panel, InitView creates the view model, and BindView then loads the models and fills the panel.
 * Active reads true when any item is on and, when set, turns every item on or off.
 */
using App.ViewModels;
using Microsoft.AspNetCore.Http.Connections.Client;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Syncfusion.SfCalendar.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(true)]
    public partial class FiltroIppicaView : ContentView
    {
        public IppodromoModel Ippodromo { get; set; }
        /// <summary>
        /// Cast rebuilds the list from the panel's children on every access, so it reflects the
        /// current panel contents.
        /// </summary>
        public List<FiltroIppicaItem> Items => panelItems.Children.Cast<FiltroIppicaItem>().ToList();
        public FiltroIppicaViewModel ViewModel { get; set; }
        public bool Active
        {
            get => GetActive();
            set => SetActive(value);
        }

        private void SetActive(bool active)
        {
            try
            {
                // Applies to hidden items too, since they remain in the panel.
                Items?.ForEach(q => q.Active = active);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private bool GetActive()
        {
            try
            {
                // True as soon as one item is active; any exception makes the getter fall through
                // to false.
                return Items?.Count(q => q.Active) >= 1;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        #region [ ===== CONSTRUTOR ===== ]  
        public FiltroIppicaView(IppodromoModel ippodromo)
        {
            try
            {
                InitializeComponent();
                Ippodromo = ippodromo;
                InitView();
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindView()
        {
            try
            {
                // Clearing first keeps a repeated bind from duplicating items.
                panelItems.Children.Clear();
                ViewModel.Load();
                if (ViewModel.Models != null && ViewModel.Models.Count >= 1)
                {
                    foreach (var item in ViewModel.Models)
                    {
                        var fi = new FiltroIppicaItem(item);
                        // This item is still added and counted by Active, only not shown.
                        if (item.Titolo == "FILTRO STREAM")
                        {
                            fi.IsVisible = false;
                        }

                        panelItems.Children.Add(fi);
                    }
                }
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
                ViewModel = new FiltroIppicaViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
