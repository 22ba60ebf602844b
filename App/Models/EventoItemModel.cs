using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using SharedLayer.Models.Legabilita.Extensions;

namespace App.Models
{
    /// <summary>
    /// One outcome as shown in a list: the EventoModel sent by the service plus the state of its
    /// tile (selected in the slip, disabled, odds moving up or down), which the bound views follow.
    /// </summary>
    public class EventoItemModel : EventoModel, INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Enums

        /// <summary>
        /// The marker shown for a few seconds after a real-time change of the odds.
        /// </summary>
        public enum TipoEvidence
        {
            Nothing,
            TippingUp,
            TippingDown
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the service value so that a change of the odds also refreshes the views bound to
        /// the odds and to their colours.
        /// </summary>
        public new int Quota
        {
            get { return base.Quota; }
            set
            {
                if (base.Quota != value)
                {
                    base.Quota = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(QuotaFormatted));
                }
            }
        }

        private bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    OnPropertyChanged();
                    OnColorsChanged();
                }
            }
        }

        private bool disabled;
        public bool Disabled
        {
            get { return disabled; }
            set
            {
                if (disabled != value)
                {
                    disabled = value;
                    OnPropertyChanged();
                    OnColorsChanged();
                }
            }
        }

        private TipoEvidence evidence = TipoEvidence.Nothing;
        public TipoEvidence Evidence
        {
            get { return evidence; }
            set
            {
                if (evidence != value)
                {
                    evidence = value;
                    OnPropertyChanged();
                    OnColorsChanged();
                }
            }
        }

        /// <summary>
        /// The bet-type text of the slip row: the bet type's own description when it is known,
        /// otherwise the one sent with the outcome.
        /// </summary>
        public string DescrizioneScommessa
        {
            get { return TipoScommessa?.Descrizione ?? DescrizioneTipoScommessa; }
        }

        public string DescrizioneFormatted
        {
            get { return FlagListaReale == 1 ? DescrizioneAnagrafica : Descrizione; }
        }

        /// <summary>
        /// The odds cell: the evidence colour while the outcome is in the slip, green or red for a
        /// few seconds after the odds moved up or down.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                if (Selected)
                    return GetColor("EvidenceColor", Color.Orange);
                if (Evidence == TipoEvidence.TippingUp)
                    return Color.Green;
                if (Evidence == TipoEvidence.TippingDown)
                    return Color.Red;
                return GetColor("HScrollingBackgroundColor", Color.White);
            }
        }

        public Color BackgroundColorQuota
        {
            get { return BackgroundColor; }
        }

        public Color BackgroundColorQuotaHeader
        {
            get { return BackgroundColor; }
        }

        public Color BackgroundColorDescription
        {
            get { return Selected ? GetColor("EvidenceColor", Color.Orange) : GetColor("LightGrayColor", Color.LightGray); }
        }

        public Color BackgroundHomeColorDescription
        {
            get { return Selected ? GetColor("EvidenceColor", Color.Orange) : GetColor("BodyBackgroundColor", Color.White); }
        }

        public Color ColorQuota
        {
            get { return Disabled ? GetColor("GrayColor", Color.Gray) : (Selected ? Color.White : GetColor("QuoteLabelColor", Color.Black)); }
        }

        /// <summary>
        /// The description is drawn in the evidence colour when the outcome matches a search.
        /// </summary>
        public Color SearchingColor
        {
            get { return Searching ? GetColor("EvidenceColor", Color.Orange) : (Selected ? Color.White : GetColor("DarkColor", Color.Black)); }
        }

        public Color TextColorDescription
        {
            get { return Selected ? Color.White : GetColor("DarkColor", Color.Black); }
        }

        #endregion

        #region Constructors

        public EventoItemModel()
        {
        }

        /// <summary>
        /// Copies every value of the service outcome; a null outcome gives an empty item.
        /// </summary>
        public EventoItemModel(EventoModel evento)
        {
            try
            {
                if (evento != null)
                {
                    POCO.Clone(evento, this);
                    // A received outcome gets its combinability groups (Legabilità 3.0) from the caches.
                    this.InizializzaGruppiLegabilita();
                    this.InizializzaInfoAggLegabilita();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Private methods

        private void OnColorsChanged()
        {
            OnPropertyChanged(nameof(BackgroundColor));
            OnPropertyChanged(nameof(BackgroundColorQuota));
            OnPropertyChanged(nameof(BackgroundColorQuotaHeader));
            OnPropertyChanged(nameof(BackgroundColorDescription));
            OnPropertyChanged(nameof(BackgroundHomeColorDescription));
            OnPropertyChanged(nameof(ColorQuota));
            OnPropertyChanged(nameof(SearchingColor));
            OnPropertyChanged(nameof(TextColorDescription));
        }

        private static Color GetColor(string key, Color defaultColor)
        {
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object value) && value is Color color)
                return color;
            return defaultColor;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
