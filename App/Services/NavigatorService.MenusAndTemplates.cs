/*
 * Static UI helpers for the navigator, covering several concerns. The Betreferral countdown
 * restores the earlier cart amount when it runs out. Bonus details are copied from login or bet
 * responses. Template rows are inserted into or removed from observable lists on the main thread.
 * The burger and account panels are shown or hidden, with or without animation, and menu actions
 * are routed through a login check. Bound item sources are synced in place, and deep links are
 * routed to app sections. All methods read and write static members of the class, such as
 * TimeBetreferral, BonusDettaglio and the Panel* views, so every caller shares one state. Most
 * methods catch exceptions and hand them to App.ManageException instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.ViewModels;
using Newtonsoft.Json;
using SharedLayer.Helpers;
using SharedLayer.Marcatori;
using SharedLayer.Models;
using SharedLayer.Models.HamburgerMenu;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace App.Services
{
	public partial class NavigatorService
	{
		/// <summary>
		/// Each call takes one unit off TimeBetreferral, even when no cart view exists. The cart is
		/// only touched while ViewCarrello is set. With TimeBetreferral at 1, the call brings it to
		/// 0 and the cart reverts; at 5 it brings it to 4 and the view just shows the new value.
		/// </summary>
		private static void UpdateTimerBetreferralSafe()
		{
			try
			{
				TimeBetreferral--;
				if (ViewCarrello is not null)
				{
					if (TimeBetreferral <= 0)
					{
						// The restore must come before StopTimerBetreferral, because that call
						// sets ImportoCarrelloPreviousBetreferral to null. The text uses two
						// decimals, so 12.5 becomes "12.50" with the current culture's separator.
						// A null earlier amount leaves Text null.
						CarrelloImporto.Value = ImportoCarrelloPreviousBetreferral;
						CarrelloImporto.Text = ImportoCarrelloPreviousBetreferral?.ToString("0.00");
						StopTimerBetreferral();
						UpdateCarrello(false, true, false, "UpdateTimerBetreferralSafe");
						ViewCarrello.HideTimerBetreferral();
					}
					else
					{
						ViewCarrello.UpdateTimerBetreferral(TimeBetreferral);
					}
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Ends the Betreferral state by clearing the transaction, the saved earlier amount and the
		/// TimerBetreferral flag, and hides the timer if a cart view exists. TimeBetreferral itself
		/// is not reset here.
		/// </summary>
		public static void StopTimerBetreferral()
		{
			try
			{
				TransactionBetreferral = null;
				ImportoCarrelloPreviousBetreferral = null;
				TimerBetreferral = false;
				ViewCarrello?.HideTimerBetreferral();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// While a Betreferral transaction is active, any change of cart amount ends it. The
		/// comparison is between nullable decimals, so null against a value counts as a change,
		/// while null against null does not.
		/// </summary>
		public static void CheckImportoCarrelloBetreferral(decimal? importo)
		{
			try
			{
				if (TransactionBetreferral != null)
				{
					if (importo != ImportoCarrelloBetreferral)
					{
						StopTimerBetreferral();
					}
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Returns true only when cashout is enabled in ParameterService and flg_cashout is exactly
		/// 1. For example, flg_cashout 2 gives false.
		/// </summary>
		internal static bool IsCashoutEnableByStato(string stato, int flg_cashout)
		{
			return ParameterService.CashoutEnabled && true && flg_cashout == 1;
		}

		// Cache flag: la prima volta chiama il web, poi usa la cache
		public static async Task<bool> IsGetCashOutModeRealTimeAsync()
		{
			// If the web call throws, the cached flag stays null and false is returned, so the
			// next call tries the web again. A stored false is reused like a stored true.
			try
			{
				if (IsGetCashOutModeRealTime == null)
				{
					var dataService = new DataService(null);
					IsGetCashOutModeRealTime = await dataService.IsGetCashOutModeRealTime();
					return IsGetCashOutModeRealTime.Value;
				}
				return IsGetCashOutModeRealTime.Value;
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
				return false;
			}
		}

		/// <summary>
		/// Copies the login balances and the current TipoCarrello into the shared BonusDettaglio.
		/// FlagWagering becomes true for any value of 1 or more: 2 gives true, 0 gives false.
		/// </summary>
		public static void SetDettaglioBonus(LoginModel loginModel)
		{
			try
			{
				BonusDettaglio.TipoCarrello = TipoCarrello;
				BonusDettaglio.BonusSport = loginModel.BonusSport;
				BonusDettaglio.BonusVirtual = loginModel.BonusVirtual;
				BonusDettaglio.BonusIppica = loginModel.BonusIppica;
				BonusDettaglio.SaldoReale = loginModel.SaldoReal;
				BonusDettaglio.FlagWagering = loginModel.FlagWagering >= 1;
				BonusDettaglio.SaldoWagering = loginModel.SaldoWagering;
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Same copy as the login overload, but from a bet response. Here SaldoWagering arrives as
		/// a string. A null string is replaced by "0" and parsed with
		/// ParserHelper.SafeParseDecimal, with decimal.Zero as its fallback.
		/// </summary>
		public static void SetDettaglioBonus(ResponseModel sendScommessaResponse)
		{
			try
			{
				BonusDettaglio.TipoCarrello = TipoCarrello;
				BonusDettaglio.BonusSport = sendScommessaResponse.BonusSport;
				BonusDettaglio.BonusVirtual = sendScommessaResponse.BonusVirtual;
				BonusDettaglio.BonusIppica = sendScommessaResponse.BonusIppica;
				BonusDettaglio.SaldoReale = sendScommessaResponse.SaldoReal;
				BonusDettaglio.FlagWagering = sendScommessaResponse.FlagWagering >= 1;
				BonusDettaglio.SaldoWagering = ParserHelper.SafeParseDecimal(sendScommessaResponse?.SaldoWagering ?? "0", decimal.Zero);
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// The background task only queues the insert on the main thread through
		/// BeginInvokeOnMainThread, which does not wait. The returned task can therefore complete
		/// before any row is inserted. Errors inside the insert are handled in AddTemplatesSafe,
		/// not in this catch.
		/// </summary>
		public static async Task AddTemplates(ObservableCollection<DataItemModel> dataItems, ObservableCollection<DataItemModel> dataItemsToAdd, MarcatoreModel marcatore, string templateExpand)
		{
			try
			{
				await Task.Run(() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						AddTemplatesSafe(dataItems, dataItemsToAdd, marcatore, templateExpand);
					});
				});
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Like AddTemplates, this only queues the removal on the main thread, so awaiting it does
		/// not guarantee the rows are already gone.
		/// </summary>
		public static async Task RemoveTemplates(ObservableCollection<DataItemModel> dataItems, ObservableCollection<DataItemModel> dataItemsToRemove, MarcatoreModel marcatore, string templateToCollapse)
		{
			try
			{
				await Task.Run(() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						RemoveTemplatesSafe(dataItems, dataItemsToRemove, marcatore, templateToCollapse);
					});
				});
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		// Metodi sicuri sincroni
		private static void AddTemplatesSafe(ObservableCollection<DataItemModel> dataItems, ObservableCollection<DataItemModel> dataItemsToAdd, MarcatoreModel marcatore, string templateExpand)
		{
			try
			{
				// Nothing is inserted unless both lists hold at least one item. The event number
				// and program code come from the first item to add: Evento1 is used when its
				// NumeroAvvenimento is set, and Avvenimento otherwise.
				if (dataItems?.Count >= 1 && dataItemsToAdd?.Count >= 1)
				{
					var avvenimento = dataItemsToAdd.FirstOrDefault()?.Evento1?.NumeroAvvenimento is not null ? dataItemsToAdd.FirstOrDefault()?.Evento1?.NumeroAvvenimento : dataItemsToAdd.FirstOrDefault()?.Avvenimento?.NumeroAvvenimento;
					var codiceProgramma = dataItemsToAdd.FirstOrDefault()?.Evento1?.CodiceProgramma is not null ? dataItemsToAdd.FirstOrDefault()?.Evento1?.CodiceProgramma : dataItemsToAdd.FirstOrDefault()?.Avvenimento?.CodiceProgramma;
					// For the three marker templates (list, lines and picker), the anchor row is
					// found by template name and marker alone: CodListaAnag, Name and IdElemento.
					// Every other template must also match the event number and program code taken
					// above.
					var itemTemplateExpand = templateExpand == "TemplateItemMarcatoreLista" || templateExpand == "TemplateItemMarcatoreLinee" || templateExpand == "TemplateItemMarcatorePicker" ?
						dataItems?.FirstOrDefault(q => q.TemplateName is not null && q.TemplateName == templateExpand
							&& q.Marcatore is not null && q.Marcatore.SquadraExtraInfo is not null && q.Marcatore.SquadraExtraInfo.CodListaAnag == marcatore.SquadraExtraInfo.CodListaAnag
							&& q.Marcatore.Name is not null && q.Marcatore.Name == marcatore.Name && q.Marcatore.IdElemento == marcatore.IdElemento) :
						dataItems?.FirstOrDefault(q => q.TemplateName == templateExpand
							&& q.Avvenimento is not null && q.Avvenimento.NumeroAvvenimento == avvenimento && q.Avvenimento.CodiceProgramma == codiceProgramma
							&& q.Marcatore is not null && q.Marcatore.SquadraExtraInfo is not null && q.Marcatore.SquadraExtraInfo.CodListaAnag == marcatore.SquadraExtraInfo.CodListaAnag
							&& q.Marcatore.Name is not null && q.Marcatore.Name == marcatore.Name && q.Marcatore.IdElemento == marcatore.IdElemento && q.TemplateName is not null);
					// When no anchor row matches, the new rows are dropped and dataItems is left
					// unchanged.
					if (itemTemplateExpand != null)
					{
						// New rows go right after the anchor, in the order they have in
						// dataItemsToAdd. With the anchor at index 4 and three rows to add, they
						// land at 5, 6 and 7.
						var indexCurrent = dataItems.IndexOf(itemTemplateExpand);
						if (indexCurrent >= 0)
						{
							foreach (var template in dataItemsToAdd)
							{
								var index = dataItemsToAdd.IndexOf(template);
								var indexNext = index + indexCurrent + 1;
								dataItems.Insert(indexNext, template);
							}
						}
						else
						{
							foreach (var template in dataItemsToAdd)
							{
								dataItems.Add(template);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		private static void RemoveTemplatesSafe(ObservableCollection<DataItemModel> dataItems, ObservableCollection<DataItemModel> dataItemsToRemove, MarcatoreModel marcatore, string templateToCollapse)
		{
			try
			{
				// Each item is removed by equality, taking the first equal element in dataItems.
				// Items that are not present are ignored.
				if (dataItems?.Count >= 1 && dataItemsToRemove?.Count >= 1)
				{
					foreach (var template in dataItemsToRemove)
					{
						dataItems.Remove(template);
					}
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Recupera l'FontFamily corretto in base alla piattaforma
		/// </summary>
		/// <param name="key">Key di risorsa</param>
		/// <returns>FontFamily</returns>
		public static string GetFontFamily(string key)
		{
			// A resource of type OnPlatform<string> is turned into a string through its implicit
			// conversion, which gives the value for the current platform. Any other resource falls
			// back to ToString. A missing key yields an empty string.
			if (Xamarin.Forms.Application.Current.Resources.TryGetValue(key, out object resource))
			{
				var res = resource as OnPlatform<string>;
				if (res is not null)
				{
					return res;
				} else
				{
					return resource?.ToString();
				}
			}
			return string.Empty;
		}

		public static async void ShowInvioDocumentazioneWithoutLogin(string token, string carta, string cartaceo)
		{
			try
			{
				// The URL is ParameterService.UrlDocumentation with the query c=carta and
				// p=appsport, opened by the system launcher. Because this method is async void,
				// callers cannot await it, and failures reach only App.ManageException.
				await Xamarin.Essentials.Launcher.OpenAsync(ParameterService.UrlDocumentation + "?c="+carta+ "&p=appsport");
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void ShowTemplateImageTitleTextActionPage(object page)
		{
			try
			{
				// Only HamburgerMenuItemModel objects are shown; any other object leaves the panel
				// as it is. The panel is made visible before its data is bound.
				if (page is HamburgerMenuItemModel model)
				{
					PanelTemplateImageTitleTextActionPage.IsVisible = true;
					PanelTemplateImageTitleTextActionPage.BindViewData(model);
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static Task HideTemplateImageTitleTextActionPage()
		{
			try
			{
				// Runs synchronously and returns a completed task so that callers can await it
				// like the animated hides.
				PanelTemplateImageTitleTextActionPage.IsVisible = false;
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			return Task.CompletedTask;
		}

		public static async Task ShowAnimationBurgerView()
		{
			try
			{
				// The data is bound before the panel is positioned, so the slide-in shows the
				// filled menu. The panel starts 300 units left and fully transparent, then slides
				// to 0 while fading in over 300 ms.
				var menu = PanelBurgerMenu;
				if (menu != null)
				{
					// A missing UserInfo counts as not logged in.
					menu.IsLoggedIn = UserInfo?.Authenticated ?? false;
					menu.IsFirstLogin = !IsFirstLogin();
					await menu.BindView();

					menu.TranslationX = -300; // parte dalla sinistra fuori schermo
					menu.Opacity = 0;
					menu.IsVisible = true;

					await Task.Delay(10); // piccolo delay per forzare lo stato iniziale

					await Task.WhenAll(
						menu.TranslateTo(0, 0, 300, Easing.SinOut),  // scivola verso destra
						menu.FadeTo(1, 300)
					);
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static async Task HideAnimationBurgerView()
		{
			try
			{
				var menu = PanelBurgerMenu;

				// Mirrors the show animation back to -300 and opacity 0. Only after both
				// animations finish is the panel hidden and reset. There is no null check here, so
				// a missing panel ends in the catch.
				await Task.WhenAll(
					menu.TranslateTo(-300, 0, 300, Easing.SinIn), // esce verso sinistra
					menu.FadeTo(0, 300)
				);

				menu.IsVisible = false;
				menu.ResetView();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Binds the data the same way as the animated show, but makes the panel visible at once,
		/// leaving its translation and opacity as they are.
		/// </summary>
		public static async Task ShowBurgerView()
		{
			try
			{
				var menu = PanelBurgerMenu;
				if (menu != null)
				{
					menu.IsLoggedIn = UserInfo?.Authenticated ?? false;
					menu.IsFirstLogin = !IsFirstLogin();
					await menu.BindView();
					menu.IsVisible = true;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void HideBurgerView()
		{
			try
			{
				var menu = PanelBurgerMenu;
				menu.IsVisible = false;
				menu.ResetView();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static async Task LoadBurgerMenu()
		{
			try
			{
				// A new view model is created and loaded on each call. It is not kept afterward,
				// so only the effects of Load remain.
				var vm = new BurgerMenuViewModel();
				await vm.Load();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void BurgerMenuNavigation(HamburgerMenuItemModel model)
		{
			try
			{
				// A null model or action, or a blank action type, returns without doing anything.
				if (model == null || model?.Action == null || string.IsNullOrWhiteSpace(model.Action.Type))
					return;

				// The type name is parsed without regard to case. An unrecognised name becomes
				// Unknown, which matches no case, so nothing happens.
				var actionType = Enum.TryParse(model.Action.Type, true, out ActionType parsed) ? parsed : ActionType.Unknown;

				switch (actionType)
				{
					case ActionType.Function:
						// The Argument selects a function in FunctionMappings. An unknown key runs
						// nothing and leaves the menu open. The menu closes only after the mapped
						// function has run.
						ExecuteWithLoginCheck(() =>
						{
							if (FunctionMappings.TryGetValue(model.Action.Argument, out var function))
							{
								function();
								HideBurgerView();
							}
						}, model.Action.ForceLogin);
						break;
					case ActionType.Casino:
						// The async lambda is passed as a System.Action, so ExecuteWithLoginCheck
						// returns before ShowCasinoView completes. The menu is hidden only after
						// the casino view has been awaited.
						ExecuteWithLoginCheck(async () =>
						{
							await ShowCasinoView(model.Action.Argument);
							HideBurgerView();
						}, model.Action.ForceLogin);
						break;
					case ActionType.Page:
						// A page action needs model.Page to be set. The Argument then selects a
						// handler in PageCustomMappings, which receives the whole menu item.
						if (model.Page != null)
						{
							ExecuteWithLoginCheck(() =>
							{
								if (PageCustomMappings.TryGetValue(model.Action.Argument, out var pageFunction))
								{
									pageFunction(model);
									HideBurgerView();
								}
							}, model.Action.ForceLogin);
						}
						break;
					case ActionType.Web:
						// The Browser value is parsed without regard to case. An invalid value
						// skips the action, and the menu stays open.
						if (Enum.TryParse(model.Action.Browser, true, out ActionWebType actionWebType))
						{
							ExecuteWithLoginCheck(() =>
							{
								if (actionWebType == ActionWebType.Browser || actionWebType == ActionWebType.Self)
								{
									if (UserInfo?.Authenticated ?? false)
									{
										GetUrlLogged(model.Action?.Link);
									}
									OpenExternalUrl(model.Action?.Link);
								}
								else if (actionWebType == ActionWebType.InApp)
								{
									// A signed-out user gets the raw link, or an empty string when
									// the link is null. A signed-in user gets the result of
									// GetUrlLogged. The URL then opens inside the app.
									var url = !(UserInfo?.Authenticated ?? false) ? model.Action?.Link ?? "" : GetUrlLogged(model.Action?.Link);
									OpenUrl(url, true, false, null, false);
								}
								// The menu closes for any parsed web type, even one that neither
								// branch handles.
								HideBurgerView();
							}, model.Action.ForceLogin);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		// Metodo generico per aggiornare la view
		public static void UpdateCollectionView<T>(CollectionView collectionView, IList<T> collection)
		{
			// Syncs the bound collection in place rather than replacing it. Shared indices are
			// overwritten, extra new items are appended, and surplus old items are trimmed from
			// the end. With 5 old and 3 new items, indices 0 to 2 are replaced and 4 then 3 are
			// removed. With 2 old and 4 new, indices 0 and 1 are replaced and two items are added.
			// A source that is not an ObservableCollection<T> is replaced by a new collection
			// built from the list.
			if (collectionView != null && collection != null)
			{
				try
				{
					// Se l'ItemsSource è già una ObservableCollection, aggiorna i dati all'interno di essa
					if (collectionView.ItemsSource is ObservableCollection<T> observableCollection)
					{
						collectionView.BatchBegin();

						// Aggiorna gli elementi in modo incrementale per evitare il reset totale
						int minCount = Math.Min(observableCollection.Count, collection.Count);

						// Aggiorna gli elementi esistenti
						for (int i = 0; i < minCount; i++)
						{
							observableCollection[i] = collection[i];
						}

						// Aggiungi nuovi elementi
						for (int i = minCount; i < collection.Count; i++)
						{
							observableCollection.Add(collection[i]);
						}

						// Rimuovi elementi in eccesso
						while (observableCollection.Count > collection.Count)
						{
							observableCollection.RemoveAt(observableCollection.Count - 1);
						}
					}
					else
					{
						// Se non è una ObservableCollection, crea un nuovo ItemsSource
						collectionView.ItemsSource = new ObservableCollection<T>(collection);
					}
				}
				catch (Exception ex)
				{
					App.ManageException(ex);
				}
                finally
                {
					collectionView.BatchCommit();
                }
			}
		}

		public static void UpdateCollectionView<T>(ListView collectionView, IList<T> collection)
		{
			// Same in-place sync as the CollectionView overload, but without BatchBegin and
			// BatchCommit. Each replace, add or remove raises its own change notification on the
			// ObservableCollection.
			if (collectionView != null && collection != null)
			{
				try
				{
					// Se l'ItemsSource è già una ObservableCollection, aggiorna i dati all'interno di essa
					if (collectionView.ItemsSource is ObservableCollection<T> observableCollection)
					{
						// Aggiorna gli elementi in modo incrementale per evitare il reset totale
						int minCount = Math.Min(observableCollection.Count, collection.Count);

						// Aggiorna gli elementi esistenti
						for (int i = 0; i < minCount; i++)
						{
							observableCollection[i] = collection[i];
						}

						// Aggiungi nuovi elementi
						for (int i = minCount; i < collection.Count; i++)
						{
							observableCollection.Add(collection[i]);
						}

						// Rimuovi elementi in eccesso
						while (observableCollection.Count > collection.Count)
						{
							observableCollection.RemoveAt(observableCollection.Count - 1);
						}
					}
					else
					{
						// Se non è una ObservableCollection, crea un nuovo ItemsSource
						collectionView.ItemsSource = new ObservableCollection<T>(collection);
					}
				}
				catch (Exception ex)
				{
					App.ManageException(ex);
				}
			}
		}

		public static void UpdateCollectionViewLive<T>(CollectionView collectionView, IList<T> collection)
		{
			// A null view or list returns before any batching starts.
			if (collectionView == null || collection == null)
				return;

			try
			{
				// When the contents are already equal, this returns early, but the finally still
				// calls BatchCommit. Items are compared with the default equality for T, which for
				// classes without an Equals override means the same reference. Only positions
				// whose items differ are replaced, so unchanged rows raise no Replace
				// notification.
				if (collectionView.ItemsSource is ObservableCollection<T> observableCollection)
				{
					// Controllo rapido per evitare update inutili
					if (observableCollection.SequenceEqual(collection))
						return;

					collectionView.BatchBegin();

					int minCount = Math.Min(observableCollection.Count, collection.Count);

					for (int i = 0; i < minCount; i++)
					{
						if (!EqualityComparer<T>.Default.Equals(observableCollection[i], collection[i]))
						{
							observableCollection[i] = collection[i];
						}
					}

					// Aggiungi elementi nuovi
					for (int i = minCount; i < collection.Count; i++)
					{
						observableCollection.Add(collection[i]);
					}

					// Rimuovi l'eccesso
					while (observableCollection.Count > collection.Count)
					{
						observableCollection.RemoveAt(observableCollection.Count - 1);
					}
				}
				else
				{
					collectionView.ItemsSource = new ObservableCollection<T>(collection);
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			finally
			{
				collectionView.BatchCommit();
			}
		}

		public static void UpdateCollectionView<T>(CarouselView collectionView, IList<T> collection)
		{
			// Same in-place sync, with batching, applied to a CarouselView.
			if (collectionView != null && collection != null)
			{
				try
				{
					// Se l'ItemsSource è già una ObservableCollection, aggiorna i dati all'interno di essa
					if (collectionView.ItemsSource is ObservableCollection<T> observableCollection)
					{
						collectionView.BatchBegin();

						// Aggiorna gli elementi in modo incrementale per evitare il reset totale
						int minCount = Math.Min(observableCollection.Count, collection.Count);

						// Aggiorna gli elementi esistenti
						for (int i = 0; i < minCount; i++)
						{
							observableCollection[i] = collection[i];
						}

						// Aggiungi nuovi elementi
						for (int i = minCount; i < collection.Count; i++)
						{
							observableCollection.Add(collection[i]);
						}

						// Rimuovi elementi in eccesso
						while (observableCollection.Count > collection.Count)
						{
							observableCollection.RemoveAt(observableCollection.Count - 1);
						}
					}
					else
					{
						// Se non è una ObservableCollection, crea un nuovo ItemsSource
						collectionView.ItemsSource = new ObservableCollection<T>(collection);
					}
				}
				catch (Exception ex)
				{
					App.ManageException(ex);
				}
				finally
				{
					collectionView.BatchCommit();
				}
			}
		}

		public static void BurgerMenuNavigation(PageModel model)
		{
			try
			{
				// This overload handles only Function and Web actions. Page, Casino and unknown
				// types do nothing.
				if (model == null || model?.Action == null || string.IsNullOrWhiteSpace(model.Action.Type))
					return;

				var actionType = Enum.TryParse(model.Action.Type, true, out ActionType parsed) ? parsed : ActionType.Unknown;

				switch (actionType)
				{
					case ActionType.Function:
						ExecuteWithLoginCheck(() =>
						{
							if (FunctionMappings.TryGetValue(model.Action.Argument, out var function))
							{
								function();
								HideBurgerView();
							}
						}, model.Action.ForceLogin);
						break;
					case ActionType.Web:
						if (Enum.TryParse(model.Action.Browser, true, out ActionWebType actionWebType))
						{
							ExecuteWithLoginCheck(() =>
							{
								// Browser and Self open the link as given, with no logged-in URL
								// step, unlike the menu-item overload.
								if (actionWebType == ActionWebType.Browser || actionWebType == ActionWebType.Self)
								{
									OpenExternalUrl(model.Action?.Link);
								}
								else if (actionWebType == ActionWebType.InApp)
								{
									var url = !(UserInfo?.Authenticated ?? false) ? model.Action?.Link ?? "" : GetUrlLogged(model.Action?.Link);
									OpenUrl(url, true, false, null, false);
								}
								HideBurgerView();
							}, model.Action.ForceLogin);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void ExecuteWithLoginCheck(System.Action action, bool forceLogin)
		{
			// The action runs at once when login is not required or the user is already
			// authenticated.
			if (!forceLogin)
			{
				action();
				return;
			}

			if (UserInfo?.Authenticated ?? false)
			{
				action();
				return;
			}

			// Esegui il login e attendi
			ShowLogin(() =>
			{
				if (UserInfo?.Authenticated ?? false)
				{
					action();
				}
			});
		}

		public static async Task ShowAnimationMenuContoView()
		{
			try
			{
				// The account menu enters from the right: it starts at the main page's width,
				// fully transparent, then slides to 0 and fades in over 300 ms. The width is read
				// on each call.
				var menu = PanelContoMenu;
				if (menu != null)
				{
					var widthScreen = Xamarin.Forms.Application.Current.MainPage.Width;
					// Ripopola i dati prima di mostrare
					await menu.BindView();
					menu.TranslationX = widthScreen; // parte dalla destra fuori schermo
					menu.Opacity = 0;
					menu.IsVisible = true;

					await Task.Delay(10); // piccolo delay per forzare lo stato iniziale

					await Task.WhenAll(
						menu.TranslateTo(0, 0, 300, Easing.SinOut),  // scivola verso sinistra
						menu.FadeTo(1, 300)
					);
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static async Task HideAnimationMenuContoView()
		{
			try
			{
				// Slides back out to the current page width and fades out. The panel is hidden and
				// reset only after both animations end.
				var menu = PanelContoMenu;
				var widthScreen = Xamarin.Forms.Application.Current.MainPage.Width;
				// Prima scivola e svanisce
				await Task.WhenAll(
					menu.TranslateTo(widthScreen, 0, 300, Easing.SinIn), // esce verso destra
					menu.FadeTo(0, 300)
				);
				// Poi nasconde e resetta
				menu.IsVisible = false;
				menu.ResetView();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static async Task ShowMenuContoView()
		{
			try
			{
				// Binds the data first, then shows the panel at once, with no change to
				// translation or opacity.
				var menu = PanelContoMenu;
				if (menu != null)
				{
					await menu.BindView();
					menu.IsVisible = true;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void HideMenuContoView()
		{
			try
			{
				// There is no null check here, so a missing panel ends in the catch.
				var menu = PanelContoMenu;
				menu.IsVisible = false;
				menu.ResetView();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void InvalidateCacheCaptainUp()
		{
			try
			{
				// Both the in-memory model and the client cache entries stored under
				// "GetCaptainUp" are cleared.
				UserCaptainUpModel = null;
				var cacheService = new CacheService(ParameterService.ClientCacheEnabled);
				cacheService.ClearAllKey(new[] { "GetCaptainUp" });
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static string GetOS()
		{
			try
			{
				// iOS is detected by comparing the runtime platform name. Every other platform
				// reports "Huawei" when ParameterService.DeviceHuawei is set, and Android
				// otherwise. "-" is returned only when an exception was caught.
				if (Device.RuntimePlatform == DevicePlatform.iOS.ToString())
				{
					return DevicePlatform.iOS.ToString();
				}
				else
				{
					return ParameterService.DeviceHuawei ? "Huawei" : DevicePlatform.Android.ToString();
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			return "-";
		}

		public static void InvalidateWebView()
		{
			// Clears the source of each home web view that exists; a null view is skipped.
			if (WebViewHome != null)
				WebViewHome.Source = null;
			if (WebViewHomePermission != null)
				WebViewHomePermission.Source = null;
		}

		public static void NavigateByDeepLink(Uri uri)
		{
			try
			{
				// A ticket shared as {URL_SHARE}?id=<ticket> opens its shared slip.
				if (uri.GetLeftPart(UriPartial.Path).TrimEnd('/').Equals(ParameterService.URL_SHARE, StringComparison.OrdinalIgnoreCase))
				{
					ShowSharedCarrello(System.Web.HttpUtility.ParseQueryString(uri.Query)["id"]);
					return;
				}
				// Otherwise the lowercased host picks the section, so a link with host "Live"
				// opens live. An empty host goes home, and any unknown host does nothing.
				switch (uri.Host?.ToLower())
				{
					case "home":
					case "":
						// Vai alla home
						ShowHome();
						break;
					case "ippica":
						// Vai a ippica
						ShowIppica();
						break;
					case "sport":
						// Vai a sport
						ShowGruppiManifestazioni(null, false);
						break;
					case "live":
						// Vai a live
						ShowLive();
						break;
					case "virtual":
						// Vai a virtual
						ShowVirtual();
						break;
					case "giochi":
						// Vai a giochi
						ShowCasinoView(null);
						ShowHome();
						break;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static async void ShowMovimentoDettaglio(MovimentoItemModel movimento)
		{
			try
			{
				// Sets the movement, binds it and only then shows the popup. Because this method
				// is async void, callers cannot wait for it.
				var view = PanelMovimentoDettaglioPopup;
				view.Model = movimento;
				await view.BindView();
				view.IsVisible = true;
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public static void HideMovimentoDettaglio()
		{
			try
			{
				// Stops all running cashout tasks before the event detail refreshes its movements.
				TaskManagerCashoutService.StopAllTasks();

				var panelMovimentoDettaglioPopup = PanelMovimentoDettaglioPopup;

				var viewDettaglioAvvenimento = ViewDettaglioAvvenimento;
				// An open live event refreshes its live movements. An event that is neither live
				// nor virtual refreshes its prematch movements. A virtual event gets no refresh.
				if (viewDettaglioAvvenimento != null && viewDettaglioAvvenimento.Live)
				{
					viewDettaglioAvvenimento.UpdateFilteredMovimenti(true);
				}

				if (viewDettaglioAvvenimento != null && !viewDettaglioAvvenimento.Live && !viewDettaglioAvvenimento.Virtual)
				{
					viewDettaglioAvvenimento.UpdateFilteredPrematchMovimenti(true);
				}

				if (panelMovimentoDettaglioPopup != null)
				{
					panelMovimentoDettaglioPopup.IsVisible = false;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}
	}
}
