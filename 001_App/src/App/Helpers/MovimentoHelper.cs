using System;

namespace App.Helpers
{
    /// <summary>
    /// Keeps the period chosen in the movements filter while the app runs, so that the calendar
    /// opens again on it.
    /// </summary>
    public class MovimentoHelper
    {
        private static readonly Lazy<MovimentoHelper> instance = new Lazy<MovimentoHelper>(() => new MovimentoHelper());
        public static MovimentoHelper Instance => instance.Value;

        private DateTime? selectedStartDateFiltro;
        private DateTime? selectedEndDateFiltro;

        /// <summary>
        /// Set when a new period is chosen, so that the list is shown again from its top.
        /// </summary>
        public bool MustScrollToTop { get; set; }

        private MovimentoHelper()
        {
        }

        public DateTime? GetSelectedStartDateFiltro()
        {
            return selectedStartDateFiltro;
        }

        public DateTime? GetSelectedEndDateFiltro()
        {
            return selectedEndDateFiltro;
        }

        public void SetSelectedStartDateFiltro(DateTime startDate)
        {
            selectedStartDateFiltro = startDate;
        }

        public void SetSelectedEndDateFiltro(DateTime endDate)
        {
            selectedEndDateFiltro = endDate;
        }
    }
}
