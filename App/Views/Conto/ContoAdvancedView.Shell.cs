using System;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using Xamarin.Forms;

namespace App.Views.Conto
{
    /// <summary>
    /// The account panel's binding, as NavigatorService opens and closes it: the logged user's
    /// data (balances, Captain Up level) become the binding context the panel shows.
    /// </summary>
    public partial class ContoAdvancedView
    {
        public Task BindView()
        {
            try
            {
                var user = NavigatorService.UserInfo;
                if (user == null || !NavigatorService.Logged())
                {
                    ResetView();
                    return Task.CompletedTask;
                }
                Model = null;
                BindingContext = new LoginDataModel(user, NavigatorService.UserCaptainUpModel);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        public void ResetView()
        {
            try
            {
                BindingContext = null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        {
            BindView().GetAwaiter();
        }
    }
}
