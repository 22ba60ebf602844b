/*
 * Pairs a lookup name with the DataTemplate that the selectors return for it.
 */
using App.Models;
using Xamarin.Forms;

namespace App.Services
{
	public class TemplateModel
	{
		public string Name { get; set; }
		public DataTemplate Template { get; set; }
	}
}
