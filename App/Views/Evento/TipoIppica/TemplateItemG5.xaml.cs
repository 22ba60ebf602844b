/*
 * A list cell that shows five child items declared in its XAML, itemEvento1 to itemEvento5. The
 * full constructor gives every item the same race, view and cart type, and labels them "1" to "5".
 * Exceptions from setup are passed to App.ManageException rather than thrown, so the cell is still
 * created.
 */
using System;
using App.Interfaces;
using Newtonsoft.Json;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemG5 : ViewCell
    {
        /// <summary>
        /// Builds only the layout; the child items get no race, view or label.
        /// </summary>
        public TemplateItemG5()
        {
            try {
                InitializeComponent();
            } catch(Exception ex) {
                App.ManageException(ex);
            }
        }

        public TemplateItemG5(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try {
                InitializeComponent();

                // Each item gets identical inputs; only the Label string tells them apart.
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento1.Corsa = corsa;
                itemEvento1.Label = "1";

                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;
                itemEvento2.Corsa = corsa;
                itemEvento2.Label = "2";

                itemEvento3.View = view;
                itemEvento3.TipoCarrello = tipoCarrello;
                itemEvento3.Corsa = corsa;
                itemEvento3.Label = "3";

                itemEvento4.View = view;
                itemEvento4.TipoCarrello = tipoCarrello;
                itemEvento4.Corsa = corsa;
                itemEvento4.Label = "4";

                itemEvento5.View = view;
                itemEvento5.TipoCarrello = tipoCarrello;
                itemEvento5.Corsa = corsa;
                itemEvento5.Label = "5";
            } catch(Exception ex) {
                // If an assignment throws, the items after it stay unconfigured.
                App.ManageException(ex);
            }
        }
    }
}
