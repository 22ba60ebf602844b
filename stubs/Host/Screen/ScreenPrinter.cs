// The host's screen: the current page's visible tree as text, one line an element. Labels,
// entries, buttons, images and switches show their text or source; an element shows its x:Name
// (#name) where it has one; '*' marks what `tap` can reach. Layouts that carry no name and take no
// tap add no line of their own. Lists are shown with their items, as a phone would draw them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace Host.Screen
{
    public static class ScreenPrinter
    {
        private const int MaxLines = 600;

        // The item views drawn for each CollectionView/CarouselView, kept so that taps reach the
        // same views that were shown.
        private static readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        // A ListView that recycles its cells makes a new cell at each read: one cell per item is kept.
        private static readonly ConditionalWeakTable<ListView, Dictionary<object, Cell>> listCells = new ConditionalWeakTable<ListView, Dictionary<object, Cell>>();

        public static string Render(Element root)
        {
            var names = new Dictionary<Element, string>();
            var text = new StringBuilder();
            int lines = 0;
            Visit(root, 0, names, (depth, line) =>
            {
                if (++lines <= MaxLines)
                    text.Append(' ', depth * 2).AppendLine(line);
                else if (lines == MaxLines + 1)
                    text.AppendLine("…");
            });
            return text.ToString();
        }

        /// <summary>Every visible element under <paramref name="root"/>, with its name where it has one.</summary>
        public static List<(Element element, string name)> VisibleElements(Element root)
        {
            var names = new Dictionary<Element, string>();
            var found = new List<(Element, string)>();
            Walk(root, names, found);
            return found;
        }

        public static string NameOf(Element element, Dictionary<Element, string> names)
        {
            if (names.TryGetValue(element, out string name))
                return name;
            return string.IsNullOrEmpty(element.StyleId) ? null : element.StyleId;
        }

        /// <summary>Text that a person reads on the element, if any.</summary>
        public static string TextOf(Element element)
        {
            switch (element)
            {
                case Label label:
                    return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(q => q.Text)) : label.Text;
                case Button button:
                    return button.Text;
                case Entry entry:
                    return string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : (entry.IsPassword ? new string('•', entry.Text.Length) : entry.Text);
                case Editor editor:
                    return editor.Text;
                case SearchBar searchBar:
                    return string.IsNullOrEmpty(searchBar.Text) ? searchBar.Placeholder : searchBar.Text;
                case SfButton sfButton:
                    return sfButton.Text;
                case RadioButton radio:
                    return radio.Content as string;
                case Picker picker:
                    return picker.SelectedItem != null ? picker.ItemDisplayBinding == null ? picker.SelectedItem.ToString() : picker.Items.ElementAtOrDefault(picker.SelectedIndex) : picker.Title;
                case TextCell cell:
                    return cell.Text;
                case Span span:
                    return span.Text;
            }
            return null;
        }

        private static string Describe(Element element, string name, bool tappable)
        {
            string kind = element.GetType().Name;
            string mark = tappable ? "*" : "";
            string label = name == null ? "" : " #" + name;
            string detail = null;
            switch (element)
            {
                case Label _:
                case Button _:
                case SfButton _:
                case RadioButton _:
                case TextCell _:
                    string text = TextOf(element);
                    detail = text == null ? null : $"\"{OneLine(text)}\"";
                    // A button that shows only an icon is known by the icon.
                    if (element is Button iconButton && string.IsNullOrEmpty(iconButton.Text) && iconButton.ImageSource != null)
                        detail = $"({SourceOf(iconButton.ImageSource)})";
                    if (element is RadioButton radio)
                        detail += radio.IsChecked ? " (checked)" : "";
                    break;
                case Entry entry:
                    detail = string.IsNullOrEmpty(entry.Text) ? $"<{OneLine(entry.Placeholder)}>" : $"[{OneLine(TextOf(entry))}]";
                    break;
                case Editor editor:
                    detail = $"[{OneLine(editor.Text)}]";
                    break;
                case SearchBar searchBar:
                    detail = string.IsNullOrEmpty(searchBar.Text) ? $"<{OneLine(searchBar.Placeholder)}>" : $"[{OneLine(searchBar.Text)}]";
                    break;
                case Switch toggle:
                    detail = toggle.IsToggled ? "on" : "off";
                    break;
                case CheckBox check:
                    detail = check.IsChecked ? "checked" : "unchecked";
                    break;
                case Picker picker:
                    detail = $"[{OneLine(TextOf(picker))}]";
                    break;
                case DatePicker datePicker:
                    detail = $"[{datePicker.Date:d}]";
                    break;
                case ActivityIndicator indicator:
                    detail = indicator.IsRunning ? "running" : null;
                    break;
                case WebView webView:
                    detail = webView.Source is UrlWebViewSource url ? url.Url : webView.Source is HtmlWebViewSource ? "(html)" : null;
                    break;
                case App.Controls.VideoPlayer.VideoPlayer player:
                    // The player is the phone's part: the host shows the stream it was given.
                    detail = player.Source?.Uri ?? "(no source)";
                    break;
                default:
                    PropertyInfo source = element.GetType().GetProperty("Source", typeof(ImageSource));
                    if (source != null)
                        detail = $"({SourceOf((ImageSource)source.GetValue(element))})";
                    break;
            }
            if (element is VisualElement visual && !visual.IsEnabled)
                detail += " (disabled)";
            return $"{mark}{kind}{label}{(string.IsNullOrEmpty(detail) ? "" : " " + detail)}";
        }

        private static string SourceOf(ImageSource source)
        {
            switch (source)
            {
                case null: return "none";
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case FontImageSource font: return "glyph " + font.Glyph;
                default: return source.GetType().Name;
            }
        }

        private static string OneLine(string text) => text?.Replace("\r", "").Replace("\n", " ⏎ ");

        /// <summary>Whether a tap on the element does something by itself.</summary>
        public static bool IsTappable(Element element)
        {
            switch (element)
            {
                case Button _:
                case ImageButton _:
                case Switch _:
                case CheckBox _:
                case RadioButton _:
                case Cell _:
                case global::App.Controls.FrameAdvanced _:
                    return true;
            }
            if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                return true;
            return element is View && element.Parent is SelectableItemsView items && items.SelectionMode != SelectionMode.None;
        }

        private static bool IsShown(Element element)
        {
            return !(element is VisualElement visual) || visual.IsVisible;
        }

        private static void Visit(Element element, int depth, Dictionary<Element, string> names, Action<int, string> write)
        {
            if (!IsShown(element))
                return;
            CollectNames(element, names);
            string name = NameOf(element, names);
            bool tappable = IsTappable(element);
            bool leaf = IsLeaf(element);
            bool container = element is Layout || element is ScrollView || element is ContentPresenter || element is Frame;
            bool writes = leaf || tappable || name != null || !container;
            if (writes)
                write(depth, Describe(element, name, tappable));
            // An SfButton that shows its own text is one line, as a Button is.
            if (element is SfButton sfButton && !string.IsNullOrEmpty(sfButton.Text))
                return;
            foreach (Element child in Children(element))
                Visit(child, writes ? depth + 1 : depth, names, write);
        }

        private static void Walk(Element element, Dictionary<Element, string> names, List<(Element, string)> found)
        {
            if (!IsShown(element))
                return;
            CollectNames(element, names);
            found.Add((element, NameOf(element, names)));
            foreach (Element child in Children(element))
                Walk(child, names, found);
        }

        private static bool IsLeaf(Element element)
        {
            return element is Label || element is Button || element is Entry || element is Editor || element is SearchBar
                || element is Image || element is ImageButton || element is Switch || element is CheckBox || element is Picker
                || element is DatePicker || element is TimePicker || element is WebView || element is ActivityIndicator
                || element is BoxView || element.GetType().GetProperty("Source", typeof(ImageSource)) != null;
        }

        /// <summary>The names an App view's code gives its parts: x:Name fields and fields of
        /// code-built layouts alike.</summary>
        private static void CollectNames(Element element, Dictionary<Element, string> names)
        {
            // Only the App's own views: the libraries' parts are not named by the App.
            Assembly app = Application.Current?.GetType().Assembly;
            Type type = element.GetType();
            if (type.Assembly != app || !(element is Page || element is View))
                return;
            for (; type != null && type.Assembly == app; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Element).IsAssignableFrom(field.FieldType) && field.GetValue(element) is Element part && part != element && !names.ContainsKey(part))
                        names[part] = field.Name.StartsWith("<") ? field.Name.Substring(1, field.Name.IndexOf('>') - 1) : field.Name;
                }
            }
        }

        public static IEnumerable<Element> Children(Element element)
        {
            switch (element)
            {
                case ListView listView:
                    return ListCells(listView);
                case ItemsView itemsView:
                    return ItemViews(itemsView);
                case ViewCell viewCell:
                    return viewCell.View == null ? Enumerable.Empty<Element>() : new Element[] { viewCell.View };
                case Label _:
                    return Enumerable.Empty<Element>();
            }
            return ((IElementController)element).LogicalChildren;
        }

        private static IEnumerable<Element> ListCells(ListView listView)
        {
            var cells = new List<Element>();
            if (listView.HeaderElement != null)
                cells.Add(listView.HeaderElement);
            var items = listView.TemplatedItems;
            // All rows are listed, not only those a phone would have on screen.
            for (int i = 0; i < items.Count; i++)
            {
                if (listView.IsGroupingEnabled)
                {
                    ITemplatedItemsList<Cell> group = ((ITemplatedItemsList<Cell>)items).GetGroup(i);
                    if (group.HeaderContent != null)
                        cells.Add(group.HeaderContent);
                    for (int j = 0; j < group.Count; j++)
                        cells.Add(KeptCell(listView, group, j));
                }
                else
                {
                    cells.Add(KeptCell(listView, items, i));
                }
            }
            if (listView.FooterElement != null)
                cells.Add(listView.FooterElement);
            return cells;
        }

        private static Cell KeptCell(ListView listView, IReadOnlyList<Cell> items, int index)
        {
            // Only RetainElement uses the list's own cells. Otherwise the first cell made for each
            // item is kept, where a phone reuses cells across items.
            if (listView.CachingStrategy == ListViewCachingStrategy.RetainElement)
                return items[index];
            var kept = listCells.GetOrCreateValue(listView);
            object item = ((ITemplatedItemsList<Cell>)items).ListProxy[index];
            if (item == null)
                return items[index];
            if (!kept.TryGetValue(item, out Cell cell))
                kept[item] = cell = items[index];
            return cell;
        }

        private static IEnumerable<Element> ItemViews(ItemsView itemsView)
        {
            var views = itemViews.GetOrCreateValue(itemsView);
            var items = (itemsView.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            // An EmptyViewTemplate is ignored, and an EmptyView that is neither a View nor a
            // string shows nothing, where a phone draws it through EmptyViewTemplate.
            if (items.Count == 0)
                return itemsView.EmptyView is View empty ? new Element[] { empty } : itemsView.EmptyView is string emptyText ? new Element[] { new Label { Text = emptyText } } : Enumerable.Empty<Element>();
            var shown = new List<Element>();
            // Every item gets a view, not only those in view as a phone's CollectionView realizes
            // them. So items scrolled out of sight are still found and tapped.
            foreach (object item in items)
            {
                // Views are kept by item, so equal items share one view and it is listed once for
                // each. A phone draws a view for each.
                if (!views.TryGetValue(item, out View view))
                {
                    DataTemplate template = itemsView.ItemTemplate;
                    if (template is DataTemplateSelector selector)
                        template = selector.SelectTemplate(item, itemsView);
                    object content = template?.CreateContent();
                    view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
                    view.BindingContext = item;
                    view.Parent = itemsView;
                    views[item] = view;
                }
                shown.Add(view);
            }
            foreach (object gone in views.Keys.Except(items).ToList())
                views.Remove(gone);
            return shown;
        }
    }
}
