/*
 * Extension methods that copy the cached aggregate scores for an event from AndataRitornoCache
 * onto an AvvenimentoModel, looked up by (CodiceProgramma, NumeroAvvenimento). Each method returns
 * the same instance it was given, or null. When no cache entry exists, the model comes back
 * unchanged.
 */
using Events = SharedLayer.Models;
namespace SharedLayer.Models.AndataRitorno.Extensions
{
    public static class AndataRitornoExtensions
    {
        public static Events.AvvenimentoModel AssegnaRisultatoAndataConDescrizione(this Events.AvvenimentoModel avvenimento)
        {
            if (avvenimento == null)
            {
                return null;
            }
            var key = (avvenimento.CodiceProgramma, avvenimento.NumeroAvvenimento);
            if (AndataRitornoCache.TryGet(key, out var andata)
                && andata != null)
            {
                avvenimento.AndataSquadra1 = andata.AggregateHomeScore;
                avvenimento.AndataSquadra2 = andata.AggregateAwayScore;
                // The away score is written first, so home 2 and away 1 gives the suffix " (1:2)".
                avvenimento.Descrizione += $" ({andata.AggregateAwayScore}:{andata.AggregateHomeScore})";
            }
            return avvenimento;
        }

        /// <summary>
        /// Sets only the two score fields and leaves Descrizione unchanged.
        /// </summary>
        public static Events.AvvenimentoModel AssegnaRisultatoAndata(this Events.AvvenimentoModel avvenimento)
        {
            if (avvenimento == null)
            {
                return null;
            }
            var key = (avvenimento.CodiceProgramma, avvenimento.NumeroAvvenimento);
            if (AndataRitornoCache.TryGet(key, out var andata) && andata != null)
            {
                avvenimento.AndataSquadra1 = andata.AggregateHomeScore;
                avvenimento.AndataSquadra2 = andata.AggregateAwayScore;
            }
            return avvenimento;
        }

        public static Events.AvvenimentoModel GetRisultatoAndataSquadra1(this Events.AvvenimentoModel avvenimento)
        {
            if (avvenimento == null)
            {
                return null;
            }
            // Any CodiceDisciplina other than 1 returns null rather than the unchanged model, so a
            // caller chaining on the result must handle null.
            if (avvenimento.CodiceDisciplina != 1)
            {
                return null;
            }
            var key = (avvenimento.CodiceProgramma, avvenimento.NumeroAvvenimento);
            if (AndataRitornoCache.TryGet(key, out var andata) && andata != null)
            {
                // AndataSquadra1 receives the away score here, while AssegnaRisultatoAndata
                // assigns it the home score.
                avvenimento.AndataSquadra1 = andata.AggregateAwayScore;
            }
            return avvenimento;
        }

        public static Events.AvvenimentoModel GetRisultatoAndataSquadra2(this Events.AvvenimentoModel avvenimento)
        {
            if (avvenimento == null)
            {
                return null;
            }
            if (avvenimento.CodiceDisciplina != 1)
            {
                return null;
            }
            var key = (avvenimento.CodiceProgramma, avvenimento.NumeroAvvenimento);
            if (AndataRitornoCache.TryGet(key, out var andata) && andata != null)
            {
                // AndataSquadra2 receives the home score here, the reverse of
                // AssegnaRisultatoAndata.
                avvenimento.AndataSquadra2 = andata.AggregateHomeScore;
            }
            return avvenimento;
        }
    }
}
