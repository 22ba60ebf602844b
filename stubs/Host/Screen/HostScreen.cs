// The phone's screen: it shows the page on top (a modal page, else the current page of the main
// page's navigation), lays it out at the screen's size, tells pages when they appear and
// disappear, and draws the page (and any open dialog) as text.
using System.Linq;
using Host.Platform;
using Xamarin.Forms;

namespace Host.Screen
{
    public class HostScreen
    {
        private readonly Application app;
        private readonly Dialogs dialogs;
        private Page shown;
        private bool landscape;

        public HostScreen(Application app, Dialogs dialogs)
        {
            this.app = app;
            this.dialogs = dialogs;
        }

        public Page Current
        {
            get
            {
                Page page = app.MainPage;
                if (page == null)
                    return null;
                Page modal = page.Navigation.ModalStack.LastOrDefault();
                return Inner(modal ?? page);
            }
        }

        private static Page Inner(Page page)
        {
            switch (page)
            {
                case NavigationPage navigation when navigation.CurrentPage != null:
                    return Inner(navigation.CurrentPage);
                case TabbedPage tabbed when tabbed.CurrentPage != null:
                    return Inner(tabbed.CurrentPage);
                case FlyoutPage flyout:
                    return Inner(flyout.IsPresented ? flyout.Flyout : flyout.Detail);
            }
            return page;
        }

        public void Turn(bool toLandscape)
        {
            landscape = toLandscape;
            Layout(Current, force: true);
        }

        private void Layout(Page page, bool force = false)
        {
            if (page == null)
                return;
            var bounds = landscape ? new Rectangle(0, 0, HostDeviceInfo.Height, HostDeviceInfo.Width) : new Rectangle(0, 0, HostDeviceInfo.Width, HostDeviceInfo.Height);
            if (force || page.Bounds != bounds)
                page.Layout(bounds);
        }

        /// <summary>Brings the page on top to the screen, as a platform renders it: every element
        /// gets its native side (IsPlatformEnabled, which also releases the dialogs a page asked for
        /// before), the page is laid out and told it appears. True when something changed, as the
        /// App then has work to do before the screen is drawn.</summary>
        public bool Sync()
        {
            bool changed = false;
            if (app.MainPage != null)
            {
                changed |= EnablePlatform(app.MainPage);
                foreach (Page modal in app.MainPage.Navigation.ModalStack)
                    changed |= EnablePlatform(modal);
            }
            Page page = Current;
            if (page != shown)
            {
                shown?.SendDisappearing();
                shown = page;
                Layout(page);
                page?.SendAppearing();
                changed = true;
            }
            if (changed)
                MainThread.Post(() => { });
            return changed;
        }

        private static bool EnablePlatform(Element element)
        {
            bool changed = false;
            if (element is VisualElement visual && !visual.IsPlatformEnabled)
            {
                visual.IsPlatformEnabled = true;
                changed = true;
            }
            foreach (Element child in ScreenPrinter.Children(element).ToList())
                changed |= EnablePlatform(child);
            return changed;
        }

        public string Render()
        {
            Page page = Current;
            string text = page == null ? "(no page)\n" : $"=== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : " \"" + page.Title + "\"")} ===\n" + ScreenPrinter.Render(page);
            if (dialogs.Any)
                text += dialogs.Render();
            return text;
        }
    }
}
