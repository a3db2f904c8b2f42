namespace TordaTor.Devices.Diagnostic.BlueBus {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca delle stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DiagnosticBluebusResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DiagnosticBluebusResources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TordaTor.Devices.Diagnostic.BlueBus.DiagnosticBluebusResources", typeof(DiagnosticBluebusResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno.
        /// </summary>
        internal static string BUS_TXT_NONE {
            get {
                return ResourceManager.GetString("BUS_TXT_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a corto circuito in uscita.
        /// </summary>
        internal static string BUS_TXT_SHORTCIRCUIT {
            get {
                return ResourceManager.GetString("BUS_TXT_SHORTCIRCUIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap dev_disabled {
            get {
                object obj = ResourceManager.GetObject("dev_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap dev_ko {
            get {
                object obj = ResourceManager.GetObject("dev_ko", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap dev_ok {
            get {
                object obj = ResourceManager.GetObject("dev_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap dev_on {
            get {
                object obj = ResourceManager.GetObject("dev_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a assente.
        /// </summary>
        internal static string DEVICE_TXT_ABSENT {
            get {
                return ResourceManager.GetString("DEVICE_TXT_ABSENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a errore.
        /// </summary>
        internal static string DEVICE_TXT_ERROR {
            get {
                return ResourceManager.GetString("DEVICE_TXT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a blocco di sicurezza.
        /// </summary>
        internal static string DEVICE_TXT_LOCKREQUEST {
            get {
                return ResourceManager.GetString("DEVICE_TXT_LOCKREQUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno.
        /// </summary>
        internal static string DEVICE_TXT_NONE {
            get {
                return ResourceManager.GetString("DEVICE_TXT_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a spento.
        /// </summary>
        internal static string DEVICE_TXT_OFF {
            get {
                return ResourceManager.GetString("DEVICE_TXT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a acceso.
        /// </summary>
        internal static string DEVICE_TXT_ON {
            get {
                return ResourceManager.GetString("DEVICE_TXT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a standby.
        /// </summary>
        internal static string DEVICE_TXT_STANDBY {
            get {
                return ResourceManager.GetString("DEVICE_TXT_STANDBY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a richiesta sblocco.
        /// </summary>
        internal static string DEVICE_TXT_UNLOCKREQUEST {
            get {
                return ResourceManager.GetString("DEVICE_TXT_UNLOCKREQUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap ENGINE_RUNNING {
            get {
                object obj = ResourceManager.GetObject("ENGINE_RUNNING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap ENGINE_STOPPED {
            get {
                object obj = ResourceManager.GetObject("ENGINE_STOPPED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a spento.
        /// </summary>
        internal static string ENGINE_TXT_OFF {
            get {
                return ResourceManager.GetString("ENGINE_TXT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a acceso.
        /// </summary>
        internal static string ENGINE_TXT_ON {
            get {
                return ResourceManager.GetString("ENGINE_TXT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a costa on.
        /// </summary>
        internal static string FOTO_TXT_COSTAON {
            get {
                return ResourceManager.GetString("FOTO_TXT_COSTAON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a fotocellula e costa on.
        /// </summary>
        internal static string FOTO_TXT_FOTOCOSTAON {
            get {
                return ResourceManager.GetString("FOTO_TXT_FOTOCOSTAON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a fotocellula on.
        /// </summary>
        internal static string FOTO_TXT_FOTOON {
            get {
                return ResourceManager.GetString("FOTO_TXT_FOTOON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Test fotocellula in errore.
        /// </summary>
        internal static string FOTO_TXT_FOTOTESTERROR {
            get {
                return ResourceManager.GetString("FOTO_TXT_FOTOTESTERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a on.
        /// </summary>
        internal static string FOTO_TXT_ON {
            get {
                return ResourceManager.GetString("FOTO_TXT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rx_off.
        /// </summary>
        internal static string FOTO_TXT_RX_OFF {
            get {
                return ResourceManager.GetString("FOTO_TXT_RX_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tx_off.
        /// </summary>
        internal static string FOTO_TXT_TX_OFF {
            get {
                return ResourceManager.GetString("FOTO_TXT_TX_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap GATE_CLOSED {
            get {
                object obj = ResourceManager.GetObject("GATE_CLOSED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap GATE_MOVING {
            get {
                object obj = ResourceManager.GetObject("GATE_MOVING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap GATE_OPENED {
            get {
                object obj = ResourceManager.GetObject("GATE_OPENED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap GATE_STOPPED {
            get {
                object obj = ResourceManager.GetObject("GATE_STOPPED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a bloccato.
        /// </summary>
        internal static string GATE_TXT_BLOCKED {
            get {
                return ResourceManager.GetString("GATE_TXT_BLOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a chiuso.
        /// </summary>
        internal static string GATE_TXT_Closed {
            get {
                return ResourceManager.GetString("GATE_TXT_Closed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno.
        /// </summary>
        internal static string GATE_TXT_NONE {
            get {
                return ResourceManager.GetString("GATE_TXT_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a chiusura in atto.
        /// </summary>
        internal static string GATE_TXT_OnClosing {
            get {
                return ResourceManager.GetString("GATE_TXT_OnClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a apertura in atto.
        /// </summary>
        internal static string GATE_TXT_OnOpening {
            get {
                return ResourceManager.GetString("GATE_TXT_OnOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a aperto.
        /// </summary>
        internal static string GATE_TXT_Opened {
            get {
                return ResourceManager.GetString("GATE_TXT_Opened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a fermo.
        /// </summary>
        internal static string GATE_TXT_STOPPED {
            get {
                return ResourceManager.GetString("GATE_TXT_STOPPED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a semaforo chiude.
        /// </summary>
        internal static string InputsSemaphoreEnum_Close {
            get {
                return ResourceManager.GetString("InputsSemaphoreEnum_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno, semaforo spento.
        /// </summary>
        internal static string InputsSemaphoreEnum_None {
            get {
                return ResourceManager.GetString("InputsSemaphoreEnum_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a semaforo apre.
        /// </summary>
        internal static string InputsSemaphoreEnum_Open {
            get {
                return ResourceManager.GetString("InputsSemaphoreEnum_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a semaforo apre parzialmente.
        /// </summary>
        internal static string InputsSemaphoreEnum_OpenPartial {
            get {
                return ResourceManager.GetString("InputsSemaphoreEnum_OpenPartial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a semaforo passo-passo.
        /// </summary>
        internal static string InputsSemaphoreEnum_StepByStep {
            get {
                return ResourceManager.GetString("InputsSemaphoreEnum_StepByStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a semaforo stop.
        /// </summary>
        internal static string InputsSemaphoreEnum_Stop {
            get {
                return ResourceManager.GetString("InputsSemaphoreEnum_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a chiude.
        /// </summary>
        internal static string KEYB_TXT_Close {
            get {
                return ResourceManager.GetString("KEYB_TXT_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno.
        /// </summary>
        internal static string KEYB_TXT_None {
            get {
                return ResourceManager.GetString("KEYB_TXT_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a apre.
        /// </summary>
        internal static string KEYB_TXT_Open {
            get {
                return ResourceManager.GetString("KEYB_TXT_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a apre parziale.
        /// </summary>
        internal static string KEYB_TXT_OpenPartial {
            get {
                return ResourceManager.GetString("KEYB_TXT_OpenPartial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a passo-passo.
        /// </summary>
        internal static string KEYB_TXT_StepByStep {
            get {
                return ResourceManager.GetString("KEYB_TXT_StepByStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a passo-passo luci.
        /// </summary>
        internal static string KEYB_TXT_StepByStepLights {
            get {
                return ResourceManager.GetString("KEYB_TXT_StepByStepLights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a stop.
        /// </summary>
        internal static string KEYB_TXT_Stop {
            get {
                return ResourceManager.GetString("KEYB_TXT_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno.
        /// </summary>
        internal static string LOCK_TXT_NONE {
            get {
                return ResourceManager.GetString("LOCK_TXT_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a dispositivi disomogenei.
        /// </summary>
        internal static string MEMORY_TXT_DIFFERENTDEVICES {
            get {
                return ResourceManager.GetString("MEMORY_TXT_DIFFERENTDEVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a errore di trasmissione.
        /// </summary>
        internal static string MEMORY_TXT_ERROR {
            get {
                return ResourceManager.GetString("MEMORY_TXT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a metodo errato.
        /// </summary>
        internal static string MEMORY_TXT_NONE {
            get {
                return ResourceManager.GetString("MEMORY_TXT_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a non inizializzata.
        /// </summary>
        internal static string MEMORY_TXT_NOTINITIALIZAED {
            get {
                return ResourceManager.GetString("MEMORY_TXT_NOTINITIALIZAED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a verde lampeggiante veloce.
        /// </summary>
        internal static string OutputsSemaphoreEnum_GreenBlinkingQuick {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_GreenBlinkingQuick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a verde lampeggiante lento.
        /// </summary>
        internal static string OutputsSemaphoreEnum_GreenBlinkingSlow {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_GreenBlinkingSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a verde acceso.
        /// </summary>
        internal static string OutputsSemaphoreEnum_GreenOn {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_GreenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno, semaforo spento.
        /// </summary>
        internal static string OutputsSemaphoreEnum_None {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a rosso lampeggiante veloce.
        /// </summary>
        internal static string OutputsSemaphoreEnum_RedBlinkingQuick {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_RedBlinkingQuick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a rosso lampeggiante lento.
        /// </summary>
        internal static string OutputsSemaphoreEnum_RedBlinkingSlow {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_RedBlinkingSlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a rosso acceso.
        /// </summary>
        internal static string OutputsSemaphoreEnum_RedOn {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_RedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a rosso e verde accesi.
        /// </summary>
        internal static string OutputsSemaphoreEnum_RedOnAndGreenOn {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_RedOnAndGreenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a rosso acceso e verde lampeggiante.
        /// </summary>
        internal static string OutputsSemaphoreEnum_RedPlusGreenBlinking {
            get {
                return ResourceManager.GetString("OutputsSemaphoreEnum_RedPlusGreenBlinking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a anomalia su operatore amperometrico in corso.
        /// </summary>
        internal static string SLAVE_TXT_AmperometricOnWork {
            get {
                return ResourceManager.GetString("SLAVE_TXT_AmperometricOnWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a anomalie rilevate.
        /// </summary>
        internal static string SLAVE_TXT_AnomaliesDetected {
            get {
                return ResourceManager.GetString("SLAVE_TXT_AnomaliesDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a chiudi.
        /// </summary>
        internal static string SLAVE_TXT_Close {
            get {
                return ResourceManager.GetString("SLAVE_TXT_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a input di stop aperto e in anomalia rilevata.
        /// </summary>
        internal static string SLAVE_TXT_InputStopKO {
            get {
                return ResourceManager.GetString("SLAVE_TXT_InputStopKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a anomalia su finecorsa di chiusura.
        /// </summary>
        internal static string SLAVE_TXT_LimitSwitchClosedKO {
            get {
                return ResourceManager.GetString("SLAVE_TXT_LimitSwitchClosedKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a anomalia su finecorsa di apertura.
        /// </summary>
        internal static string SLAVE_TXT_LimitSwitchOpenedKO {
            get {
                return ResourceManager.GetString("SLAVE_TXT_LimitSwitchOpenedKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a nessuno.
        /// </summary>
        internal static string SLAVE_TXT_None {
            get {
                return ResourceManager.GetString("SLAVE_TXT_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a su comando di chiusura.
        /// </summary>
        internal static string SLAVE_TXT_OnClosing {
            get {
                return ResourceManager.GetString("SLAVE_TXT_OnClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a su comando di apertura.
        /// </summary>
        internal static string SLAVE_TXT_OnOpening {
            get {
                return ResourceManager.GetString("SLAVE_TXT_OnOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a apri.
        /// </summary>
        internal static string SLAVE_TXT_Open {
            get {
                return ResourceManager.GetString("SLAVE_TXT_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a apri o chiudi da qualsiasi posizione.
        /// </summary>
        internal static string SLAVE_TXT_OpenOrCloseWhatever {
            get {
                return ResourceManager.GetString("SLAVE_TXT_OpenOrCloseWhatever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a pre-lampeggio su chiusura.
        /// </summary>
        internal static string SLAVE_TXT_PreBlinkOnClosing {
            get {
                return ResourceManager.GetString("SLAVE_TXT_PreBlinkOnClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a pre-lampeggio su apertura.
        /// </summary>
        internal static string SLAVE_TXT_PreBlinkOnOpening {
            get {
                return ResourceManager.GetString("SLAVE_TXT_PreBlinkOnOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a in attesa di attesa diagnostica sicurezze.
        /// </summary>
        internal static string SLAVE_TXT_RequestAnomaliesWithEnablingDiagnostic {
            get {
                return ResourceManager.GetString("SLAVE_TXT_RequestAnomaliesWithEnablingDiagnostic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a in attesa di diagnostica anomalie.
        /// </summary>
        internal static string SLAVE_TXT_RequestAnomaliesWithoutEnablingDiagnostic {
            get {
                return ResourceManager.GetString("SLAVE_TXT_RequestAnomaliesWithoutEnablingDiagnostic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a stop e inversione di stato.
        /// </summary>
        internal static string SLAVE_TXT_StopAndReverse {
            get {
                return ResourceManager.GetString("SLAVE_TXT_StopAndReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a dispositivo assente.
        /// </summary>
        internal static string SLAVE_TXT_Stopped {
            get {
                return ResourceManager.GetString("SLAVE_TXT_Stopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a bluebus.
        /// </summary>
        internal static string STANDBY_TXT_BUS {
            get {
                return ResourceManager.GetString("STANDBY_TXT_BUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a fotocellule.
        /// </summary>
        internal static string STANDBY_TXT_FOTOCELLULE {
            get {
                return ResourceManager.GetString("STANDBY_TXT_FOTOCELLULE", resourceCulture);
            }
        }
    }
}
