/*
 * Caches the ManifestazioneModel list of one sport and one GruppoManifestazioneModel.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;
using SharedLayer.Services;

namespace SharedLayer.Cache.Models.Marcatori
{
	public class GetManifestazioniCache : CacheBase<List<ManifestazioneModel>>
	{
		private readonly SportModel sport;
		private readonly GruppoManifestazioneModel gruppoManifestazione;

		public GetManifestazioniCache(
			TimeSpan cacheDuration,
			SportModel sport,
			GruppoManifestazioneModel gruppoManifestazione) : base(cacheDuration)
		{
			this.sport = sport;
			this.gruppoManifestazione = gruppoManifestazione;
		}

		protected override string BuildKey()
		{
			// Uses the same sport-id choice as GetGruppiManifestazioniCache: an aggregator
			// marcatori sport is keyed by CodiceDisciplinaRiferimento.
			var idSport = sport.Aggregatore && sport.IsMarcatori ? sport.CodiceDisciplinaRiferimento : sport.Codice;
			// The last two key arguments are always null here, unlike GetGruppiTipiScommesseCache,
			// which fills them for IsSubManif entries.
			return KeyFactory.Marcatori.GetManifestazioniKey("na_marc_get_avv", idSport, gruppoManifestazione.Codice, null, null);
		}
	}
}
