/*
 * A Xamarin.Forms view that shows one bet line: the parameterized constructor stores the three
 * passed models, and BindView writes the bet type, event and quota into labels and colours them by
 * the event's state, with any exception handed to App.ManageException.
 */
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MovimentoDettaglioItem : ContentView
	{
		public MovimentoModel.Avvenimento Avvenimento { get; set; }
		public MovimentoModel.TipoScommessa TipoScommessa { get; set; }
		public MovimentoModel.Evento Evento { get; set; }

		/// <summary>
		/// The properties stay null here, and BindView is not called.
		/// </summary>
		public MovimentoDettaglioItem()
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

		public MovimentoDettaglioItem(MovimentoModel.Avvenimento avvenimento, MovimentoModel.TipoScommessa tipoScommessa, MovimentoModel.Evento evento)
		{
            try
            {
                InitializeComponent();

                Avvenimento = avvenimento;
                TipoScommessa = tipoScommessa;
                Evento = evento;

                // Must run after the properties are set, since it reads them.
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
		public void BindView()
        {
            try
            {
                // A null TipoScommessa still yields ":".
                lblDescrizioneScommessa.Text = TipoScommessa?.DescrizioneTipoScommessa + ":";
                lblDescrizioneEvento.Text = Evento?.DescrizioneEvento;
                // A null quota clears the label; otherwise it is wrapped in square brackets.
                lblQuota.Text = Evento?.Quota != null ? "[" + Evento?.Quota + "]" : "";

                // "Vincente" and "Perdente" take their colours from the application resources, and
                // any other state or a null Evento gives black. A missing resource key throws and
                // is caught below.
                var colore = Evento?.Stato == "Vincente" ? (Color)Application.Current.Resources["StatusVincente"] : Evento?.Stato == "Perdente" ? (Color)Application.Current.Resources["StatusPerdente"] : Color.Black;
                lblDescrizioneEvento.TextColor = colore;
                lblQuota.TextColor = colore;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
	}
}
