// The phone's dialogs: Page.DisplayAlert, DisplayActionSheet and DisplayPromptAsync send their
// requests to the platform through MessagingCenter; here they wait on the screen until `tap` picks
// a button (or `type` answers a prompt), and `back` dismisses them.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host.Screen
{
    public class Dialogs
    {
        private readonly List<object> open = new List<object>();

        public Dialogs()
        {
            // A request only joins this list, and nothing appears until the screen is next
            // printed. The caller's awaited task stays pending until tap, type or back answers the
            // request on top.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => open.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => open.Add(args));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) => open.Add(args));
        }

        public bool Any => open.Count > 0;

        private object Top => open[open.Count - 1];

        public string Render()
        {
            var text = new StringBuilder();
            switch (Top)
            {
                case AlertArguments alert:
                    text.AppendLine($"[dialog] {alert.Title}");
                    if (!string.IsNullOrEmpty(alert.Message))
                        text.AppendLine($"  {alert.Message}");
                    foreach (string button in new[] { alert.Accept, alert.Cancel }.Where(q => q != null))
                        text.AppendLine($"  *[{button}]");
                    break;
                case ActionSheetArguments sheet:
                    text.AppendLine($"[choice] {sheet.Title}");
                    foreach (string button in sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(q => q != null))
                        text.AppendLine($"  *[{button}]");
                    break;
                case PromptArguments prompt:
                    text.AppendLine($"[prompt] {prompt.Title}");
                    if (!string.IsNullOrEmpty(prompt.Message))
                        text.AppendLine($"  {prompt.Message}");
                    text.AppendLine($"  (type prompt <text>)  *[{prompt.Accept}]  *[{prompt.Cancel}]");
                    break;
            }
            return text.ToString();
        }

        /// <summary>Presses the open dialog's button with this text; false when it has none.</summary>
        public bool Tap(string button)
        {
            switch (Top)
            {
                case AlertArguments alert when Same(alert.Accept, button) || Same(alert.Cancel, button):
                    Close(alert);
                    alert.SetResult(Same(alert.Accept, button));
                    return true;
                case ActionSheetArguments sheet:
                    string chosen = sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).FirstOrDefault(q => Same(q, button));
                    if (chosen == null)
                        return false;
                    Close(sheet);
                    sheet.SetResult(chosen);
                    return true;
                case PromptArguments prompt when Same(prompt.Accept, button) || Same(prompt.Cancel, button):
                    Close(prompt);
                    // Accept answers with the typed text, else the prompt's initial value, else an
                    // empty string, and Cancel answers null. The typed text is cleared after
                    // either button, so it never carries over to a later prompt.
                    prompt.SetResult(Same(prompt.Accept, button) ? (answer ?? prompt.InitialValue ?? "") : null);
                    answer = null;
                    return true;
            }
            return false;
        }

        private string answer;

        /// <summary>Types the answer of an open prompt; false when no prompt is open.</summary>
        public bool Type(string text)
        {
            if (!(Top is PromptArguments))
                return false;
            answer = text;
            return true;
        }

        /// <summary>The back button on a dialog: it closes as its cancel button would.</summary>
        public void Dismiss()
        {
            switch (Top)
            {
                case AlertArguments alert:
                    Close(alert);
                    alert.SetResult(false);
                    break;
                case ActionSheetArguments sheet:
                    Close(sheet);
                    sheet.SetResult(sheet.Cancel);
                    break;
                case PromptArguments prompt:
                    Close(prompt);
                    prompt.SetResult(null);
                    break;
            }
        }

        private void Close(object dialog) => open.Remove(dialog);

        /// <summary>
        /// Button text is matched trimmed and case-blind, so "tap ok" presses a button reading
        /// "OK".
        /// </summary>
        private static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), System.StringComparison.OrdinalIgnoreCase);
    }
}
