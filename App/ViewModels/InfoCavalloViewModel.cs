/*
 * Fetches the InfoCavalloModel for one EventoIppicaModel through DataService and stores it in
 * Model. On exception, Model keeps its previous value.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    public class InfoCavalloViewModel
    {
        public InfoCavalloModel Model { get; set; }

        public async Task Load(EventoIppicaModel evento, bool synchronize = false)
        {
            try
            {
                Model = await new DataService().GetInfoCavallo(evento);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
