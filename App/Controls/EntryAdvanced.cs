/*
 * An Entry that can restrict itself to a numeric format: assigning Numeric or Decimal to Type
 * attaches a NumericValidationBehavior. That behavior clears the field on focus while remembering
 * its old text, and it puts the old text back if the field is left empty. It also rewrites each
 * typed value that contains a dot or comma into an integer part and a decimal part limited to "",
 * "0" or "00". OldText on the entry keeps the text present at the last focus.
 */
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Plugin.StoreReview.Abstractions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static App.Controls.EntryAdvanced;

namespace App.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile), DesignTimeVisible(true)]
    public class EntryAdvanced : Entry
    {
        public enum TypeEntry
        {
            Nothing,
            Text,
            Numeric,
            Decimal,
            Search
        }

        #region Gestione Type
        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(propertyName: "Type",
                                    returnType: typeof(TypeEntry),
                                    declaringType: typeof(EntryAdvanced),
                                    defaultValue: TypeEntry.Nothing,
                                    defaultBindingMode: BindingMode.TwoWay,
                                    propertyChanged: (bindable, oldValue, newValue) =>
                                    {
                                        (bindable as EntryAdvanced).Type = newValue == null ? TypeEntry.Text : (TypeEntry)newValue;
                                    });

        public string OldText { get; set; }

        /// <summary>
        /// The field starts as Text while TypeProperty defaults to Nothing; the change callback
        /// does not run for the default, so the two differ until Type is assigned.
        /// </summary>
        private TypeEntry type = TypeEntry.Text;
        public TypeEntry Type
        {
            get => type; set
            {
                type = value;

                // Each assignment of Numeric or Decimal adds another behavior instance and this
                // setter never removes one, so assigning one of them twice attaches two.
                if (type == TypeEntry.Numeric || type == TypeEntry.Decimal)
                    Behaviors.Add(new NumericValidationBehavior());
            }
        }
        #endregion

        public EntryAdvanced() : base()
        {
        }

        private void EnableSoftKeyboard()
        {
            try
            {
                // Removing before adding keeps EntryAdvancedFocused attached once, however often
                // this runs.
                Focused -= EntryAdvancedFocused;
                Focused += EntryAdvancedFocused;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void EntryAdvancedFocused(object sender, FocusEventArgs e)
        {
            try
            {
                // salvo il testo di base
                OldText = Text;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public class NumericValidationBehavior : Behavior<Entry>
        {
            /// <summary>
            /// The behavior keeps per-entry state, so one instance serves one entry. The cast
            /// yields null when the behavior is attached to a plain Entry, and the focus handlers
            /// then end in their catch blocks.
            /// </summary>
            private EntryAdvanced Entry { get; set; }
            private string OldValue { get; set; }

            protected override void OnAttachedTo(Entry entry)
            {
                try
                {
                    entry.TextChanged += OnEntryTextChanged;
                    entry.Focused += OnEntryFocused;
                    entry.Unfocused += OnEntryUnfocused;

                    // prendo riferimento dell'Entry
                    Entry = entry as EntryAdvanced;

                    base.OnAttachedTo(entry);
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }

            protected override void OnDetachingFrom(Entry entry)
            {
                try
                {
                    entry.TextChanged -= OnEntryTextChanged;
                    entry.Focused -= OnEntryFocused;
                    entry.Unfocused -= OnEntryUnfocused;

                    base.OnDetachingFrom(entry);
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }

            private void OnEntryFocused(object sender, FocusEventArgs e)
            {
                try
                {
                    // salvo il valore precedente
                    Entry.OldText = Entry?.Text;

                    // OldValue is this behavior's own copy, used by OnEntryUnfocused. Clearing the
                    // text afterwards also raises TextChanged, which returns early on the empty
                    // value.
                    OldValue = Entry?.Text;

                    // pulisco l'Entry
                    Entry.Text = "";
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }

            private void OnEntryUnfocused(object sender, FocusEventArgs e)
            {
                // Only an empty string triggers the restore: when Text is null, Length is null and
                // the comparison is false, so null is left as is.
                try
                {
                    // se l'utente ha lasciato l'Entry vuota, ripristino l'OldValue altrimenti verra salvato null
                    if (Entry.Text?.Length == 0)
                        Entry.Text = OldValue;
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }

            /// <summary>
            /// Static, so it works only through sender and keeps no state. Text without a dot or
            /// comma, including non-digits, passes through unchanged.
            /// </summary>
            private static void OnEntryTextChanged(Object sender, TextChangedEventArgs args)
            {
                try
                {
                    // Verifico che il valore inserito sia valido
                    string value = args.NewTextValue;

                    if (string.IsNullOrEmpty(value))
                        return;

                    // cambio . con , cosi da avere un array di n valori
                    string valueClean = value.Replace(".", ",");

                    // controllo se il valore contiene la virgola
                    if (valueClean.Contains(","))
                    {
                        // prendo riferimento dell'entry
                        Entry entryBase = (Entry)sender;
                        if (entryBase != null)
                        {
                            // splitto il valore in modo da avere un array di elementi
                            List<string> valori = valueClean.Split(',').ToList();
                            // Split always returns at least one element, so this test holds for
                            // every value that reaches it; parts after the second are dropped.
                            if (valori?.Count >= 1)
                            {
                                // primo valore
                                string intero = valori[0] switch
                                {
                                    "" => "0",
                                    _ => valori[0],
                                }; ;

                                // secondo valore
                                string decimale = "";
                                if (valori?.Count >= 2)
                                {
                                    decimale = valori[1];

                                    // Decimals keep only "0" or "00": "12.5" becomes "12,",
                                    // "12.05" becomes "12,00", "12.0" stays "12,0" and ".3"
                                    // becomes "0,".
                                    if (decimale?.Length == 1)
                                        if (decimale != "0")
                                            decimale = "";
                                    if (decimale?.Length >= 2)
                                        if (decimale != "00")
                                            decimale = "00";
                                }

                                // imposto il nuovo valore
                                valueClean = $"{intero},{decimale}";
                                // Setting Text raises TextChanged again. The rewritten text maps
                                // to itself ("12," gives "12,", "12,00" gives "12,00"), so the
                                // second pass assigns an unchanged value and the chain stops.
                                entryBase.Text = valueClean;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }
        }
    }
}
