/*
 * Displays one group model's description as a tappable Xamarin.Forms item and reflects its
 * selected state in the label's styling. Setting Model refreshes the label text, and setting
 * Selected restyles it. Both leave the label untouched when Codice is -999. A tap reaches
 * ShowTipiScommesse, which acts only if the item isn't already selected. It then updates the
 * events list view or the event detail view held by NavigatorService and asks the parent View to
 * select this item. Every method passes exceptions to App.ManageException instead of letting them
 * propagate.
 */
using App.Services;
using App.Views.AvvenimentoDetail;
using Syncfusion.XForms.Buttons;

using System;

using App.Views.Avvenimento;

using SharedLayer.Models;

using Xamarin.Forms.Xaml;

namespace App.Views.GruppoTipoScommessa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppoTipoScommessaItem : Xamarin.Forms.ContentView
    {
        #region Public Property

        /// <summary>
        /// Parent view that receives this item on selection; when null, Select does nothing.
        /// </summary>
        public GruppoTipoScommessaView View { get; set; }

        /// <summary>
        /// False when the item sits in the events list, true inside an event's detail; picks the
        /// branch taken in ShowTipiScommesse.
        /// </summary>
        public bool Detail { get; set; }

        bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BindViewSelection();
            }
        }

        /// <summary>
        /// True only when the model's Codice is -999; a null Model gives false, so label updates
        /// still run.
        /// </summary>
        public bool IsNeutral
        {
            get { return Model?.Codice == -999; }
        }
        /// <summary>
        /// A selected item gets full opacity and bold text; an unselected one gets 0.4 opacity and
        /// normal weight.
        /// </summary>
        void BindViewSelection()
        {
            try
            {
                if (!IsNeutral)
                {
                    var selected = Selected;
                    lblDescrizione.Opacity = selected ? 1.0 : 0.4;
                    lblDescrizione.FontAttributes = selected ? Xamarin.Forms.FontAttributes.Bold : Xamarin.Forms.FontAttributes.None;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        GruppoTipoScommessaModel model;
        public GruppoTipoScommessaModel Model
        {
            get
            {
                return model;
            }
            set
            {
                // Setting the model immediately rewrites the label text, so the label must already
                // exist.
                model = value;
                BindView();
            }
        }
        #endregion

        #region Constructor

        public GruppoTipoScommessaItem()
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

        public GruppoTipoScommessaItem(GruppoTipoScommessaView view, GruppoTipoScommessaModel model, bool detail)
        {
            try
            {
                // InitializeComponent must come first because the Model setter writes to
                // lblDescrizione.
                InitializeComponent();

                View = view;
                Model = model;
                Detail = detail;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Binds the view.
        /// </summary>
        void BindView()
        {
            try
            {
                if (!IsNeutral)
                {
                    lblDescrizione.Text = Model?.Descrizione;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the bet types of this group.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        public void ShowTipiScommesse(object sender, EventArgs e)
        {
            try
            {
                if (!IsNeutral)
                {
                    //Se sono nella lista degli avvenimenti consento il cambiamento di TipoScommessa solo se il gruppo non è già selezionato
                    if (!Detail)
                    {
                        bool selected = Selected;
                        // In list mode, nothing happens unless the current events view is an
                        // AvvenimentoView and this group is unselected. The item is selected
                        // before the view's TipoScommessa is cleared and this group's bet types
                        // are shown.
                        if (NavigatorService.ViewAvvenimenti is AvvenimentoView view && !selected)
                        {
                            Select();

                            view.TipoScommessa = null;
                            view.ShowTipiScommesse(Model, false);
                        }
                    }
                    //Se sono dentro il dettaglio di un avvenimento consento il cambiamento di TipoScommessa solo se è una GTS diversa
                    else if (!Selected)
                    {
                        if (NavigatorService.ViewDettaglioAvvenimento is AvvenimentoDetailView view)
                        {
                            view.ShowDettaglioAvvenimento(Model);
                        }
                        // Runs even when the detail view isn't an AvvenimentoDetailView, and only
                        // after the detail has been redrawn for this model.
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
                // Hands this item to the parent view's Select.
                View?.Select(this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
