/*
 * Shows a description text in a label that turns black when selected and gray when not. The
 * constructor that takes a model and a description stores both and writes the text into the label.
 * Setting Selected recolours the label straight away. Exceptions are passed to App.ManageException
 * instead of being thrown.
 */
using System;
using System.ComponentModel;
using App.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoCombo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoLabel : ContentView
    {
        #region Properties

        /// <summary>
        /// Starts false, but the label colour is only set once Selected is assigned, so a new view
        /// keeps the XAML colour until then.
        /// </summary>
        bool selected;

        public string Description { get; set; }

        public EventoItemModel Model { get; set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                // Recolours on every assignment, even when the value is unchanged.
                SetSelected(selected);
            }
        }

        #endregion
        #region Methods

        private void SetSelected(bool selected)
        {
            try
            {
                // For example, true gives black and false gives gray.
                lblDescription.TextColor = selected ? Color.Black : Color.Gray;
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        #endregion
        #region Constructor

        public EventoLabel()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        /// <summary>
        /// The label text is written only here, so changing Description later leaves the label as
        /// it was.
        /// </summary>
        public EventoLabel(EventoItemModel model, string description)
        {
            try
            {
                InitializeComponent();

                Model = model;
                Description = description;

                BindView(description);
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        private void BindView(string description)
        {
            try
            {
                lblDescription.Text = description;
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        #endregion
    }
}
