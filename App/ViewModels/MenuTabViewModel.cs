/*
 * Turns the top sports from DataService into menu tab entries, using each sport's description both
 * as the title and to build an icon name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class MenuTabViewModel
    {
        public IList<MenuTabModel> Models { get; set; }

        public async Task Load(bool synchronize = false)
        {
            try
            {
                var dataService = new Services.DataService();
                var sports = await dataService.GetSportsTop();
                // For example, the description "Calcio" gives "icon_calcio_grey", and a null
                // description gives "icon__grey". A null sports list sets Models to null.
                this.Models = sports?.Select(q => new MenuTabModel()
                {
                    Titolo = q.Descrizione,
                    Image = "icon_" + q.Descrizione?.ToLower() + "_grey",
                    Sport = q
                })?.ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
