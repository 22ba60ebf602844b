/*
 * Draws one race-meeting entry and handles taps on it. Setting Model or Selected calls BindView,
 * so the title, counter, icon and title colour follow the current state. An entry whose
 * CodiceRiunione is -999 is neutral: its content is hidden, it shrinks to a 30-unit spacer and a
 * tap on it does nothing. A tap on an unselected, non-neutral entry asks the owning IppodromoView
 * to select it, then passes its model to NavigatorService.ViewIppica to show its races. Each step
 * catches exceptions and passes them to App.ManageException.
 */
using App.Services;
using Newtonsoft.Json;
using SharedLayer.Models;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Ippodromo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IppodromoItem : ContentView
    {
        private IppodromoModel model;
        private bool selected = false;

        /// <summary>
        /// Owner that receives Select(this) on a tap; when null, selection is skipped but the races
        /// are still shown.
        /// </summary>
        public IppodromoView View { get; set; }

        public IppodromoModel Model
        {
            get => model;
            set
            {
                model = value;
                BindView();
            }
        }
        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                BindView();
            }
        }

        /// <summary>
        /// False when Model is null, so an entry without a model takes the normal drawing branch.
        /// </summary>
        public bool IsNeutral => Model?.CodiceRiunione == -999;

        public IppodromoItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception x)
            {
                App.ManageException(x);
            }
        }
        public IppodromoItem(IppodromoModel model, IppodromoView view)
        {
            try
            {
                InitializeComponent();
                // Setting Model already runs BindView, which does not use View, so View can be
                // assigned after it.
                Model = model;
                View = view;
            }
            catch (Exception x)
            {
                App.ManageException(x);
            }
        }

        private void BindView()
        {
            try
            {
                if (!IsNeutral)
                {
                    var _model = Model;

                    lblTitolo.Text = _model?.DescrizioneRiunione;
                    lblCounter.Text = _model?.Counter;

                    var antepost = _model.Antepost;
                    var selected = Selected;
                    var tipo = _model?.TipoGara;

                    // Antepost 1 wins over TipoGara. For example, TipoGara "T" with Selected true
                    // gives "icon_trotto_orange", and an unknown type gives "icon__grey".
                    var type = antepost == 1 ? "antepost" :
                        tipo == "T" ? "trotto" :
                        tipo == "G" ? "galoppo" : "";

                    imgLogo.Source = $"icon_{type}_{(selected ? "orange" : "grey")}";
                    lblTitolo.TextColor = selected ? Color.DarkOrange : Color.DarkGray;
                }
                else
                {
                    lblTitolo.IsVisible = false;
                    imgLogo.IsVisible = false;
                    lblCounter.IsVisible = false;

                    panelItem.WidthRequest = 30;
                    panelItem.MinimumWidthRequest = 30;

                }
            }
            catch (Exception x)
            {
                App.ManageException(x);
            }
        }

        public void ShowCorse(object sender, EventArgs e)
        {
            try
            {
                // A tap on an entry that is already selected is ignored, so its races are not
                // loaded again.
                if(!Selected)
                    NavigatorService.AsyncExecute(
                        action: () =>
                        {
                            if (!IsNeutral)
                            {
                                // The select call runs before the races are shown.
                                Select();
                                ShowCorse();
                            }
                        },
                        duration: 25);
            }
            catch (Exception x)
            {
                App.ManageException(x);
            }
        }
        private void ShowCorse()
        {
            try
            {
                // If ViewIppica is null, no races are shown.
                NavigatorService
                    .ViewIppica
                    ?.ShowCorse(Model);
            }
            catch (Exception x)
            {
                App.ManageException(x);
            }
        }

        private void Select()
        {
            try
            {
                View?.Select(this);
            }
            catch (Exception x)
            {
                App.ManageException(x);
            }
        }
    }
}
