/*
 * Builds the fixed set of horse-racing filter groups locally, with no service call: state,
 * discipline, typology and nationality. Each group has a title, the "Button" type, a column count
 * and a list of options, and each option has a code, a label and numeric values. Every group uses
 * CodiceRiunione 1. The list is built in full before it is assigned, so Models holds either all
 * four groups or, if construction throws, its previous value.
 */
using App.Models;
using App.Services;
using App.Views;
using System;
using static SharedLayer.Models.FiltroIppicaModel;
using SharedLayer.Models;
using Xamarin.Forms;
using System.Collections.Generic;

namespace App.ViewModels
{
    public class FiltroIppicaViewModel
    {
        public IList<FiltroIppicaModel> Models { get; set; }

        public void Load()
        {
            try
            {
                List<FiltroIppicaModel> lstModel = new List<FiltroIppicaModel>();

                // State group: three options in three columns. Open and closed share Valore 4,
                // while the no-odds option uses 1.
                lstModel.Add(new FiltroIppicaModel()
                {
                    CodiceRiunione = 1,
                    Titolo = "STATO",
                    Tipo = "Button",
                    NumeroColonne = 3,
                    Opzioni = new List<FiltroOpzioneModel>()
                    {
                        new FiltroOpzioneModel()
                        {
                            Codice = "A", Nome = "APERTE",
                            Valore = 4
                        },
                        new FiltroOpzioneModel()
                        {
                            Codice = "C", Nome = "CHIUSE", Valore = 4
                        },
                        new FiltroOpzioneModel()
                        {
                            Codice = "Q", Nome = "SENZA QUOTA", Valore = 1
                        }
                    }
                });

                // The two discipline options set different fields, Valore1 for trotting and
                // Valore2 for gallop, so code reading them must check the field that each option
                // sets.
                lstModel.Add(new FiltroIppicaModel()
                {
                    CodiceRiunione = 1,
                    Titolo = "DISCIPLINA",
                    Tipo = "Button",
                    NumeroColonne = 2,
                    Opzioni = new List<FiltroOpzioneModel>()
                    {
                        new FiltroOpzioneModel()
                        {
                            Codice = "T", Nome = "TROTTO", Valore1 = 1
                        },
                        new FiltroOpzioneModel()
                        {
                            Codice = "G", Nome = "GALOPPO", Valore2 = 2
                        } 
                    }
                });

                // Typology options use Valore1 and Valore2 instead of Valore. Fixed-odds sets only
                // Valore1 = 2, while totalizator and national both set Valore1 = 1 and Valore2 =
                // 2.
                lstModel.Add(new FiltroIppicaModel()
                {
                    CodiceRiunione = 1,
                    Titolo = "TIPOLOGIA",
                    Tipo = "Button",
                    NumeroColonne = 3,
                    Opzioni = new List<FiltroOpzioneModel>()
                    {
                        new FiltroOpzioneModel()
                        {
                            Codice = "QF", Nome = "QUOTA FISSA", Valore1 = 2
                        },
                        new FiltroOpzioneModel()
                        {
                            Codice = "TOT", Nome = "TOTALIZZATORE", Valore1 = 1, Valore2 = 2
                        },
                        new FiltroOpzioneModel()
                        {
                            Codice = "NAZ", Nome = "NAZIONALE", Valore1 = 1, Valore2 = 2
                        }
                    }
                });

                // Nationality group: two options in two columns, Italian with Valore 0 and foreign
                // with Valore 1.
                lstModel.Add(new FiltroIppicaModel()
                {
                    CodiceRiunione = 1,
                    Titolo = "NAZIONALITA'",
                    Tipo = "Button",
                    NumeroColonne = 2,
                    Opzioni = new List<FiltroOpzioneModel>()
                    {
                        new FiltroOpzioneModel()
                        {
                            Codice = "IT", Nome = "ITALIANE",
                            Valore = 0
                        },
                        new FiltroOpzioneModel()
                        {
                            Codice = "EST", Nome = "ESTERE", Valore = 1
                        }
                    }
                });

                // Assigned only once the whole list is built, so a throw during construction never
                // leaves Models partly filled.
                this.Models = lstModel;
            }

            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
