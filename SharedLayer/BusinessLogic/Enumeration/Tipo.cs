namespace SharedLayer.BusinessLogic.Enumeration
{
    /// <summary>
    /// Kinds (tipi) used across the app, one nested enum each.
    /// </summary>
    public static class Tipo
    {
        /// <summary>
        /// Slip type. Sport, Sportivo, Prepartita and Scommesse are other names for the real sports
        /// slip (Reale), so they share its list of bets; Nessuno is a ticket that matches no slip.
        /// </summary>
        public enum Carrello
        {
            Nessuno = 0,
            Reale = 1,
            Virtuale = 2,
            IppicaQF = 3,
            IppicaTOT = 4,
            IppicaNAZ = 5,
            IppicaSC = 6,

            Sport = Reale,
            Sportivo = Reale,
            Prepartita = Reale,
            Scommesse = Reale,
            // The popup's system totals name the sport slip IppicaTS (checked against the real
            // slip's minimum system stake), so it is the same slip.
            IppicaTS = Reale
        }

        /// <summary>
        /// How the slip is computed; Semplice is another name for a single bet.
        /// </summary>
        public enum Calcolo
        {
            Singola = 0,
            Multipla = 1,
            Sistema = 2,

            Semplice = Singola
        }

        /// <summary>
        /// Kind of bet placed; Semplice is another name for a single bet.
        /// </summary>
        public enum Giocata
        {
            Singola = 0,
            Multipla = 1,
            Sistema = 2,

            Semplice = Singola
        }

        /// <summary>
        /// Group of competitions as a list kind; the name itself (ToString) is the value stored in
        /// GruppoManifestazioneModel.Tipo.
        /// </summary>
        public enum GruppoManifestazione
        {
            Reale,
            PrimoPiano,
            Preferita
        }

        /// <summary>
        /// Competition as a list kind; the name itself (ToString) is the value stored in the models.
        /// </summary>
        public enum Manifestazione
        {
            Reale,
            PrimoPiano
        }

        /// <summary>
        /// Horse-racing bet family: fixed odds, totalisator, complementary.
        /// </summary>
        public enum Ippica
        {
            QuotaFissa,
            Totalizzatore,
            Complementare
        }

        /// <summary>
        /// Kind of race by the bets it takes.
        /// </summary>
        public enum Corsa
        {
            QuotaFissa,
            Totalizzatore,
            Complementare,
            NazionaleTris
        }

        /// <summary>
        /// Order of the race lists: by start time or grouped by meeting. Stored as int.
        /// </summary>
        public enum OrdinamentoIppica
        {
            Cronologico = 0,
            Raggruppamento = 1
        }

        /// <summary>
        /// State code of a race (cod_stato_avvenimento). Only code 4 is open for bets (see
        /// CorsaModel.Stato); each state has an upper-case name and a descriptive one of the same value.
        /// </summary>
        public enum StatoAvvenimento
        {
            IN_ATTESA = 1,
            SOSPESO = 2,
            CHIUSO = 3,
            APERTO = 4,
            PAGATO = 5,
            ANNULLATO = 6,
            ARCHIVIATO = 7,

            InAttesaDiApertura = IN_ATTESA,
            Sospesa = SOSPESO,
            ScommesseChiuse = CHIUSO,
            InCorso = APERTO,
            Finita = PAGATO,
            Annullata = ANNULLATO,
            Archiviata = ARCHIVIATO
        }

        /// <summary>
        /// State of a race as a series of bets (concorso), by the same codes as StatoAvvenimento
        /// (cod_stato_avvenimento): only Aperta takes bets; Antepost is a race waiting to open.
        /// </summary>
        public enum TipoSerieScommessaConcorso
        {
            Antepost = StatoAvvenimento.IN_ATTESA,
            Sospesa = StatoAvvenimento.SOSPESO,
            Chiusa = StatoAvvenimento.CHIUSO,
            Aperta = StatoAvvenimento.APERTO,
            Pagata = StatoAvvenimento.PAGATO,
            Annullata = StatoAvvenimento.ANNULLATO,
            Archiviata = StatoAvvenimento.ARCHIVIATO
        }

        /// <summary>
        /// Layout of the slip popup: the bet being built or the tickets already placed.
        /// </summary>
        public enum LayoutCarrello
        {
            Ticket,
            Biglietti
        }

        /// <summary>
        /// How the main page is laid out.
        /// </summary>
        public enum ModePage
        {
            Portrait,
            Main
        }
    }
}
