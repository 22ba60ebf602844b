/*
 * Describes the virtual sports currently live, read from JSON whose keys match these lowercase
 * property names, and converts them into SportModel entries. AsSportsModel keeps only live sports
 * whose discipline code is in the configured list. It copies the channel from a configured sport
 * that also matches on sigla and program description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    public class VirtualInLiveModel
    {
        public bool enabled { get; set; }

        public VirtualSportsInLive[] sports_live { get; set; }

        /// <summary>
        /// Builds a fresh disabled instance with an empty array on every read, so changing one copy
        /// does not affect others.
        /// </summary>
        public static VirtualInLiveModel Default => new VirtualInLiveModel()
        {
            enabled = false,
            sports_live = Array.Empty<VirtualSportsInLive>()
        };
    }

    public class VirtualSportsInLive
    {
        public VirtualSport sport { get; set; }
    }

    public class VirtualSport
    {
        public bool IconDefault { get; set; }
        public string image { get; set; }
        public int cod_disciplina { get; set; }
        public string des_programma { get; set; }
        public string sigla_sport { get; set; }
        public VirtualTipoScommessa tiposcommessa { get; set; }
        public int flag_lista { get; set; }
        public int flag_league { get; set; }
        public int flag_matchday { get; set; }
    }

    public class VirtualTipoScommessa
    {
        public int cod_tipo_sco { get; set; }
        public string des_tipo_sco { get; set; }
    }


    public static class VirtualInLiveModelExtensions
    {
        /// <summary>
        /// Returns an empty list when model is null or disabled, when virtualSports is null (no
        /// codes are configured) or when anything throws. For example, configured codes 1001 and
        /// 1002 with live codes 1001 and 1005 yield one entry, for 1001.
        /// </summary>
        public static List<SportModel> AsSportsModel(this VirtualInLiveModel model, List<SportModel> virtualSports)
        {
            try
            {
                List<SportModel> virtualSports2 = new List<SportModel>();
                if (model != null && model.enabled)
                {
                    // Codes are collected once up front so that each live entry is tested with
                    // Contains.
                    var configuredSports = virtualSports?.Select(x => x.Codice).ToArray() ?? Array.Empty<int>();

                    var sportsTolist = model.sports_live ?? Array.Empty<VirtualSportsInLive>();
                    foreach (var sportToAdd in sportsTolist)
                    {
                        var sportConfiguration = sportToAdd?.sport;
                        if (sportConfiguration != null && configuredSports.Contains(sportConfiguration.cod_disciplina))
                        {
                            // The program description comparison ignores case and treats null as
                            // empty; with no match, Channel stays null.
                            var virtualSport = virtualSports?.FirstOrDefault(v => v.Codice == sportConfiguration.cod_disciplina
                                                                               && v.Sigla == sportConfiguration.sigla_sport
                                                                               && (v.DescrizioneProgramma?.ToLowerInvariant() ?? "") == (sportConfiguration.des_programma?.ToLowerInvariant() ?? ""));

                            // Entries are marked FromVirtual with a zero counter, and duplicate
                            // live entries produce duplicates. A null tiposcommessa throws here,
                            // and the catch then discards every entry built so far.
                            SportModel sport = new SportModel
                            {
                                Codice = sportConfiguration.cod_disciplina,
                                IconDefault = sportConfiguration.IconDefault,
                                Image = sportConfiguration.image,
                                Sigla = sportConfiguration.sigla_sport,
                                DescrizioneDisciplina = sportConfiguration.des_programma,
                                VirtualTipoScommessa = sportConfiguration.tiposcommessa.cod_tipo_sco,
                                Counter = 0,
                                Channel = virtualSport?.Channel,
                                FromVirtual = true,
                                FlagLista = sportConfiguration.flag_lista,
                                FlagLeague = sportConfiguration.flag_league,
                                FlagMatchDay = sportConfiguration.flag_matchday
                            };
                            virtualSports2.Add(sport);
                        }
                    }
                }
                return virtualSports2;
            }
            catch (Exception)
            {
            }
            return new List<SportModel>();
        }
    }
}
