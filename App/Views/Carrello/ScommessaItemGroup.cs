/*
 * Builds the rows of one slip entry: a header taken from the event or the race, then a row for
 * each outcome chosen on it. Sport bet types get one ScommessaItem per outcome, and each
 * horse-racing bet type gets one text label listing its horses. In a system slip, a checkbox
 * writes the fixed flag into the group's model and asks the owning ScommessaView to rebind. A
 * row's remove button calls back into its group. The group then drops the outcome from the shared
 * slip held by NavigatorService, rechecks the calculation and refreshes both the view and the
 * slip. Each constructor and handler passes exceptions to App.ManageException instead of throwing,
 * so a failure leaves a partly built panel in place.
 */
namespace App.Views.Carrello
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::App.Models;
    using global::App.Services;
    using SharedLayer.Models;
    using Xamarin.Forms;
    using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

    /// <summary>
    /// One entry of the slip (ScommessaView): the event, or for horse racing the race, with one
    /// row (ScommessaItem) for each outcome chosen on it. In a system slip the entry can be made
    /// fixed ("fissa"), so it is part of every combination.
    /// </summary>
    public class ScommessaItemGroup : ContentView
    {
        public ScommessaView View { get; set; }

        public ScommessaGroupModel Model { get; set; }

        private readonly StackLayout panelItems;

        /// <summary>
        /// Returns a new list each time, in the order of the rows.
        /// </summary>
        public IList<ScommessaItem> Items => this.panelItems.Children.OfType<ScommessaItem>().ToList();

        public ScommessaItemGroup(ScommessaView view, ScommessaGroupModel model)
        {
            this.View = view;
            this.Model = model;

            this.panelItems = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 2 };
            var panel = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(5), Spacing = 2 };

            try
            {
                // Sport entries take their texts from Avvenimento, and horse-racing entries fall
                // back to the race (Corsa); when both are null the two labels get null text.
                var descrizione = model?.Avvenimento?.Descrizione ?? model?.Corsa?.DescrizioneAvvenimento;
                var manifestazione = model?.Avvenimento?.DescrizioneManifestazione ?? model?.Corsa?.DescrizioneRiunione;
                panel.Children.Add(new Label { Text = descrizione, FontAttributes = FontAttributes.Bold, FontSize = 12 });
                panel.Children.Add(new Label { Text = manifestazione, FontSize = 10, TextColor = Color.Gray });

                foreach (var tipoScommessa in model?.TipoScommessas ?? new List<TipoScommessaModel>())
                {
                    foreach (var evento in tipoScommessa.Eventos ?? new List<EventoModel>())
                    {
                        // Here model cannot be null, because this loop only runs when
                        // model?.TipoScommessas yielded items.
                        this.panelItems.Children.Add(new ScommessaItem(this, model.Avvenimento, tipoScommessa, evento));
                    }
                }

                foreach (var tipoScommessaIppica in model?.TipoScommessaIppicas ?? new List<TipoScommessaIppicaModel>())
                {
                    // For example, horses 3 Alfa and 7 Beta give "3 Alfa-7 Beta". These are plain
                    // labels, so they have no remove button and are not counted in Items.
                    var cavalli = string.Join("-", (tipoScommessaIppica.Eventos ?? new List<EventoIppicaModel>()).Select(q => q.NumeroCavallo + " " + q.NomeCavallo));
                    this.panelItems.Children.Add(new Label { Text = tipoScommessaIppica.Descrizione + " | " + cavalli, FontSize = 12 });
                }

                panel.Children.Add(this.panelItems);

                // Fixed entries only mean something in a system slip.
                if (NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema && model != null)
                {
                    // IsChecked is set before the handler is attached, so the starting value does
                    // not fire SetFissa.
                    var chkFissa = new CheckBox { IsChecked = model.Fissa };
                    chkFissa.CheckedChanged += this.SetFissa;
                    var panelFissa = new StackLayout { Orientation = StackOrientation.Horizontal };
                    panelFissa.Children.Add(chkFissa);
                    panelFissa.Children.Add(new Label { Text = "FISSA", FontSize = 10, VerticalTextAlignment = TextAlignment.Center });
                    panel.Children.Add(panelFissa);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            this.Content = panel;
        }

        private void SetFissa(object sender, CheckedChangedEventArgs e)
        {
            try
            {
                if (this.Model != null)
                {
                    // The flag is stored on the shared model before the rebind, so the rebind
                    // reads the new value.
                    this.Model.Fissa = e.Value;
                    this.View?.BindViewCarrello();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Takes the outcome of the row out of the slip and shows the slip again.
        /// </summary>
        internal void Remove(ScommessaItem item)
        {
            try
            {
                if (item?.Evento != null)
                {
                    // The outcome is removed from the slip of the kind currently shown.
                    // CheckTipoCalcolo runs after the removal so it sees the smaller slip; then
                    // the view and the shared slip are refreshed.
                    NavigatorService.RemoveScommessa(item.Evento, NavigatorService.TipoCarrello);
                    if (item.Evento is EventoItemModel eventoItem)
                    {
                        // Only outcomes held as EventoItemModel carry a selection flag, so other
                        // outcomes are left as they are.
                        eventoItem.Selected = false;
                    }
                    NavigatorService.CheckTipoCalcolo();
                    this.View?.BindViewCarrello();
                    NavigatorService.UpdateCarrello(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }

    /// <summary>
    /// One outcome of a slip entry: bet type, outcome and odds, with its remove button.
    /// </summary>
    public class ScommessaItem : ContentView
    {
        public AvvenimentoModel Avvenimento { get; set; }

        public EventoModel Evento { get; set; }

        public ScommessaItem(ScommessaItemGroup group, AvvenimentoModel avvenimento, TipoScommessaModel tipoScommessa, EventoModel evento)
        {
            this.Avvenimento = avvenimento;
            this.Evento = evento;

            var panel = new StackLayout { Orientation = StackOrientation.Horizontal };
            try
            {
                // A null bet type or outcome leaves that side of " | " empty, since string
                // concatenation treats null as empty text.
                panel.Children.Add(new Label { Text = tipoScommessa?.Descrizione + " | " + evento?.Descrizione, FontSize = 12, HorizontalOptions = LayoutOptions.FillAndExpand });
                panel.Children.Add(new Label { Text = NavigatorService.GetQuotaFormatted(evento?.Quota), FontSize = 12, FontAttributes = FontAttributes.Bold });

                var btnRemove = new Button { Text = "X" };
                // The lambda captures this row, so the group removes exactly the outcome this row
                // shows; with a null group the button does nothing.
                btnRemove.Clicked += (sender, e) => group?.Remove(this);
                panel.Children.Add(btnRemove);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            this.Content = panel;
        }
    }
}
