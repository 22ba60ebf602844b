/*
 * Builds a list cell from its compiled XAML layout, passing any exception raised while loading it
 * to App.ManageException.
 */
#pragma warning disable RCS1090 // Add call to 'ConfigureAwait' (or vice versa).

using System;

using Xamarin.Forms.Xaml;
using App.Models;

namespace App.Views.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsItem : Xamarin.Forms.ViewCell
    {


        public NewsItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so construction still completes when loading the
                // layout fails.
                App.ManageException(ex);
            }

        }
    }
}
