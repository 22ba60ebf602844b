/*
 * Picks the row layout for casino list items. Each CasinoDataModel names its layout in
 * TemplateName, and the selector looks that name up in a table built once in the constructor. When
 * nothing matches, it falls back to the empty layout.
 */
using App.Views.Casino.Templates;
using SharedLayer.Models;
using SharedLayer.Models.Casino;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace App.Services
{
	public class CasinoListViewItemTemplateSelector : Xamarin.Forms.DataTemplateSelector
	{
		public ManifestazioneModel Manifestazione { get; set; }
		public List<TemplateModel> Templates { get; set; }

		public CasinoListViewItemTemplateSelector()
		{
			try
			{
				// Each DataTemplate wraps a factory, so a fresh view is built every time a row is
				// realised; only this table is shared across rows.
				Templates = new List<TemplateModel>();
				Templates.Add(new TemplateModel() { Name = "TemplateItemCasinoEmpty", Template = new DataTemplate(() => { return new TemplateItemCasinoEmpty(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemCasinoBanner", Template = new DataTemplate(() => { return new TemplateItemCasinoBanner(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemCasinoTitle", Template = new DataTemplate(() => { return new TemplateItemCasinoTitle(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemCarouselGames", Template = new DataTemplate(() => { return new TemplateItemCarouselGames(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemGame", Template = new DataTemplate(() => { return new TemplateItemGame(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemGame2Columns", Template = new DataTemplate(() => { return new TemplateItemGame2Columns(); }) });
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
				if (item is CasinoDataModel dataItem)
				{
					// Names are compared with case-sensitive string equality. For example,
					// "TemplateItemGame3Columns" finds no entry and resolves to
					// TemplateItemCasinoEmpty, and a null TemplateName falls back the same way.
					DataTemplate Template = Templates?.FirstOrDefault(q => q.Name == dataItem.TemplateName)?.Template ?? Templates?.FirstOrDefault(q => q.Name == "TemplateItemCasinoEmpty")?.Template;
					return Template;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			// Returned for null items, for items of any other type, and after an exception has
			// been handed to App.ManageException.
			return null;
		}
	}
}
