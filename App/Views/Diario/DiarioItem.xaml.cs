/*
 * A list cell for one diary entry: each tapped control reads the entry's Model, turns its codes
 * and descriptions into the argument models NavigatorService expects, and opens the matching page.
 * The pre-match and live handlers build the same sport, group, event and fixture models. An event
 * number above zero opens the event detail, and zero or less opens a listing. The race handler
 * first loads the race through DataService. One handler switches the text between a two-line and a
 * full view, then resizes the cell in a way that depends on the platform. Each method catches its
 * own exceptions and passes them to App.ManageException, so a failed tap never leaves the handler.
 */
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Diario
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiarioItem : ViewCell
    {
        /// <summary>
        /// When a binding sets Model on the cell, the callback copies the new value into the plain
        /// Model property. That property raises no change notice, so controls bound to it are not
        /// refreshed by this assignment.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(DiarioItemModel), typeof(DiarioItem), null, propertyChanged: (bindable, oldValue, newValue) => ((DiarioItem)bindable).Model = (DiarioItemModel)newValue);
        public DiarioItemModel Model { get; set; }

        /// <summary>
        /// Used when the cell comes from XAML or a template; Model then arrives through
        /// ModelProperty.
        /// </summary>
        public DiarioItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error)
            {
                // If the XAML load fails, the error is passed on and the cell is still created,
                // without its named controls.
                App.ManageException(error);
            }
        }

        /// <summary>
        /// Sets the plain Model property directly, so ModelProperty keeps its default null.
        /// </summary>
        public DiarioItem(DiarioItemModel model)
        {
            try
            {
                InitializeComponent();
                Model = model;
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        #region Commands

        public void ShowPromo(object sender, EventArgs e)
        {
            try
            {
                // Only null stops navigation. An empty PromoLink still reaches OpenUrl.
                string matchBRId = Model?.PromoLink;

                if (matchBRId != null)
                {
                    // The entry is stored on NavigatorService before the page opens, so the next
                    // page can read it.
                    NavigatorService.DiarioItemSelected = Model;

                    NavigatorService.OpenUrl(matchBRId, true);
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        /// <summary>
        /// Pre-match path: live is false throughout, so with no event number it goes to the event
        /// listing and not to the live page.
        /// </summary>
        public void ShowPreMatch(object sender, EventArgs e)
        {
            try
            {
                var item = Model;

                if (item != null)
                {
                    SportModel sport = new SportModel
                    {
                        Codice = item.CodiceDisciplina,
                        DescrizioneDisciplina = item.DescrizioneDisciplina
                    };

                    GruppoManifestazioneModel gruppoManifestazione = new GruppoManifestazioneModel
                    {
                        Codice = item.CodiceGruppoManifestazione,
                        Descrizione = item.DescrizioneGruppoManifestazione,
                        Tipo = Tipo.GruppoManifestazione.Reale.ToString()
                    };

                    ManifestazioneModel manifestazione = new ManifestazioneModel
                    {
                        Codice = item.CodiceManifestazione,
                        Descrizione = item.DescrizioneManifestazione,
                        Tipo = Tipo.Manifestazione.Reale.ToString()
                    };

                    AvvenimentoModel avvenimento = new AvvenimentoModel
                    {
                        CodiceProgramma = item.CodiceProgramma,
                        NumeroAvvenimento = item.NumeroAvvenimento,
                        Data = item.Data,
                        Descrizione = item.DescrizioneAvvenimento,
                        MatchBRId = item.MatchBRId
                    };

                    NavigatorService.DiarioItemSelected = item;

                    // Opens on the group with code 0 labelled PRINCIPALI.
                    GruppoTipoScommessaModel gruppoTipoScommessa = new GruppoTipoScommessaModel { Codice = 0, Descrizione = "PRINCIPALI" };

                    // For example, NumeroAvvenimento 0 goes to ShowAvvenimenti, which opens the
                    // listing for this sport, group and competition.
                    if (item.NumeroAvvenimento > 0)
                    {
                        ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, avvenimento, gruppoTipoScommessa, false);
                    }
                    else
                    {
                        ShowAvvenimenti(sport, gruppoManifestazione, manifestazione, false);
                    }
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        public void ShowDettaglioAvvenimento(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, AvvenimentoModel avvenimento, GruppoTipoScommessaModel gruppoTipoScommessa, bool live)
        {
            try
            {
                // The fixture and the bet group are not checked and are passed on as given, even
                // when null.
                if (sport != null && gruppoManifestazione != null && manifestazione != null)
                {
                    NavigatorService.ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, avvenimento, gruppoTipoScommessa, true, live);
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        public void ShowAvvenimenti(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, bool live)
        {
            try
            {
                if (sport != null)
                {
                    // With live true, the group and competition are ignored and the general live
                    // page opens, so one null check on sport is all this path needs.
                    if (live)
                    {
                        NavigatorService.ShowLive();
                    }
                    else
                    {
                        if (gruppoManifestazione != null && manifestazione != null)
                        {
                            NavigatorService.ShowAvvenimenti(sport, gruppoManifestazione, manifestazione, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        /// <summary>
        /// Mirrors ShowPreMatch but passes live as true. NumeroAvvenimento 0 therefore opens the
        /// live page, not a listing. This path sets the competition's Tipo as the literal "Reale"
        /// and leaves the group's Tipo unset.
        /// </summary>
        public void ShowLive(object sender, EventArgs e)
        {
            try
            {
                var item = Model;

                if (item != null)
                {
                    SportModel sport = new SportModel
                    {
                        Codice = item.CodiceDisciplina,
                        DescrizioneDisciplina = item.DescrizioneDisciplina
                    };

                    GruppoManifestazioneModel gruppoManifestazione = new GruppoManifestazioneModel
                    {
                        Codice = item.CodiceGruppoManifestazione,
                        Descrizione = item.DescrizioneGruppoManifestazione
                    };

                    ManifestazioneModel manifestazione = new ManifestazioneModel
                    {
                        Codice = item.CodiceManifestazione,
                        Descrizione = item.DescrizioneManifestazione,
                        Tipo = "Reale"
                    };

                    AvvenimentoModel avvenimento = new AvvenimentoModel
                    {
                        CodiceProgramma = item.CodiceProgramma,
                        NumeroAvvenimento = item.NumeroAvvenimento,
                        Data = item.Data,
                        Descrizione = item.DescrizioneAvvenimento,
                        MatchBRId = item.MatchBRId
                    };

                    NavigatorService.DiarioItemSelected = item;

                    GruppoTipoScommessaModel gruppoTipoScommessa = new GruppoTipoScommessaModel { Codice = 0, Descrizione = "PRINCIPALI" };

                    if (item.NumeroAvvenimento > 0)
                    {
                        ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, avvenimento, gruppoTipoScommessa, true);
                    }
                    else
                    {
                        ShowAvvenimenti(sport, gruppoManifestazione, manifestazione, true);
                    }
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        private void ShowRiunione(object sender, EventArgs e)
        {
            try
            {
                var item = Model;

                if (item != null)
                {
                    // The venue page gets only the programme and meeting codes. Its other fields
                    // keep their defaults.
                    IppodromoModel ippodromo = new IppodromoModel
                    {
                        CodiceProgramma = item.CodiceProgramma,
                        CodiceRiunione = item.CodiceRiunione
                    };

                    NavigatorService.ShowIppodromo(ippodromo);
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        /// <summary>
        /// async void is used because this is an event handler. The try covers the awaited call, so
        /// a failing load still reaches App.ManageException.
        /// </summary>
        private async void ShowCorsa(object sender, EventArgs e)
        {
            try
            {
                var item = Model;

                if (item != null)
                {
                    // A new DataService is created for each tap, with null passed to its
                    // constructor.
                    DataService dataService = new DataService(null);

                    // The race is found by date, meeting, programme and event number. If null
                    // comes back, nothing opens.
                    CorsaModel corsaModel = await dataService.GetCorsa(item.Data, item.CodiceRiunione, item.CodiceProgramma, item.NumeroAvvenimento);

                    if (corsaModel != null)
                    {
                        NavigatorService.ShowDettaglioCorsa(corsaModel, true);
                    }
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        private void CollapseExpandTesto(object sender, EventArgs e)
        {
            try
            {
                var model = Model;

                // A null model takes the else branch.
                if (model?.Ellipsis ?? false)
                {
                    model.LineBreakMode = LineBreakMode.WordWrap;
                    // In Xamarin.Forms, a MaxLines of -1 means no line limit, so the text shows in
                    // full and the ellipsis marker is hidden.
                    model.MaxLines = -1;
                    model.Ellipsis = false;
                }
                else
                {
                    // The collapsed state is two lines with no wrapping, and the ellipsis marker
                    // is shown.
                    model.MaxLines = 2;
                    model.LineBreakMode = LineBreakMode.NoWrap;
                    model.Ellipsis = true;
                }

                // The new values live only on the model. On iOS, ForceUpdateSize makes the list
                // measure the cell again. On Android, the values are copied straight onto the
                // labels. Other platforms get neither step.
                if (Device.RuntimePlatform == "iOS")
                {
                    ForceUpdateSize();
                }
                else if (Device.RuntimePlatform == "Android")
                {
                    SetLayout(model);
                }
            }
            catch (Exception error)
            {
                App.ManageException(error);
            }
        }

        /// <summary>
        /// Copies the model's text state onto the two labels. With a null model the text falls back
        /// to NoWrap, the line count to -1 (no limit), and the ellipsis label is hidden.
        /// </summary>
        private void SetLayout(DiarioItemModel model)
        {
            try
            {
                lblTesto.LineBreakMode = model?.LineBreakMode ?? LineBreakMode.NoWrap;
                lblTesto.MaxLines = model?.MaxLines ?? -1;
                lblEllipsis.IsVisible = model?.Ellipsis ?? false;
            }
            catch(Exception error)
            {
                App.ManageException(error);
            }
        }

        #endregion
    }
}
