/*
 * Compact payload shapes whose nested types each build a string Id by joining their key codes with
 * hyphens. The outer class holds one EventoSignalR and one AvvenimentoSignalR, while
 * EventoIppicaSignalR is nested but not referenced by it.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class DataSignalRModel
    {
        public EventoSignalR Evento { get; set; }

        public AvvenimentoSignalR Avvenimento { get; set; }

        [Serializable]
        public class AvvenimentoSignalR
        {
            public int CodiceDisciplina { get; set; }

            public int CodiceProgramma { get; set; }

            public int NumeroAvvenimento { get; set; }

            /// <summary>
            /// Id is recomputed on every read; for example, codes 1, 20 and 3 give "1-20-3".
            /// </summary>
            public string Id { get { return $"{CodiceDisciplina}-{CodiceProgramma}-{NumeroAvvenimento}"; } }
        }

        [Serializable]
        public class EventoSignalR
        {
            public int CodiceDisciplina { get; set; }

            public int CodiceManifestazione { get; set; }

            public int CodiceProgramma { get; set; }

            public int NumeroAvvenimento { get; set; }

            public int CodiceTipoScommessa { get; set; }

            public int CodiceStatoTipoScommessa { get; set; }

            public int NumeroEvento { get; set; }

            public string InfoAggiuntiva { get; set; }

            public int Quota { get; set; }

            /// <summary>
            /// Seven hyphen-joined parts in the order shown, with a null InfoAggiuntiva leaving an
            /// empty last segment. For example, disciplina 1, manifestazione 2, tipo scommessa 5,
            /// programma 3, avvenimento 4 and evento 6 give "1-2-5-3-4-6-".
            /// </summary>
            public string Id { get { return $"{CodiceDisciplina}-{CodiceManifestazione}-{CodiceTipoScommessa}-{CodiceProgramma}-{NumeroAvvenimento}-{NumeroEvento}-{InfoAggiuntiva}"; } }
        }

        [Serializable]
        public class EventoIppicaSignalR
        {
            public int CodiceRiunione { get; set; }

            public int CodiceProgramma { get; set; }

            public int NumeroAvvenimento { get; set; }

            public int CodiceTipoScommessa { get; set; }

            public int CodiceStatoTipoScommessa { get; set; }

            public int NumeroCavallo { get; set; }

            public string InfoAggiuntiva { get; set; }

            public int Quota { get; set; }

            public int Mappa { get; set; }

            /// <summary>
            /// Same layout as EventoIppicaModel.Id, so the two can be matched as strings. Because
            /// Quota is part of it, a changed quota yields a different Id.
            /// </summary>
            public string Id { get { return $"{CodiceRiunione}-{CodiceProgramma}-{NumeroAvvenimento}-{CodiceTipoScommessa}-{InfoAggiuntiva}-{NumeroCavallo}-{Quota}-{Mappa}"; } }
        }
    }
}
