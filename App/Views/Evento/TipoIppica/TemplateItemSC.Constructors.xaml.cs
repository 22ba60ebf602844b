/*
 * Builds a list cell with four item views that all show the same race, giving each the race, the
 * hosting view, the cart type and list flag 0. Any exception during setup goes to
 * App.ManageException instead of escaping the constructor.
 */
using App.Interfaces;
using App.Models;
using SharedLayer.BusinessLogic.Common;
using SharedLayer.Models;
using Syncfusion.SfCalendar.XForms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC : ViewCell
    {
        public TemplateItemSC()
        {
        }

        public TemplateItemSC(CorsaModel corsa, IView view,Carrello tipoCarrello)
        {
            try
            {
                // This must run first because it loads the XAML and creates the itemEvento fields.
                // Without it, the assignments below would hit null references.
                InitializeComponent();

                itemEvento1.Corsa = corsa;
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;


                itemEvento2.Corsa = corsa;
                itemEvento2.FlagLista = 0;
                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;


                itemEvento3.Corsa = corsa;
                itemEvento3.FlagLista = 0;
                itemEvento3.View = view;
                itemEvento3.TipoCarrello = tipoCarrello;


                itemEvento4.Corsa = corsa;
                itemEvento4.FlagLista = 0;
                itemEvento4.View = view;
                itemEvento4.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so a failure still returns the cell,
                // with only the items set before the error configured.
                App.ManageException(ex);
            }
        }
    }
}
