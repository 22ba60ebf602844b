/*
 * A list cell that loads its layout and hands one race model, view and cart type to its two child
 * items, itemEvento1 and itemEvento2, so both show the same race.
 */
using System;
using App.Interfaces;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_PD : ViewCell
    {
        public TemplateItemSC_PD()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception t)
            {
                // Errors go to App.ManageException instead of propagating, so a failed layout load
                // leaves an empty cell.
                App.ManageException(t);
            }
        }

        public TemplateItemSC_PD(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because the child items only exist after layout loading.
                InitializeComponent();
                itemEvento1.Corsa = corsa;
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;
                // The second item gets the same three values.
                itemEvento2.Corsa = corsa;
                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (Exception t)
            {
                App.ManageException(t);
            }
        }
    }
}
