/*
 * Fetches the highlighted home-page items into Models through a new DataService, passing seconds
 * on unchanged. Any exception is handed to App.ManageException, and Models then keeps its previous
 * value.
 */
using App.Models;
using App.Resources;
using App.Services;
using Plugin.Connectivity.Abstractions;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class AvvenimentoInEvidenzaViewModel
    {
        public IList<DataItemModel> Models { get; set; }        

        public async Task Load(int seconds = 600)
        {            
            try
            {
                Models = await new DataService().GetHomeInEvidenzaAsync(seconds);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }            
        }
    }
}
