/*
 * Builds a fixed catalogue of live-event filter groups in memory and exposes, through Models, the
 * part that applies to one discipline. Load creates every group on each call. Each group has a
 * title, a Tipo of "Switch" or "Button", a NumeroColonne value and its options. Load then keeps
 * the discipline-0 stream group plus the groups whose CodiceDisciplina matches the argument. No
 * service or network call is made, so the result depends only on the argument. Failures go to
 * App.ManageException and are not rethrown, so Models keeps its earlier value.
 */
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    /// <summary>
    /// Holds no state besides Models. Each Load call replaces Models with a newly built list, so
    /// Selected flags or other option changes made on an earlier list are not carried over.
    /// </summary>
    public class FiltroLiveViewModel
    {
        /// <summary>
        /// Filter groups from the last Load call that completed. It is null until the first such
        /// call and is left untouched when Load throws.
        /// </summary>
        public IList<FiltroLiveModel> Models { get; set; }

        /// <summary>
        /// Selection rule: a non-null codiceDisciplina keeps the groups whose CodiceDisciplina is 0
        /// or equal to it, and null keeps all 14 groups. Load(1) yields 8 groups (stream plus
        /// seven). Load(2) and Load(3) yield 4 groups each (stream plus three). A code with no
        /// groups of its own, such as 5, yields only the stream group. Because the stream group is
        /// added first and passes for every argument, it is always first in Models.
        /// </summary>
        public void Load(int? codiceDisciplina)
        {
            // Any exception while building or filtering goes to the catch below, and the method
            // then returns normally.
            try
            {
                // The list is filled in display order. Where keeps that order, so moving an Add
                // block moves its group in Models.
                List<FiltroLiveModel> lstFiltri = new List<FiltroLiveModel>();

                //Stream
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 0,
                        Titolo = "FILTRO STREAM",                        
                        Tipo = "Switch",
                        NumeroColonne = 1,                        
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Having CodiceDisciplina 0 is what lets this single-option Switch
                                // group through the filter for every discipline. Its one option
                                // uses Valore rather than the Valore1/Valore2 pair.
                                Codice = "1", Nome = "Live", Valore = 1
                            }                            
                        }
                    }
                );

                //Filtri Calcio 
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "MINUTAGGIO",
                        Tipo = "Button",
                        NumeroColonne = 3,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Minute bands set Valore1 as the lower value and Valore2 as the
                                // upper, e.g. 16 and 30 for "16-30". The bands ending in "+" also
                                // carry a Status with two comma-separated labels. "40-I" and
                                // "85-F" set only Valore1 plus a Status pair, so their starting
                                // values (40, 85) fall inside the band listed just before each of
                                // them.
                                Codice = "1-15", Nome = "1-15", Valore1 = 1, Valore2=15
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "16-30", Nome = "16-30", Valore1 = 16, Valore2=30
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "31-45+", Nome = "31-45+", Valore1 = 31, Valore2=45, Status="45+,1° Tempo"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "40-I", Nome = "40-Intervallo", Valore1 = 40, Status="1° Tempo,Intervallo"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "45-60", Nome = "45-60", Valore1 = 45, Valore2 = 60
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "61-75", Nome = "61-75", Valore1 = 61, Valore2 = 75
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "76-90+", Nome = "76-90+", Valore1 = 76, Valore2 = 90, Status="90+,2° Tempo"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "85-F", Nome = "85-Fine", Valore1 = 85, Status="2° Tempo,Fine"
                            }
                        }
                    }
                );

                // Uses the same four codes and values as the RIBALTONE groups for disciplines 2
                // and 3. The three copies are separate objects, so a change to one option set does
                // not reach the other two.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "RIBALTONE",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // FV and SV set both Valore1 = 1 and Valore2 = 2. The "super"
                                // variants SFV and SSV set only Valore2 = 2, leaving Valore1 at
                                // its default.
                                Codice = "FV", Nome = "Favorita in vantaggio", Valore1 = 1, Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SFV", Nome = "Super favorita in vantaggio", Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SV", Nome = "Sfavorita in vantaggio", Valore1 = 1, Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SSV", Nome = "Super sfavorita in vantaggio", Valore2 = 2
                            }
                        }
                    }
                );

                // This group and DIFFERENZA GOL below use identical codes, names and values, but
                // each builds its own option list.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "SOMMA GOL",
                        Tipo = "Button",
                        NumeroColonne = 3,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Exact counts 0 to 3 use Valore. The open-ended "4+" option sets
                                // only Valore1 = 4 and leaves Valore2 unset, the same pattern as
                                // the "21+" band of discipline 2.
                                Codice = "0", Nome = "0", Valore = 0
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "1", Nome = "1", Valore = 1
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "2", Nome = "2", Valore = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "3", Nome = "3", Valore = 3
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "4+", Nome = "4+", Valore1 = 4
                            },
                        }
                    }
                );

                // Each option here mirrors the SOMMA GOL option with the same Codice, so a lookup
                // by Codice alone cannot tell the two groups apart.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "DIFFERENZA GOL",
                        Tipo = "Button",
                        NumeroColonne = 3,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Within this group a selected option carries either a single
                                // Valore (0 to 3) or, for "4+", a Valore1 of 4. No option sets
                                // both.
                                Codice = "0", Nome = "0", Valore = 0
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "1", Nome = "1", Valore = 1
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "2", Nome = "2", Valore = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "3", Nome = "3", Valore = 3
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "4+", Nome = "4+", Valore1 = 4
                            },
                        }
                    }
                );

                // Game-phase options carry no numeric values, only a Status. Those Status strings
                // are spelled exactly like the labels that appear inside the comma-separated
                // Status pairs of the MINUTAGGIO bands, e.g. "1° Tempo" and "Intervallo".
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "FRAZIONE GIOCO",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "1", Nome = "1° tempo", Status="1° Tempo"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "I", Nome = "Intervallo", Status="Intervallo"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "2", Nome = "2° tempo", Status="2° Tempo"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "A", Nome = "Altro", Status="Altro"
                            },
                        }
                    }
                );

                // Options set only Codice and Nome, with no Valore, range or Status, so the Codice
                // is the only value that tells them apart.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "STATO PARTITA",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "VC", Nome = "Vittoria casa"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "P", Nome = "Pareggio"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "VF", Nome = "Vittoria fuori"
                            }
                        }
                    }
                );

                // "G" sets Valore1 = 2, in the same way that "4+" sets Valore1 = 4 in the
                // goal-count groups. "NG" sets an exact Valore = 0 instead.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 1,
                        Titolo = "GOL / NO GOL",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "G", Nome = "GOL", Valore1 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "NG", Nome = "NO GOL", Valore = 0
                            }
                        }
                    }
                );

                //Filtri Basket
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 2,
                        Titolo = "STATO",
                        Tipo = "Button",
                        NumeroColonne = 3,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Follows the FRAZIONE GIOCO pattern: no numeric values, and for
                                // all five options, "ET" included, the Status equals the Nome.
                                Codice = "Q1", Nome = "1° Quarto", Status="1° Quarto"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Q2", Nome = "2° Quarto", Status="2° Quarto"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Q3", Nome = "3° Quarto", Status="3° Quarto"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "Q4", Nome = "4° Quarto", Status="4° Quarto"
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "ET", Nome = "Extra Time", Status="Extra Time"
                            }
                        }
                    }
                );

                // Bands use Valore1 and Valore2 as lower and upper values, e.g. 8 and 13 for
                // "8-13". "21+" sets only Valore1 = 21.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 2,
                        Titolo = "DISTACCO",
                        Tipo = "Button",
                        NumeroColonne = 3,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // The first option, Codice "5", sets only Valore2 = 4, so it has
                                // an upper value and no lower one.
                                Codice = "5", Nome = "5", Valore2 = 4
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "5-7", Nome = "5-7", Valore1 = 5, Valore2 = 7
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "8-13", Nome = "8-13", Valore1 = 8, Valore2 = 13
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "14-20", Nome = "14-20", Valore1 = 14, Valore2 = 20
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "21+", Nome = "21+", Valore1 = 21
                            },
                        }
                    }
                );

                // Same option set as the discipline 1 RIBALTONE group; see that group for how the
                // four codes use Valore1 and Valore2.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 2,
                        Titolo = "RIBALTONE",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "FV", Nome = "Favorita in vantaggio", Valore1 = 1, Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SFV", Nome = "Super favorita in vantaggio", Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SV", Nome = "Sfavorita in vantaggio", Valore1 = 1, Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SSV", Nome = "Super sfavorita in vantaggio", Valore2 = 2
                            }
                        }
                    }
                );

                //Filtri Volley
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 3,
                        Titolo = "STATO",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                // Each set option pairs a Status with a Valore counting from 0: S1
                                // has 0, S2 has 1 and S3 has 2. "ET" has Valore 3, and its Nome
                                // and Status both list two set labels separated by a comma, so
                                // this one option covers both labels.
                                Codice = "S1", Nome = "1° Set", Status="1° Set", Valore=0
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "S2", Nome = "2° Set", Status="2° Set", Valore=1
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "S3", Nome = "3° Set", Status="3° Set", Valore=2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "ET", Nome = "4° Set,5° Set", Status="4° Set,5° Set", Valore=3
                            }
                        }
                    }
                );

                // This is the second Switch group after the stream group and has the same shape:
                // one option with Valore = 1. Unlike the stream group, it is tied to discipline 3
                // only.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 3,
                        Titolo = "BREAK",
                        Tipo = "Switch",
                        NumeroColonne = 1,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "1", Nome = "Break nel Set", Valore = 1
                            }
                        }
                    }
                );

                // Third copy of the RIBALTONE option set, this one for discipline 3.
                lstFiltri.Add
                (
                    new FiltroLiveModel
                    {
                        CodiceDisciplina = 3,
                        Titolo = "RIBALTONE",
                        Tipo = "Button",
                        NumeroColonne = 2,
                        Opzioni = new List<FiltroOpzioneModel>
                        {
                            new FiltroOpzioneModel
                            {
                                Codice = "FV", Nome = "Favorita in vantaggio", Valore1 = 1, Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SFV", Nome = "Super favorita in vantaggio", Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SV", Nome = "Sfavorita in vantaggio", Valore1 = 1, Valore2 = 2
                            },
                            new FiltroOpzioneModel
                            {
                                Codice = "SSV", Nome = "Super sfavorita in vantaggio", Valore2 = 2
                            }
                        }
                    }
                );

                //Filtro Manager
                if (codiceDisciplina != null)
                    Models = lstFiltri?.Where
                    (
                        q => q.CodiceDisciplina == 0 || q.CodiceDisciplina == codiceDisciplina
                    )?
                    .ToList();
                else
                    Models = lstFiltri;
            }
            catch (Exception ex)
            {
                // Models is assigned as the last step of the try block, so reaching this line
                // means Models still holds whatever it held before the call.
                App.ManageException(ex);
            }
        }       
    }
}
