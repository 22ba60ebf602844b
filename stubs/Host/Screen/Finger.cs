// The host's finger: finds what a command names on the current page and touches it as a phone's
// platform would (Button.SendClicked, TapGestureRecognizer.SendTapped, toggles, list rows), holds
// it (the App's FrameAdvanced long press), types into entries, and presses the back button.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace Host.Screen
{
    public class Finger
    {
        private readonly Dialogs dialogs;

        public Finger(Dialogs dialogs)
        {
            this.dialogs = dialogs;
        }

        /// <summary>Taps the element named <paramref name="target"/> (its x:Name, else its text); with
        /// "#n" at its end (tap AURORA#2), the n-th of the places on screen that match and take a tap.</summary>
        public string Tap(Page page, string target)
        {
            if (dialogs.Any)
                return dialogs.Tap(target) ? null : $"the open dialog has no button \"{target}\"";
            Element hit = Place(page, ref target, ScreenPrinter.IsTappable, "a tap", out string error);
            if (hit == null)
                return error;
            Touch(hit);
            return null;
        }

        /// <summary>Holds the finger on the element named <paramref name="target"/> ("#n" as for tap): the
        /// innermost control around it that takes a long press gets one, as its renderer reports it on a phone.</summary>
        public string Hold(Page page, string target)
        {
            if (dialogs.Any)
                return "a dialog is open";
            Element hit = Place(page, ref target, q => q is global::App.Controls.FrameAdvanced, "a long press", out string error);
            if (hit == null)
                return error;
            ((global::App.Controls.FrameAdvanced)hit).LongPress();
            return null;
        }

        /// <summary>Of the elements that match <paramref name="target"/>, each place that takes the
        /// touch counts once (the innermost element around it that takes it); the n-th of them (the
        /// first, unless "#n" ends the target) is the one, or null with the reason in error.</summary>
        private Element Place(Page page, ref string target, Func<Element, bool> takes, string touch, out string error)
        {
            int nth = 1;
            int mark = target.LastIndexOf('#');
            if (mark > 0 && int.TryParse(target.Substring(mark + 1), out int n) && n > 0)
            {
                nth = n;
                target = target.Substring(0, mark).Trim();
            }
            List<Element> found = Find(page, target, out error);
            if (found == null)
                return null;
            var hits = new List<Element>();
            foreach (Element element in found)
            {
                for (Element hit = element; hit != null && hit != page.Parent; hit = hit.Parent)
                {
                    if (!takes(hit))
                        continue;
                    if (!hits.Contains(hit))
                        hits.Add(hit);
                    break;
                }
            }
            if (hits.Count < nth)
                error = nth == 1 ? $"nothing takes {touch} at \"{target}\"" : $"only {hits.Count} places take {touch} at \"{target}\"";
            else if (IsDisabled(hits[nth - 1]))
                error = $"\"{target}\" is disabled";
            else
                return hits[nth - 1];
            return null;
        }

        private static bool IsDisabled(Element element)
        {
            for (; element != null; element = element.Parent)
                if (element is VisualElement visual && !visual.IsEnabled)
                    return true;
            return false;
        }

        private static bool Touch(Element hit)
        {
            switch (hit)
            {
                case Button button:
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    return true;
                case ImageButton imageButton:
                    imageButton.SendPressed();
                    imageButton.SendReleased();
                    imageButton.SendClicked();
                    return true;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return true;
                case CheckBox check:
                    check.IsChecked = !check.IsChecked;
                    return true;
                case RadioButton radio:
                    radio.IsChecked = true;
                    return true;
                // The app's own frame takes touches through its renderer, which raises Click.
                case global::App.Controls.FrameAdvanced frame:
                    frame.Click();
                    return true;
            }
            if (hit is View view)
            {
                var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(q => q.NumberOfTapsRequired <= 1).ToList();
                if (taps.Count > 0)
                {
                    foreach (TapGestureRecognizer tap in taps)
                        tap.SendTapped(view);
                    return true;
                }
                if (view.Parent is SelectableItemsView items && items.SelectionMode != SelectionMode.None)
                {
                    items.SelectedItem = view.BindingContext;
                    return true;
                }
            }
            if (hit is Cell cell && cell.Parent is ListView listView)
            {
                Tuple<int, int> place = listView.TemplatedItems.GetGroupAndIndexOfItem(cell.BindingContext);
                listView.NotifyRowTapped(Math.Max(place.Item1, 0), place.Item2, cell);
                return true;
            }
            return false;
        }

        /// <summary>Drags the element named <paramref name="target"/> with one finger until it lies over
        /// <paramref name="onto"/> (shown once the drag has started), as a phone's pan recognizer reports it:
        /// started, moved by the distance between the two, completed; each after the App's layout has run.</summary>
        public string Drag(Page page, string target, string onto)
        {
            List<Element> found = Find(page, target, out string error);
            if (found == null)
                return error;
            View view = found.OfType<View>().FirstOrDefault(q => q.GestureRecognizers.OfType<PanGestureRecognizer>().Any());
            if (view == null)
                return $"\"{target}\" cannot be dragged";
            IPanGestureController pan = view.GestureRecognizers.OfType<PanGestureRecognizer>().First();
            pan.SendPanStarted(view, 1);
            Host.Platform.MainThread.Post(() =>
            {
                List<Element> to = Find(page, onto, out string missing);
                if (to?.FirstOrDefault() is VisualElement end)
                {
                    Point from = PlaceOf(view), there = PlaceOf(end);
                    pan.SendPan(view, there.X - from.X, there.Y - from.Y, 1);
                }
                else
                    Console.WriteLine($"[{missing}]");
                Host.Platform.MainThread.Post(() => pan.SendPanCompleted(view, 1));
            });
            return null;
        }

        private static Point PlaceOf(VisualElement element)
        {
            double x = 0, y = 0;
            for (Element e = element; e is VisualElement visual; e = e.Parent)
            {
                x += visual.X;
                y += visual.Y;
            }
            return new Point(x, y);
        }

        /// <summary>Types <paramref name="text"/> into the entry named <paramref name="target"/>, then presses its Done key.</summary>
        public string Type(Page page, string target, string text)
        {
            if (dialogs.Any)
                return target.Equals("prompt", StringComparison.OrdinalIgnoreCase) && dialogs.Type(text) ? null : "a dialog is open";
            List<Element> found = Find(page, target, out string error);
            if (found == null)
                return error;
            Element element = found.FirstOrDefault(q => q is InputView || q is SearchBar) ?? found[0];
            switch (element)
            {
                case Entry entry:
                    Focus(entry, true);
                    entry.Text = text;
                    entry.SendCompleted();
                    Focus(entry, false);
                    return null;
                case Editor editor:
                    Focus(editor, true);
                    editor.Text = text;
                    editor.SendCompleted();
                    Focus(editor, false);
                    return null;
                case SearchBar searchBar:
                    searchBar.Text = text;
                    searchBar.OnSearchButtonPressed();
                    return null;
            }
            return $"\"{target}\" is a {element.GetType().Name}, not a text field";
        }

        // A phone's keyboard focus, given and taken as a platform renderer does.
        private static readonly BindablePropertyKey isFocusedKey = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(null);

        private static void Focus(VisualElement element, bool focused)
        {
            if (isFocusedKey != null)
                ((IVisualElementController)element).SetValueFromRenderer(isFocusedKey, focused);
        }

        /// <summary>The phone's back button: a dialog closes; else the page on top is asked (a modal
        /// page that does not take it is closed; the main page, a NavigationPage, goes back a page);
        /// false when the App lets the back button leave it.</summary>
        public bool Back(Application app)
        {
            if (dialogs.Any)
            {
                dialogs.Dismiss();
                return true;
            }
            Page modal = app.MainPage?.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    app.MainPage.Navigation.PopModalAsync();
                return true;
            }
            return app.MainPage != null && app.MainPage.SendBackButtonPressed();
        }

        /// <summary>The shown elements with this x:Name, else those that read this text (whole as written, whole, then in part).</summary>
        private static List<Element> Find(Page page, string target, out string error)
        {
            error = null;
            List<(Element element, string name)> shown = ScreenPrinter.VisibleElements(page);
            var found = shown.Where(q => string.Equals(q.name, target, StringComparison.Ordinal)).Select(q => q.element).ToList();
            if (found.Count == 0)
                found = shown.Where(q => string.Equals(q.name, target, StringComparison.OrdinalIgnoreCase)).Select(q => q.element).ToList();
            if (found.Count == 0)
                found = shown.Where(q => string.Equals(ScreenPrinter.TextOf(q.element)?.Trim(), target, StringComparison.Ordinal)).Select(q => q.element).ToList();
            if (found.Count == 0)
                found = shown.Where(q => string.Equals(ScreenPrinter.TextOf(q.element)?.Trim(), target, StringComparison.OrdinalIgnoreCase)).Select(q => q.element).ToList();
            if (found.Count == 0)
                found = shown.Where(q => ScreenPrinter.TextOf(q.element)?.IndexOf(target, StringComparison.OrdinalIgnoreCase) >= 0).Select(q => q.element).ToList();
            if (found.Count == 0)
                found = shown.Where(q => q.element is Button button && string.IsNullOrEmpty(button.Text) && button.ImageSource is FileImageSource icon && icon.File == target
                                         || q.element is Image image && image.Source is FileImageSource picture && picture.File == target).Select(q => q.element).ToList();
            if (found.Count > 0)
                return found;
            error = $"no element named or reading \"{target}\" is on the screen";
            return null;
        }
    }
}
