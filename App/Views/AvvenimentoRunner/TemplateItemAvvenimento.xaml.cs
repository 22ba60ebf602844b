using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoRunner
{
    /// <summary>
    /// A runner event: the match (a tap raises the row's ItemTapped, which opens its markets) and up
    /// to three odds. The selector builds it without arguments, so its odds go to the real slip
    /// through the runner screen.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemAvvenimento : ViewCell
    {
        public TemplateItemAvvenimento()
        {
            try
            {
                InitializeComponent();

                foreach (var item in new[] { itemEvento1, itemEvento2, itemEvento3 })
                {
                    item.View = NavigatorService.ViewAvvenimentiRunner;
                    item.TipoCarrello = Tipo.Carrello.Reale;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
