using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using SharedLayer.Marcatori;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// One row of an event list as drawn by the template named in TemplateName: the row of the
    /// service (DataModel) with its outcomes as EventoItemModel, plus the expanded state of the
    /// row; taps on the row are passed to whoever subscribes to ItemTapped.
    /// </summary>
    public class DataItemModel : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public delegate void ItemTappedHandler(object model);
        public event ItemTappedHandler ItemTapped;

        #endregion

        #region Template names

        /// <summary>
        /// The template names that the lists compare against.
        /// </summary>
        public static class TemplateName_
        {
            public const string TemplateItemVirtualManifestazione = "TemplateItemVirtualManifestazione";
            public const string TemplateItemVirtualLive = "TemplateItemVirtualLive";
            public const string TemplateItemVirtualWidget = "TemplateItemVirtualWidget";
            public const string TemplateItemVirtualAvvenimento = "TemplateItemVirtualAvvenimento";
            public const string TemplateItemVirtualScommesse = "TemplateItemVirtualScommesse";
        }

        #endregion

        #region Properties

        public Command<object> ItemTappedCommand { get; set; }

        public string TemplateName { get; set; }

        public string Tipo { get; set; }

        public int CodiceDisciplina { get; set; }

        public int ExtraInfo { get; set; }

        public int NumeroInfoAggiuntive { get; set; }

        public int FlagLista { get; set; }

        public bool FlagListaVirtual { get; set; }

        public bool Live { get; set; }

        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public string Header3 { get; set; }

        public string DescrizioneSearch { get; set; }

        public string DescrizioneDisciplina { get; set; }

        public string DescrizioneManifestazione { get; set; }

        public string DescrizioneGruppoManifestazione { get; set; }

        public string DataRaggruppamento { get; set; }

        public DateTime? DataManifestazione { get; set; }

        public bool? IsVisibleSeparator { get; set; } = true;

        public bool? IsVisibleOrario { get; set; }

        public LabelItemModel Label { get; set; }

        public GruppoManifestazioneModel GruppoManifestazione { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }

        public TipoScommessaModel TipoScommessa { get; set; }

        /// <summary>
        /// The heading of a bet type in an event's markets (TemplateItemDetailTipoScommessa): its
        /// description, with the extra info that tells apart the types of one code.
        /// </summary>
        public string DescrizioneTipoScommessa
        {
            get { return string.IsNullOrWhiteSpace(TipoScommessa?.InfoAggiuntiva) ? TipoScommessa?.Descrizione : $"{TipoScommessa.Descrizione} {TipoScommessa.InfoAggiuntiva}"; }
        }

        /// <summary>
        /// The info button of that heading: the rules of the bet type given as parameter.
        /// </summary>
        public Command<TipoScommessaModel> InfoScommessaCommand { get; } = new Command<TipoScommessaModel>(tipoScommessa =>
        {
            if (tipoScommessa != null)
                global::App.Services.NavigatorService.ShowInfoScommessa(tipoScommessa.CodiceDisciplina, tipoScommessa.Codice);
        });

        /// <summary>
        /// The remove button of a favourite competition row: the competition leaves the
        /// favourites, the list of favourites and the sport screens are bound again.
        /// </summary>
        public Command<ManifestazioneModel> DeleteManifestazionePreferitaCommand { get; } = new Command<ManifestazioneModel>(async manifestazione =>
        {
            try
            {
                if (manifestazione == null)
                    return;
                await global::App.Services.NavigatorService.SetManifestazionePreferita(manifestazione, false);
                var view = global::App.Services.NavigatorService.ViewManifestazioniPreferite;
                if (view != null)
                {
                    await view.BindView();
                    view.SynchronizeView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        });

        private AvvenimentoModel avvenimento;
        public AvvenimentoModel Avvenimento
        {
            get { return avvenimento; }
            set
            {
                avvenimento = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Squadra1));
                OnPropertyChanged(nameof(Squadra2));
                OnPropertyChanged(nameof(SquadraJersey1));
                OnPropertyChanged(nameof(SquadraJersey2));
            }
        }

        public MarcatoreModel Marcatore { get; set; }

        public MarcatoreItemModel MarcatoreItem { get; set; }

        public string Squadra1
        {
            get { return Avvenimento?.Squadra1; }
        }

        public string Squadra2
        {
            get { return Avvenimento?.Squadra2; }
        }

        /// <summary>
        /// The jersey images of the two teams, as the event carries them.
        /// </summary>
        public string SquadraJersey1
        {
            get { return Avvenimento?.Squadra1ExtraInfo?.Jersey; }
        }

        public string SquadraJersey2
        {
            get { return Avvenimento?.Squadra2ExtraInfo?.Jersey; }
        }

        /// <summary>
        /// The images shown in place of a jersey that does not load.
        /// </summary>
        public string Squadra1JerseyDefault { get; set; }
        public string Squadra2JerseyDefault { get; set; }

        private bool isSquadraVisibleAfterError = true;
        /// <summary>
        /// The teams' block is shown until a template turns it off after a jersey failed to load.
        /// </summary>
        public bool IsSquadraVisibleAfterError
        {
            get { return isSquadraVisibleAfterError; }
            set
            {
                isSquadraVisibleAfterError = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The line under the row; shown unless the row turns it off.
        /// </summary>
        public bool Separator
        {
            get { return IsVisibleSeparator ?? true; }
        }

        private bool expanded;
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                OnPropertyChanged();
            }
        }

        private bool expandedVirtual;
        public bool ExpandedVirtual
        {
            get { return expandedVirtual; }
            set
            {
                expandedVirtual = value;
                OnPropertyChanged();
            }
        }

        private EventoItemModel evento1;
        public EventoItemModel Evento1
        {
            get { return evento1; }
            set { evento1 = value; OnPropertyChanged(); }
        }

        private EventoItemModel evento2;
        public EventoItemModel Evento2
        {
            get { return evento2; }
            set { evento2 = value; OnPropertyChanged(); }
        }

        private EventoItemModel evento3;
        public EventoItemModel Evento3
        {
            get { return evento3; }
            set { evento3 = value; OnPropertyChanged(); }
        }

        private EventoItemModel evento4;
        public EventoItemModel Evento4
        {
            get { return evento4; }
            set { evento4 = value; OnPropertyChanged(); }
        }

        private EventoItemModel evento5;
        public EventoItemModel Evento5
        {
            get { return evento5; }
            set { evento5 = value; OnPropertyChanged(); }
        }

        #endregion

        #region Constructors

        public DataItemModel()
        {
            // The command only forwards to OnItemTapped, so a template binding it needs no link to
            // the screen.
            ItemTappedCommand = new Command<object>(OnItemTapped);
        }

        #endregion

        #region Public methods

        public void OnItemTapped(object model)
        {
            try
            {
                ItemTapped?.Invoke(model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Applies a newer copy of one outcome slot (named "Evento1" … "Evento5"). When the slot
        /// holds the same outcome, its odds are updated in place, so the bound tile keeps its
        /// selection and shows the change; otherwise the slot is replaced.
        /// </summary>
        public void UpdateEvento(EventoItemModel evento, string propertyName)
        {
            try
            {
                EventoItemModel current = GetEvento(propertyName);
                if (current != null && evento != null && current.Id == evento.Id)
                {
                    current.Quota = evento.Quota;
                }
                else
                {
                    switch (propertyName)
                    {
                        case nameof(Evento1): Evento1 = evento; break;
                        case nameof(Evento2): Evento2 = evento; break;
                        case nameof(Evento3): Evento3 = evento; break;
                        case nameof(Evento4): Evento4 = evento; break;
                        case nameof(Evento5): Evento5 = evento; break;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Private methods

        private EventoItemModel GetEvento(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Evento1): return Evento1;
                case nameof(Evento2): return Evento2;
                case nameof(Evento3): return Evento3;
                case nameof(Evento4): return Evento4;
                case nameof(Evento5): return Evento5;
            }
            return null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
