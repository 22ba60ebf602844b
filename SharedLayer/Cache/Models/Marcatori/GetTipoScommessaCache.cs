/*
 * Caches the TipoScommessaModel list at the deepest level: the sport, GruppoManifestazioneModel,
 * ManifestazioneModel and GruppoTipoScommessaModel codes together form the key.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Marcatori
{
	public class GetTipoScommessaCache : CacheBase<List<TipoScommessaModel>>
	{
		private readonly SportModel sport;
		private readonly GruppoManifestazioneModel gruppo;
		private readonly ManifestazioneModel manifestazione;
		private readonly GruppoTipoScommessaModel gruppoTipoScommessa;

		public GetTipoScommessaCache(
			TimeSpan cacheDuration, 
			SportModel sport, 
			GruppoManifestazioneModel gruppo, 
			ManifestazioneModel manifestazione, 
			GruppoTipoScommessaModel gruppoTipoScommessa) : base(cacheDuration) 
		{
			this.sport = sport;
			this.gruppo = gruppo;
			this.manifestazione = manifestazione;
			this.gruppoTipoScommessa = gruppoTipoScommessa;
		}
		
		/// <summary>
		/// Every constructor argument is read on each access, so none may be null. As in
		/// GetGruppiTipiScommesseCache, BrSportId and TournamentId join the key only when
		/// IsSubManif is true, so entries that share the same codes differ whenever those ids
		/// differ.
		/// </summary>
		protected override string BuildKey() 
			=> KeyFactory.Marcatori.GetTipoScommessaKey("na_marc_get_avv_scom_quote", 
				sport.Codice, 
				gruppo.Codice, 
				manifestazione.Codice,
				gruppoTipoScommessa.Codice,
                manifestazione?.IsSubManif == true ? manifestazione.BrSportId : (string)null,
                manifestazione?.IsSubManif == true ? manifestazione.TournamentId : (string)null
                );
    }
}
