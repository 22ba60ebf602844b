using App.Interfaces;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    /// <summary>
    /// A live event row with no odds, the teams on two lines; a tap on the match raises the row's ItemTapped.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemM99 : ViewCell
    {
        public TemplateItemM99()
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

        public TemplateItemM99(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // No odds in this row: the arguments are not read.
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
