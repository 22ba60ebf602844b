/*
 * Loads either account movements or shared tickets into Models, depending on share. It first
 * gathers user info, the front-end type and the movement filters from NavigatorService, then calls
 * DataService. Errors go to App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class MovimentoViewModel
    {
        public IList<MovimentoItemModel> Models { get; set; }

        public async Task Load(bool scommesseAperte = false, bool share = false, string ticket = null, string fisico = "1", bool embedded = false)
        {
            try
            {
                var userInfo = NavigatorService.UserInfo;
                var codiceFrontEnd = NavigatorService.GetTipoFrontEnd();
                var filtriMovimenti = NavigatorService.GetFiltriMovimenti(embedded);
                var dataService = new DataService();
                // With share set, only ticket, the front-end code and fisico are used. The user
                // info, scommesseAperte and the filters apply only to the user's own movements.
                if (share)
                    this.Models = await dataService.GetCondivisioni(ticket, codiceFrontEnd, fisico);
                else
                    this.Models = await dataService.GetMovimenti(userInfo, codiceFrontEnd, scommesseAperte, filtriMovimenti);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
