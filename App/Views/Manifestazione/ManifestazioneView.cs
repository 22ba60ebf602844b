/*
 * Shows the list of manifestazioni for one sport and one group. The two-argument constructor
 * stores both and runs InitView, which creates the view model, registers this view with
 * NavigatorService, hosts a FiltroGlobaleView and then binds. BindView reports a page visit, sets
 * the filter icon and header, and loads the items into a collection that the list displays.
 * RefreshView later runs SynchronizeView, which merges freshly loaded items into that same
 * collection and is guarded by the syncing flag. Tapping an item records the selection and opens
 * its avvenimenti, while GoBack returns to the group view. Every failure goes to
 * App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Interfaces;
using App.Services;
using App.ViewModels;
using App.Views.Filtro;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using SharedLayer.BusinessLogic;
using Enumeration = SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using App.Models;
using System.Collections.ObjectModel;


using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace App.Views.Manifestazione
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ManifestazioneView : ContentView, IView
	{
		#region Properties

		/// <summary>
		/// Created in InitViewModel; while it is null, BindViewManifestazioni and SynchronizeView
		/// do nothing.
		/// </summary>
		public ManifestazioneViewModel ViewModel { get; set; }

		public GruppoManifestazioneModel GruppoManifestazione { get; set; }

		public SportModel Sport { get; set; }

		/// <summary>
		/// The collection bound to the list: a full bind replaces it, a sync edits it in place.
		/// </summary>
		public ObservableCollection<ManifestazioneItemModel> ItemsSource { get; set; }

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Only builds the XAML; Sport, GruppoManifestazione and ViewModel stay null, so nothing is
		/// loaded.
		/// </summary>
		public ManifestazioneView()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public ManifestazioneView(SportModel sport, GruppoManifestazioneModel gruppoManifestazione)
		{
			try
			{
				InitializeComponent();

				this.Sport = sport;
				this.GruppoManifestazione = gruppoManifestazione;

				InitView();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		#endregion

		#region Public Methods

		public void Select()
		{
			try
			{
				NavigatorService.Select("SPORT");

				NavigatorService.SetTipoCarrello(Enumeration.Tipo.Carrello.Reale, false);
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		#endregion

		#region Private Methods

		private void InitView()
		{
			try
			{
				// The order matters: the view model must exist before BindView, and the
				// FiltroGlobaleView must be in the panel before BindViewFiltri looks for it.
				InitLayout();
				InitViewModel();
				InitNavigator();
				InitFiltroGlobale();
				// The returned Task is not awaited, so InitView returns while loading continues;
				// BindView catches its own exceptions.
				BindView();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		private void InitLayout()
		{
		}

		private void InitFiltroGlobale()
		{
			try
			{
				var filtroGlobaleView = new FiltroGlobaleView(this, true);

				// Clearing first keeps at most one filter view in the panel.
				panelFiltroGlobale.Children.Clear();
				panelFiltroGlobale.Children.Add(filtroGlobaleView);
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		private void InitNavigator()
		{
			try
			{
				// The most recently constructed view becomes the one NavigatorService refers to.
				NavigatorService.ViewManifestazioni = this;
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		private void InitViewModel()
		{
			try
			{
				this.ViewModel = new ManifestazioneViewModel();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public void ShowHideFilter(object sender, EventArgs e)
		{
			try
			{
				// Cast is lazy, so FirstOrDefault casts only the first child; an empty panel
				// yields null and nothing happens.
				var filtroGlobaleView = (this.panelFiltroGlobale.Children?.Cast<FiltroGlobaleView>())?.FirstOrDefault();
				filtroGlobaleView?.ShowHide();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public async Task BindView()
		{
			try
			{
				this.RegisterGalritecPageVisitReportEvent(this.Sport, this.GruppoManifestazione);

				this.BindViewFiltri();
				this.BindViewHeader();
				await this.BindViewManifestazioni();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		private void RegisterGalritecPageVisitReportEvent(SportModel sport, GruppoManifestazioneModel gruppo)
		{
			try
			{
				// With sport code 1 and group code 2 this gives "cod_disciplina=1&cod_gruppo=2"; a
				// null sport or group leaves its value empty.
				var parameters = $"cod_disciplina={sport?.Codice}&cod_gruppo={gruppo?.Codice}";

				var pageTitle = $"Manifestazioni?{parameters}";

				GalritecService.Shared.PageVisitReportEvent(pageTitle, string.Empty);

			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		private void BindViewHeader()
		{
			try
			{
				// The image name is built from the sport code, e.g. code 1 gives
				// "sports_1_orange"; a null sport gives "sports__orange".
				imgSport.Source = "sports_" + this.Sport?.Codice + "_orange";
				lblSport.Text = this.Sport?.Descrizione;
				var gruppoManifestazione = this.GruppoManifestazione?.Descrizione;

				// Falls back to a lookup by sport and group code when the group carries no
				// description.
				if (gruppoManifestazione == null || gruppoManifestazione == "")
					gruppoManifestazione = SynchronizerService.GetGruppoManifestazione(this.Sport?.Codice, this.GruppoManifestazione?.Codice)?.Descrizione;

				lblGruppoManifestazione.Text = gruppoManifestazione;
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public async Task BindViewManifestazioni()
		{
			try
			{
				if (this.ViewModel != null)
				{
					// Mostro l'icona di attesa.
					NavigatorService.ShowWaiting(false, 30d);

					var codSport = this.Sport?.Codice;
					var codGruppoManifestazione = this.GruppoManifestazione?.Codice;
					var tipoGruppoManifestazione = this.GruppoManifestazione?.Tipo;
					// The same load as SynchronizeView, except that the last argument is false
					// here and true there.
					await this.ViewModel.Load(codSport, codGruppoManifestazione, tipoGruppoManifestazione, false);

					var itemSource = this.ItemsSource;

					var models = this.ViewModel.Models;

					// At least one model replaces the collection with a new one; otherwise the
					// current one is cleared in place, or stays null if none exists yet.
					if (models != null && models.Count >= 1)
						itemSource = new ObservableCollection<ManifestazioneItemModel>(models);
					else
						itemSource?.Clear();

					// The binding context and the list share one collection, which is kept for
					// later syncs.
					this.BindingContext = itemSource;
					this.listManifestazioni.ItemsSource = itemSource;

					this.ItemsSource = itemSource;

					NavigatorService.CheckExistManifestazioniPreferite(itemSource, tipoGruppoManifestazione);

					// Nascondo l'icona di attesa.
					NavigatorService.HideWaiting(true);
				}
			}
			catch (Exception exception)
			{
				// Hides the waiting indicator on failure as well, so it does not stay on screen.
				NavigatorService.HideWaiting(true);

				App.ManageException(exception);
			}
		}

		/// <summary>
		/// Guards against re-entry: a call made while another is awaiting Load returns without
		/// doing anything.
		/// </summary>
		private bool syncing = false;

		/// <summary>
		/// Being async void, callers cannot await it, so exceptions are caught inside.
		/// </summary>
		private async void SynchronizeView()
		{
			try
			{
				if (!this.syncing)
				{
					this.syncing = true;
					if (this.ViewModel != null)
					{
						var codSport = this.Sport?.Codice;
						var codGruppoManifestazione = this.GruppoManifestazione?.Codice;
						var tipoGruppoManifestazione = this.GruppoManifestazione?.Tipo;
						await this.ViewModel.Load(codSport, codGruppoManifestazione, tipoGruppoManifestazione, true);

						var models = this.ViewModel.Models;

						// With no models the list is left untouched, unlike
						// BindViewManifestazioni, which clears it.
						if (models != null && models.Count >= 1)
						{
							var itemsSourceSync = new ObservableCollection<ManifestazioneItemModel>(models);

							var itemsSource = this.ItemsSource;

							if (itemsSource == null)
							{
								itemsSource = new ObservableCollection<ManifestazioneItemModel>();
								this.BindingContext = itemsSource;
								this.listManifestazioni.ItemsSource = itemsSource;
							}

							// Aggiungo le manifestazioni (non trovate nella lista attuale)
							var countI = 0;
							// Existing instances are kept and missing items are inserted at their
							// index in the fresh list, e.g. current [A,C] and fresh [A,B,C]: A is
							// found, B is inserted at index 1 giving [A,B,C], C is found. An index
							// past the end appends.
							foreach (var itemSourceSync in itemsSourceSync)
							{
								// Items are matched by Codice with a linear search for each fresh
								// item.
								var item = itemsSource?.Where(q => q.Codice == itemSourceSync.Codice)?.FirstOrDefault();

								if (item == null)
								{
									if (countI >= itemsSource.Count)
										itemsSource.Add(itemSourceSync);
									else
										itemsSource.Insert(countI, itemSourceSync);
								}

								countI++;
							}

							// Rimuovo le manifestazioni non più esistenti
							var itemToRemoveList = itemsSource.Where(q => itemsSourceSync.All(r => r.Codice != q.Codice))?.ToList();

							// Stale items are first copied to a separate list, since removing
							// while the Where query is still enumerating would change the
							// collection it reads.
							if (itemToRemoveList?.Count >= 1)
							{
								foreach (var itemToRemove in itemToRemoveList)
									itemsSource.Remove(itemToRemove);
							}

							this.ItemsSource = itemsSource;
							NavigatorService.CheckExistManifestazioniPreferite(itemsSource, tipoGruppoManifestazione);
						}
					}

					// Reset only on the path that set the flag.
					this.syncing = false;
				}

			}
			catch (Exception exception)
			{
				// Also reset on failure, or every later sync would be skipped.
				this.syncing = false;
				App.ManageException(exception);
			}
		}

		private void BindViewFiltri()
		{
			try
			{
				// Orange when the global filter is active, white when it is inactive or absent.
				var active = NavigatorService.FiltroGlobale?.Active ?? false;
				this.imgFilter.Source = active ? "icon_filter_orange" : "icon_filter_white";

				var filtroGlobaleView = (this.panelFiltroGlobale.Children?.Cast<FiltroGlobaleView>())?.FirstOrDefault();
				filtroGlobaleView?.BindView();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public void GoBack(object sender, EventArgs e)
		{
			try
			{
				NavigatorService.AsyncExecute(() =>
				{
					var gruppiManifestazioniView = NavigatorService.ViewGruppiManifestazioni;

					// An existing group view is reused with this sport and rebound; otherwise a
					// new one is built for the sport.
					if (gruppiManifestazioniView != null)
					{
						gruppiManifestazioniView.Sport = this.Sport;
						gruppiManifestazioniView.BindView();
					}
					else
					{
						gruppiManifestazioniView = new GruppoManifestazioneView(this.Sport);
					}

					// Completo il binding del ViewModel prima di show per evitare UI Blink!
					NavigatorService.LastSubViewGruppiManifestazioni = gruppiManifestazioniView;

					NavigatorService.ShowViewMain(gruppiManifestazioniView);
				}, 25);
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public void ResetView()
		{

		}

		public void UpdateView()
		{
			try
			{
				// The work is queued from a background task and then marshalled to the main
				// thread, where the list scrolls to the last tapped manifestazione.
				Task.Run(() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						NavigatorService.SetScrollTop(NavigatorService.ManifestazioneItemSelected, null, listManifestazioni);
					});
				});
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		public async void RefreshView()
		{
			try
			{
				// SynchronizeView is not awaited, so IsRefreshing is reset as soon as the sync
				// starts, before its Load completes.
				await Task.Run(() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						this.SynchronizeView();

						if (this.listManifestazioni != null)
							this.listManifestazioni.IsRefreshing = false;
					});
				});
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		/// <summary>
		/// The event-handler overload just forwards to the public RefreshView.
		/// </summary>
		private void RefreshView(object sender, EventArgs e)
		{
			try
			{
				this.RefreshView();
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		private void ShowAvvenimenti(object sender, ItemTappedEventArgs e)
		{
			try
			{
				NavigatorService.AsyncExecute(() =>
				{
					// Tapped items that are not a ManifestazioneModel are ignored.
					if (e.Item is ManifestazioneModel manifestazione)
					{
						// UpdateView reads this stored selection to scroll back to it.
						NavigatorService.ManifestazioneItemSelected = manifestazione;

						NavigatorService.ShowAvvenimenti(this.Sport, this.GruppoManifestazione, manifestazione);
					}
				}, 25);
			}
			catch (Exception exception)
			{
				App.ManageException(exception);
			}
		}

		#endregion

	}

}
