/*
 * A Xamarin.Forms list cell, laid out by compiled XAML, that holds one EventoItemLabel child. The
 * parameterized constructor loads the layout and then gives that label a view, a cart type and a
 * race model. Both constructors pass any exception to App.ManageException instead of letting it
 * propagate.
 */
namespace App.Views.Evento.TipoIppica {
    using global::Xamarin.Forms.Xaml;

    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\Evento\\TipoIppica\\TemplateItemSC_TD.xaml")]
    public partial class TemplateItemSC_TD : global::Xamarin.Forms.ViewCell {

        /// <summary>
        /// Stays null until InitializeComponent assigns it from the XAML layout.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::App.Views.Evento.TipoIppica.EventoItemLabel itemEvento1;

        public TemplateItemSC_TD() {
			try {
			this.InitializeComponent();
			}
			catch (System.Exception ex) {
			App.ManageException(ex);
			}
		}
		public TemplateItemSC_TD(SharedLayer.Models.CorsaModel corsa, global::App.Interfaces.IView view, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello) {
			try {
			// This must run before the assignments below, because it is what sets itemEvento1. If
			// it throws, the catch handles the exception and the label's properties are never set.
			this.InitializeComponent();
			this.itemEvento1.View = view;
			this.itemEvento1.TipoCarrello = tipoCarrello;
			this.itemEvento1.Corsa = corsa;
			}
			catch (System.Exception ex) {
			App.ManageException(ex);
			}
		}
    }
}
