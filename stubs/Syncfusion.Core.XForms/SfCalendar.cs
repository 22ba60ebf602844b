// Stand-in for Syncfusion.SfCalendar.XForms (SfCalendar and its range types; Syncfusion Essential
// Xamarin, assembly Syncfusion.SfCalendar.XForms), which no registry here serves. Only C# names it,
// so it lives in this project. The calendar shows a month of day buttons (in Locale, weeks starting
// on FirstDayofWeek, days after MaxDate not selectable), keeps the selected range and raises
// SelectionChanged when a day is tapped (a range set from code raises nothing, so the App's own handler,
// which sets the range again, does not call itself).
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syncfusion.SfCalendar.XForms
{
    public class SfCalendar : ContentView
    {
        public static readonly BindableProperty MaxDateProperty = BindableProperty.Create(nameof(MaxDate), typeof(DateTime), typeof(SfCalendar), DateTime.MaxValue, propertyChanged: OnLookChanged);
        public static readonly BindableProperty ShowHeaderProperty = BindableProperty.Create(nameof(ShowHeader), typeof(bool), typeof(SfCalendar), true, propertyChanged: OnLookChanged);
        public static readonly BindableProperty ShowNavigationButtonsProperty = BindableProperty.Create(nameof(ShowNavigationButtons), typeof(bool), typeof(SfCalendar), false, propertyChanged: OnLookChanged);
        public static readonly BindableProperty NavigationDirectionProperty = BindableProperty.Create(nameof(NavigationDirection), typeof(NavigationDirection), typeof(SfCalendar), NavigationDirection.Horizontal);
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfCalendar), SelectionMode.SingleSelection);
        public static readonly BindableProperty EnableSwipingProperty = BindableProperty.Create(nameof(EnableSwiping), typeof(bool), typeof(SfCalendar), true);
        public static readonly BindableProperty HeaderHeightProperty = BindableProperty.Create(nameof(HeaderHeight), typeof(double), typeof(SfCalendar), 40d, propertyChanged: OnLookChanged);
        public static readonly BindableProperty LocaleProperty = BindableProperty.Create(nameof(Locale), typeof(CultureInfo), typeof(SfCalendar), CultureInfo.CurrentCulture, propertyChanged: OnLookChanged);
        public static readonly BindableProperty FirstDayofWeekProperty = BindableProperty.Create(nameof(FirstDayofWeek), typeof(int), typeof(SfCalendar), (int)DayOfWeek.Sunday, propertyChanged: OnLookChanged);
        public static readonly BindableProperty SelectedRangeProperty = BindableProperty.Create(nameof(SelectedRange), typeof(object), typeof(SfCalendar), null, BindingMode.TwoWay, propertyChanged: OnSelectedRangeChanged);

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        private DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // Set after the first tap of a range, until the tap that closes it.
        private DateTime? rangeStart;

        public SfCalendar()
        {
            Draw();
        }

        public DateTime MaxDate { get => (DateTime)GetValue(MaxDateProperty); set => SetValue(MaxDateProperty, value); }
        public bool ShowHeader { get => (bool)GetValue(ShowHeaderProperty); set => SetValue(ShowHeaderProperty, value); }
        public bool ShowNavigationButtons { get => (bool)GetValue(ShowNavigationButtonsProperty); set => SetValue(ShowNavigationButtonsProperty, value); }
        /// <summary>
        /// NavigationDirection and EnableSwiping are stored but never read in this stub, which has
        /// no swipe: the month changes only through the header buttons or a new SelectedRange.
        /// Syncfusion's calendar moves between months by swiping in the set direction.
        /// </summary>
        public NavigationDirection NavigationDirection { get => (NavigationDirection)GetValue(NavigationDirectionProperty); set => SetValue(NavigationDirectionProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public bool EnableSwiping { get => (bool)GetValue(EnableSwipingProperty); set => SetValue(EnableSwipingProperty, value); }
        public double HeaderHeight { get => (double)GetValue(HeaderHeightProperty); set => SetValue(HeaderHeightProperty, value); }
        public CultureInfo Locale { get => (CultureInfo)GetValue(LocaleProperty); set => SetValue(LocaleProperty, value); }
        public int FirstDayofWeek { get => (int)GetValue(FirstDayofWeekProperty); set => SetValue(FirstDayofWeekProperty, value); }
        /// <summary>The selected SelectionRange (an object, as on the real control).</summary>
        public object SelectedRange { get => GetValue(SelectedRangeProperty); set => SetValue(SelectedRangeProperty, value); }

        private static void OnLookChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((SfCalendar)bindable).Draw();
        }

        private static void OnSelectedRangeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var calendar = (SfCalendar)bindable;
            if (newValue is SelectionRange range)
                calendar.month = new DateTime(range.EndDate.Year, range.EndDate.Month, 1);
            calendar.Draw();
        }

        private void OnDayTapped(DateTime day)
        {
            if (SelectionMode == SelectionMode.RangeSelection && rangeStart.HasValue)
            {
                DateTime start = rangeStart.Value;
                rangeStart = null;
                SelectedRange = day < start ? new SelectionRange(day, start) : new SelectionRange(start, day);
            }
            else
            {
                if (SelectionMode == SelectionMode.RangeSelection)
                    rangeStart = day;
                SelectedRange = new SelectionRange(day, day);
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        private void Draw()
        {
            CultureInfo culture = Locale ?? CultureInfo.CurrentCulture;
            var panel = new StackLayout { Spacing = 2 };

            var header = new StackLayout { Orientation = StackOrientation.Horizontal, HeightRequest = HeaderHeight, IsVisible = ShowHeader };
            var previous = new Button { Text = "<", IsVisible = ShowNavigationButtons };
            previous.Clicked += (s, e) => { month = month.AddMonths(-1); Draw(); };
            var next = new Button { Text = ">", IsVisible = ShowNavigationButtons, IsEnabled = month.AddMonths(1) <= MaxDate };
            next.Clicked += (s, e) => { month = month.AddMonths(1); Draw(); };
            header.Children.Add(previous);
            header.Children.Add(new Label { Text = month.ToString("MMMM yyyy", culture), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.Center });
            header.Children.Add(next);
            panel.Children.Add(header);

            var grid = new Grid { ColumnSpacing = 1, RowSpacing = 1 };
            for (int c = 0; c < 7; c++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            int firstDay = ((FirstDayofWeek % 7) + 7) % 7;
            for (int c = 0; c < 7; c++)
                grid.Children.Add(new Label { Text = culture.DateTimeFormat.AbbreviatedDayNames[(firstDay + c) % 7], HorizontalTextAlignment = TextAlignment.Center }, c, 0);

            var range = SelectedRange as SelectionRange;
            int column = (((int)month.DayOfWeek - firstDay) + 7) % 7;
            int row = 1;
            for (DateTime day = month; day.Month == month.Month; day = day.AddDays(1))
            {
                DateTime tapped = day;
                bool selected = range != null && day >= range.StartDate.Date && day <= range.EndDate.Date;
                var button = new Button
                {
                    Text = day.Day.ToString(culture),
                    IsEnabled = day <= MaxDate,
                    FontAttributes = selected ? FontAttributes.Bold : FontAttributes.None
                };
                button.Clicked += (s, e) => OnDayTapped(tapped);
                grid.Children.Add(button, column, row);
                if (++column == 7)
                {
                    column = 0;
                    row++;
                }
            }
            panel.Children.Add(grid);
            Content = panel;
        }
    }

    /// <summary>A range of dates chosen on the calendar.</summary>
    public class SelectionRange
    {
        public SelectionRange(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public enum NavigationDirection
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// This stub offers only single and range selection, while Syncfusion's SelectionMode also has
    /// multiple selection.
    /// </summary>
    public enum SelectionMode
    {
        SingleSelection,
        RangeSelection
    }
}
