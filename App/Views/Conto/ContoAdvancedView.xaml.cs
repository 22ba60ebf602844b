/*
 * Fills an account summary panel from a LoginDataModel whenever the binding context changes. It
 * shows the user's name, puts a person-add icon on the login button, and shows loyalty points,
 * current and next level, and level progress. A multiplier grid appears only when a global setting
 * and a per-user flag both hold. Bonus and balance labels are built as HTML fragments coloured
 * from application resources. The withdraw, recharge and documents controls are then shown or
 * hidden by the balance and by global settings. For any other binding context, including null,
 * every control keeps whatever it showed before.
 */
using App.Interfaces;
using App.Models;
using App.Resources.Strings;
using App.ViewModels.Conto;
using SharedLayer.Models.Shared;
using Syncfusion.XForms.Expander;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace App.Views.Conto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContoAdvancedView : ContentView, IView
    {
        public ConfigoRawContentModel Model { get; set; }

        #region Constructors

        public ContoAdvancedView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        #endregion

        #region Protected Methods

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is LoginDataModel model)
            {
                lblUsername.Text = model.FullName;

                btnShowLogin.Content = new Label
                {
                    Text = Constants.FontPersonAwesome.PersonAdd,
                    FontFamily = "FontAwesomeSolid",
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 27,
                    TextColor = (Color)Application.Current.Resources["FontawsomeButtonAltTextColor"]
                };

                // "N0" adds group separators and no decimals in the current culture, so 12345
                // shows as "12,345" under en-US and "12.345" under it-IT.
                lblPunti.Text = model.CaptainsUpInfo.totalPoints.ToString("N0", CultureInfo.CurrentCulture);
                currentCU.Text = model.CaptainsUpInfo.currentLevel;
                nextCU.Text = model.CaptainsUpInfo.nextLevel;

                // The percentage is on a 0–100 scale and Progress expects 0–1. Casting to double
                // first makes the division floating-point, so 75 becomes 0.75.
                progressBarCU.Progress = (double)model.CaptainsUpInfo.levelPercentage / 100;

                // The multipliers are shown only when the global CaptainsUp setting is on and this
                // user's originalPrice flag is set.
                if (Constants.CaptainsUpEnabled && model.CaptainsUpInfo.originalPrice)
                {
                    lblMoltiplicatore.Text = string.Format(AppResources.GestioneConto_MoltiplicatorePerMille, model.CaptainsUpInfo.multiplierPuntualePerEuro.ToString("N0", CultureInfo.CurrentCulture));
                    lblNextMoltiplicatore.Text = string.Format(AppResources.GestioneConto_MoltiplicatorePerMille, model.CaptainsUpInfo.nextMultiplierPuntualePerEuro.ToString("N0", CultureInfo.CurrentCulture));

                    gridCaptainUp.IsVisible = true;
                }
                else
                {
                    gridCaptainUp.IsVisible = false;
                }

                // Html text type makes the label render the FONT and strong markup built below
                // instead of showing it as plain text.
                lblBonusGold.TextType = TextType.Html;

                if (model.PuntiBonusGold > 0)
                {
                    // The resource colour is turned into a string by concatenation and inserted
                    // into the FONT color attribute.
                    lblBonusGold.Text = string.Format("<HTML><BODY>{0} <FONT color='{1}'><strong>{2}</strong></FONT> {3}</BODY></HTML>", AppResources.GestioneConto_PuntiBonus, (Color)Application.Current.Resources["YellowBonusColor"] + "", model.PuntiBonusGold, AppResources.GestioneConto_NonUtilizzabili);
                    lblBonusGold.IsVisible = true;
                }
                else
                {
                    lblBonusGold.IsVisible = false;
                }

                lblSaldo.TextType = TextType.Html;

                // A positive balance is shown in green and enables withdrawal. A zero or negative
                // balance is shown in red and hides the withdraw button.
                if (model.SaldoDisponibile > 0)
                {
                    lblSaldo.Text = string.Format("<HTML><BODY> {0} <FONT color = '{1}'><strong> {2} </strong></FONT></BODY></HTML>", AppResources.GestioneConto_Saldo, (Color)Application.Current.Resources["GreenColor"] + "", model.SaldoDisponibile.FormatCurrency());
                    btnPreleva.IsVisible = true;
                }
                else
                {
                    lblSaldo.Text = string.Format("<HTML><BODY> {0} <FONT color = '{1}'><strong> {2} </strong></FONT></BODY></HTML>", AppResources.GestioneConto_Saldo, (Color)Application.Current.Resources["RedColor"] + "", model.SaldoDisponibile.FormatCurrency());
                    btnPreleva.IsVisible = false;
                }

                // Bonus and limbo amounts are appended as further HTML fragments after the balance
                // text. Each is added only when it is non-null and positive.
                if (model.SaldoBonusGold != null && model.SaldoBonusGold > 0)
                {
                    lblSaldo.Text += string.Format("<HTML><BODY> <FONT color = '{0}'><strong> + {1} </strong></FONT>{2}</BODY></HTML>", (Color)Application.Current.Resources["YellowBonusColor"] + "", model.SaldoBonusGold.FormatCurrency(), AppResources.GestioneConto_Bonus);
                }
                if (model.SaldoLimbo != null && model.SaldoLimbo > 0)
                {
                    lblSaldo.Text += string.Format("<HTML><BODY> <FONT color = '{0}'><strong> {1} </strong></FONT>{2}</BODY></HTML>", (Color)Application.Current.Resources["GreenColor"] + "", model.SaldoLimbo.FormatCurrency(), AppResources.GestioneConto_NonUtilizzabili);
                }

                // Both controls are reset to hidden on every binding, so a setting that is off
                // never leaves them visible from an earlier pass.
                btnRicarica.IsVisible = false;
                gridDocumenti.IsVisible = false;

                if (Constants.MenuMore_RicaricaGiocoDigitaleVisible)
                {
                    btnRicarica.IsVisible = true;
                }
                if (Constants.DocumentiEnabled)
                {
                    gridDocumenti.IsVisible = true;
                    // The document status is always filled with the pending-state text, whatever
                    // the model contains.
                    lblDocumento.Text = string.Format(AppResources.GestioneConto_DocumentoCaricato, AppResources.GestioneConto_DocumentoInAttesa);
                    btnDocumento.Text = AppResources.GestioneConto_CaricaDocumenti;
                }
            }
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
