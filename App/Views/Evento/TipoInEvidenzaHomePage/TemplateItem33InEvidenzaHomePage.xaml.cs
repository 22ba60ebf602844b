/*
 * Renders one highlighted-event card for the home page. The constructor with arguments passes the
 * same manifestation, host view, streaming flag and cart type to three child items. When the
 * binding context becomes a DataItemModel, the AndataSquadra1 and AndataSquadra2 labels are shown
 * only if both values exist. A tap builds sport, group, manifestation and bet-group models from
 * the bound item and opens the event detail through NavigatorService. Team logo visibility follows
 * the image load outcome, and each handler passes exceptions to App.ManageException instead of
 * rethrowing.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoInEvidenzaHomePage
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateItem33InEvidenzaHomePage : ContentView
	{
		/// <summary>
		/// Builds only the XAML tree, so the three child items get no manifestation, view,
		/// streaming or cart values.
		/// </summary>
		public TemplateItem33InEvidenzaHomePage()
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

		/// <summary>
		/// If InitializeComponent throws, the exception is reported and none of the child items get
		/// their values.
		/// </summary>
		public TemplateItem33InEvidenzaHomePage(
			ManifestazioneModel manifestazione,
			IView view,
			bool streaming,
			Carrello tipoCarrello)
		{
			try
			{
				InitializeComponent();

				itemEvento1.Manifestazione = manifestazione;
				itemEvento1.View = view;
				itemEvento1.Streaming = streaming;
				itemEvento1.TipoCarrello = tipoCarrello;

				itemEvento2.Manifestazione = manifestazione;
				itemEvento2.View = view;
				itemEvento2.Streaming = streaming;
				itemEvento2.TipoCarrello = tipoCarrello;

				itemEvento3.Manifestazione = manifestazione;
				itemEvento3.View = view;
				itemEvento3.Streaming = streaming;
				itemEvento3.TipoCarrello = tipoCarrello;
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Xamarin.Forms calls this each time BindingContext is replaced, including when it is set
		/// to null or to a non-DataItemModel object, which hides both labels.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			try
			{
				// Both values must be present, so one team's value is never shown alone; for
				// example, AndataSquadra1 = 2 gives the text " (2)".
				if (BindingContext is DataItemModel item && item.Avvenimento != null && item.Avvenimento.AndataSquadra1.HasValue && item.Avvenimento.AndataSquadra2.HasValue)
				{
					squadra1AR.Text = $" ({item.Avvenimento?.AndataSquadra1})";
					squadra2AR.Text = $" ({item.Avvenimento?.AndataSquadra2})";
					squadra1AR.IsVisible = true;
					squadra2AR.IsVisible = true;
				}
				else
				{
					squadra1AR.IsVisible = false;
					squadra2AR.IsVisible = false;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// The tap does nothing unless the bound item has both Avvenimento and TipoScommessa.
		/// </summary>
		private void AvvenimentoEvidenzaClicked(object sender, EventArgs e)
		{
			try
			{
				if (BindingContext is DataItemModel item && item != null && item.Avvenimento != null && item.TipoScommessa != null)
				{
					var codiceDisciplina = item.Avvenimento.CodiceDisciplina;
					var descrizioneDisciplina = item.Avvenimento?.DescrizioneDisciplina;
					var codiceGruppoManifestazione = item.Avvenimento.CodiceGruppoManifestazione;
					var descrizioneGruppoManifestazione = item.Avvenimento?.DescrizioneGruppoManifestazione;
					var codiceManifestazione = item.Avvenimento.CodiceManifestazione;
					var descrizioneManifestazione = item.Avvenimento?.DescrizioneManifestazione;

					var sport = new SportModel
					{ 
						Codice = codiceDisciplina,
						DescrizioneDisciplina = descrizioneDisciplina
					};

					// The group and the manifestation both get the name of the Reale enum member
					// as their Tipo string.
					var gruppoManifestazione = new GruppoManifestazioneModel
					{
						Codice = codiceGruppoManifestazione,
						Descrizione = descrizioneGruppoManifestazione,
						Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()
					};

					var manifestazione = new ManifestazioneModel
					{
						Codice = codiceManifestazione,
						CodiceGruppoManifestazione = codiceGruppoManifestazione,
						Descrizione = descrizioneManifestazione,
						Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()
					};

					// Antepost is fixed at 0, and only the group code is copied from the bound bet
					// type.
					var tipoScommessa = new GruppoTipoScommessaModel
					{
						Codice = item.TipoScommessa.CodiceGruppoTipoScommessa,
						Antepost = 0
					};

					// Passes the bound event object itself and its Live flag, with the fixed
					// booleans false and true.
					NavigatorService.ShowDettaglioAvvenimento(
						sport,
						gruppoManifestazione,
						manifestazione,
						item.Avvenimento!,
						tipoScommessa,
						false,
						item.Live,
						true);
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// The visibility change is posted to the main thread because UI elements must be updated
		/// there.
		/// </summary>
		private void Squadra1ImageSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
		{
			try
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					squadra1.IsVisible = true;
				});
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// A failed load hides the first team's image.
		/// </summary>
		private void Squadra1ImageError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
		{
			try
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					squadra1.IsVisible = false;
				});
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Same as the first team's handler, but for squadra2.
		/// </summary>
		private void Squadra2ImageSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
		{
			try
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					squadra2.IsVisible = true;
				});
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// A failed load hides the second team's image.
		/// </summary>
		private void Squadra2ImageError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
		{
			try
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					squadra2.IsVisible = false;
				});
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}
	}
}
