/*
 * Builds a filter section from a FiltroLiveModel: the model constructor shows the title, then lays
 * the model's options out row by row in a grid of equal star-width columns with fixed 40-unit
 * rows. Each option becomes a switch or a button view depending on the model's Tipo, and each is
 * constructed with a reference to this control. Active and UnselectAll work on those same grid
 * children through IFiltroLiveOption. Every method catches its exceptions and hands them to
 * App.ManageException rather than letting them propagate.
 */
using App.Controls;
using App.Interfaces;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroLiveItem : ContentView
    {
        #region Properties
        public FiltroLiveModel Model { get; set; }

        public List<IFiltroLiveOption> Options
        {
            get
            {
                // Every grid child must implement IFiltroLiveOption; otherwise Cast throws once
                // ToList enumerates it, and the caller's catch handles it.
                var list = grid.Children.Cast<IFiltroLiveOption>();
                if (list == null) return null;
                else return list.ToList();
            }
        }

        public bool Active
        {
            get { return getActive(); }
            set
            {
                var active = value;
                setActive(active);
            }
        }
        #endregion


        #region Methods
        private void setActive(bool active)
        {
            try
            {
                Options?.ForEach(q =>
                {
                    q.Selected = false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }

        /// <summary>
        /// Reports true when at least one option is selected, and false for no options or when
        /// reading them throws.
        /// </summary>
        private bool getActive()
        {
            try
            {

                var list = Options;
                if (list == null) return false;
                else
                    return list.Count(q => q.Selected) >= 1;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
        #endregion

        #region Constructor
        public FiltroLiveItem()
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
        /// InitializeComponent has to run before bindView, because bindView writes to lblTitolo and
        /// grid, which it creates.
        /// </summary>
        public FiltroLiveItem(FiltroLiveModel model)
        {
            try
            {
                InitializeComponent();
                Model = model;
                bindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Binding a view
        private void bindView()
        {
            try
            {
                var model = Model;
                lblTitolo.Text = model?.Titolo;

                var tipo = model?.Tipo;
                var opzioni = model?.Opzioni;
                // A missing column count becomes 0. Take(0) then yields an empty first batch, so
                // the loop below adds no rows or children.
                var col = model?.NumeroColonne ?? 0;

                if (opzioni != null && opzioni.Count >= 1)
                {
                    var altezza = 40; // rowSize
                    var row = 0;
                    var column = 0;
                    var skip = 0;
                    var take = col;

                    // One star column per configured column, so all columns share the width
                    // equally.
                    for (int i = 1; i <= col; i++)
                    {
                        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    }

                    // Consumes the options in batches of col items, one batch per grid row, until
                    // a batch comes back empty. For example, 7 options in 3 columns fill rows of
                    // 3, 3 and 1. The fourth pass skips 9 items, gets nothing and stops.
                    for (bool end = false; !end;)
                    {
                        var options = opzioni?.Skip(skip)?.Take(take)?.ToList();
                        end = options?.Count == 0;
                        if (!end)
                        {
                            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(altezza, GridUnitType.Absolute) });

                            foreach (var item in options)
                            {
                                var view = GetItem(tipo, item);
                                grid.Children.Add(view, column, row);
                                column++;
                            }
                            row++;
                            // Column restarts at 0 so the next batch begins at the left edge of
                            // the new row.
                            column = 0;
                            skip += take;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private View GetItem(string tipo, FiltroOpzioneModel model)
        {
            try
            {

                if (model != null)
                {
                    View view = null;
                    // Only an exact "Switch" match picks the switch view; any other Tipo, null
                    // included, falls back to a button.
                    if (tipo == "Switch")
                    {
                        view = new FiltroOpzioneSwitch(model, this);
                        // Shifts the switch 5 units down inside its 40-unit row.
                        view.TranslationY = 5;
                    }
                    else
                        view = new FiltroOpzioneButton(model, this);

                    return view;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Clears Selected on every option except the one passed in. The Where compares by
        /// reference, so the passed instance keeps its state, and a null item changes nothing.
        /// </summary>
        public void UnselectAll(IFiltroLiveOption item)
        {
            try
            {

                if (item != null)
                {
                    var list = grid.Children.Cast<IFiltroLiveOption>()?.Where(q => q != item)?.ToList();
                    list?.ForEach(q =>
                    {
                        q.Selected = false;
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
