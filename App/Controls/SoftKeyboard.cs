/*
 * A numeric keypad that types into an EntryKeyboard. Each key appends its own text to the field's
 * Text, delete drops the last character, and a label above the keys mirrors the field after each
 * change. OK puts back the field's OldValue when Value is still null, hides the keypad through
 * NavigatorService and then completes the field. Keys do nothing until Entry is set, and setting
 * Entry refreshes the label at once.
 */
using App.Services;
using System;
using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// The numeric keypad of the stake fields (EntryKeyboard): digits, the decimal comma, delete
    /// and OK. It writes into the field it was opened on; OK completes the field and closes the
    /// keypad.
    /// </summary>
    public class SoftKeyboard : ContentView
    {
        /// <summary>
        /// Null until Entry is assigned; every key handler returns early while it is null.
        /// </summary>
        private EntryKeyboard entry;
        private Label lblTesto;

        /// <summary>
        /// The field the keys write into.
        /// </summary>
        public EntryKeyboard Entry
        {
            get { return entry; }
            set
            {
                entry = value;
                BindView();
            }
        }

        /// <summary>
        /// Shows what has been typed so far (the field shows its amount once OK is pressed).
        /// </summary>
        private void BindView()
        {
            try
            {
                lblTesto.Text = entry?.Text;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public SoftKeyboard()
        {
            try
            {
                // InitView creates lblTesto, which BindView writes to, so the keypad is built here
                // before any Entry can be bound.
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            var grid = new Grid
            {
                ColumnSpacing = 1,
                RowSpacing = 1,
                Padding = 1,
                BackgroundColor = Color.LightGray
            };
            for (int c = 0; c < 4; c++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int r = 0; r < 4; r++)
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });

            // Key i goes to column i % 3 and row i / 3. So "," (index 9) lands at column 0 row 3,
            // "0" (index 10) at column 1 row 3, and column 2 of that row stays empty.
            string[] tasti = { "1", "2", "3", "4", "5", "6", "7", "8", "9", ",", "0" };
            for (int i = 0; i < tasti.Length; i++)
            {
                grid.Children.Add(CreateKey(tasti[i], Digit), i % 3, i / 3);
            }
            // The fourth column holds delete in row 0 and OK stretched over rows 1 to 3.
            grid.Children.Add(CreateKey("C", Delete), 3, 0);
            var ok = CreateKey("OK", Ok);
            grid.Children.Add(ok, 3, 1);
            Grid.SetRowSpan(ok, 3);

            lblTesto = new Label
            {
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                BackgroundColor = Color.White,
                HorizontalTextAlignment = TextAlignment.End,
                Padding = new Thickness(10, 5)
            };
            Content = new StackLayout
            {
                Spacing = 0,
                Children = { lblTesto, grid }
            };
        }

        private static Button CreateKey(string text, EventHandler clicked)
        {
            var button = new Button
            {
                Text = text,
                BackgroundColor = Color.White,
                TextColor = Color.Black,
                CornerRadius = 0
            };
            button.Clicked += clicked;
            return button;
        }

        private void Digit(object sender, EventArgs e)
        {
            try
            {
                // The button's own text is the character appended, so a key's label must be
                // exactly what it types.
                var tasto = (sender as Button)?.Text;
                if (entry == null || tasto == null)
                    return;
                var testo = entry.Text ?? string.Empty;
                // One comma at most.
                if (tasto == "," && testo.Contains(","))
                    return;
                entry.Text = testo + tasto;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Delete(object sender, EventArgs e)
        {
            try
            {
                if (entry == null)
                    return;
                var testo = entry.Text ?? string.Empty;
                // Deleting the last character sets Text to null rather than to an empty string,
                // and an empty field stays null.
                entry.Text = testo.Length >= 1 ? testo.Substring(0, testo.Length - 1) : null;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Ok(object sender, EventArgs e)
        {
            try
            {
                var campo = entry;
                // Nothing typed keeps the amount the field had before the keypad opened.
                if (campo != null && campo.Value == null)
                    campo.Value = campo.OldValue;
                // The keypad is hidden before Complete runs, and the restored Value is already in
                // place. The field therefore completes with either the typed amount or its
                // previous one.
                NavigatorService.HideSoftKeyboard(false);
                campo?.Complete();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
