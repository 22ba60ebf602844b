/*
 * Shows a menu item's page as a header, a title, a body in HTML or plain text, and an optional
 * action button. BindViewData stores the model, blanks the text fields and calls BindView to fill
 * them from the model's Page. The close button hides the view through NavigatorService. The action
 * button hides it and then navigates to the model's Page. Each handler sends exceptions to
 * App.ManageException.
 */
using System;
using System.Threading.Tasks;
using Syncfusion.XForms.Buttons;
using App.Models;
using App.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;

namespace App.Views.CustomPage
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateImageTitleTextActionPage : ContentView, IView
    {
        public HamburgerMenuItemModel pageModel { get; set; }
        public TemplateImageTitleTextActionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The hide call is awaited inside the try, so a failure while hiding reaches
        /// ManageException and is not lost.
        /// </summary>
        public async void Close_Clicked(object sender, EventArgs e)
        {
            try
            {
                await NavigatorService.HideTemplateImageTitleTextActionPage();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        public void Select() { }

        public void BindViewData(HamburgerMenuItemModel model)
        {
            // Blanking first means a model with no Page leaves empty fields instead of the
            // previous item's text.
            this.textBody.Text = string.Empty;
            this.title.Text = string.Empty;
            this.textTitle.Text = string.Empty;
            this.btnAction.Text = string.Empty;
            this.pageModel = model;

            BindView();
        }

        public Task BindView()
        {
            try
            {
                if (pageModel == null || pageModel.Page == null)
                {
                    return Task.CompletedTask;
                }

                this.title.Text = pageModel.Label?.Description;
                this.textBody.TextType = pageModel.Page.Html ? TextType.Html : TextType.Text;
                this.textBody.Text = pageModel.Page.Text;
                this.textTitle.Text = pageModel.Page.titolo;

                // A missing Action or blank Action text hides the button.
                if (string.IsNullOrWhiteSpace(pageModel.Page.Action?.Text))
                {
                    btnAction.Clicked -= this.btnAction_Clicked;
                    btnAction.IsVisible = false;
                }
                else
                {
                    btnAction.Text = pageModel.Page.Action.Text;
                    btnAction.IsVisible = true;
                }

                // Removing before adding keeps one subscription however often BindView runs, so
                // one click navigates once.
                btnAction.Clicked -= this.btnAction_Clicked;
                btnAction.Clicked += this.btnAction_Clicked;

            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }

            return Task.CompletedTask;
        }

        public void UpdateView() { }

        public void ResetView() { }

        public void btnAction_Clicked(object sender, EventArgs e)
        {
            try
            {
                 // The hide task is not awaited, so navigation starts right after hiding begins
                 // rather than after it ends.
                 _ = NavigatorService.HideTemplateImageTitleTextActionPage();
                NavigatorService.BurgerMenuNavigation(pageModel.Page);
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }
    }
}
