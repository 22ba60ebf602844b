/*
 * Loads diary entries and wraps each one in a DiarioItemModel set up for a two-line,
 * tail-truncated list template.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class DiarioViewModel
    {
        public IList<DiarioItemModel> Models { get; set; }

        public async Task Load(bool synchronize = false)
        {
            try
            {
                DataService service = new DataService();

                var requestResult = await service.GetDiarios();

                // A null result makes Models null rather than empty. ToList materialises the
                // projection once, so later reads of Models do not re-run the Select or create new
                // wrappers.
                this.Models = requestResult?.Select(q => new DiarioItemModel(q)
                {
                    Ellipsis = true,
                    MaxLines = 2,
                    LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation,
                    TemplateName = "TemplateItemDiario"
                }).ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
