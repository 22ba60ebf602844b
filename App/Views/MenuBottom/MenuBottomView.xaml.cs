/*
 * Builds the bottom menu bar: the constructor loads the XAML, creates a MenuBottomViewModel, lays
 * its MenuBottomItem views into the itemsContainer grid, then starts two loads whose results go to
 * NavigatorService as live and virtual counters. Each step catches its own exceptions and passes
 * them to App.ManageException.
 */
using App.Services;
using App.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.MenuBottom
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MenuBottomView : ContentView
	{
		public MenuBottomViewModel ViewModel
		{
			get;
			set;
		}

		public MenuBottomView()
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

		private void InitView()
		{
			try
			{
				InitViewModel();
				BindView();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		private void BindView()
		{
			try
			{
				BindViewItems();
				BindViewCounterLive();
				BindViewCounterVirtual();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		/// <summary>
		/// Async void, so BindView does not wait for it; the counter updates once the load ends, in
		/// no set order with the virtual one.
		/// </summary>
		private async void BindViewCounterLive()
		{
			try
			{
				SportLiveViewModel viewModel = new SportLiveViewModel();
				await viewModel.Load(false);
				NavigatorService.UpdateCounterLive(viewModel.Models);
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		private async void BindViewCounterVirtual()
		{
			try
			{
				SportVirtualViewModel viewModel = new SportVirtualViewModel();
				await viewModel.Load(false);
				NavigatorService.UpdateCounterVirtual(viewModel.Models);
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		private void BindViewItems()
		{
			try
			{
				// If InitViewModel failed, ViewModel stays null and no items are shown.
				if (ViewModel != null)
				{
					ViewModel.Load();
					itemsContainer.Children.Clear();
					System.Collections.Generic.IList<MenuBottomItem> items = ViewModel.Items;
					if (items != null && items.Count >= 1)
					{
						int num = 0;
						// Items take even columns and separators the odd ones between them; with 5
						// columns and 3 items, items go to 0, 2, 4 and separators to 1 and 3, none
						// after the last.
						foreach (MenuBottomItem view in items)
						{
							itemsContainer.Children.Add(view, num, 0);
							num += 2;
							if (num < itemsContainer.ColumnDefinitions.Count)
							{
								BoxView view2 = new BoxView
								{
									VerticalOptions = LayoutOptions.Center,
									BackgroundColor = Color.DarkGray
								};
								itemsContainer.Children.Add(view2, num - 1, 0);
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

		private void InitViewModel()
		{
			try
			{
				ViewModel = new MenuBottomViewModel();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}
	}
}
