/*
 * Loads bookings for the session code stored locally under
 * ParameterService.CodiceSessionePrenotazione. The stored string is handed to DataService without
 * any check. Errors go to App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Services;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class PrenotazioneViewModel
    {
        public IList<PrenotazioneModel.Prenotazione> Models { get; set; }

        public async Task Load()
        {
            try
            {
                var sessionId = Services.StorageService.GetValue<string>(ParameterService.CodiceSessionePrenotazione);
                var dataService = new Services.DataService();
                this.Models = await dataService.GetPrenotazioni(sessionId);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
