/*
 * Caches the GruppoTipoScommessaModel list for one sport, group and ManifestazioneModel; the key
 * takes all three codes.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Marcatori
{
	public class GetGruppiTipiScommesseCache : CacheBase<List<GruppoTipoScommessaModel>>
	{
		private readonly SportModel sport;
		private readonly GruppoManifestazioneModel gruppo;
		private readonly ManifestazioneModel manifestazione;

		public GetGruppiTipiScommesseCache(
			TimeSpan cacheDuration,
			SportModel sport,
			GruppoManifestazioneModel gruppo,
			ManifestazioneModel manifestazione) : base(cacheDuration)
		{
			this.sport = sport;
			this.gruppo = gruppo;
			this.manifestazione = manifestazione;
		}

		/// <summary>
		/// BrSportId and TournamentId fill the last two key parts only when IsSubManif is true,
		/// otherwise null. manifestazione.Codice is read first, so manifestazione must not be null.
		/// </summary>
		protected override string BuildKey()
			=> KeyFactory.Marcatori.GetGruppiTipiScommesseKey("na_marc_get_avv_scom_quote",
				sport.Codice,
				gruppo.Codice,
				manifestazione.Codice,
				manifestazione?.IsSubManif == true ? manifestazione.BrSportId : (string)null,
				manifestazione?.IsSubManif == true ? manifestazione.TournamentId : (string)null
				);
	}
}
