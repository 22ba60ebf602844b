/*
 * Fills Models with the bet slips NavigatorService holds for its current cart type. It reads them
 * synchronously, with no data service call, and errors go to App.ManageException.
 */
using System;
using System.Collections.Generic;
using App.Models;
using App.Services;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class ScommessaViewModel
    {
        public IList<ScommessaGroupModel> Models { get; set; }

        public void Load()
        {
            try
            {
                var schedine = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                this.Models = schedine;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
