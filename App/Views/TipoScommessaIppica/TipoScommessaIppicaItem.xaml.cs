/*
 * A Xamarin.Forms view that shows one horse-racing bet type and its selected or unselected state.
 * Assigning Model fills the description label and shows the info icon only when NavigatorService
 * reports info for the model's group, system and additional info. A tap asks the race-detail view
 * from NavigatorService to show events for this model, then asks the parent View to select this
 * item, and that selection restyles the item through Selected. A model whose Codice is -999 counts
 * as neutral and skips binding, restyling and tap handling. Every method passes exceptions to
 * App.ManageException instead of rethrowing them.
 */
using System;
using App.Services;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.TipoScommessaIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaIppicaItem : ContentView
    {
        #region Public Properties

        /// <summary>
        /// Parent list that Select reports to; while null, taps still show events but no item is
        /// selected.
        /// </summary>
        public TipoScommessaIppicaView View { get; set; }

        bool selected;
        /// <summary>
        /// Each assignment restyles the item at once: true gives opacity 1.0, bold text and the
        /// white info icon, false gives 0.4, plain text and the grey icon.
        /// </summary>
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
        /// A null Model yields a null Codice, which is not equal to -999, so an item without a
        /// model is not neutral.
        /// </summary>
        public bool IsNeutral { get => (Model?.Codice == -999); }

        void BindViewSelection()
        {
            try
            {
                // Neutral items keep the styling declared in XAML.
                if (!IsNeutral)
                {
                    lblDescrizione.Opacity = Selected ? 1.0 : 0.4;
                    lblDescrizione.FontAttributes = Selected ? FontAttributes.Bold : FontAttributes.None;
                    imgInfo.Source = Selected ? "icon_info_white" : "icon_info_grey";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        TipoScommessaIppicaModel model;
        /// <summary>
        /// Each assignment rebinds the view, so a later model replaces the text and info icon of
        /// the previous one.
        /// </summary>
        public TipoScommessaIppicaModel Model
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
        #endregion

        #region Costruttori
        /// <summary>
        /// With this constructor Model stays null and nothing is bound until Model is assigned.
        /// </summary>
        public TipoScommessaIppicaItem()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TipoScommessaIppicaItem(TipoScommessaIppicaView view, TipoScommessaIppicaModel model)
        {
            try
            {
                this.InitializeComponent();
                View = view;
                // Assigned after InitializeComponent so that BindView finds the named controls
                // already created.
                this.Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Private Methods

        void BindView()
        {
            try
            {
                if (!IsNeutral)
                {
                    var model = Model;
                    lblDescrizione.Text = model?.Descrizione;
                    int? codiceGruppoTipoScommessa = model?.CodiceGruppoTipoScommessa;
                    int? codicesistema = model?.CodiceSistema;
                    string infoAggiuntiva = model?.InfoAggiuntiva;
                    // The same three values are passed again by ShowInfoScommessa, so the icon
                    // appears only when the info it opens can be found.
                    bool existinfo = NavigatorService.ExistInfoScommessaIppica(codiceGruppoTipoScommessa, codicesistema, infoAggiuntiva);
                    imgInfoScommessa.IsVisible = existinfo;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Event Handlers

        public void ShowTipiScommesse(object sender, EventArgs e)
        {
            try
            {
                if (!IsNeutral)
                {
                    var view = NavigatorService.ViewDettaglioCorsa;
                    // Without a race-detail view the tap does nothing, and selection does not
                    // change either.
                    if (view != null)
                    {
                        view.ShowEventiIppica(Model);
                        // Selection follows ShowEventiIppica, so if that call throws, the item is
                        // not selected.
                        Select();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void Select()
        {
            try
            {
                var view = View;
                if (view != null)
                {
                    view.Select(this);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void ShowInfoScommessa(object sender, EventArgs e)
        {
            try
            {
                // This handler has no neutral check; only a null model stops it.
                if (Model != null)
                {
                    var model = Model;
                    int? codiceGruppoTipoScommessa = model?.CodiceGruppoTipoScommessa;
                    int? codicesistema = model?.CodiceSistema;
                    string infoAggiuntiva = model?.InfoAggiuntiva;
                    NavigatorService.ShowInfoScommessaIppica(codiceGruppoTipoScommessa, codicesistema, infoAggiuntiva);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
