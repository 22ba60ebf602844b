/*
 * Shows one titled group of filter options from a FiltroIppicaModel, laying each option out as a
 * switch or button in a grid of equal-width columns filled row by row. The constructor that takes
 * a model stores it and builds the grid at once, while the parameterless one only loads the
 * markup. Options reads the grid's children back as options, and Active and UnselectAll query or
 * clear their Selected flags.
 */
using App.Controls;
using App.Interfaces;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroIppicaItem : ContentView
    {
        public FiltroIppicaModel Model { get; set; }

        /// <summary>
        /// Rebuilt on each access; every grid child must implement IFiltroLiveOption, or the cast
        /// throws when ToList enumerates it.
        /// </summary>
        public List<IFiltroLiveOption> Options => grid.Children.Cast<IFiltroLiveOption>()?.ToList();

        public bool Active
        {
            get => GetActive();
            set
            {
                SetActive(value);
            }
        }

        void SetActive(bool active)
        {
            try
            {
                Options?.ForEach(q =>
                {
                    q.Selected = false;
                });
            }
            catch (Exception Ex)
            {
                App.ManageException(Ex);
            }
        }

        /// <summary>
        /// True when at least one option is selected; a null list, or an exception that is
        /// reported, yields false.
        /// </summary>
        bool GetActive()
        {
            try
            {
                return Options?.Count(q => q.Selected) >= 1;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        public FiltroIppicaItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Model must be assigned before BindView runs, because BindView reads it to build the
        /// title and grid.
        /// </summary>
        public FiltroIppicaItem(FiltroIppicaModel model) 
        {
            try
            {
                InitializeComponent();
                this.Model = model;
                this.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindView()
        {
            try
            {
                var model = this.Model;

                this.lblTitolo.Text = model?.Titolo;

                var tipo = model?.Tipo;

                var opzioni = model?.Opzioni;

                // A missing model or column count gives zero, so Take(0) returns an empty first
                // chunk, no rows are added and the loop below ends at once.
                var nColonne = model?.NumeroColonne ?? 0;

                if (opzioni != null && opzioni.Count >= 1)
                {
                    var altezzaRiga = 40;

                    var currentRow = 0;
                    var currentColumn = 0;

                    var startIndex = 0;
                    var columnCount = nColonne;

                    for (int i = 1; i <= nColonne; i++) 
                    { 
                        this.grid.ColumnDefinitions.Add(new ColumnDefinition() 
                        { 
                            Width = new GridLength(1, GridUnitType.Star) 
                        }); 
                    }

                    var listEmpty = false;
                    // Each pass takes the next columnCount options as one row; for example, five
                    // options in two columns give rows of 2, 2 and 1, and the fourth pass gets an
                    // empty chunk and stops.
                    while (!listEmpty)
                    {
                        var list = opzioni?.Skip(startIndex)?.Take(columnCount)?.ToList();

                        listEmpty = list?.Count == 0;
                        if (!listEmpty)
                        {
                            this.grid.RowDefinitions.Add(new RowDefinition()
                            {
                                Height = new GridLength(altezzaRiga, GridUnitType.Auto)
                            });

                            foreach (var item in list)
                            {
                                var view = GetItem(tipo, item);
                                this.grid.Children.Add(view, currentColumn, currentRow);
                                currentColumn++;
                            }

                            currentRow++;
                            currentColumn = 0;
                            // Advancing by the full column count is what lets the loop eventually
                            // reach an empty chunk and end.
                            startIndex += columnCount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        View GetItem(string tipo, FiltroOpzioneModel model)
        {
            try
            {
                if (model != null)
                {
                    View view = null;

                    // Exact, case-sensitive match; any other tipo, including null, produces a
                    // button.
                    if (tipo == "Switch")
                    {
                        view = new FiltroOpzioneIppicaSwitch(model, this);
                        view.TranslationY = 5;
                    }
                    else
                    {
                        view = new FiltroOpzioneIppicaButton(model, this);
                    }

                    return view;
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached for a null option model or after a reported exception.
            return null;
        }

        /// <summary>
        /// Clears Selected on every option except item, compared by reference, so the given option
        /// stays the only one selected; a null item leaves all options unchanged.
        /// </summary>
        public void UnselectAll(IFiltroLiveOption item)
        {
            try 
            {
                if (item != null) 
                { 
                    var options = this.grid.Children.Cast<IFiltroLiveOption>()?.Where(q => q != item)?.ToList(); 
                    
                    if(options != null)
                    {
                        options?.ForEach(q => { q.Selected = false; });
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
