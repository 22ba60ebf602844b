using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using App.Models;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;

namespace App.Services
{
    /// <summary>
    /// The slip-side rules of the combination bets (SC): the key of a combination, the removal of
    /// a suggested combination, and what the slip shows and allows for them.
    /// </summary>
    public static partial class IppicaSCService
    {
        /// <summary>
        /// The InfoAggiuntiva key of a combination: eight hex digits, "00" then the horses of map
        /// 3, map 2 and map 1, two digits each; a missing horse (0) gives "00". E.g. horses 5 and
        /// 12 give "00000C05".
        /// </summary>
        public static string GetInfoAggiuntivaByCavalli(int cavallo1, int cavallo2, int cavallo3)
        {
            return $"00{cavallo3:X2}{cavallo2:X2}{cavallo1:X2}";
        }

        /// <summary>
        /// Removes from the slip the combination of the race with this bet type and key (compared
        /// ignoring case); incomplete says whether it is looked for among the combinations still
        /// being built or among the ones in the slip.
        /// </summary>
        public static void RemoveScommessaSuggested(CorsaModel corsa, int codiceTipoScommessa, string infoAggiuntiva, Tipo.Carrello tipoCarrello, bool incomplete)
        {
            try
            {
                var scommesse = incomplete ? NavigatorService.GetScommesseSCIncomplete() : NavigatorService.GetScommessas(tipoCarrello);

                var eventi = scommesse?.Where(q => q.Corsa?.CodiceRiunione == corsa?.CodiceRiunione && q.Corsa?.CodiceProgramma == corsa?.CodiceProgramma && q.Corsa?.NumeroAvvenimento == corsa?.NumeroAvvenimento)
                    .Where(q => q.TipoScommessaIppicas != null)
                    .SelectMany(q => q.TipoScommessaIppicas)
                    .Where(ts => ts.Eventos != null)
                    .SelectMany(ts => ts.Eventos)
                    .Where(x => x.CodiceTipoScommessa == codiceTipoScommessa && x.InfoAggiuntiva?.ToLower() == infoAggiuntiva?.ToLower())
                    .ToList();

                if (eventi != null)
                {
                    foreach (var evento in eventi)
                        NavigatorService.RemoveScommessa(evento, tipoCarrello, incomplete);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// True when a bet of the slip holds more than one runner for a bet type, so that the slip
        /// can only be played as a system.
        /// </summary>
        public static bool ExistMultiEventoIppicaSC(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                return scommesse?.Any(q => q.TipoScommessaIppicas?.Any(ts => ts.Eventos?.Count >= 2) == true) ?? false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// True when a bet of the slip makes more than one combination of its maps, so that the
        /// winnings are shown per combination.
        /// </summary>
        public static bool IsSistemaSC(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                if (scommesse != null)
                {
                    foreach (var scommessa in scommesse)
                    {
                        foreach (var tipoScommessa in scommessa.TipoScommessaIppicas ?? new List<TipoScommessaIppicaModel>())
                        {
                            if (NavigatorService.ContaCombinazioni(tipoScommessa.Sigla, tipoScommessa.Eventos?.Where(x => !x.Esclusa)) > 1)
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// The text of a single combination in the bottom sheet: the runners of its key joined by
        /// dashes in map order (e.g. "5-12"), or the runner's number and name for a one-runner bet.
        /// </summary>
        public static string GetDescrizioneEventoIppicaBottomSheet(EventoItemIppicaModel eventoItem)
        {
            try
            {
                if (eventoItem == null)
                    return string.Empty;

                var key = eventoItem.InfoAggiuntiva;
                if (key != null && key.Length == 8 && int.TryParse(key, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _))
                {
                    var cavalli = new[] { key.Substring(6, 2), key.Substring(4, 2), key.Substring(2, 2) }
                        .Select(q => int.Parse(q, NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                        .Where(q => q != 0);
                    return string.Join("-", cavalli);
                }

                return $"{eventoItem.NumeroCavallo} - {eventoItem.NomeCavallo}";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return string.Empty;
        }
    }
}
