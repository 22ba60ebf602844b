/*
 * Chooses the row layout for DataItemIppicaModel list items by matching their TemplateName against
 * four named templates. TemplateItemEmpty is the fallback for names that match nothing.
 */
using App.Models;
using App.Views.Corsa;
using App.Views.Evento.TipoEmpty;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace App.Services
{
	public class ItemTemplateCorsaSelector : Xamarin.Forms.DataTemplateSelector
	{
		public List<TemplateModel> Templates { get; set; }

		public ItemTemplateCorsaSelector()
		{
			try
			{
				Templates = new List<TemplateModel>();
				Templates.Add(new TemplateModel() { Name = "TemplateItemIppodromo", Template = new DataTemplate(() => { return new TemplateItemIppodromo(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemCorsa", Template = new DataTemplate(() => { return new TemplateItemCorsa(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemAntepost", Template = new DataTemplate(() => { return new TemplateItemAntepost(); }) });
				// This entry is the fallback target of OnSelectTemplate, so removing or renaming
				// it makes unmatched items get a null template.
				Templates.Add(new TemplateModel() { Name = "TemplateItemEmpty", Template = new DataTemplate(() => { return new global::App.Views.Evento.TipoEmpty.TemplateItem(); }) });


			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}

		}
		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			try
			{
				if (item is DataItemIppicaModel dataItem)
				{
					// The first match wins, so a duplicated Name would leave later entries
					// unreachable. If Templates has been replaced with null, both lookups yield
					// null.
					DataTemplate Template = Templates?.FirstOrDefault(q => q.Name == dataItem.TemplateName)?.Template ?? Templates?.FirstOrDefault(q => q.Name == "TemplateItemEmpty")?.Template;
					return Template;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			// Reached for any item that is not a DataItemIppicaModel, including null, and after a
			// caught exception.
			return null;

		}
	}
}
