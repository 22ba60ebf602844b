/*
 * Partial CarrelloView code that sets the view up when it starts. One method brings up the SignalR
 * connection in three ordered steps: an awaited initialisation, a start call and a keep-alive
 * timer. The other method loads the view's XAML markup at runtime, then fills each named element
 * field by looking its name up in the tree it just loaded. These fields are shared with the rest
 * of the class, so any code that reads them depends on that method having run first.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using Plugin.StoreReview;
using App.Views.Carrello;
using System;
using SharedLayer;
using SharedLayer.Extensions;
using SharedLayer.Models;
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
	public partial class CarrelloView : ContentView, IView
	{
		/// <summary>
		/// The order is fixed: InitSignalR is awaited, so StartSignalR begins only after that task
		/// has completed. The keep-alive timing starts last, after StartSignalR has returned.
		/// Neither of the two later calls is awaited, so the task this method returns completes as
		/// soon as both have returned.
		/// </summary>
		private async System.Threading.Tasks.Task StartSignalRAsync()
		{
			await InitSignalR();
			StartSignalR();
			StartTimingKeepAliveSignalR();
		}

		/// <summary>
		/// Builds the element tree from markup, then binds each named element to its field. The
		/// lookups must come after the load, because FindByName searches the name scope that
		/// LoadFromXaml creates on this instance. Before the load there is no scope to search.
		/// </summary>
		private void __InitComponentRuntime()
		{
            // LoadFromXaml reads the markup tied to the CarrelloView type and applies it to this
            // existing instance instead of creating a new view, so the content it sets becomes
            // this view's own children.
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CarrelloView));
            // The generic type of each lookup must match the element type declared under that name
            // in the markup, or the cast fails while loading. A name that is missing from the
            // markup leaves its field null.
            imgCarrelloReale = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCarrelloReale");
            imgCarrelloVirtuale = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCarrelloVirtuale");
            imgCarrelloIppicaQF = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCarrelloIppicaQF");
            imgCarrelloIppicaSC = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCarrelloIppicaSC");
            imgCarrelloIppicaTOT = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCarrelloIppicaTOT");
            imgCarrelloIppicaNAZ = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCarrelloIppicaNAZ");
            panelFilterBar = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelFilterBar");
            lblMultiple = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblMultiple");
            lblSistema = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblSistema");
            // btnDelete is declared as an Image in the markup despite its prefix, so its lookup is
            // typed Image, not Button.
            btnDelete = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "btnDelete");
            scrollView = Xamarin.Forms.NameScopeExtensions.FindByName<ScrollView>(this, "scrollView");
            // Only references are taken here. No panel is shown, hidden or filled, so each keeps
            // the visibility and content set in the markup until other code changes it.
            panelEmptyInfo = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelEmptyInfo");
            panelScommesse = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelScommesse");
            panelEsitiKO = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelEsitiKO");
            lblEsitiKO = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblEsitiKO");
            panelCalcoloMultipla = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelCalcoloMultipla");
            panelCarrelloSPORT = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelCarrelloSPORT");
            // txtImportoMultipla uses the app's own EntryKeyboard control. The markup must declare
            // that exact type, and the global:: prefix makes the App namespace resolve from the
            // root.
            txtImportoMultipla = Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Controls.EntryKeyboard>(this, "txtImportoMultipla");
            lblQuotaTotale = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblQuotaTotale");
            // lblVincitaPotenzialeGrid is a Grid despite its lbl prefix, and the separators in
            // this block are BoxView elements. Each lookup type follows the markup, not the field
            // name.
            lblVincitaPotenzialeGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>(this, "lblVincitaPotenzialeGrid");
            lblVincitaPotenzialeTitle = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblVincitaPotenzialeTitle");
            lblVincitaPotenziale = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblVincitaPotenziale");
            lblVincitaPotenzialeSymbol = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblVincitaPotenzialeSymbol");
            lblVincitaPotenzialeSeparator = Xamarin.Forms.NameScopeExtensions.FindByName<BoxView>(this, "lblVincitaPotenzialeSeparator");
            lblBonusTitle = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblBonusTitle");
            lblBonus = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblBonus");
            lblBonusSeparator = Xamarin.Forms.NameScopeExtensions.FindByName<BoxView>(this, "lblBonusSeparator");
            // The fields from panelCarrelloTOTNAZ through lblImportoScommessaSymbol are a group of
            // title, value and symbol labels, separate from the group that follows
            // panelCarrelloSPORT.
            panelCarrelloTOTNAZ = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelCarrelloTOTNAZ");
            // pickerMoltiplicatore is the app's PickerAdvanced control, so a plain Xamarin.Forms
            // Picker in the markup would not match this lookup.
            pickerMoltiplicatore = Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Controls.PickerAdvanced>(this, "pickerMoltiplicatore");
            lblNumeroCombinazioniIppicaTitle = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblNumeroCombinazioniIppicaTitle");
            lblNumeroCombinazioniIppica = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblNumeroCombinazioniIppica");
            lblBaseScommessaTitle = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblBaseScommessaTitle");
            lblBaseScommessa = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblBaseScommessa");
            lblBaseScommessaSymbol = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblBaseScommessaSymbol");
            lblImportoScommessaTitle = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblImportoScommessaTitle");
            lblImportoScommessa = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblImportoScommessa");
            lblImportoScommessaSymbol = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblImportoScommessaSymbol");
            // imgWaiting is a StackLayout, not an Image, so it is looked up as one.
            imgWaiting = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "imgWaiting");
            btnSendScommessaMultipla = Xamarin.Forms.NameScopeExtensions.FindByName<Button>(this, "btnSendScommessaMultipla");
            btnSendPrenotazioneMultipla = Xamarin.Forms.NameScopeExtensions.FindByName<Button>(this, "btnSendPrenotazioneMultipla");
            // The fields from panelCalcoloSistema to btnSendPrenotazioneSistema form the
            // lblSistema block. It has its own header, combination list, min/max labels and send
            // buttons, apart from the multipla fields above.
            panelCalcoloSistema = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelCalcoloSistema");
            lblSystemLoading = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblSystemLoading");
            panelCombinazioniHeader = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>(this, "panelCombinazioniHeader");
            panelCombinazioniSistema = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelCombinazioniSistema");
            panelSimulatoreSistema = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelSimulatoreSistema");
            btnSendSimulatoreSistema = Xamarin.Forms.NameScopeExtensions.FindByName<Button>(this, "btnSendSimulatoreSistema");
            lblNumeroCombinazioni = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblNumeroCombinazioni");
            lblImportoTotaleSistema = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblImportoTotaleSistema");
            panelVincitaMinMax = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelVincitaMinMax");
            lblVincitaMinima = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblVincitaMinima");
            lblTicketMinTotal = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblTicketMinTotal");
            lblVincitaMassima = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblVincitaMassima");
            lblTicketMaxTotal = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblTicketMaxTotal");
            lblVincitaMassimaEuro = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblVincitaMassimaEuro");
            btnSendScommessaSistema = Xamarin.Forms.NameScopeExtensions.FindByName<Button>(this, "btnSendScommessaSistema");
            btnSendPrenotazioneSistema = Xamarin.Forms.NameScopeExtensions.FindByName<Button>(this, "btnSendPrenotazioneSistema");
            panelQuoteSmart = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelQuoteSmart");
            // panelGoldBonus is a Grid and chkGoldBonus is a Switch. The four optQuotaSmart fields
            // use the app's RadioButton control, not the Xamarin.Forms one, hence the
            // global::App.Controls type.
            panelGoldBonus = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>(this, "panelGoldBonus");
            chkGoldBonus = Xamarin.Forms.NameScopeExtensions.FindByName<Switch>(this, "chkGoldBonus");
            imgSeparatorGoldBonus = Xamarin.Forms.NameScopeExtensions.FindByName<BoxView>(this, "imgSeparatorGoldBonus");
            optQuotaSmartSi = Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Controls.RadioButton>(this, "optQuotaSmartSi");
            optQuotaSmartMaggiore = Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Controls.RadioButton>(this, "optQuotaSmartMaggiore");
            optQuotaSmart20 = Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Controls.RadioButton>(this, "optQuotaSmart20");
            optQuotaSmartNo = Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Controls.RadioButton>(this, "optQuotaSmartNo");
            lblDescrizioneQuotaSmart = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblDescrizioneQuotaSmart");
            // loghiadm is looked up like any other element, so an Image named exactly loghiadm
            // must exist in the markup.
            loghiadm = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "loghiadm");
            panelSoftKeyboard = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelSoftKeyboard");
            panelOpacityContainer = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelOpacityContainer");
            // The two esito OK panels and their labels are bound next to each other. One group
            // holds the ticket label and share image, the other the nickname and timeout labels.
            panelEsitoOKScommessa = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelEsitoOKScommessa");
            imgCondivisioneScommessa = Xamarin.Forms.NameScopeExtensions.FindByName<Image>(this, "imgCondivisioneScommessa");
            lblTicketEsitoOKScommessa = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblTicketEsitoOKScommessa");
            panelEsitoOKPrenotazione = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelEsitoOKPrenotazione");
            lblNicknamePrenotazione = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblNicknamePrenotazione");
            lblTimeoutPrenotazione = Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "lblTimeoutPrenotazione");
            panelBackContainer = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelBackContainer");
            // This is the last field bound. A new named element in the markup needs its own lookup
            // line here and a matching field, or that field stays unassigned.
            panelQuoteVariazione = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "panelQuoteVariazione");
        }
	}
}
