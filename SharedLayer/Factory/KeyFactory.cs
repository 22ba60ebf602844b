/*
 * Builds string cache keys for stored-procedure results. Nearly every method passes through
 * KeyFromStoredProcedure, which joins the procedure name with each non-null parameter written as
 * "name:value", separated by "|". The same procedure and values therefore always give the same
 * key, and different values give different keys. The nested classes only group the wrappers by
 * area, and each wrapper fixes which parameter names go into the key and in what order. The Casino
 * keys are the exception: they are fixed literals that never pass through the builder.
 */
using System.Linq;

namespace SharedLayer.Factory
{
    public static class KeyFactory
    {
        /// <summary>
        /// Parameters keep the order they are passed in, so every caller reading or writing the
        /// same entry must pass them in the same order. With no parameters, the key is just the
        /// procedure name.
        /// </summary>
        public static string KeyFromStoredProcedure(string storedProcedureName, params KeyStoreProcedureParameter[] parameters)
        {
            // Pairs whose Value is null are dropped entirely rather than written as "name:", so a
            // null optional string gives the same key as leaving it out. Boxed ints are never
            // null, so an int of 0 is still written.
            var values = parameters.Where(x => x.Value != null)
                .Select(x => $"{x.Name}:{x.Value}")
                .ToList();
            // The procedure name goes first, so keys for different procedures cannot collide even
            // when their parameters are identical.
            values.Insert(0, storedProcedureName);
            // Example: ("sp", in_cod_disciplina 1, in_cod_switch 5) gives
            // "sp|in_cod_disciplina:1|in_cod_switch:5". string.Join writes a null procedure name
            // as an empty segment, so the key would then begin with "|".
            return string.Join("|", values);
        }

        public static class Live
        {
            public static string GetSportsLiveKey(string storedProcedureName)
            {
                // No parameters are passed, so the key is the procedure name alone.
                return KeyFromStoredProcedure(storedProcedureName);
            }

            public static string GetGruppiSwitchLiveKey(string storedProcedureName, int in_cod_disciplina)
            {
                return KeyFromStoredProcedure(storedProcedureName, new KeyStoreProcedureParameter
                {
                    Name = "in_cod_disciplina",
                    Value = in_cod_disciplina
                });
            }

            public static string GetEventiLiveKey(string storedProcedureName, int in_cod_disciplina, int in_cod_switch)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                   new KeyStoreProcedureParameter
                   {
                       Name = "in_cod_disciplina",
                       Value = in_cod_disciplina
                   },
                   new KeyStoreProcedureParameter
                   {
                       Name = "in_cod_switch",
                       Value = in_cod_switch
                   });
            }
        }

        public static class Casino
        {
            /// <summary>
            /// These are fixed keys that do not use the "|" format and do not depend on any
            /// procedure name.
            /// </summary>
            public static string GetCasinoReelKey()
            {
                return "casino.casino_reel";
            }


            public static string GetCasinoGiochiKey()
            {
                return "casino.casino_giochi";
            }
        }

        public static class Marcatori
        {
            public static string GetGruppiManifestazioniKey(string storedProcedureName, int cod_disciplina)
            {
                return KeyFactory.KeyFromStoredProcedure(storedProcedureName,
                    new KeyStoreProcedureParameter { Name = "cod_disciplina", Value = cod_disciplina });
            }
            public static string GetManifestazioniKey(string storedProcedureName, int cod_disciplina, int cod_gruppo, string brSportId = null, string brTournamentId = null)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                    new KeyStoreProcedureParameter { Name = "cod_disciplina", Value = cod_disciplina },
                    new KeyStoreProcedureParameter { Name = "cod_gruppo", Value = cod_gruppo });
            }
            /// <summary>
            /// The br_sport_id and br_tournament_id pairs appear only when those strings are
            /// non-null. Without them, the key is shorter, for example
            /// "sp|cod_disciplina:1|cod_gruppo:2|cod_manif:3".
            /// </summary>
            public static string GetGruppiTipiScommesseKey(string storedProcedureName, int cod_disciplina, int cod_gruppo, int cod_manif, string brSportId = null, string brTournamentId = null)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                    new KeyStoreProcedureParameter { Name = "cod_disciplina", Value = cod_disciplina },
                    new KeyStoreProcedureParameter { Name = "cod_gruppo", Value = cod_gruppo },
                    new KeyStoreProcedureParameter { Name = "cod_manif", Value = cod_manif },
                    new KeyStoreProcedureParameter { Name = "br_sport_id", Value = brSportId },
                    new KeyStoreProcedureParameter { Name = "br_tournament_id", Value = brTournamentId });
            }

            /// <summary>
            /// Same layout as the previous method with cod_gruppo_marc added after cod_manif; the
            /// two br pairs again appear only when set.
            /// </summary>
            public static string GetTipoScommessaKey(string storedProcedureName, int cod_disciplina, int cod_gruppo, int cod_manif, int cod_gruppo_marc, string brSportId = null, string brTournamentId = null)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                    new KeyStoreProcedureParameter { Name = "cod_disciplina", Value = cod_disciplina },
                    new KeyStoreProcedureParameter { Name = "cod_gruppo", Value = cod_gruppo },
                    new KeyStoreProcedureParameter { Name = "cod_manif", Value = cod_manif },
                    new KeyStoreProcedureParameter { Name = "cod_gruppo_marc", Value = cod_gruppo_marc },
                    new KeyStoreProcedureParameter { Name = "br_sport_id", Value = brSportId },
                    new KeyStoreProcedureParameter { Name = "br_tournament_id", Value = brTournamentId });
            }

            public static string GetAvvenimentiKey(string storedProcedureName, int cod_disciplina, int cod_gruppo, int cod_manif, int cod_gruppo_marc, int cod_tipo_sco)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                    new KeyStoreProcedureParameter { Name = "cod_disciplina", Value = cod_disciplina },
                    new KeyStoreProcedureParameter { Name = "cod_gruppo", Value = cod_gruppo },
                    new KeyStoreProcedureParameter { Name = "cod_manif", Value = cod_manif },
                    new KeyStoreProcedureParameter { Name = "cod_gruppo_marc", Value = cod_gruppo_marc },
                    new KeyStoreProcedureParameter { Name = "cod_tipo_sco", Value = cod_tipo_sco });
            }


            /// <summary>
            /// The defaults are 0 rather than null, so all four underscore-prefixed pairs are
            /// always present. With every default, the key is
            /// "sp|_cod_disciplina:0|_cod_manif:0|_cod_programma:0|_num_avvenimento:0".
            /// </summary>
            public static string GetMarcatoriAvvenimentoScommessaQuotaKey(string storedProcedureName, int cod_disciplina = 0, int cod_manif = 0, int cod_programma = 0, int num_avvenimento = 0)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                        new KeyStoreProcedureParameter { Name = "_cod_disciplina", Value = cod_disciplina },
                        new KeyStoreProcedureParameter { Name = "_cod_manif", Value = cod_manif },
                        new KeyStoreProcedureParameter { Name = "_cod_programma", Value = cod_programma },
                        new KeyStoreProcedureParameter { Name = "_num_avvenimento", Value = num_avvenimento });
            }

            public static string GetMarcatoriConfigurationsKey(string storedProcedureName)
            {
                return KeyFromStoredProcedure(storedProcedureName);
            }

            /// <summary>
            /// Builds the same parameter list as GetMarcatoriAvvenimentoScommessaQuotaKey, so the
            /// two keys differ only through the procedure name passed in.
            /// </summary>
            public static string GetMarcatoriListaAnagraficaKey(string storedProcedureName, int cod_disciplina = 0, int cod_manif = 0, int cod_programma = 0, int num_avvenimento = 0)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                        new KeyStoreProcedureParameter { Name = "_cod_disciplina", Value = cod_disciplina },
                        new KeyStoreProcedureParameter { Name = "_cod_manif", Value = cod_manif },
                        new KeyStoreProcedureParameter { Name = "_cod_programma", Value = cod_programma },
                        new KeyStoreProcedureParameter { Name = "_num_avvenimento", Value = num_avvenimento });
            }

            public static string GetMarcatoriTipoInformazioneAggiuntivaKey(string storedProcedureName)
            {
                return KeyFromStoredProcedure(storedProcedureName);
            }

            public static string GetMarcatoriAvvenimentoKey(string storedProcedureName)
            {
                return KeyFromStoredProcedure(storedProcedureName);
            }
        }

        public static class SubManif
        {
            /// <summary>
            /// Returns the key string directly; nothing here runs asynchronously.
            /// </summary>
            public static string GetSubManifAvvenimentoModelAsync(string storedProcedureName)
            {
                return KeyFromStoredProcedure(storedProcedureName);
            }
            
            /// <summary>
            /// The codiceManif argument is written under the name "_cod_manifestazione".
            /// </summary>
            public static string GetSubManifManifestazioniModelAsync(string storedProcedureName, int cod_disciplina, int codiceManif)
            {
                return KeyFromStoredProcedure(storedProcedureName,
                        new KeyStoreProcedureParameter { Name = "_cod_disciplina", Value = cod_disciplina },
                        new KeyStoreProcedureParameter { Name = "_cod_manifestazione", Value = codiceManif });
            }
        }
    }

    /// <summary>
    /// A single name/value pair for KeyFromStoredProcedure. Value is typed as object so ints and
    /// strings both fit, and a null Value removes the pair from the key.
    /// </summary>
    public class KeyStoreProcedureParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
