using System;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using Xamarin.Essentials;
using FFImageLoading.Forms;
using App.Models;

namespace App.Views.AvvenimentoVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemLive : ViewCell
    {
        private bool TimerCountdownVirtual { set; get; } = true;
		
		public DateTime? DataManifestazione { get; set; }

        public TemplateItemLive()
        {
            try
            {
                InitializeComponent();

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

		protected override void OnBindingContextChanged()
		{
			try
			{
				// Recupero Data della ManifVirtual
				var item = BindingContext as DataItemModel;

				// A context that is not a DataItemModel leaves the previous date in place.
				if (item != null)
				{
					DataManifestazione = item.DataManifestazione;
					if (!TimerCountdownVirtual)
					{
						TimerCountdownVirtual = true;
						InitView();
					}
				}
				
				// Call base method
				base.OnBindingContextChanged();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

        private void InitView()
        {
            try
            {
                // One timer per cell, started at construction and again when the cell is rebound
                // after its countdown ended; it ticks every second until the
                // countdown ends, even with no date bound yet.
                Device
					.StartTimer(
						interval: TimeSpan.FromSeconds(1),
						callback: () =>
						{
							// The update is marshalled to the main thread because it writes the
							// label text.
							Device.BeginInvokeOnMainThread(
								action: () =>
								{
									SetTimerCountdown();
								}
							);
							
							return TimerCountdownVirtual;
						}
					);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
		
		private void SetTimerCountdown()
        {
            try
            {	
				// Faccio count down soltanto se esiste la data della Manifvirtual
                if (DataManifestazione != null)
                {
					var dataEvento = DataManifestazione.Value;
					var dataTemp = DateTime.Now;
					var subtract = dataEvento.Subtract(dataTemp);
					// The "mm\:ss" format drops hours and days, so a start 1h05m away shows 05:00;
					// past starts show 00:00 instead of a negative span.
					var minutesSeconds = dataEvento > dataTemp ? subtract.ToString("mm\\:ss") : "00:00";
					lblInizioEvento.Text = $"INIZIO EVENTO {minutesSeconds}";
					// Once the start time is reached the flag goes false, so the timer callback
					// returns false and Device.StartTimer stops ticking.
					if (dataEvento <= dataTemp) {
						TimerCountdownVirtual = false;
					}
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
