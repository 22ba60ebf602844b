/*
 * Is a List of DataItemModel that also carries header strings and visibility flags. The
 * constructor fills the items and header strings, then wires ItemTappedCommand to OnItemTapped,
 * which raises ItemTapped with the tapped object; exceptions in either go to App.ManageException.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using SharedLayer.Models;

namespace App.Models
{
    public class DataItemGroupModel : List<DataItemModel>
    {
        #region Events

        public delegate void ItemTappedHandler(object model);
        public event ItemTappedHandler ItemTapped;

        #endregion

        #region Properties

        public Command<object> ItemTappedCommand { get; set; }

        public string DataRaggruppamento { get; set; }

        public string DescrizioneAvvenimento { get; set; }

        public string DescrizioneTipoScommessa { get; set; }

        public string DescrizioneGruppoManifestazione { get; set; }

        public string DescrizioneManifestazione { get; set; }

        public string Palinsesto { get; set; }

        public string Orario { get; set; }

        /// <summary>
        /// Defaults to 80 unless a caller sets it; the constructor leaves it unchanged.
        /// </summary>
        public int GroupHeaderHeight { get; set; } = 80;

        /// <summary>
        /// Neither visibility flag is set by the constructor, so both stay false until assigned.
        /// </summary>
        public bool IsVisibleDataRaggruppamento { get; set; }

        public bool IsVisibleDescrizioneManifestazione { get; set; }

        #endregion

        #region Constructors

        public DataItemGroupModel(string dataRaggruppamento, string descrizioneAvvenimento, string descrizioneTipoScommessa, string orario, string descrizioneGruppoManifestazione, string descrizioneManifestazione, string palinsesto, List<DataItemModel> models) : base(models)
        {
            try
            {
                DataRaggruppamento = dataRaggruppamento;

                DescrizioneAvvenimento = descrizioneAvvenimento;

                DescrizioneTipoScommessa = descrizioneTipoScommessa;

                Orario = orario;

                DescrizioneGruppoManifestazione = descrizioneGruppoManifestazione;

                DescrizioneManifestazione = descrizioneManifestazione;

                Palinsesto = palinsesto;

                // The command forwards its parameter to OnItemTapped, so executing the command and
                // calling the method directly raise the same event.
                ItemTappedCommand = new Command<object>(OnItemTapped);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Public methods

        public void OnItemTapped(object model)
        {
            try
            {
                // The null-conditional call does nothing when no handler is subscribed; an
                // exception thrown by a handler is caught below.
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
