/*
 * Supplies a fixed title string, assigned once in the constructor and exposed through a settable
 * Title property.
 */
using System;

namespace App.ViewModels
{
    public class ConfigurationViewModel
    {
        public string Title { get; set; }

        public ConfigurationViewModel()
        {
            try
            {
                this.Title = "NORLEREX-MOBILE | AppSport";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
