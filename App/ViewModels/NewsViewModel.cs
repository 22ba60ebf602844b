/*
 * Loads the news for a given race from DataService into Models. An exception is passed to
 * App.ManageException and leaves Models as it was.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class NewsViewModel
    {
        public IList<NewsModel> Models { get; set; }

        public async Task Load(CorsaModel corsa, bool synchronize = false)
        {
            try
            {
                var dataService = new Services.DataService();
                this.Models = await dataService.GetNews(corsa);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
