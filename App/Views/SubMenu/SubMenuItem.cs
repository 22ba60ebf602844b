/*
 * Shows one submenu entry as an icon, a title and a counter. Setting Model fills these in, and
 * setting Selected switches the icon and title between grey and orange. A tap either opens the
 * entry's URL (link entries) or asks the owning SubMenuView to select this item and show its
 * events. Entries whose Codice is -999 are neutral: they shrink to a 30-wide blank and ignore
 * taps. Every step passes exceptions to App.ManageException instead of throwing.
 */
using App.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AM = SharedLayer.Models.RunnerModel;

namespace App.Views.SubMenu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubMenuItem : ContentView
    {
        private AM.SubMenu model;
        private bool selected;

        public SubMenuView View { get; set; }

        public AM.SubMenu Model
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
                BindViewSelection();
            }
        }

        /// <summary>
        /// A null Model gives null, which does not equal -999, so the item counts as not neutral.
        /// </summary>
        public bool IsNeutral { get { return Model?.Codice == -999; } }

        public SubMenuItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        public SubMenuItem(AM.SubMenu model, SubMenuView view)
        {
            try
            {
                InitializeComponent();
                // Setting Model runs BindView while Selected is still false, so non-link icons
                // start with the "_grey" suffix.
                Model = model;
                View = view;

                lblTitolo.MaxLines = 2;
                lblTitolo.LineBreakMode = LineBreakMode.TailTruncation;

                // The counter panel is shown only for a non-null model whose Link is false; a null
                // model compares null == false, which hides it.
                panelCounter.IsVisible = model?.Link == false;
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void BindView()
        {
            try
            {
                var model_ = this.Model;
                var link = model_?.Link == true;
                if (!IsNeutral)
                {
                    var select = Selected;
                    // The icon file name is Icona plus a suffix. For example, Icona "ball" gives
                    // "ball_white" for a link, "ball_orange" when selected and "ball_grey"
                    // otherwise.
                    imgLogo.Source = $"{model_?.Icona}{(link ? "_white" : (select ? "_orange" : "_grey"))}";
                    lblTitolo.Text = model_?.Descrizione;
                    lblCounter.Text = model_?.Counter.ToString();
                }
                else
                {
                    lblTitolo.IsVisible = false;
                    lblCounter.IsVisible = false;
                    panelItem.WidthRequest = 30;
                    panelItem.MinimumWidthRequest = 30;
                }
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void BindViewSelection()
        {
            try
            {
                if (!IsNeutral)
                {
                    if (model?.Link != true)
                    {
                        var select = Selected;
                        // Reads back the file name that BindView assigned; a string image source
                        // converts to a FileImageSource.
                        var srcValue = ((FileImageSource)imgLogo.Source)?.File;

                        // Swaps the colour suffix in place, so "ball_grey" becomes "ball_orange"
                        // on selection and turns back to grey on deselection.
                        imgLogo.Source = !select ? srcValue?.Replace("orange", "grey") : srcValue?.Replace("grey", "orange");
                        lblTitolo.TextColor = (select ? Color.DarkOrange : Color.DarkGray);
                    }
                    else
                        lblTitolo.TextColor = Color.White;
                }
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        public void ShowSubMenu(object sender, EventArgs e)
        {
            try
            {
                if (model?.Link != true)
                {
                    // Taps on an item that is already selected, or on a neutral item, do nothing,
                    // so the same list is not reloaded.
                    if (!Selected && !IsNeutral)
                    {
                        // Runs the selection on the owning view before its content is shown.
                        Select();
                        ShowAvvenimenti();
                    }
                }
                else
                    ShowUrl(model?.UrlLink);
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void ShowUrl(string url)
        {
            try
            {
                // A null URL is ignored.
                if (url != null)
                    NavigatorService.OpenUrl(url, true, false, null, false);
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void ShowAvvenimenti()
        {
            try
            {
                var view = this.View;
                var model = this.Model;
                view?.ShowAvvenimenti(model);
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        private void Select()
        {
            try
            {
                var view = this.View;
                view?.Select(this);
            }
            catch (Exception ex) { App.ManageException(ex); }
        }
    }
}
