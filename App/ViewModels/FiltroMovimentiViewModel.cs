/*
 * Builds four filter groups for a list of bets: discipline, bet status, period and ordering. All
 * four share CodiceRiunione = 1, Tipo "Button" and NumeroColonne = 1, and each marks exactly one
 * option Selected = true as its starting choice. Everything is created in memory on every Load
 * call, and no service is contacted. Errors go to App.ManageException without being rethrown.
 */
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    /// <summary>
    /// Like the live filter view model, it keeps only Models. Every Load assigns a freshly built
    /// list, which drops any Selected changes made on the previous one.
    /// </summary>
    public class FiltroMovimentiViewModel
    {
        /// <summary>
        /// After a successful Load it holds four groups in the order DISCIPLINA, STATO, PERIODO,
        /// ORDINAMENTO; it is null before the first call.
        /// </summary>
        public IList<FiltroMovimentiModel> Models { get; set; }

        /// <summary>
        /// Load takes no arguments, so every call produces the same groups with the same defaults;
        /// no discipline filtering is applied.
        /// </summary>
        public void Load()
        {
            try
            {
                // Groups are built into locals first and added together at the end. Their order in
                // Models is therefore set by the Add calls, not by the order of construction.
                List<FiltroMovimentiModel> lstFiltri = new List<FiltroMovimentiModel>();
                //Filtri Manager

                var filtroDisciplina =
                    new FiltroMovimentiModel
                    {
                        CodiceRiunione = 1,
                        Titolo = "DISCIPLINA",
                        Tipo = "Button",
                        NumeroColonne = 1,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // For every option here the Codice is the text form of Valore1,
                                // e.g. Codice "131" with Valore1 = 131. "Sport" is the default
                                // choice.
                                Codice = "0", Nome = "Tutti", Valore1 = 0,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "2", Nome = "Sport", Valore1 = 2, Selected = true
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "42", Nome = "Virtuali", Valore1 = 42,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "131", Nome = "Ippica Nazionale", Valore1 = 131,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "3", Nome = "Ippica Totalizzatore", Valore1 = 3,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "4", Nome = "Ippica Quota Fissa", Valore1 = 4,
                            }
                        }
                    };

                // Status options hold numeric codes in Codice and Valore1, and "Tutti" is the
                // default. For "Tutti" the two differ: Codice "0" but Valore1 = 1.
                var filtroStatoScommessa =
                    new FiltroMovimentiModel
                    {
                        CodiceRiunione = 1,
                        Titolo = "STATO",
                        Tipo = "Button",
                        NumeroColonne = 1,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "0", Nome = "Tutti", Valore1 = 1, Selected = true
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "99",
                                Nome = "Aperto", Valore1 = 99
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "1734",
                                Nome = "Non vincente", Valore1 = 1734
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "1024",
                                Nome = "Vincente", Valore1 = 1024
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "11024",
                                Nome = "Cashout", Valore1 = 11024
                            }
                        }
                    };

                // Rolling windows store their day count in Valore1 (2, 7, 15, 30). "Week", "Month"
                // and "Custom" all have Valore1 = 0, so only Codice distinguishes them. "Ultimi 2
                // giorni" is the default.
                var filtroPeriodo =
                    new FiltroMovimentiModel
                    {
                        CodiceRiunione = 1,
                        Titolo = "PERIODO",
                        Tipo = "Button",
                        NumeroColonne = 1,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "Week", Nome = "Questa settimana", Valore1 = 0
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Last2Days",
                                Nome = "Ultimi 2 giorni", Valore1 = 2, Selected = true
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Last7Days",
                                Nome = "Ultimi 7 giorni", Valore1 = 7
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Last15Days",
                                Nome = "Ultimi 15 giorni", Valore1 = 15
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Last30Days",
                                Nome = "Ultimi 30 giorni", Valore1 = 30
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Month",
                                Nome = "Questo mese", Valore1 = 0
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Custom",
                                Nome = "Periodo", Valore1 = 0
                            }
                        }
                    };

                //Ordinamento scommesse
                var filtroOrderBy =
                    new FiltroMovimentiModel
                    {
                        CodiceRiunione = 1,
                        Titolo = "ORDINAMENTO",
                        Tipo = "Button",
                        NumeroColonne = 1,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Valore1 is 1 only for ImportoGiocatoDesc and VincitaDesc and 0
                                // for the other five options, so Codice is what identifies the
                                // sort order. "DataOra" is the default.
                                Codice = "DataOra",
                                Nome = "Data e Ora (prima i piu' recenti)", Valore1 = 0, Selected = true
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Molteplicita",
                                Nome = "Molteplicita", Valore1 = 0,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "ImportoGiocatoAsc",
                                Nome = "Importo Giocato (crescente)", Valore1 = 0,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "ImportoGiocatoDesc",
                                Nome = "Importo Giocato (decrescente)", Valore1 = 1,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "VincitaPotenziale",
                                Nome = "Vincita Potenziale (crescente)", Valore1 = 0,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "VincitaAsc",
                                Nome = "Vincita (crescente)", Valore1 = 0,
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "VincitaDesc",
                                Nome = "Vincita (descrescente)", Valore1 = 1,
                            }
                        }
                    };

                // These four Add calls fix each group's position in Models; reordering the lines
                // reorders the groups.
                lstFiltri.Add(filtroDisciplina);
                lstFiltri.Add(filtroStatoScommessa);
                lstFiltri.Add(filtroPeriodo);
                lstFiltri.Add(filtroOrderBy);

                // Assigned only after all four groups are added, so a failure while building
                // leaves the previous Models in place.
                Models = lstFiltri;
            }
            catch (Exception ex)
            {
                // The exception is handed over here, and Load then returns normally.
                App.ManageException(ex);
            }
        }
    }
}
