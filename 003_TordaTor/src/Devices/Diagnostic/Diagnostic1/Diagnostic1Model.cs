using System;
using System.Text;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Diagnostic.Diagnostic1
{
    /// <summary>
    /// Classe che mantiene le informazioni relative alle Diagnostica n.1.
    /// </summary>
    public class Diagnostic1Model
    {        
        #region Enum e Classi Annidate

        /// <summary>
        /// Valori possibili per la stato degli alt rilevato sull'Impianto
        /// </summary>
        public enum StatiAltCorrenteEnum : byte
        {
            /// <summary>
            /// The value is cast directly from byte 5 of the data packet. A byte above 6 is kept as
            /// an unnamed enum value and is not rejected.
            /// </summary>
            NonConfigurato = 0, //Caso in cui la centrale, non riconosce alcun dispositivo di sicurezza
            UnoBordo = 1,       //Caso in cui l'ALT corrente è di tipo MonoBordo
            DueBordi = 2,       //Caso in cui l'ALT corrente è di tipo DuaBordi
            Nc = 3,             //Caso in cui l'ALT corrente è un ingresso Norm Chiuso
            No = 4,             //Caso in cui l'ALT corrente è un ingresso Norm. Aperto
            FuoriRange = 5,     //Caso in cui la resistenza sull'alt è out of range
            UnoBordoOse = 6     //Caso in cui l'ALT corrente è di tipo monobordo con osservatore
        }

        /// <summary>
        /// Stato del limitatore di manovra
        /// </summary>
        public enum StatoLimitatoreManovraEnum : byte
        {
            /// <summary>
            /// The value is cast directly from byte 11 of the data packet, so 0 means Ok and values
            /// above 3 stay as unnamed values.
            /// </summary>
            Ok,
            Soglia1,
            Soglia2,
            AllarmeMotore
        }

        public enum Alimentazione
        {
            /// <summary>
            /// This is decoded from bit 0x08 of byte 9: a set bit gives Rete and a clear bit gives
            /// Batteria.
            /// </summary>
            Rete,
            Batteria
        }

        public enum FrequenzaReteEnum
        {
            /// <summary>
            /// This is decoded from bit 0x10 of byte 9: a set bit gives hz50 and a clear bit gives
            /// hz60.
            /// </summary>
            hz50,   //Frequenza di rete 50 Hz
            hz60    //Frequenza di rete 60 Hz
        }

        #endregion

        #region Informazioni e Dati diagnostica 1

        #region Ingressi Centrale

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'IsTastoAux' è significativo.
        /// </summary>
        private bool isIngresso3;

        /// <summary>
        /// Restituisce True se l'ingresso relativo è presente.
        /// </summary>
        public bool IsIngresso3
        {
            get { return isIngresso3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto Aux' è attivo.
        /// </summary>
        private bool ingresso3;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo.
        /// </summary>
        public bool Ingresso3
        {
            get { return ingresso3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'IsTastoAperturaTotale' è significativo.
        /// </summary>
        private bool isIngresso2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo è presente.
        /// </summary>
        public bool IsIngresso2
        {
            get { return isIngresso2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto Apertura Totale' è attivo.
        /// </summary>
        private bool ingresso2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo.
        /// </summary>
        public bool Ingresso2
        {
            get { return ingresso2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto Apertura Pedonale' è significativo.
        /// </summary>
        private bool isIngresso1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo è presente.
        /// </summary>
        public bool IsIngresso1
        {
            get { return isIngresso1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto Apertura Pedonale' è attivo.
        /// </summary>
        private bool ingresso1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo.
        /// </summary>
        public bool Ingresso1
        {
            get { return ingresso1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Alt' è significativo.
        /// </summary>
        private bool isIngressoAlt;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Alt è presente.
        /// </summary>
        public bool IsIngressoAlt
        {
            get { return isIngressoAlt; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Alt' è attivo.
        /// </summary>
        private bool ingressoAlt;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Alt.
        /// </summary>
        public bool IngressoAlt
        {
            get { return ingressoAlt; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Loop1' è significativo.
        /// </summary>
        private bool isIngressoLoop1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Loop1 è presente.
        /// </summary>
        public bool IsIngressoLoop1
        {
            get { return isIngressoLoop1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Loop1' è attivo.
        /// </summary>
        private bool ingressoLoop1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Loop1.
        /// </summary>
        public bool IngressoLoop1
        {
            get { return ingressoLoop1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Loop2' è significativo.
        /// </summary>
        private bool isIngressoLoop2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Loop2 è presente.
        /// </summary>
        public bool IsIngressoLoop2
        {
            get { return isIngressoLoop2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Loop2' è attivo.
        /// </summary>
        private bool ingressoLoop2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Loop2.
        /// </summary>
        public bool IngressoLoop2
        {
            get { return ingressoLoop2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto1' è significativo.
        /// </summary>
        private bool isTasto1;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'ingresso 'Tasto1' è significativo.
        /// </summary>
        public bool IsTasto1
        {
            get { return isTasto1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto 1' è attivo.
        /// </summary>
        private bool tasto1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Tasto1.
        /// </summary>
        public bool Tasto1
        {
            get { return tasto1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto2' è significativo.
        /// </summary>
        private bool isTasto2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Tasto2 è presente.
        /// </summary>
        public bool IsTasto2
        {
            get { return isTasto2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto 2' è attivo.
        /// </summary>
        private bool tasto2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Tasto2.
        /// </summary>
        public bool Tasto2
        {
            get { return tasto2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto3' è significativo.
        /// </summary>
        private bool isTasto3;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Tasto3 è presente.
        /// </summary>
        public bool IsTasto3
        {
            get { return isTasto3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto 3' è attivo.
        /// </summary>
        private bool tasto3;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Tasto3.
        /// </summary>
        public bool Tasto3
        {
            get { return tasto3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'IsTastoStatoDirezione' è significativo.
        /// </summary>
        private bool isTastoStatoDirezione;

        /// <summary>
        /// Restituisce True se l'ingresso relativo alla direzione apri/chiudi è presente.
        /// </summary>
        public bool IsTastoStatoDirezione
        {
            get { return isTastoStatoDirezione; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Tasto SelettoreMotore' è significativo.
        /// </summary>
        private bool isSelettoreMotore;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Selettore Motore è presente.
        /// </summary>
        public bool IsSelettoreMotore
        {
            get { return isSelettoreMotore; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo alla direzione del comando 'Tasto Apri/Chiudi' è attivo.
        /// </summary>
        private bool tastoStatoDirezione;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo alla direzione del comando Tasto Apri/Chiudi.
        /// </summary>
        public bool TastoStatoDirezione
        {
            get { return tastoStatoDirezione; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Selettore Motore' è attivo.
        /// </summary>
        private bool tastoSelettoreMotore;

        public bool TastoSelettoreMotore
        {
            get { return tastoSelettoreMotore; }
        }        

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Taglio Motore M2' è significativo.
        /// </summary>
        private bool isTastoIngressoSbloccoMot2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Taglio Motore M2 è presente.
        /// </summary>
        public bool IsTastoIngressoSbloccoMot2
        {
            get { return isTastoIngressoSbloccoMot2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Taglio Motore M2' è attivo.
        /// </summary>
        private bool tastoIngressoSbloccoMot2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Taglio Motore M2.
        /// </summary>
        public bool TastoIngressoSbloccoMot2
        {
            get { return tastoIngressoSbloccoMot2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Taglio Motore M1' è significativo.
        /// </summary>
        private bool isTastoIngressoSbloccoMot1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Taglio Motore M1 è presente.
        /// </summary>
        public bool IsTastoIngressoSbloccoMot1
        {
            get { return isTastoIngressoSbloccoMot1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'Taglio Motore M1' è attivo.
        /// </summary>
        private bool tastoIngressoSbloccoMot1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo Taglio Motore M1.
        /// </summary>
        public bool TastoIngressoSbloccoMot1
        {
            get { return tastoIngressoSbloccoMot1; }
        }
        
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FccM2' è significativo.
        /// </summary>
        private bool isTastoFccM2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo FccM2 è presente.
        /// </summary>
        public bool IsTastoFccM2
        {
            get { return isTastoFccM2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FccM2' è attivo.
        /// </summary>
        private bool tastoFccM2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo FccM2.
        /// </summary>
        public bool TastoFccM2
        {
            get { return tastoFccM2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FcaM2' è significativo.
        /// </summary>
        private bool isTastoFcaM2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo FcaM2 è presente.
        /// </summary>
        public bool IsTastoFcaM2
        {
            get { return isTastoFcaM2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FcaM2' è attivo.
        /// </summary>
        private bool tastoFcaM2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo FcaM2.
        /// </summary>
        public bool TastoFcaM2
        {
            get { return tastoFcaM2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FcaM1' è significativo.
        /// </summary>
        private bool isTastoFcaM1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo FcaM1 è presente.
        /// </summary>
        public bool IsTastoFcaM1
        {
            get { return isTastoFcaM1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FcaM1' è attivo.
        /// </summary>
        private bool tastoFcaM1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo FcaM1.
        /// </summary>
        public bool TastoFcaM1
        {
            get { return tastoFcaM1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FccM1' è significativo.
        /// </summary>
        private bool isTastoFccM1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo FccM1 è presente.
        /// </summary>
        public bool IsTastoFccM1
        {
            get { return isTastoFccM1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 'FccM1' è attivo.
        /// </summary>
        private bool tastoFccM1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo FccM1.
        /// </summary>
        public bool TastoFccM1
        {
            get { return tastoFccM1; }
        }

        # endregion
        
        #region Encoder

        /// <summary>
        /// Indica se l'ingresso degli encoder assoluti dello scheding M1 è SIGNIFICATIVO.
        /// </summary>
        private bool isEncoderAssolutoM1;

        public bool IsEncoderAssolutoM1
        {
            get { return isEncoderAssolutoM1; }
        }

        /// <summary>
        /// Stato degli encoder assoluti dello scheding M1
        /// </summary>
        private bool encoderAssolutoM1;

        public bool EncoderAssolutoM1
        {
            get { return encoderAssolutoM1; }
        }      

        /// <summary>
        /// Indica se l'ingresso degli encoder assoluti dello scheding M2 è SIGNIFICATIVO.
        /// </summary>
        private bool isEncoderAssolutoM2;

        public bool IsEncoderAssolutoM2
        {
            get { return isEncoderAssolutoM2; }
        } 

        /// <summary>
        /// Stato degli encoder assoluti dello scheding M2.
        /// </summary>
        private bool encoderAssolutoM2;

        public bool EncoderAssolutoM2
        {
            get { return encoderAssolutoM2; }
        }        

        private bool isEncoderIngressoM1;
        
        public bool IsEncoderIngressoM1
        {
          get { return isEncoderIngressoM1; }
        }

        private bool encoderIngressoM1;

        public bool EncoderIngressoM1
        {
          get { return encoderIngressoM1; }
        }

        private bool isEncoderIngressoM2;

        public bool IsEncoderIngressoM2
        {
          get { return isEncoderIngressoM2; }
        }

        private bool encoderIngressoM2;

        public bool EncoderIngressoM2
        {
          get { return encoderIngressoM2; }
        }


        #endregion

        #region StatiMorsetti

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'UscitaVentola' è significativo.
        /// </summary>
        private bool isStatoMorsettiUscitaVentola;

        /// <summary>
        /// Restituisce True se l'uscita relativa UscitaVentola è presente.
        /// </summary>
        public bool IsStatoMorsettiUscitaVentola
        {
            get { return isStatoMorsettiUscitaVentola; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'UscitaVentola' è attivo.
        /// </summary>
        private bool statoMorsettiUscitaVentola;

        /// <summary>
        /// Restituisce lo stato dell'uscita relativa UscitaVentola.
        /// </summary>
        public bool StatoMorsettiUscitaVentola
        {
            get { return statoMorsettiUscitaVentola; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Out3' è significativo.
        /// </summary>
        private bool isStatoMorsettiOut3;

        /// <summary>
        /// Restituisce True se l'uscita relativa alla spia APERTO è presente.
        /// </summary>
        public bool IsStatoMorsettiOut3
        {
            get { return isStatoMorsettiOut3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Out3' è attivo.
        /// </summary>
        private bool statoMorsettiOut3;

        /// <summary>
        /// Restituisce lo stato dell'uscita relativa alla spia APERTO.
        /// </summary>
        public bool StatoMorsettiOut3
        {
            get { return statoMorsettiOut3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Out2' è significativo.
        /// </summary>
        private bool isStatoMorsettiOut2;

        /// <summary>
        /// Restituisce True se l'uscita relativa alla spia CHIUSO è presente.
        /// </summary>
        public bool IsStatoMorsettiOut2
        {
            get { return isStatoMorsettiOut2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Out2' è attivo.
        /// </summary>
        private bool statoMorsettiOut2;

        /// <summary>
        /// Restituisce lo stato dell'uscita relativa alla spia CHIUSO.
        /// </summary>
        public bool StatoMorsettiOut2
        {
            get { return statoMorsettiOut2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Out1' è significativo.
        /// </summary>
        private bool isStatoMorsettiOut1;

        /// <summary>
        /// Restituisce True se l'uscita relativa all'indicazione di anomalia è presente.
        /// </summary>
        public bool IsStatoMorsettiOut1
        {
            get { return isStatoMorsettiOut1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Out1' è attivo.
        /// </summary>
        private bool statoMorsettiOut1;

        /// <summary>
        /// Restituisce lo stato dell'uscita relativa all'indicazione di anomalia.
        /// </summary>
        public bool StatoMorsettiOut1
        {
            get { return statoMorsettiOut1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Uscita Motore M2' è significativo.
        /// </summary>
        private bool isStatoMorsettiUscitaMot2;

        /// <summary>
        /// Restituisce True se l'uscita relativa Uscita Motore M2 è presente.
        /// </summary>
        public bool IsStatoMorsettiUscitaMot2
        {
            get { return isStatoMorsettiUscitaMot2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Uscita Motore M2' è attivo.
        /// </summary>
        private bool statoMorsettiUscitaMot2;

        /// <summary>
        /// Restituisce lo stato dell'uscita relativa Uscita Motore M2.
        /// </summary>
        public bool StatoMorsettiUscitaMot2
        {
            get { return statoMorsettiUscitaMot2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Uscita Motore M1' è significativo.
        /// </summary>
        private bool isStatoMorsettiUscitaMot1;

        /// <summary>
        /// Restituisce True se l'uscita relativa Uscita Motore M1 è presente.
        /// </summary>
        public bool IsStatoMorsettiUscitaMot1
        {
            get { return isStatoMorsettiUscitaMot1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'uscita 'Uscita Motore M1' è attivo.
        /// </summary>
        private bool statoMorsettiUscitaMot1;

        /// <summary>
        /// Restituisce lo stato dell'uscita relativa Uscita Motore M1.
        /// </summary>
        public bool StatoMorsettiUscitaMot1
        {
            get { return statoMorsettiUscitaMot1; }
        }

        #endregion

        #region StatoAltCorrente

        private bool isStatoAltCorrente;

        public bool IsStatoAltCorrente
        {
            get { return isStatoAltCorrente; }
        }

        private StatiAltCorrenteEnum statoAltCorrente;

        public StatiAltCorrenteEnum StatoAltCorrente
        {
            get { return statoAltCorrente; }
        }

        public string StatoAltCorrenteToString
        {
            get
            {
                // The placeholder text is returned when byte 5 of the info packet was zero.
                string returnString = Diagnostic1.Diagnostic1Resources.DatoNonSignificativo;
                if (isStatoAltCorrente)
                {
                    // The resource key is built from the enum name, for example
                    // "StatoAltCorrente_DueBordi". An unnamed value such as 7 gives
                    // "StatoAltCorrente_7", and ResourceManager returns null when no such entry
                    // exists.
                    returnString = Diagnostic1.Diagnostic1Resources.ResourceManager.GetString("StatoAltCorrente_" + statoAltCorrente.ToString());
                }
                return returnString;
            }
        }

        #endregion

        #region Ingressi Ricevitore

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 
        /// 'Ingresso Ricevitore Modo 1 Ch 4' è significativo.
        /// </summary>
        private bool isIngRadioCh4;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Ingresso Ricevitore Modo 1 Ch 4 è presente.
        /// </summary>
        public bool IsIngRadioCh4
        {
            get { return isIngRadioCh4; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngRadioCh4 è attivo.
        /// </summary>
        private bool ingRadioCh4;

        /// <summary>
        /// Restituisce lo stato dell'ingresso radio relativo Ingresso Ricevitore Modo 1 Ch 4.
        /// </summary>
        public bool IngRadioCh4
        {
            get { return ingRadioCh4; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso ingresso Radio Ch 3 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngRadioCh3;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Ingresso Radio Ch 3 è presente.
        /// </summary>
        public bool IsIngRadioCh3
        {
            get { return isIngRadioCh3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso Radio Ch 3 è attivo.
        /// </summary>
        private bool ingRadioCh3;

        /// <summary>
        /// Restituisce lo stato dell'ingresso radio relativo Ingresso IngRadioCh3.
        /// </summary>
        public bool IngRadioCh3
        {
            get { return ingRadioCh3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso Radio Ch 2 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngRadioCh2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Ingresso Radio Ch 2 è presente.
        /// </summary>
        public bool IsIngRadioCh2
        {
            get { return isIngRadioCh2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso Radio Ch 2 è attivo.
        /// </summary>
        private bool ingRadioCh2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso radio relativo IngRadioCh2.
        /// </summary>
        public bool IngRadioCh2
        {
            get { return ingRadioCh2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso Radio Ch 1 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngRadioCh1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Radio Ch 1 è presente.
        /// </summary>
        public bool IsIngRadioCh1
        {
            get { return isIngRadioCh1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso Radio Ch 1 è attivo.
        /// </summary>
        private bool ingRadioCh1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso radio relativo Radio Ch 1.
        /// </summary>
        public bool IngRadioCh1
        {
            get { return ingRadioCh1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso 
        /// 'Ingresso Seriale Modo 1 Ch 4' è significativo.
        /// </summary>
        private bool isIngSerialeModo1Ch4;

        /// <summary>
        /// Restituisce True se l'ingresso relativo Ingresso Seriale Modo 1 Ch 4 è presente.
        /// </summary>
        public bool IsIngSerialeModo1Ch4
        {
            get { return isIngSerialeModo1Ch4; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialCh4 è attivo.
        /// </summary>
        private bool ingSerialeModo1Ch4;

        /// <summary>
        /// Restituisce lo stato dell'ingresso radio relativo Ingresso Seriale Modo 1 Ch 4.
        /// </summary>
        public bool IngSerialeModo1Ch4
        {
            get { return ingSerialeModo1Ch4; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo Ch 3 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngSerialeModo1Ch3;

        /// <summary>
        /// Restituisce True se l'ingresso relativo IngressoSeriale Ch 3 è presente.
        /// </summary>
        public bool IsIngSerialeModo1Ch3
        {
            get { return isIngSerialeModo1Ch3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo Ch 3 è attivo.
        /// </summary>
        private bool ingSerialeModo1Ch3;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo IngressoSerialeModo Ch 3al Ricevitore.
        /// </summary>
        public bool IngSerialeModo1Ch3
        {
            get { return ingSerialeModo1Ch3; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo Ch 2 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngSerialeModo1Ch2;

        /// <summary>
        /// Restituisce True se l'ingresso relativo IngressoSeriale Ch 2 è presente.
        /// </summary>
        public bool IsIngSerialeModo1Ch2
        {
            get { return isIngSerialeModo1Ch2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo Ch 2 è attivo.
        /// </summary>
        private bool ingSerialeModo1Ch2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo IngressoSerialeModo Ch 2al Ricevitore.
        /// </summary>
        public bool IngSerialeModo1Ch2
        {
            get { return ingSerialeModo1Ch2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo Ch 1 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngSerialeModo1Ch1;

        /// <summary>
        /// Restituisce True se l'ingresso relativo IngressoSeriale Ch 1 è presente.
        /// </summary>
        public bool IsIngSerialeModo1Ch1
        {
            get { return isIngSerialeModo1Ch1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo Ch 1 è attivo.
        /// </summary>
        private bool ingSerialeModo1Ch1;

        /// <summary>
        /// Restituisce lo stato dell'ingresso relativo IngressoSerialeModo Ch 1al Ricevitore.
        /// </summary>
        public bool IngSerialeModo1Ch1
        {
            get { return ingSerialeModo1Ch1; }
        }

        /// <summary>
        /// Serve per restituire una stringa contente gli stati degli ingressi: 
        /// Ingresso Seriale Mod 1. In case abbiano lo stato "On"
        /// </summary>
        /// <returns></returns>
        public string IngressoSerialeMod1ToString()
        {
            // Every slot is always joined with a space, even when it is empty. With no channel
            // active the result is three spaces, and with only Ch2 active it is " text  ". The Is*
            // flags are not consulted.
            string tmpIngressiSeriali = "" +
                (IngSerialeModo1Ch1 ? Diagnostic1.Diagnostic1Resources.IngSerialeModo1Ch1 : "") + " " +
                (IngSerialeModo1Ch2 ? Diagnostic1.Diagnostic1Resources.IngSerialeModo1Ch2 : "") + " " +
                (IngSerialeModo1Ch3 ? Diagnostic1.Diagnostic1Resources.IngSerialeModo1Ch3 : "") + " " +
                (IngSerialeModo1Ch4 ? Diagnostic1.Diagnostic1Resources.IngSerialeModo1Ch4 : "");
            return tmpIngressiSeriali;
        }

        #endregion

        #region IngressoSerialeProtocolloModo2

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'ingresso IngressoSerialeModo 2 al 
        /// Ricevitore è significativo.
        /// </summary>
        private bool isIngressoSerialeMod2;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'ingresso IngressoSerialeModo 2 è significativo.
        /// </summary>
        public bool IsIngressoSerialeMod2
        {
            get { return isIngressoSerialeMod2; }
        }

        /// <summary>
        /// Comando ricevuto sull'ingresso IngressoSerialeModo 2.
        /// </summary>
        private CommandsEnum ingressoSerialeMod2;

        /// <summary>
        /// Restituisce lo stato dell'ingresso Seriale Modo 2.
        /// </summary>
        public CommandsEnum IngressoSerialeMod2
        {
            get { return ingressoSerialeMod2; }
        }

        public string IngressoSerialeMod2ToString
        {
            get
            {
                String toReturn = "";

                if (isIngressoSerialeMod2)
                {
                    // This shows the raw numeric command, not its name. For example, byte 8 = 0x12
                    // gives "18".
                    toReturn = "" + (int) ingressoSerialeMod2;
                }
                else
                {
                    // This is returned when byte 8 of the info packet was zero.
                    toReturn = Diagnostic1.Diagnostic1Resources.DatoNonSignificativo;
                }

                return toReturn;
            }
        }

        #endregion
               
        #region Salvataggio e ripristino FOTO

        /// <summary>
        /// Indica se l'impianto ha effettuato un recupero della regolazioni
        /// (Foto) Eeprom
        /// </summary>
        private bool isAttivazioneCmdFoto;

        public bool IsAttivazioneCmdFoto
        {
          get { return isAttivazioneCmdFoto; }
        }

        private bool attivazioneCmdFoto;

        /// <summary>
        /// Se true la centrale ha effettuato un recupero sulla eeprom si Foto 
        /// oppure se false la cennrale sta usano già la foto fatta
        /// precedentemente
        /// </summary>
        public bool AttivazioneCmdFoto
        {
            get { return attivazioneCmdFoto; }
        }

        #endregion

        #region Dati Generali

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo alla frequenza di rete è significativo.
        /// </summary>
        private bool isDatiGenFreqRete;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo alla frequenza di rete è significativo.
        /// </summary>
        public bool IsDatiGenFreqRete
        {
            get { return isDatiGenFreqRete; }
        }

        /// <summary>
        /// Frequenza di rete rilevata dalla centrale.
        /// </summary>
        private FrequenzaReteEnum datiGenFreqRete;

        /// <summary>
        /// Restituisce la frequenza della rete rilevata dalla centrale
        /// </summary>
        public FrequenzaReteEnum DatiGenFreqRete
        {
            get { return datiGenFreqRete; }
        }

        private bool isDatiGenAlimentazione;

        public bool IsDatiGenAlimentazione
        {
            get { return isDatiGenAlimentazione; }
        }

        /// <summary>
        /// Tipologia dell'alimentazione rilevata dalla centrale.
        /// </summary>
        private Alimentazione datiGenAlimentazione;

        /// <summary>
        /// Restituisce la tipologia dell'alimentazione
        /// </summary>
        public Alimentazione DatiGenAlimentazione
        {
            get { return datiGenAlimentazione; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo allo stato di STANDBY è significativo.
        /// </summary>
        private bool isDatiGenStandByOn;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo allo stato di STANDBY è significativo.
        /// </summary>
        public bool IsDatiGenStandByOn
        {
            get { return isDatiGenStandByOn; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo allo stato di STANDBY è attivo.
        /// </summary>
        private bool datiGenStandByOn;

        /// <summary>
        /// Indica se la centrale è andata in standby.
        /// </summary>
        public bool DatiGenStandByOn
        {
            get { return datiGenStandByOn; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo al 'Riscaldamento Motori' è significativo.
        /// </summary>
        private bool isDatiGenRiscaldamentoMotore;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo al 'Riscaldamento Motori' è significativo.
        /// </summary>
        public bool IsDatiGenRiscaldamentoMotore
        {
            get { return isDatiGenRiscaldamentoMotore; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo al 'Riscaldamento Motori' è attivo.
        /// </summary>
        private bool datiGenRiscaldamentoMotore;

        /// <summary>
        /// Indica che la centrale è andata in riscaldamento motori
        /// </summary>
        public bool DatiGenRiscaldamentoMotore
        {
            get { return datiGenRiscaldamentoMotore; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo al parametro 'Corrente in ingresso superiore o inferiore alla soglia' è significativo.
        /// </summary>
        private bool isDatiGenCentraleInTermica;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo al parametro 'Corrente in ingresso superiore o inferiore alla soglia' è significativo.
        /// </summary>
        public bool IsDatiGenCentraleInTermica
        {
            get { return isDatiGenCentraleInTermica; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo al parametro 'Corrente in ingresso superiore o inferiore alla soglia' è attivo.
        /// </summary>
        private bool datiGenCentraleInTermica;

        /// <summary>
        /// Indica se la centrale è in termica.
        /// </summary>
        public bool DatiGenCentraleInTermica
        {
            get { return datiGenCentraleInTermica; }
        }

        #endregion

        #region Memoria Errore

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaMappaM2 è significativo.
        /// </summary>
        private bool isMemoriaErroreMappM2;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaMappaM2 è significativo.
        /// </summary>
        public bool IsMemoriaErroreMappM2
        {
            get { return isMemoriaErroreMappM2; }
        }
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaMappaM2 è attivo.
        /// </summary>
        private bool memoriaErroreMappM2;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria "MAPPA" (optio screen) M2 in Centrale
        /// </summary>
        public bool MemoriaErroreMappM2
        {
            get { return memoriaErroreMappM2; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaMappaM1 è significativo.
        /// </summary>
        private bool isMemoriaErroreMappM1;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaMappaM1 è significativo.
        /// </summary>
        public bool IsMemoriaErroreMappM1
        {
            get { return isMemoriaErroreMappM1; }
        }
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaMappaM1 è attivo.
        /// </summary>
        private bool memoriaErroreMappM1;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria "MAPPA" (optio screen) M1 in Centrale
        /// </summary>
        public bool MemoriaErroreMappM1
        {
            get { return memoriaErroreMappM1; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaRegolazioni è significativo.
        /// </summary>
        private bool isMemoriaErroreRegolazioni;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaRegolazioni è significativo.
        /// </summary>
        public bool IsMemoriaErroreRegolazioni
        {
            get { return isMemoriaErroreRegolazioni; }
        }
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaRegolazioni è attivo.
        /// </summary>
        private bool memoriaErroreRegolazioni;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria delle Regolazioni in Centrale
        /// </summary>
        public bool MemoriaErroreRegolazioni
        {
            get { return memoriaErroreRegolazioni; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaFunzioni è significativo.
        /// </summary>
        private bool isMemoriaErroreFunzioni;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaFunzioni è significativo.
        /// </summary>
        public bool IsMemoriaErroreFunzioni
        {
            get { return isMemoriaErroreFunzioni; }
        }
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaFunzioni è attivo.
        /// </summary>
        private bool memoriaErroreFunzioni;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria delle Funzioni in Centrale
        /// </summary>
        public bool MemoriaErroreFunzioni
        {
            get { return memoriaErroreFunzioni; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaErroreAlt è significativo.
        /// </summary>
        private bool isMemoriaErroreAlt;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaErroreAlt è significativo.
        /// </summary>
        public bool IsMemoriaErroreAlt
        {
            get { return isMemoriaErroreAlt; }
        }
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaErroreAlt è attivo.
        /// </summary>
        private bool memoriaErroreAlt;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria Stato Alt in Centrale
        /// </summary>
        public bool MemoriaErroreAlt
        {
            get { return memoriaErroreAlt; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaErroreBlueBus è significativo.
        /// </summary>
        private bool isMemoriaErroreBlueBus;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaErroreBlueBus è significativo.
        /// </summary>
        public bool IsMemoriaErroreBlueBus
        {
            get { return isMemoriaErroreBlueBus; }
        }
        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaErroreBlueBus è attivo.
        /// </summary>
        private bool memoriaErroreBlueBus;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria BlueBus in Centrale
        /// </summary>
        public bool MemoriaErroreBlueBus     //  Errore EEprom Config BlueBUs
        {
            get { return memoriaErroreBlueBus; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaErroreQuote è significativo.
        /// </summary>
        private bool isMemoriaErroreQuote;

        /// <summary>
        /// Restituisce True se il campo di memoria relativo all'errore MemoriaErroreQuote è significativo.
        /// </summary>
        public bool IsMemoriaErroreQuote
        {
            get { return isMemoriaErroreQuote; }
        }

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo all'errore MemoriaErroreQuote è attivo.
        /// </summary>
        private bool memoriaErroreQuote;

        /// <summary>
        /// Indica la presenza di anomalia della Memoria delle Quote in Centrale
        /// </summary>
        public bool MemoriaErroreQuote
        {
            get { return memoriaErroreQuote; }
        }

        #endregion

        # region Limitatore

        /// <summary>
        /// Viene restituito True se il campo di memoria relativo al limitatore di manovra è significativo.
        /// </summary>
        private bool isStatoLimitatoreManovra;

        public bool IsStatoLimitatoreManovra
        {
            get { return isStatoLimitatoreManovra; }
        }

        /// <summary>
        /// Stato del limitatore di manovra.
        /// </summary>
        private StatoLimitatoreManovraEnum statoLimitatoreManovra;

        /// <summary>
        /// Restituisce lo stato del limitatore di manovra
        /// </summary>
        public StatoLimitatoreManovraEnum StatoLimitatoreManovra
        {
            get { return statoLimitatoreManovra; }
        }

        /// <summary>
        /// Indica se il campo relativo all'allarme1 sovraccarico lampeggiante 
        /// è significativo
        /// </summary>        
        private bool isAllarme1SovraccaricoLampeggiante;
        
        /// <summary>
        /// Indica se il campo relativo all'allarme1 sovraccarico lampeggiante 
        /// è significativo
        /// </summary>        
        public bool IsAllarme1SovraccaricoLampeggiante
        {
          get { return isAllarme1SovraccaricoLampeggiante; }
        }

        /// <summary>
        /// true se il sistema memorizza eventi anomali dovuti al sovraccarico di corrente.
        /// </summary>
        private bool allarme1SovraccaricoLampeggiante;

        /// <summary>
        /// true se il sistema memorizza eventi anomali dovuti al sovraccarico di corrente.
        /// </summary>
        public bool Allarme1SovraccaricoLampeggiante
        {
            get { return allarme1SovraccaricoLampeggiante; }
        } 

        #endregion

        #region Extra Corsa

        /// <summary>
        /// Indica se il campo relativo all'estracorsa basso M1 è significativo.
        /// </summary>
        private bool isExtraCorsaBassoM1;


        /// <summary>
        /// Indica se il campo relativo all' estracorsa basso M1 è significativo.
        /// </summary>        
        public bool IsExtraCorsaBassoM1
        {
            get { return isExtraCorsaBassoM1; }
        }

        /// <summary>
        /// Indica se il campo relativo all'estracorsa alto M1 è significativo.
        /// </summary>
        private bool isExtraCorsaAltoM1;


        /// <summary>
        /// Indica se il campo relativo all' estracorsa alto M1 è significativo.
        /// </summary>        
        public bool IsExtraCorsaAltoM1
        {
            get { return isExtraCorsaAltoM1; }
        }

        /// <summary>
        /// Indica se il campo relativo all'estracorsa basso M2 è significativo.
        /// </summary>
        private bool isExtraCorsaBassoM2;


        /// <summary>
        /// Indica se il campo relativo all' estracorsa basso M2 è significativo.
        /// </summary>        
        public bool IsExtraCorsaBassoM2
        {
            get { return isExtraCorsaBassoM2; }
        }

        /// <summary>
        /// Indica se il campo relativo all'estracorsa alto M2 è significativo.
        /// </summary>
        private bool isExtraCorsaAltoM2;


        /// <summary>
        /// Indica se il campo relativo all' estracorsa alto M2 è significativo.
        /// </summary>        
        public bool IsExtraCorsaAltoM2
        {
            get { return isExtraCorsaAltoM2; }
        }

        /// <summary>
        /// Indica l'intervento dell'extracorsa BASSO M1
        /// </summary>
        private bool extraCorsaBassoM1;

        /// <summary>
        /// Indica l'intervento dell'extracorsa BASSO M1
        /// </summary>
        public bool ExtraCorsaBassoM1
        {
            get { return extraCorsaBassoM1; }
        }

        /// <summary>
        /// Indica l'intervento dell'extracorsa ALTO M1
        /// </summary>
        private bool extraCorsaAltoM1;

        /// <summary>
        /// Indica l'intervento dell'extracorsa ALTO M1
        /// </summary>
        public bool ExtraCorsaAltoM1
        {
            get { return extraCorsaAltoM1; }
        }

        /// <summary>
        /// Indica l'intervento dell'extracorsa BASSO M2
        /// </summary>
        private bool extraCorsaBassoM2;

        /// <summary>
        /// Indica l'intervento dell'extracorsa BASSO M2
        /// </summary>
        public bool ExtraCorsaBassoM2
        {
            get { return extraCorsaBassoM2; }
        }

        /// <summary>
        /// Indica l'intervento dell'extracorsa ALTO M2
        /// </summary>
        private bool extraCorsaAltoM2;

        /// <summary>
        /// Indica l'intervento dell'extracorsa ALTO M2
        /// </summary>
        public bool ExtraCorsaAltoM2
        {
            get { return extraCorsaAltoM2; }
        }

        #endregion

        #region Anomalie

        /// <summary>
        /// These are not set by LoadInfo or LoadData. They are filled only through the public
        /// setters and may be null.
        /// </summary>
        private byte[] anomalies;

        public byte[] Anomalies
        {
            get { return anomalies; }
            set { anomalies = value; }
        }

        private string[] anomaliesToString;

        public string[] AnomaliesToString
        {
            get { return anomaliesToString; }
            set { anomaliesToString = value; }
        }

        #endregion

        #endregion

        #region API

        /// <summary>
        /// Carica il model con il pacchetto informazioni.
        /// </summary>
        /// <param name="diagnostic1Info"></param>
        public void LoadInfo(byte[] diagnostic1Info)
        {
            // This reads fixed offsets 0 to 12, so the packet needs at least 13 bytes. A shorter
            // array throws IndexOutOfRangeException and a null one throws NullReferenceException,
            // and in both cases the fields set before the failing index keep their new values.
            // Each bit in this packet marks whether the same bit in the data packet is
            // significant.
            this.isIngressoAlt = ((diagnostic1Info[0] & 0x01) != 0x00) ? true : false;
            this.isIngresso1 = ((diagnostic1Info[0] & 0x02) != 0x00) ? true : false;
            this.isIngresso2 = ((diagnostic1Info[0] & 0x04) != 0x00) ? true : false;
            this.isIngresso3 = ((diagnostic1Info[0] & 0x08) != 0x00) ? true : false;
            this.isIngressoLoop1 = ((diagnostic1Info[0] & 0x10) != 0x00) ? true : false;
            this.isIngressoLoop2 = ((diagnostic1Info[0] & 0x20) != 0x00) ? true : false;

            this.isTasto1 = ((diagnostic1Info[1] & 0x01) != 0x00) ? true : false;
            this.isTasto2 = ((diagnostic1Info[1] & 0x02) != 0x00) ? true : false;
            this.isTasto3 = ((diagnostic1Info[1] & 0x04) != 0x00) ? true : false;

            this.isTastoStatoDirezione = ((diagnostic1Info[2] & 0x40) != 0x00) ? true : false;
            this.isSelettoreMotore = ((diagnostic1Info[2] & 0x80) != 0x00) ? true : false;
            this.isTastoIngressoSbloccoMot2 = ((diagnostic1Info[2] & 0x20) != 0x00) ? true : false;
            this.isTastoIngressoSbloccoMot1 = ((diagnostic1Info[2] & 0x10) != 0x00) ? true : false;
            this.isTastoFccM2 = ((diagnostic1Info[2] & 0x08) != 0x00) ? true : false;
            this.isTastoFcaM2 = ((diagnostic1Info[2] & 0x04) != 0x00) ? true : false;
            this.isTastoFccM1 = ((diagnostic1Info[2] & 0x02) != 0x00) ? true : false;
            this.isTastoFcaM1 = ((diagnostic1Info[2] & 0x01) != 0x00) ? true : false;            

            this.isEncoderAssolutoM1 = ((diagnostic1Info[3] & 0x01) != 0x00) ? true : false;
            this.isEncoderAssolutoM2 = ((diagnostic1Info[3] & 0x02) != 0x00) ? true : false;
            this.isEncoderIngressoM1 = ((diagnostic1Info[3] & 0x04) != 0x00) ? true : false;
            this.isEncoderIngressoM2 = ((diagnostic1Info[3] & 0x08) != 0x00) ? true : false;


            this.isStatoMorsettiUscitaVentola = ((diagnostic1Info[4] & 0x20) != 0x00) ? true : false;
            this.isStatoMorsettiOut3 = ((diagnostic1Info[4] & 0x10) != 0x00) ? true : false;
            this.isStatoMorsettiOut2 = ((diagnostic1Info[4] & 0x08) != 0x00) ? true : false;
            this.isStatoMorsettiOut1 = ((diagnostic1Info[4] & 0x04) != 0x00) ? true : false;
            this.isStatoMorsettiUscitaMot2 = ((diagnostic1Info[4] & 0x02) != 0x00) ? true : false;
            this.isStatoMorsettiUscitaMot1 = ((diagnostic1Info[4] & 0x01) != 0x00) ? true : false;

            // A whole byte holds an enumerated value here rather than a bit mask. Any non-zero
            // byte marks the current Alt state as significant.
            this.isStatoAltCorrente = (diagnostic1Info[5] != 0) ? true : false;

            this.isIngRadioCh4 = ((diagnostic1Info[6] & 0x08) != 0x00) ? true : false;
            this.isIngRadioCh3 = ((diagnostic1Info[6] & 0x04) != 0x00) ? true : false;
            this.isIngRadioCh2 = ((diagnostic1Info[6] & 0x02) != 0x00) ? true : false;
            this.isIngRadioCh1 = ((diagnostic1Info[6] & 0x01) != 0x00) ? true : false;

            this.isIngSerialeModo1Ch4 = ((diagnostic1Info[7] & 0x08) != 0x00) ? true : false;
            this.isIngSerialeModo1Ch3 = ((diagnostic1Info[7] & 0x04) != 0x00) ? true : false;
            this.isIngSerialeModo1Ch2 = ((diagnostic1Info[7] & 0x02) != 0x00) ? true : false;
            this.isIngSerialeModo1Ch1 = ((diagnostic1Info[7] & 0x01) != 0x00) ? true : false;

            // As with byte 5, any non-zero byte marks the mode-2 serial command as significant.
            this.isIngressoSerialeMod2 = (diagnostic1Info[8] != 0) ? true : false;

            this.isAttivazioneCmdFoto = ((diagnostic1Info[9] & 0x20) != 0x00) ? true : false;
            this.isDatiGenFreqRete = ((diagnostic1Info[9] & 0x10) != 0x00) ? true : false;
            this.isDatiGenAlimentazione = ((diagnostic1Info[9] & 0x08) != 0x00) ? true : false;
            this.isDatiGenStandByOn = ((diagnostic1Info[9] & 0x04) != 0x00) ? true : false;
            this.isDatiGenRiscaldamentoMotore = ((diagnostic1Info[9] & 0x02) != 0x00) ? true : false;
            this.isDatiGenCentraleInTermica = ((diagnostic1Info[9] & 0x01) != 0x00) ? true : false;

            this.isMemoriaErroreMappM2 = ((diagnostic1Info[10] & 0x40) != 0x00) ? true : false;
            this.isMemoriaErroreMappM1 = ((diagnostic1Info[10] & 0x20) != 0x00) ? true : false;
            this.isMemoriaErroreRegolazioni = ((diagnostic1Info[10] & 0x10) != 0x00) ? true : false;
            this.isMemoriaErroreFunzioni = ((diagnostic1Info[10] & 0x08) != 0x00) ? true : false;
            this.isMemoriaErroreAlt = ((diagnostic1Info[10] & 0x04) != 0x00) ? true : false;
            this.isMemoriaErroreBlueBus = ((diagnostic1Info[10] & 0x02) != 0x00) ? true : false;
            this.isMemoriaErroreQuote = ((diagnostic1Info[10] & 0x01) != 0x00) ? true : false;

            // As with byte 5, any non-zero byte marks the limiter state as significant.
            this.isStatoLimitatoreManovra = (diagnostic1Info[11] != 0) ? true : false;

            this.isAllarme1SovraccaricoLampeggiante = ((diagnostic1Info[12] & 0x01) != 0x00) ? true : false;
            // In this packet the over-travel flags sit in the high nibble, 0x10 to 0x80, with bit
            // 0x01 used for the overload alarm.
            this.isExtraCorsaBassoM1 = ((diagnostic1Info[12] & 0x10) != 0x00) ? true : false;
            this.isExtraCorsaAltoM1 = ((diagnostic1Info[12] & 0x20) != 0x00) ? true : false;
            this.isExtraCorsaBassoM2 = ((diagnostic1Info[12] & 0x40) != 0x00) ? true : false;
            this.isExtraCorsaAltoM2 = ((diagnostic1Info[12] & 0x80) != 0x00) ? true : false;
        }    

        /// <summary>
        /// Carica il model con le informazioni ricevute via seriale.
        /// </summary>
        /// <param name="diagnostic1Data"></param>
        public void LoadData(byte[] diagnostic1Data)
        {
            // Ingressi Centrale
            this.ingressoAlt = ((diagnostic1Data[0] & 0x01) != 0x00) ? true : false;
            // Bit positions mirror LoadInfo byte for byte, except where noted in byte 12. This
            // method does not touch any Is* flag, so the validity comes from the last info packet
            // that was loaded.
            this.ingresso1 = ((diagnostic1Data[0] & 0x02) != 0x00) ? true : false;
            this.ingresso2 = ((diagnostic1Data[0] & 0x04) != 0x00) ? true : false;
            this.ingresso3 = ((diagnostic1Data[0] & 0x08) != 0x00) ? true : false;
            this.ingressoLoop1 = ((diagnostic1Data[0] & 0x10) != 0x00) ? true : false;
            this.ingressoLoop2 = ((diagnostic1Data[0] & 0x20) != 0x00) ? true : false;

            // Ingressi Tastiera
            this.tasto1 = ((diagnostic1Data[1] & 0x01) != 0x00) ? true : false;
            this.tasto2 = ((diagnostic1Data[1] & 0x02) != 0x00) ? true : false;
            this.tasto3 = ((diagnostic1Data[1] & 0x04) != 0x00) ? true : false;


            this.tastoStatoDirezione = ((diagnostic1Data[2] & 0x40) != 0x00) ? true : false;
            this.tastoSelettoreMotore = ((diagnostic1Data[2] & 0x80) != 0x00) ? true : false;
            this.tastoIngressoSbloccoMot2 = ((diagnostic1Data[2] & 0x20) != 0x00) ? true : false;
            this.tastoIngressoSbloccoMot1 = ((diagnostic1Data[2] & 0x10) != 0x00) ? true : false;
            this.tastoFccM2 = ((diagnostic1Data[2] & 0x08) != 0x00) ? true : false;
            this.tastoFcaM2 = ((diagnostic1Data[2] & 0x04) != 0x00) ? true : false;
            this.tastoFccM1 = ((diagnostic1Data[2] & 0x02) != 0x00) ? true : false;
            this.tastoFcaM1 = ((diagnostic1Data[2] & 0x01) != 0x00) ? true : false;

            // Encoder
            this.encoderAssolutoM1 = ((diagnostic1Data[3] & 0x01) != 0x00) ? true : false;
            this.encoderAssolutoM2 = ((diagnostic1Data[3] & 0x02) != 0x00) ? true : false;
            this.encoderIngressoM1 = ((diagnostic1Data[3] & 0x04) != 0x00) ? true : false;
            this.encoderIngressoM2 = ((diagnostic1Data[3] & 0x08) != 0x00) ? true : false;

            // Stato Morsetti
            this.statoMorsettiUscitaVentola = ((diagnostic1Data[4] & 0x20) != 0x00) ? true : false;
            this.statoMorsettiOut3 = ((diagnostic1Data[4] & 0x10) != 0x00) ? true : false;
            this.statoMorsettiOut2 = ((diagnostic1Data[4] & 0x08) != 0x00) ? true : false;
            this.statoMorsettiOut1 = ((diagnostic1Data[4] & 0x04) != 0x00) ? true : false;
            this.statoMorsettiUscitaMot2 = ((diagnostic1Data[4] & 0x02) != 0x00) ? true : false;
            this.statoMorsettiUscitaMot1 = ((diagnostic1Data[4] & 0x01) != 0x00) ? true : false;

            // Alt Corrente
            this.statoAltCorrente = (StatiAltCorrenteEnum)diagnostic1Data[5];


            // Ingressi Radio
            this.ingRadioCh4 = ((diagnostic1Data[6] & 0x08) != 0x00) ? true : false;
            this.ingRadioCh3 = ((diagnostic1Data[6] & 0x04) != 0x00) ? true : false;
            this.ingRadioCh2 = ((diagnostic1Data[6] & 0x02) != 0x00) ? true : false;
            this.ingRadioCh1 = ((diagnostic1Data[6] & 0x01) != 0x00) ? true : false;

            // Ingresso Seriale Modo 1
            this.ingSerialeModo1Ch4 = ((diagnostic1Data[7] & 0x08) != 0x00) ? true : false;
            this.ingSerialeModo1Ch3 = ((diagnostic1Data[7] & 0x04) != 0x00) ? true : false;
            this.ingSerialeModo1Ch2 = ((diagnostic1Data[7] & 0x02) != 0x00) ? true : false;
            this.ingSerialeModo1Ch1 = ((diagnostic1Data[7] & 0x01) != 0x00) ? true : false;

            // Ingresso Seriale Modo 2
            this.ingressoSerialeMod2 = (CommandsEnum)diagnostic1Data[8];
            
            // Salvataggio/Ripristino Foto
            this.attivazioneCmdFoto = ((diagnostic1Data[9] & 0x20) != 0x00) ? true : false;            
            // A set bit means 50 Hz. For example, byte 9 = 0x18 decodes to hz50 and Rete.
            this.datiGenFreqRete = ((diagnostic1Data[9] & 0x10) != 0x00) ? FrequenzaReteEnum.hz50 : FrequenzaReteEnum.hz60;
            this.datiGenAlimentazione = ((diagnostic1Data[9] & 0x08) != 0x00) ? Alimentazione.Rete : Alimentazione.Batteria;
            this.datiGenStandByOn = ((diagnostic1Data[9] & 0x04) != 0x00) ? true : false;
            this.datiGenRiscaldamentoMotore = ((diagnostic1Data[9] & 0x02) != 0x00) ? true : false;
            this.datiGenCentraleInTermica = ((diagnostic1Data[9] & 0x01) != 0x00) ? true : false;

            // Memoria Errore
            this.memoriaErroreMappM2 = ((diagnostic1Data[10] & 0x40) != 0x00) ? true : false;
            this.memoriaErroreMappM1 = ((diagnostic1Data[10] & 0x20) != 0x00) ? true : false;
            this.memoriaErroreRegolazioni = ((diagnostic1Data[10] & 0x10) != 0x00) ? true : false;
            this.memoriaErroreFunzioni = ((diagnostic1Data[10] & 0x08) != 0x00) ? true : false;
            this.memoriaErroreAlt = ((diagnostic1Data[10] & 0x04) != 0x00) ? true : false;
            this.memoriaErroreBlueBus = ((diagnostic1Data[10] & 0x02) != 0x00) ? true : false;
            this.memoriaErroreQuote = ((diagnostic1Data[10] & 0x01) != 0x00) ? true : false;

            // Limitatore            
            this.statoLimitatoreManovra = (StatoLimitatoreManovraEnum)diagnostic1Data[11];

            // Allarme 1 Sovraccarico
            this.allarme1SovraccaricoLampeggiante = ((diagnostic1Data[12] & 0x01) != 0x00) ? true : false;            

            // ExtraCorsa
            this.extraCorsaBassoM1 = ((diagnostic1Data[12] & 0x02) != 0x00) ? true : false;
            // Here the over-travel states are read from bits 0x02 to 0x10 of byte 12, while
            // LoadInfo reads their validity flags from bits 0x10 to 0x80.
            this.extraCorsaAltoM1 = ((diagnostic1Data[12] & 0x04) != 0x00) ? true : false;
            this.extraCorsaBassoM2 = ((diagnostic1Data[12] & 0x08) != 0x00) ? true : false;
            this.extraCorsaAltoM2 = ((diagnostic1Data[12] & 0x10) != 0x00) ? true : false;
        }

        #endregion
    }
}
