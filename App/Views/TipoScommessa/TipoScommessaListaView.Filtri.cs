using System;
using System.Collections.Generic;
using System.Linq;
using SharedLayer.Models;

namespace App.Views.TipoScommessa
{
    public partial class TipoScommessaListaView
    {
        // The whole list given to SetListaScommesse, which the filters narrow.
        private IList<TipoScommessaModel> tipiScommesseLista;

        /// <summary>
        /// Shows only the bet types with the given code (a FiltroTipoScommessaItem turned on), or
        /// the whole list of SetListaScommesse when codice is null.
        /// </summary>
        public void FiltraListaScommesse(int? codice)
        {
            try
            {
                var tipiScommesse = tipiScommesseLista;
                if (tipiScommesse == null)
                    return;
                ignoreSelectionChanged = false;
                this.ScommesseCollectionView.SelectedItem = null;
                this.ScommesseCollectionView.ItemsSource = codice == null ? tipiScommesse : tipiScommesse.Where(q => q.Codice == codice).ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
