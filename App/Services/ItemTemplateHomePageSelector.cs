/*
 * Holds two template selectors that use the same name lookup: the outer one maps
 * HomePageMenuItemModel items to home-page section layouts, and the nested one maps
 * HamburgerMenuItemModel items to burger-menu row layouts. Each builds its own name-to-template
 * table in its constructor. At selection time, each returns the entry whose Name equals the item's
 * TemplateName, or else its empty entry. The two tables are separate instances, so replacing
 * Templates on one leaves the other untouched.
 */
using App.Models;
using App.Views.HomePage.Templates;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Linq;

namespace App.Services
{
	public class ItemTemplateHomePageSelector : Xamarin.Forms.DataTemplateSelector
	{
		public List<TemplateModel> Templates { get; set; }
		public ItemTemplateHomePageSelector()
		{
			try
			{
				Templates = new List<TemplateModel>();
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeShortcuts", Template = new DataTemplate(() => { return new TemplateItemHomeShortcuts(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeBanner", Template = new DataTemplate(() => { return new TemplateItemHomeBanner(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeLabel", Template = new DataTemplate(() => { return new TemplateItemHomeLabel(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeTopManifestazioni", Template = new DataTemplate(() => { return new TemplateItemHomeTopManifestazioni(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeMatchPiuGiocati", Template = new DataTemplate(() => { return new TemplateItemHomeMatchPiuGiocati(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeSportPrimoPiano", Template = new DataTemplate(() => { return new TemplateItemHomeSportPrimoPiano(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeNavigationLink", Template = new DataTemplate(() => { return new TemplateItemHomeNavigationLink(); }) });
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomeInEvidenza", Template = new DataTemplate(() => { return new TemplateItemHomeInEvidenza(); }) });
				// The empty entry is the fallback target of OnSelectTemplate, so removing or
				// renaming it makes unmatched items get a null template.
				Templates.Add(new TemplateModel() { Name = "TemplateItemHomePageEmpty", Template = new DataTemplate(() => { return new TemplateItemHomePageEmpty(); }) });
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
				if (item is HomePageMenuItemModel dataItem)
				{
					// For example, an item with TemplateName "TemplateItemHomeBanner" gets the
					// banner layout, while "TemplateItemHomebanner" differs only in case, matches
					// nothing and gets TemplateItemHomePageEmpty.
					DataTemplate Template = Templates?.FirstOrDefault(q => q.Name == dataItem.TemplateName)?.Template ?? Templates?.FirstOrDefault(q => q.Name == "TemplateItemHomePageEmpty")?.Template;
					return Template;
				}
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
			// Returned for null items, for items of any other model type, and after an exception
			// has been passed to App.ManageException.
			return null;

		}

		/// <summary>
		/// Because it is nested, outside code reaches it as
		/// ItemTemplateHomePageSelector.HamburgerMenuListViewItemTemplateSelector. It keeps its own
		/// Templates list and never reads the outer one.
		/// </summary>
		public class HamburgerMenuListViewItemTemplateSelector : Xamarin.Forms.DataTemplateSelector
		{
			public List<TemplateModel> Templates { get; set; }
			public HamburgerMenuListViewItemTemplateSelector()
			{
				try
				{
					// "TemplateMenuItemEmpty" and "TemplateMenuItem" build the same
					// TemplateMenuItem view, so an unrecognised menu name renders as an ordinary
					// menu row rather than a blank one.
					Templates = new List<TemplateModel>()
					{
						new TemplateModel(){Name="TemplateMenuItemEmpty", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItem(); })},
						new TemplateModel(){Name="TemplateMenuItem", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItem(); })},
						new TemplateModel(){Name="TemplateMenuItemHighlighted", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItemHighlighted(); })},
						new TemplateModel(){Name="TemplateMenuItemExpander", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItemExpander(); })},
						new TemplateModel(){Name="TemplateMenuItemExpanderHighlighted", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItemExpanderHighlighted(); })},
						new TemplateModel(){Name="TemplateMenuItemLabel", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItemLabel(); })},
						new TemplateModel(){Name="TemplateMenuItemLabelHighlighted", Template=new DataTemplate(()=> { return new global::App.Views.BurgerMenu.Templates.TemplateMenuItemLabelHighlighted(); })}

					};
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
					if (item is HamburgerMenuItemModel dataItem)
					{
						// This is the same lookup as the outer selector, with
						// TemplateMenuItemEmpty as the fallback.
						DataTemplate template = Templates?.FirstOrDefault(q => q.Name == dataItem.TemplateName)?.Template ?? Templates?.FirstOrDefault(q => q.Name == "TemplateMenuItemEmpty")?.Template;
						return template;
					}
				}
				catch (Exception ex)
				{
					App.ManageException(ex);
				}
				return null;
			}
		}
	}
}
