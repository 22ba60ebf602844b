/*
 * Shows an event item's description and formatted quota in two labels, and re-renders them
 * whenever Model or ModelItem is assigned. Exceptions from setup and binding are passed to
 * App.ManageException instead of being thrown.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoStatic
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, IEventoItem
    {

        EventoItemModel model;
        public EventoItemModel Model
        {
            get { return model; }
            set
            {
                model = value;
                BindView();
            }
        }

        DataItemModel modelitem;
        public DataItemModel ModelItem
        {
            get { return modelitem; }
            set
            {
                modelitem = value;
                // The rebind still reads only Model, so assigning ModelItem refreshes the labels
                // with the current Model's values.
                BindView();
            }
        }

        public EventoItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public EventoItem(EventoItemModel model)
        {
            try
            {
                InitializeComponent();
                // This is assigned after InitializeComponent because the setter's BindView writes
                // to the labels, which exist only once the XAML is loaded.
                Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindView()
        {
            try
            {
                var m = Model;
                // With a null Model both labels are set to null text, which clears them.
                lblDescription.Text = m?.Descrizione;
                lblQuota.Text = m?.QuotaFormatted;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
