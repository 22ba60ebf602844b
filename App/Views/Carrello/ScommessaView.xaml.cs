/*
 * Builds the cart's bet panel. The constructor creates a ScommessaViewModel, registers itself as
 * NavigatorService.ViewScommessa, then fills panelScommesse with one ScommessaItemGroup per group
 * model. BindView reloads the view model and rebuilds the panel only when a key built from the
 * cart type, the calculation type and each group's serialized bet types differs from the last key
 * seen. Item groups receive this view, and BindViewCarrello pushes changes back to the owning
 * CarrelloView and to the main page popup. Each method with a body routes exceptions to
 * App.ManageException instead of throwing.
 */
namespace App.Views.Carrello
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using global::App.Models;
    using global::App.Services;
    using global::App.ViewModels;
    using Newtonsoft.Json;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScommessaView
    {
        public CarrelloView View { get; set; }

        public ScommessaViewModel ViewModel { get; set; }

        /// <summary>
        /// Builds a new list on each read, so changing that list does not alter the panel; the cast
        /// throws if the panel holds any child that is not a ScommessaItemGroup.
        /// </summary>
        public IList<ScommessaItemGroup> Items => this.panelScommesse.Children.Cast<ScommessaItemGroup>().ToList();

        private bool attivo = true;

        public ScommessaView(
            CarrelloView view = null,
            bool _attivo = true)
        {
            try
            {
                // InitializeComponent must run first so panelScommesse exists before BindView
                // fills it.
                this.InitializeComponent();
                this.View = view;
                this.attivo = _attivo;
                this.InitView();
                this.BindView();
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
                this.ViewModel = new ScommessaViewModel();
                // Each new ScommessaView replaces the previously registered instance.
                NavigatorService.ViewScommessa = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Starts empty, which an empty model list also produces as its key, so binding an empty
        /// list first returns early without touching the panel.
        /// </summary>
        private string lastElaboration = string.Empty;

        public void BindView([CallerMemberName] string caller = null)
        {
            try
            {
                if (this.ViewModel != null)
                {
                    this.ViewModel.Load();
                    var models = this.ViewModel.Models;
                    // With null models the cached key is reset and the panel is still
                    // cleared, so an empty cart never returns early.
                    if (models != null)
                    {
                        var k = this.GetUniqueKey(models);
                        // Equal keys mean the same groups in the same order with the same cart and
                        // calculation settings, so the existing controls are kept.
                        if (this.lastElaboration == k)
                        {
                            return;
                        }
                        else
                        {
                            this.lastElaboration = k;
                        }
                    }
                    else
                    {
                        this.lastElaboration = string.Empty;
                    }

                    this.panelScommesse.Children.Cast<ScommessaItemGroup>().ToList();

                    // Drops every existing group control, including controls already taken out one
                    // by one through Remove.
                    this.panelScommesse.Children.Clear();

                    if (models != null && models.Count >= 1)
                    {
                        foreach (var model in models)
                        {
                            var group = new ScommessaItemGroup(this, model);
                            this.panelScommesse.Children.Add(group);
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
        /// Concatenates per-group keys in list order, so reordering the groups changes the key even
        /// when their contents are the same.
        /// </summary>
        private string GetUniqueKey(IList<ScommessaGroupModel> models)
        {
            string r = string.Empty;
            foreach (var model in models)
            {
                r += this.GetUniqueKey(model);
            }

            return r;
        }

        /// <summary>
        /// Each segment starts with '|'. A null bet list is written as '-', so it differs from an
        /// empty list, which serializes as '[]'.
        /// </summary>
        private string GetUniqueKey(ScommessaGroupModel models)
        {
            return $"|" +
                $"{NavigatorService.TipoCarrello}|" +
                $"{NavigatorService.TipoCalcolo}|" +
                $"{((models.TipoScommessas != null) ? JsonConvert.SerializeObject(models.TipoScommessas) : "-")}|" +
                $"{((models.TipoScommessaIppicas != null) ? JsonConvert.SerializeObject(models.TipoScommessaIppicas) : "-")}";
        }

        /// <summary>
        /// Because this is async void, callers cannot await it. Exceptions thrown after the await
        /// are caught here and not propagated. The owning CarrelloView is updated first when one
        /// was given, then the main page's cart popup if a main page exists.
        /// </summary>
        public async void BindViewCarrello()
        {
            try
            {
                CarrelloView view = this.View;
                if (view != null)
                {
                    await view.BindViewUpdated(false);
                }
                NavigatorService.MainPage?.BindViewCarrelloPopup(false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewSistema()
        {
        }

        /// <summary>
        /// Only the control is removed and lastElaboration is left unchanged, so a later BindView
        /// with the same models returns early and the removed group stays gone.
        /// </summary>
        public void Remove(ScommessaItemGroup item)
        {
            try
            {
                if (item != null)
                {
                    this.panelScommesse.Children.Remove(item);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Clears controls without resetting lastElaboration, so a BindView with unchanged models
        /// will not refill the panel.
        /// </summary>
        public void RemoveAll()
        {
            try
            {
                this.panelScommesse.Children.Clear();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
