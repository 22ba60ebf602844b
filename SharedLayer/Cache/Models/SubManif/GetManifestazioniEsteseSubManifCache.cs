/*
 * Caches the ManifestazioneEstesaStandardModel list for one sport and one ManifestazioneModel.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.SubManif
{
	public class GetManifestazioniEsteseSubManifCache : CacheBase<List<ManifestazioneEstesaStandardModel>>
	{
		private readonly SportModel sport;
		private readonly ManifestazioneModel manifestazione;

		public GetManifestazioniEsteseSubManifCache(
			TimeSpan cacheDuration,
			SportModel sport,
			ManifestazioneModel manifestazione) : base(cacheDuration)
		{
			this.sport = sport;
			this.manifestazione = manifestazione;
		}

		protected override string BuildKey()
		{
			// An aggregator marcatori sport is keyed by CodiceDisciplinaRiferimento, as in the
			// marcatori caches. manifestazione.Codice is then read, so neither argument may be
			// null.
			var idSport = sport.Aggregatore && sport.IsMarcatori ? sport.CodiceDisciplinaRiferimento : sport.Codice;
			var idManifestazione = manifestazione.Codice;
			return KeyFactory.SubManif.GetSubManifManifestazioniModelAsync("ns_manifestazioni_estese", idSport, idManifestazione);
		}
	}
}
