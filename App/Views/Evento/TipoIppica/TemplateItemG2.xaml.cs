/*
 * A list cell that shows the same race twice, through the two child views itemEvento1 and
 * itemEvento2. The full constructor gives both children the same view, cart type and race; only
 * the labels differ, "1" and "2". Any setup exception goes to App.ManageException, so the cell is
 * still created.
 */
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemG2 : ViewCell
    {
        /// <summary>
        /// Builds the cell without a race, so neither child gets its view, cart type or race.
        /// </summary>
        public TemplateItemG2()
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

        public TemplateItemG2(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // itemEvento1 and itemEvento2 are only usable after InitializeComponent has run.
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento1.Corsa = corsa;
                itemEvento1.Label = "1";

                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;
                itemEvento2.Corsa = corsa;
                itemEvento2.Label = "2";
            }
            catch (Exception ex)
            {
                // If a step fails, the steps after it are skipped and the cell is left partly set.
                App.ManageException(ex);
            }

        }
    }
}
