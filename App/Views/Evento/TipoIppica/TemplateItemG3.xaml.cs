/*
 * A list cell that shows three items for one CorsaModel, giving each the same view and cart type
 * and labelling them "1", "2" and "3". Any exception from either constructor goes to
 * App.ManageException instead of propagating.
 */
using System;
using SharedLayer.Models;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica {
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemG3 : Xamarin.Forms.ViewCell {

        /// <summary>
        /// Builds only the XAML layout and leaves the three items unconfigured.
        /// </summary>
        public TemplateItemG3() {
            try {
                this.InitializeComponent ();
			}
			catch (Exception e) {
				App.ManageException (e);
			}
		}

        public TemplateItemG3(CorsaModel corsa, IView view, Carrello tipoCarrello) {
            try {
                // Must run first because it creates itemEvento1 to itemEvento3; without it the
                // assignments below would fail on null.
                InitializeComponent();

                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento1.Corsa = corsa;
                this.itemEvento1.Label = "1";

                this.itemEvento2.View = view;
                this.itemEvento2.TipoCarrello = tipoCarrello;
                this.itemEvento2.Corsa = corsa;
                this.itemEvento2.Label = "2";

                this.itemEvento3.View = view;
                this.itemEvento3.TipoCarrello = tipoCarrello;
                this.itemEvento3.Corsa = corsa;
                this.itemEvento3.Label = "3";
            }
            catch (Exception e) {
                // If an assignment fails, the cell is still returned, possibly only partly
                // configured.
                App.ManageException (e);
            }
		}

    }
}
