using System;

using Xamarin.Forms;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// One row of a race list as drawn by the template named in TemplateName: the row of the
    /// service (DataIppicaModel) with its runners as EventoItemIppicaModel; taps on the row are
    /// passed to whoever subscribes to ItemTapped.
    /// </summary>
    public class DataItemIppicaModel : DataIppicaModel
    {
        #region Events

        public delegate void ItemTappedHandler(object model);
        public event ItemTappedHandler ItemTapped;

        #endregion

        #region Properties

        public Command<object> ItemTappedCommand { get; set; }

        /// <summary>
        /// Whether the row shows the kind of race; the list sets it from the user's choice.
        /// </summary>
        public bool ShowingTipoCorsa { get; set; }

        /// <summary>
        /// The line under the row; shown unless the row turns it off.
        /// </summary>
        public bool Separator
        {
            get { return IsVisibleSeparator ?? true; }
        }

        /// <summary>
        /// The runner of a runner row as the race templates show it: number, name, jockey or
        /// driver, sex, and weight (gallop) or distance (trot).
        /// </summary>
        public int? NumeroCavallo { get; set; }
        public string NomeCavalloExtended { get; set; }
        public string FantinoDriver { get; set; }
        public string Sesso { get; set; }
        public string PesoDistanza { get; set; }

        /// <summary>
        /// The race of a race row as the race list shows it: its distance, and its name under it.
        /// </summary>
        public string DistanzaTempo { get; set; }
        public string DescrizioneAggiuntiva { get; set; }

        public new EventoItemIppicaModel Evento1 { get; set; }
        public new EventoItemIppicaModel Evento2 { get; set; }
        public new EventoItemIppicaModel Evento3 { get; set; }
        public new EventoItemIppicaModel Evento4 { get; set; }
        public new EventoItemIppicaModel Evento5 { get; set; }

        #endregion

        #region Constructors

        public DataItemIppicaModel()
        {
            ItemTappedCommand = new Command<object>(OnItemTapped);
        }

        #endregion

        #region Public methods

        public void OnItemTapped(object model)
        {
            try
            {
                ItemTapped?.Invoke(model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
