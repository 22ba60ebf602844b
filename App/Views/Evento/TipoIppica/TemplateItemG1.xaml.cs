using System;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica;
using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TemplateItemG1 : ViewCell
{
    /// <summary>
    /// Only loads the XAML layout; the embedded item gets no race or view.
    /// </summary>
    public TemplateItemG1()
    {
        try
        {
            InitializeComponent();
        }
        catch (Exception e)
        {
            App.ManageException(e);
        }
    }
    /// <summary>
    /// Configures the embedded item with the given race, view and cart type.
    /// </summary>
    public TemplateItemG1(CorsaModel corsa, IView view, Carrello tipoCarrello)
    {
        try
        {
            // Runs first because itemEvento1 exists only after the XAML loads.
            InitializeComponent();
            itemEvento1.View = view;
            itemEvento1.TipoCarrello = tipoCarrello;
            itemEvento1.Corsa = corsa;
            itemEvento1.Label = "1";
        }
        catch (Exception e)
        {
            // Failures go to App.ManageException rather than propagating, so the cell may exist
            // half-configured.
            App.ManageException(e);
        }
    }
}
