/*
 * List cell whose XAML holds two item controls, itemEvento1 and itemEvento2. The parameterless
 * constructor only builds the layout, while the three-argument one also gives both items the same
 * view, cart type and corsa. Errors go to App.ManageException instead of propagating.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using App.Interfaces;
using SharedLayer.BusinessLogic.Enumeration;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemQFVP : ViewCell
    {
        public TemplateItemQFVP ()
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

        public TemplateItemQFVP (SharedLayer.Models.CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // Both items get identical values, so neither keeps a setting of its own.
                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento1.Corsa = corsa;

                this.itemEvento2.View = view;
                this.itemEvento2.TipoCarrello = tipoCarrello;
                this.itemEvento2.Corsa = corsa;

            }
            catch (Exception ex)
            {
                // A failure partway through leaves the remaining item properties unset.
                App.ManageException(ex);
            }

        }
    }
}
