/*
 * A list cell that, when bound to a DataItemModel, uses the scorer item's default team jersey as
 * the jersey image's error placeholder. It then gives a semibold font to the team label matching
 * the scorer's team and a light font to the other. Exceptions raised during construction or
 * binding go to App.ManageException instead of propagating.
 */
using App.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Extensions;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;

namespace App.Views.Evento.TipoMarcatore
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemMarcatorePicker : ViewCell
    {
        public TemplateItemMarcatorePicker()
        {
            InitializeComponent();
        }

        public TemplateItemMarcatorePicker(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        protected override void OnBindingContextChanged()
        {
            try
            {
                // Cleared first so that a reused cell bound to a non-DataItemModel context keeps
                // no placeholder from the previous item.
                jersey.ErrorPlaceholder = null;

                var model = BindingContext as DataItemModel;
                if (model == null)
                {
                    return;
                }

                jersey.ErrorPlaceholder = model?.MarcatoreItem?.SquadraJerseyDefault;

                base.OnBindingContextChanged();

                // Runs after the base call, which passes the new context on to the cell's child
                // views.
                ApplyTopTeamInfo(model?.MarcatoreItem);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

       
        /// <summary>
        /// Compares the scorer's team with the event's first team using ==. On a match,
        /// topTeamSquadra1 gets OswaldSemiBold; otherwise the two weights are swapped, so one label
        /// is always emphasized.
        /// </summary>
        private void ApplyTopTeamInfo(MarcatoreItemModel model)
        {
            if (model.Squadra == model.Avvenimento.Squadra1)
            {
                topTeamSquadra1.FontFamily = global::App.Services.NavigatorService.GetFontFamily("OswaldSemiBold");
                topTeamSquadra2.FontFamily = global::App.Services.NavigatorService.GetFontFamily("OswaldLight");
            }
            else
            {
                topTeamSquadra1.FontFamily = global::App.Services.NavigatorService.GetFontFamily("OswaldLight");
                topTeamSquadra2.FontFamily = global::App.Services.NavigatorService.GetFontFamily("OswaldSemiBold");
            }
        }

    }
}
