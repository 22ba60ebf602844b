using App.Services;
using SharedLayer.Models;
using System;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.MenuBottom
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[XamlFilePath("Views\\MenuBottom\\MenuBottomItem.xaml")]
	public class MenuBottomItem : ContentView
	{
		private MenuBottomModel model;

		private bool selected;

		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private Image imgLogo;

		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private Label lblTitolo;

		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private Label lblCounter;

		public MenuBottomModel Model
		{
			get
			{
				return model;
			}
			set
			{
				model = value;
				BindView();
			}
		}

		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
				SetSelected();
			}
		}

		private void SetSelected()
		{
			try
			{
				bool flag = Selected;
				string text = (imgLogo.Source as FileImageSource).File;
				imgLogo.Source = (flag ? text.Replace("white", "orange") : text.Replace("orange", "white"));
				lblTitolo.TextColor = ((!flag) ? Color.White : Color.DarkOrange);
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public MenuBottomItem()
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

		public MenuBottomItem(MenuBottomModel model)
		{
			try
			{
				InitializeComponent();
				Model = model;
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
				MenuBottomModel menuBottomModel = Model;
				int num = menuBottomModel?.Counter ?? 0;
				bool flag = menuBottomModel?.CounterVisible ?? false;
				imgLogo.Source = menuBottomModel?.Image;
				lblTitolo.Text = menuBottomModel?.Titolo?.ToUpper();
				lblCounter.Text = num.ToString();
				lblCounter.IsVisible = flag;
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public void ShowItem(object sender, EventArgs e)
		{
			try
			{
				NavigatorService.AsyncExecute(delegate
				{
					MenuBottomModel menuBottomModel = Model;
					if (menuBottomModel != null)
					{
						Action action = menuBottomModel.Action;
						if (action != null)
						{
							action();
						}
					}
				}, 25);
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		public void UpdateCounter(int counter)
		{
			try
			{
				lblCounter.Text = counter.ToString();
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}

		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent()
		{
			this.LoadFromXaml(typeof(MenuBottomItem));
			imgLogo = this.FindByName<Image>("imgLogo");
			lblTitolo = this.FindByName<Label>("lblTitolo");
			lblCounter = this.FindByName<Label>("lblCounter");
		}
	}
}
