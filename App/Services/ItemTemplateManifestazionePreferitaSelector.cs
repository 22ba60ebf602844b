/*
 * Selects layouts for DataItemModel list items from four named templates. The
 * "TemplateItemManifestazione" name is served by the ManifestazionePreferitaItem view, so the
 * entry name and the view class name differ here. Unknown or null TemplateName values fall back to
 * TemplateItemEmpty.
 */
using App.Models;
using App.Views.Evento.TipoEmpty;
using App.Views.ManifestazionePreferita;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace App.Services
{
	public class ItemTemplateManifestazionePreferitaSelector : Xamarin.Forms.DataTemplateSelector
	{
		public List<TemplateModel> Templates { get; set; }

		public ItemTemplateManifestazionePreferitaSelector()
		{
			try
			{
				Templates = new List<TemplateModel>();
				Templates.Add(new TemplateModel() { Name = "TemplateItemManifestazione", Template = new DataTemplate(() => { return new ManifestazionePreferitaItem(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemGruppoManifestazione", Template = new DataTemplate(() => { return new TemplateItemGruppoManifestazione(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemDisciplina", Template = new DataTemplate(() => { return new TemplateItemDisciplina(); }) });
				// This entry is the fallback that OnSelectTemplate uses when no Name matches the
				// item's TemplateName.
				Templates.Add(new TemplateModel() { Name = "TemplateItemEmpty", Template = new DataTemplate(() => { return new TemplateItem(); }) });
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
				if (item is DataItemModel dataItem)
				{
					DataTemplate Template = Templates?.FirstOrDefault(q => q.Name == dataItem.TemplateName)?.Template ?? Templates?.FirstOrDefault(q => q.Name == "TemplateItemEmpty")?.Template;
					return Template;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			// Reached for null or non-DataItemModel items and after a caught exception.
			return null;

		}
	}
}
