using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SharedLayer.Xml.Login
{
#pragma warning disable 1591

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class xmlanswer
    {

        private string usernameField;

        private string testo_utenteField;

        private string testo_notificaField;

        private string testo_bottoneField;

        private string flag_redirectField;

        private string flag_notificaField;

        private string URL_redirectField;

        private string URL_notificaField;

        private string cod_contrattoField;

        private string descrizioneField;

        private string codfiscField;

        private string nomeField;

        private string cognomeField;

        private string cartaField;

        private string pvend_sportField;

        private string pvend_ippicaField;

        private string contratto_lottoField;

        private string contratto_litField;

        private string flag_marketingField;

        private string golcheckField;

        private string flag_chatField;

        private string flag_profilazioneField;

        private string clubField;

        private string flag_wageringField;

        private string flg_bwField;

        private string quote_smartField;

        private string flag_acc_rid_importField;

        private string contratto_seField;

        private string cartaceoField;

        private string cambio_pinField;

        private string last_login_dateField;

        private string data_creazione_contrattoField;

        private string giorni_scad_pinField;

        private string num_versamentoField;

        private string datanascField;

        private string sessoField;

        private string bonus_ippicaField;

        private string bonus_virtualField;

        private string bonus_sportField;

        private string saldo_realField;

        private string saldo_wageringField;

        private string cod_promField;

        private string impo_primo_versField;

        private string data_primo_versamentoField;

        private string tot_versamentiField;

        private string csmf_pvendField;

        private string categoria_clienteField;

        private string esitoField;

        private string saldo_cartaField;

        private string data_scad_docField;

        private string dataorarispostaField;

        private string tokenField;

        private string firmamacField;

        private string enable_KYC_uploadField;

        private string invio_drarebexField;

        private xmlanswerBONUS bONUSField;

        private xmlanswerBONUS_M bONUS_MField;

        private xmlanswerBONUS_S bONUS_SField;

        private xmlanswerMsgctr msgctrField;

        private string userid_imsField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string URL_notifica
        {
            get
            {
                return this.URL_notificaField;
            }
            set
            {
                this.URL_notificaField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string URL_redirect
        {
            get
            {
                return this.URL_redirectField;
            }
            set
            {
                this.URL_redirectField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_notifica
        {
            get
            {
                return this.flag_notificaField;
            }
            set
            {
                this.flag_notificaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_redirect
        {
            get
            {
                return this.flag_redirectField;
            }
            set
            {
                this.flag_redirectField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string testo_bottone
        {
            get
            {
                return this.testo_bottoneField;
            }
            set
            {
                this.testo_bottoneField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string testo_utente
        {
            get
            {
                return this.testo_utenteField;
            }
            set
            {
                this.testo_utenteField = value;
            }
        }

        public string username
        {
            get
            {
                return this.usernameField;
            }
            set
            {
                this.usernameField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string testo_notifica
        {
            get
            {
                return this.testo_notificaField;
            }
            set
            {
                this.testo_notificaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_contratto
        {
            get
            {
                return this.cod_contrattoField;
            }
            set
            {
                this.cod_contrattoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codfisc
        {
            get
            {
                return this.codfiscField;
            }
            set
            {
                this.codfiscField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nome
        {
            get
            {
                return this.nomeField;
            }
            set
            {
                this.nomeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cognome
        {
            get
            {
                return this.cognomeField;
            }
            set
            {
                this.cognomeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carta
        {
            get
            {
                return this.cartaField;
            }
            set
            {
                this.cartaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pvend_sport
        {
            get
            {
                return this.pvend_sportField;
            }
            set
            {
                this.pvend_sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pvend_ippica
        {
            get
            {
                return this.pvend_ippicaField;
            }
            set
            {
                this.pvend_ippicaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contratto_lotto
        {
            get
            {
                return this.contratto_lottoField;
            }
            set
            {
                this.contratto_lottoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contratto_lit
        {
            get
            {
                return this.contratto_litField;
            }
            set
            {
                this.contratto_litField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_marketing
        {
            get
            {
                return this.flag_marketingField;
            }
            set
            {
                this.flag_marketingField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string golcheck
        {
            get
            {
                return this.golcheckField;
            }
            set
            {
                this.golcheckField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_chat
        {
            get
            {
                return this.flag_chatField;
            }
            set
            {
                this.flag_chatField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_profilazione
        {
            get
            {
                return this.flag_profilazioneField;
            }
            set
            {
                this.flag_profilazioneField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string club
        {
            get
            {
                return this.clubField;
            }
            set
            {
                this.clubField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_wagering
        {
            get
            {
                return this.flag_wageringField;
            }
            set
            {
                this.flag_wageringField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flg_bw
        {
            get
            {
                return this.flg_bwField;
            }
            set
            {
                this.flg_bwField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quote_smart
        {
            get
            {
                return this.quote_smartField;
            }
            set
            {
                this.quote_smartField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_acc_rid_import
        {
            get
            {
                return this.flag_acc_rid_importField;
            }
            set
            {
                this.flag_acc_rid_importField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contratto_se
        {
            get
            {
                return this.contratto_seField;
            }
            set
            {
                this.contratto_seField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartaceo
        {
            get
            {
                return this.cartaceoField;
            }
            set
            {
                this.cartaceoField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cambio_pin
        {
            get
            {
                return this.cambio_pinField;
            }
            set
            {
                this.cambio_pinField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string last_login_date
        {
            get
            {
                return this.last_login_dateField;
            }
            set
            {
                this.last_login_dateField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_creazione_contratto
        {
            get
            {
                return this.data_creazione_contrattoField;
            }
            set
            {
                this.data_creazione_contrattoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string giorni_scad_pin
        {
            get
            {
                return this.giorni_scad_pinField;
            }
            set
            {
                this.giorni_scad_pinField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_versamento
        {
            get
            {
                return this.num_versamentoField;
            }
            set
            {
                this.num_versamentoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string enable_KYC_upload
        {
            get
            {
                return this.enable_KYC_uploadField;
            }
            set
            {
                this.enable_KYC_uploadField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string invio_drarebex
        {
            get
            {
                return this.invio_drarebexField;
            }
            set
            {
                this.invio_drarebexField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string datanasc
        {
            get
            {
                return this.datanascField;
            }
            set
            {
                this.datanascField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sesso
        {
            get
            {
                return this.sessoField;
            }
            set
            {
                this.sessoField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_ippica
        {
            get
            {
                return this.bonus_ippicaField;
            }
            set
            {
                this.bonus_ippicaField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_virtual
        {
            get
            {
                return this.bonus_virtualField;
            }
            set
            {
                this.bonus_virtualField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_sport
        {
            get
            {
                return this.bonus_sportField;
            }
            set
            {
                this.bonus_sportField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_real
        {
            get
            {
                return this.saldo_realField;
            }
            set
            {
                this.saldo_realField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_wagering
        {
            get
            {
                return this.saldo_wageringField;
            }
            set
            {
                this.saldo_wageringField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_prom
        {
            get
            {
                return this.cod_promField;
            }
            set
            {
                this.cod_promField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impo_primo_vers
        {
            get
            {
                return this.impo_primo_versField;
            }
            set
            {
                this.impo_primo_versField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_primo_versamento
        {
            get
            {
                return this.data_primo_versamentoField;
            }
            set
            {
                this.data_primo_versamentoField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tot_versamenti
        {
            get
            {
                return this.tot_versamentiField;
            }
            set
            {
                this.tot_versamentiField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string csmf_pvend
        {
            get
            {
                return this.csmf_pvendField;
            }
            set
            {
                this.csmf_pvendField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string categoria_cliente
        {
            get
            {
                return this.categoria_clienteField;
            }
            set
            {
                this.categoria_clienteField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito
        {
            get
            {
                return this.esitoField;
            }
            set
            {
                this.esitoField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_carta
        {
            get
            {
                return this.saldo_cartaField;
            }
            set
            {
                this.saldo_cartaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_scad_doc
        {
            get
            {
                return this.data_scad_docField;
            }
            set
            {
                this.data_scad_docField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataorarisposta
        {
            get
            {
                return this.dataorarispostaField;
            }
            set
            {
                this.dataorarispostaField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firmamac
        {
            get
            {
                return this.firmamacField;
            }
            set
            {
                this.firmamacField = value;
            }
        }
        [XmlElementAttribute("BONUS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerBONUS BONUS
        {
            get
            {
                return this.bONUSField;
            }
            set
            {
                this.bONUSField = value;
            }
        }

        [XmlElementAttribute("BONUS_M", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerBONUS_M BONUS_M
        {
            get
            {
                return this.bONUS_MField;
            }
            set
            {
                this.bONUS_MField = value;
            }
        }

        [XmlElementAttribute("BONUS_S", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerBONUS_S BONUS_S
        {
            get
            {
                return this.bONUS_SField;
            }
            set
            {
                this.bONUS_SField = value;
            }
        }

        [XmlElementAttribute("msgctr", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerMsgctr msgctr
        {
            get
            {
                return this.msgctrField;
            }
            set
            {
                this.msgctrField = value;
            }
        }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userid_ims
        {
            get
            {
                return this.userid_imsField;
            }
            set
            {
                this.userid_imsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS
    {

        private string tipo_bonusField;

        private string num_avv_bonusField;

        private string num_fasceField;

        private string sportField;

        private string id_sportField;

        private string filtro_sportField;

        private string flag_presenza_bonusField;

        private bonusDec[] bonusDecField;

        private quoteDec[] quoteDecField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_bonus
        {
            get
            {
                return this.tipo_bonusField;
            }
            set
            {
                this.tipo_bonusField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_avv_bonus
        {
            get
            {
                return this.num_avv_bonusField;
            }
            set
            {
                this.num_avv_bonusField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_fasce
        {
            get
            {
                return this.num_fasceField;
            }
            set
            {
                this.num_fasceField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sport
        {
            get
            {
                return this.sportField;
            }
            set
            {
                this.sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_sport
        {
            get
            {
                return this.id_sportField;
            }
            set
            {
                this.id_sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filtro_sport
        {
            get
            {
                return this.filtro_sportField;
            }
            set
            {
                this.filtro_sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_presenza_bonus
        {
            get
            {
                return this.flag_presenza_bonusField;
            }
            set
            {
                this.flag_presenza_bonusField = value;
            }
        }

        [XmlElement("bonusDec")]
        public bonusDec[] bonusDec
        {
            get
            {
                return this.bonusDecField;
            }
            set
            {
                this.bonusDecField = value;
            }
        }

        [XmlElement("quoteDec")]
        public quoteDec[] quoteDec
        {
            get
            {
                return this.quoteDecField;
            }
            set
            {
                this.quoteDecField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_M
    {

        private string antepostField;

        private string soglia_quotaField;

        private string distanzaField;

        private string tipo_bonusField;

        private string num_avv_bonusField;

        private string num_fasceField;

        private string sportField;

        private string id_sportField;

        private string filtro_sportField;

        private string flag_presenza_bonusField;

        private object bonusDecField;

        private object quoteDecField;

        private object fasceField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antepost
        {
            get
            {
                return this.antepostField;
            }
            set
            {
                this.antepostField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string distanza
        {
            get
            {
                return this.distanzaField;
            }
            set
            {
                this.distanzaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soglia_quota
        {
            get
            {
                return this.soglia_quotaField;
            }
            set
            {
                this.soglia_quotaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_bonus
        {
            get
            {
                return this.tipo_bonusField;
            }
            set
            {
                this.tipo_bonusField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_avv_bonus
        {
            get
            {
                return this.num_avv_bonusField;
            }
            set
            {
                this.num_avv_bonusField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_fasce
        {
            get
            {
                return this.num_fasceField;
            }
            set
            {
                this.num_fasceField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sport
        {
            get
            {
                return this.sportField;
            }
            set
            {
                this.sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_sport
        {
            get
            {
                return this.id_sportField;
            }
            set
            {
                this.id_sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filtro_sport
        {
            get
            {
                return this.filtro_sportField;
            }
            set
            {
                this.filtro_sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_presenza_bonus
        {
            get
            {
                return this.flag_presenza_bonusField;
            }
            set
            {
                this.flag_presenza_bonusField = value;
            }
        }

        [XmlElement("bonusDec")]
        public object bonusDec
        {
            get
            {
                return this.bonusDecField;
            }
            set
            {
                this.bonusDecField = value;
            }
        }

        [XmlElement("quoteDec")]
        public object quoteDec
        {
            get
            {
                return this.quoteDecField;
            }
            set
            {
                this.quoteDecField = value;
            }
        }

        [XmlElementAttribute("fasce", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object fasce
        {
            get
            {
                return this.fasceField;
            }
            set
            {
                this.fasceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_S
    {

        private string tipo_bonusField;

        private string num_fasceField;

        private string soglia_quotaField;

        private string antepostField;

        private string n_disciplineField;

        private string id_sportField;

        private string flag_presenza_bonusField;

        private object fasceField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_bonus
        {
            get
            {
                return this.tipo_bonusField;
            }
            set
            {
                this.tipo_bonusField = value;
            }
        }


        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_fasce
        {
            get
            {
                return this.num_fasceField;
            }
            set
            {
                this.num_fasceField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soglia_quota
        {
            get
            {
                return this.soglia_quotaField;
            }
            set
            {
                this.soglia_quotaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antepost
        {
            get
            {
                return this.antepostField;
            }
            set
            {
                this.antepostField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_discipline
        {
            get
            {
                return this.n_disciplineField;
            }
            set
            {
                this.n_disciplineField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_sport
        {
            get
            {
                return this.id_sportField;
            }
            set
            {
                this.id_sportField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_presenza_bonus
        {
            get
            {
                return this.flag_presenza_bonusField;
            }
            set
            {
                this.flag_presenza_bonusField = value;
            }
        }

        [XmlElementAttribute("fasce", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object fasce
        {
            get
            {
                return this.fasceField;
            }
            set
            {
                this.fasceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_SFasce
    {

        private System.Collections.Generic.List<object> fascia_0Field;

        [XmlElementAttribute("fascia_0", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.Generic.List<object> fascia_0
        {
            get
            {
                return this.fascia_0Field;
            }
            set
            {
                this.fascia_0Field = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_SFasceFascia_0
    {

        private string min_avvField;

        private string max_avvField;

        private string bonusField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string min_avv
        {
            get
            {
                return this.min_avvField;
            }
            set
            {
                this.min_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string max_avv
        {
            get
            {
                return this.max_avvField;
            }
            set
            {
                this.max_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus
        {
            get
            {
                return this.bonusField;
            }
            set
            {
                this.bonusField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_SFasceFascia_1
    {

        private string min_avvField;

        private string max_avvField;

        private string bonusField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string min_avv
        {
            get
            {
                return this.min_avvField;
            }
            set
            {
                this.min_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string max_avv
        {
            get
            {
                return this.max_avvField;
            }
            set
            {
                this.max_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus
        {
            get
            {
                return this.bonusField;
            }
            set
            {
                this.bonusField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_SFasceFascia_2
    {

        private string min_avvField;

        private string max_avvField;

        private string bonusField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string min_avv
        {
            get
            {
                return this.min_avvField;
            }
            set
            {
                this.min_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string max_avv
        {
            get
            {
                return this.max_avvField;
            }
            set
            {
                this.max_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus
        {
            get
            {
                return this.bonusField;
            }
            set
            {
                this.bonusField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerBONUS_SFasceFascia_3
    {

        private string min_avvField;

        private string max_avvField;

        private string bonusField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string min_avv
        {
            get
            {
                return this.min_avvField;
            }
            set
            {
                this.min_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string max_avv
        {
            get
            {
                return this.max_avvField;
            }
            set
            {
                this.max_avvField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus
        {
            get
            {
                return this.bonusField;
            }
            set
            {
                this.bonusField = value;
            }
        }
    }
    #pragma warning restore 1591
}
