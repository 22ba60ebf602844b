using Newtonsoft.Json;

namespace SharedLayer.Marcatori
{
    /// <summary>
    /// Mette in relazione i gruppi di scommessa con le tipologie di scommessa.
    /// </summary>
    public class MarcatoriGruppoTipoScommessaModel
    {
        #region Sport

        /// <summary>
        /// These JSON names match those in MarcatoriTipoScommessaModel. Renaming one side alone
        /// would make the two models disagree on the same payload.
        /// </summary>
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }

        [JsonProperty("des_sport")]
        public string DesSport { get; set; }

        #endregion

        #region Gruppo

        [JsonProperty("group_id")]
        public int GroupId { get; set; }

        [JsonProperty("group_desc")]
        public string GroupDesc { get; set; }

        #endregion

        #region Tipo scommessa

        [JsonProperty("cod_tipo_sco")]
        public int CodTipoSco { get; set; }

        [JsonProperty("des_tipo_sco")]
        public string DesTipoSco { get; set; }

        [JsonProperty("des_tipo_sco_fsc")]
        public string DesTipoScoFsc { get; set; }

        #endregion

        #region Priorità

        /// <summary>
        /// Priorities default to 0 when the key is missing, so an absent priority ranks the same as
        /// an explicit 0.
        /// </summary>
        [JsonProperty("p_sport")]
        public int PSport { get; set; }

        [JsonProperty("p_group")]
        public int PGroup { get; set; }

        [JsonProperty("p_sco")]
        public int PSco { get; set; }

        #endregion
    }

    /// <summary>
    /// Mette in relazione le manifestazioni e le tipologie di scommessa.
    /// </summary>
    public class MarcatoriTipoScommessaModel
    {
        #region Sport

        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }

        [JsonProperty("des_sport")]
        public string DesSport { get; set; }

        #endregion

        #region Gruppo

        [JsonProperty("group_id")]
        public int GroupId { get; set; }

        [JsonProperty("group_desc")]
        public string GroupDesc { get; set; }

        #endregion

        #region Manifestazione

        [JsonProperty("cod_manif")]
        public int CodManif { get; set; }

        [JsonProperty("des_manif")]
        public string DesManif { get; set; }

        #endregion

        #region Tipo scommessa

        [JsonProperty("cod_tipo_sco")]
        public int CodTipoSco { get; set; }

        [JsonProperty("des_tipo_sco")]
        public string DesTipoSco { get; set; }

        [JsonProperty("des_tipo_sco_fsc")]
        public string DesTipoScoFsc { get; set; }

        #endregion

        #region Priorità

        [JsonProperty("p_sport")]
        public int PSport { get; set; }

        [JsonProperty("p_group")]
        public int PGroup { get; set; }

        [JsonProperty("p_manif")]
        public int PManif { get; set; }

        [JsonProperty("p_sco")]
        public int PSco { get; set; }

        #endregion
    }

    /// <summary>
    /// Mi permette di utilizzare il 'gruppo' come campo testuale e di vedere direttamente la lista anagrafica e così 
    /// anche per il resto delle condizioni presenti nel WHERE della Parfit (che mi aspetto non vengano utilizzate tutte)
    /// </summary>
    public class MarcatoriConfigurationModel
    {
        #region Tipo scommessa

        /// <summary>
        /// The key fields here are plain ints, so an absent key deserializes as 0 rather than
        /// failing.
        /// </summary>
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }

        [JsonProperty("cod_tipo_sco")]
        public int CodTipoSco { get; set; }

        /// <summary>
        /// The value of tipo_info_agg is expected to match a 'codice' of
        /// MarcatoriTipoInformazioneAggiuntivaModel, which describes how to split the field.
        /// </summary>
        [JsonProperty("tipo_info_agg")]
        public string TipoInfoAgg { get; set; }

        /*
         * Contiene il codice dell'avvenimento offline di outright al quale rifersice le informazioni sui
         * marcatori, solo nei casi in cui l'evento non è stato trovato.
         * 
         * In mo.marc_lista_anag troviamo il campo: num_avvenimento char(4), che può avere tre valori:
         *  - 9999: è il caso più semplice e significa che si applica a tutti gli avvenimenti di una certa 
         *          manifestazione
         *  - 0000: ha una durata settimanale, interessa TUTTI gli avvenimenti disponibili
         *          Esempio: A tutti gli avvenimenti di Serie A se più di due partite saranno giocate questa 
         *          settimana vedranno i tipi scommessa "Marcatori" proposti, ma magari solo per le due partite
         *          interessare ci saranno anche gli avvenimenti di Coppa Italia, coppe internazionali etc.
         *          Viene sempre stabilito un orario di partenza e di fine.
         *  - 1234: numero di un preciso avvenimento con tipi scommessa "Marcatori" collegati, ha una durata DECISA
         *          con un orario di partenza e uno di fine.
         */
        [JsonProperty("num_evento_default")]
        public int NumEventoDefault { get; set; }

        [JsonProperty("des_tipo_sco")]
        public string DesTipoSco { get; set; }

        /// <summary>
        /// The bool accepts a JSON boolean. A missing key leaves it false.
        /// </summary>
        [JsonProperty("flg_top")]
        public bool FlgTop { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("template")]
        public string Template { get; set; }

        /// <summary>
        /// Riferimento alla lista anagrafica dei marcatori
        /// </summary>
        [JsonProperty("cod_gruppo_marc")]
        public int CodGruppoMarc { get; set; }

        [JsonProperty("des_gruppo_marc")]
        public string DesGruppoMarc { get; set; }

        [JsonProperty("p_gruppo")]
        public int PGruppo { get; set; }

        [JsonProperty("p_scom")]
        public int PScom { get; set; }

        #endregion
    }

    /// <summary>
    /// cod_disciplina, cod_manif and cod_programma are strings here but cod_disciplina is an int in
    /// the other models, so matching a registry row against a configuration or bet-type row needs
    /// an explicit conversion on one side.
    /// </summary>
    public class MarcatoriListaAnagraficaModel
    {
        [JsonProperty("cod_disciplina")]
        public string CodDisciplina { get; set; }

        [JsonProperty("cod_manif")]
        public string CodManif { get; set; }

        [JsonProperty("cod_programma")]
        public string CodProgramma { get; set; }

        /// <summary>
        /// Questo numero a differenza dei tradizionali avvenimenti che vengono aperti per singolo manifestazione
        /// viene utilizzato per definire un ulteriore distinzione.
        /// I possibili valori del campo sono:
        ///  - 0000: indica avvenimenti a durata settimanale
        ///  - 1234: indica un avvenimento ben preciso (eguale al campo 'num_evento_default')
        ///  - 9999: indica avvenimenti a durata illimitata
        /// </summary>
        [JsonProperty("num_avvenimento")]
        public int NumAvvenimento { get; set; }

        /// <summary>
        /// Chiave che mette in relazione l'elenco di atleti interessati
        /// </summary>
        [JsonProperty("cod_lista_anag")]
        public string CodListaAnag { get; set; }

        /// <summary>
        /// Partendo dal valore 90.000 in poi ogni atleta associato all'evento ricava un numero
        /// progressivo da agganciare alla quota.
        /// </summary>
        [JsonProperty("id_elemento")]
        public int IdElemento { get; set; }

        /// <summary>
        /// Nome e Cognome del giocatore
        /// </summary>
        [JsonProperty("des_elemento")]
        public string DesElemento { get; set; }
    }

    public class MarcatoriTipoInformazioneAggiuntivaModel
    {
        #region Campi

        /// <summary>
        /// 'Tipo' campo 'Informazione Aggiuntiva', sequito dal codice ID che distingue le informazioni aggiuntive definite
        /// dentro l'XML 'txt_ia' (valore chiave). Definisce il contentuo del campo 'Informazione Aggiuntiva', che possiamo 
        /// interpretare grazie ai campi: 'byte_len', 'num_elementi'
        /// </summary>
        [JsonProperty("codice")]
        public string Codice { get; set; }

        [JsonProperty("descrizione")]
        public string Descrizione { get; set; }

        /// <summary>
        /// Total length of the 'Informazione Aggiuntiva' field. Each offset plus len is expected to
        /// stay within it, for example offset 2 with len 3 needs byte_len of at least 5.
        /// </summary>
        [JsonProperty("byte_len")]
        public int ByteLen { get; set; }

        /// <summary>
        /// Il campo 'Informazione Aggiuntiva' non contiene più un puro valore, bensì un raggruppamento di sottocampi
        /// numerici. 
        /// 
        /// Se questo valore è uguale a 1 significa che il campo 'Informazione Aggiuntiva' contiene un solo elemento, quindi
        /// riferendoci ai campi: 'offset_1' e 'len_1' otteniamo il valore semplice richiesto.
        /// </summary>
        [JsonProperty("num_elementi")]
        public int NumElementi { get; set; }

        /// <summary>
        /// Offsets and lengths are in the same unit as byte_len. Nothing here checks that they fit.
        /// </summary>
        [JsonProperty("offset_1")]
        public int Offset1 { get; set; }

        [JsonProperty("len_1")]
        public int Len1 { get; set; }

        [JsonProperty("offset_2")]
        public int Offset2 { get; set; }

        [JsonProperty("len_2")]
        public int Len2 { get; set; }

        [JsonProperty("offset_3")]
        public int Offset3 { get; set; }

        [JsonProperty("len_3")]
        public int Len3 { get; set; }

        [JsonProperty("offset_4")]
        public int Offset4 { get; set; }

        [JsonProperty("len_4")]
        public int Len4 { get; set; }

        #endregion
    }

    /// <summary>
    /// Carries no JsonProperty attributes, so Newtonsoft.Json reads and writes the keys "Codice"
    /// and "Descrizione" by property name, not in snake_case like the other models.
    /// </summary>
    public class GruppoMarcatoriModel
    {
        public int Codice { get; set; }

        public string Descrizione { get; set; }
    }
}
