/*
 * Shows one Sistema as three labels: its number, its combination count and its stake. The
 * constructor that takes a Sistema stores it and then fills the labels. The parameterless
 * constructor only builds the XAML, leaving Model null until a caller sets it and calls BindView.
 * Exceptions are passed to App.ManageException.
 */
using App.Models;
using App.Services;
using static SharedLayer.Models.MovimentoModel;
using System;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MovimentoSistemaItem : ContentView
{
    public Sistema Model { get; set; }
	public MovimentoSistemaItem()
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

    public MovimentoSistemaItem(Sistema model)
    {
        try
        {
            InitializeComponent();

            Model = model;

            BindView();
        }
        catch (Exception ex)
        {
            App.ManageException(ex);
        }
    }

    public void BindView()
    {
        var divider = 100;
        try
        {
            var item = Model;


            lblSistema.Text = $"Sistema {item?.Numero}";
            lblCombinazioni.Text = $"Multiple {item?.NumeroCombinazioni}";
            // Importo is divided by 100, so 250 becomes 2.50 before formatting; a null Sistema
            // leaves the text after the colon empty.
            lblImporto.Text = $"Puntata: {((decimal?)item?.Importo / divider)?.ToString("0.00 €")}";
        }
        catch (Exception ex)
        {
            App.ManageException(ex);
        }
    }
}
