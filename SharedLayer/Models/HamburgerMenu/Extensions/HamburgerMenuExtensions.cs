/*
 * Turns deserialized menu items into display items: AsMenuItemDataModel switches on the action
 * type and hands the item to a per-type builder. Each builder takes a fresh template from
 * HamburgerMenuItemDataModel, fills the shared fields through CreateMenuItem, then adds its own
 * data. Expanders call AsMenuItemDataModel on each active child, so a nested menu becomes a nested
 * tree of display items. A null item, a null action or an unknown type yields the empty template
 * instead of null.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.Models.HamburgerMenu.Extensions
{
    public static class HamburgerMenuExtensions
    {
        /// <summary>
        /// Attivo is not checked here; only the expander builder filters children on it, so a
        /// top-level item is converted whatever its Attivo value.
        /// </summary>
        public static HamburgerMenuItemDataModel AsMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            if (item == null) return HamburgerMenuItemDataModel.TemplateEmpty;
            if (item.Action == null) return HamburgerMenuItemDataModel.TemplateEmpty;

            // Ordinal, case-sensitive match: "Web" or " web" falls through to the empty template.
            switch (item.Action.Type)
            {
                case "expander":
                    return AsExpanderMenuItemDataModel(item);

                case "function":
                    return AsFunctionMenuItemDataModel(item);

                case "casino":
                    return AsCasinoMenuItemDataModel(item);

                case "page":
                    return AsPageMenuItemDataModel(item);

                case "web":
                    return AsWebMenuItemDataModel(item);

                case "label":
                    return AsLabelMenuItemDataModel(item);

                case "separator":
                    return AsSeparatorMenuItemDataModel(item);

                default:
                    return HamburgerMenuItemDataModel.TemplateEmpty;
            }
        }

        private static HamburgerMenuItemDataModel CreateMenuItem(HamburgerMenuItemDataModel template, HamburgerMenuModel.MenuItemModel item)
        {
            // Each template getter builds a new instance, so changing it here cannot leak into
            // other menu items.
            HamburgerMenuItemDataModel data = template;

            // position
            data.Category = item.Categoria;
            // ColoreInRisalto goes into the label colour flag only; it does not change the
            // template name.
            data.Label = new LabelModel
            {
                Description = item.Menu,
                Image = item.MenuImage,
                HighlightColor = item.ColoreInRisalto
            };

            // visibility
            data.IsFirstLogin = item.VisibileSeFirstLogin;
            // The three visibility flags are copied as they are; no filtering on them happens in
            // this conversion.
            data.IsLoggedIn = item.VisibileLoggato;
            data.IsNotLoggedIn = item.VisibileSloggato;

            // characteristics
            data.IsHighlighted = item.InEvidenza;

            // InEvidenza appends a suffix to whatever template was chosen, e.g. "TemplateMenuItem"
            // becomes "TemplateMenuItemHighlighted" and "TemplateMenuItemExpander" becomes
            // "TemplateMenuItemExpanderHighlighted".
            if (data.IsHighlighted) {
                data.TemplateName += "Highlighted";
            }

            return data;
        }

        private static HamburgerMenuItemDataModel AsExpanderMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            HamburgerMenuItemDataModel data = CreateMenuItem(HamburgerMenuItemDataModel.TemplateExpander, item);
            
            // Only the type is carried over, so any Link, Argument or Browser on the source action
            // is dropped for expanders.
            data.Action = new ActionModel {
                Type = item.Action.Type
            };
            
            // The list is created before the null check, so an expander without SubMenu still gets
            // an empty list rather than null.
            data.SubMenuItems = new List<HamburgerMenuItemDataModel>();
            if (item.SubMenu == null) return data;
            // A null entry in SubMenu throws on child.Attivo before it could reach the null check
            // in AsMenuItemDataModel.
            foreach(var child in item.SubMenu) {
                // Inactive children are skipped, and an active child with a null or unknown action
                // is still added as an empty-template item.
                if (child.Attivo) {
                    data.SubMenuItems.Add( child.AsMenuItemDataModel() );
                }
            }

            return data;
        }

        private static HamburgerMenuItemDataModel AsFunctionMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            HamburgerMenuItemDataModel data = CreateMenuItem(HamburgerMenuItemDataModel.TemplateFunction, item);
            // The source ActionModel instance is shared, not copied, so changing it on either
            // object shows through the other; the casino, page and web builders do the same.
            data.Action = item.Action;
            return data;
        }

        private static HamburgerMenuItemDataModel AsCasinoMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            HamburgerMenuItemDataModel data = CreateMenuItem(HamburgerMenuItemDataModel.TemplateCasino, item);
            data.Action = item.Action;
            return data;
        }

        private static HamburgerMenuItemDataModel AsPageMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            HamburgerMenuItemDataModel data = CreateMenuItem(HamburgerMenuItemDataModel.TemplatePage, item);
            data.Action = item.Action;
            // The PageModel is shared by reference as well; only page-type items carry it.
            data.Page = item.Page;
            return data;
        }

        private static HamburgerMenuItemDataModel AsWebMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            HamburgerMenuItemDataModel data = CreateMenuItem(HamburgerMenuItemDataModel.TemplateWeb, item);
            data.Action = item.Action;
            return data;
        }

        private static HamburgerMenuItemDataModel AsLabelMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            // Label and separator items get no Action, so Action stays null and is left out of the
            // serialized output.
            return CreateMenuItem(HamburgerMenuItemDataModel.TemplateLabel, item);
        }

        private static HamburgerMenuItemDataModel AsSeparatorMenuItemDataModel(this HamburgerMenuModel.MenuItemModel item)
        {
            return CreateMenuItem(HamburgerMenuItemDataModel.TemplateSeparator, item);
        }
    }
}
