/*
 * Builds this list cell at runtime by loading its XAML into the instance and then fetching three
 * named labels into their fields.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
	public partial class TemplateItemSC_TO : ViewCell
	{
		private void __InitComponentRuntime()
		{
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<TemplateItemSC_TO>(this, typeof(TemplateItemSC_TO));
			// The lookups must follow the load, because the names are only registered in the name
			// scope while the XAML is loaded.
			itemEvento1 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Views.Evento.TipoIppica.EventoItemLabel>(this, "itemEvento1");
			itemEvento2 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Views.Evento.TipoIppica.EventoItemLabel>(this, "itemEvento2");
			itemEvento3 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Views.Evento.TipoIppica.EventoItemLabel>(this, "itemEvento3");
		}
	}
}
