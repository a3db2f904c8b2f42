namespace TordaTor.Devices.Diagnostic.BlueBus {
    public class DiagnosticBlueBusModel {
        private const int BUS_IO_0 = 0;
        private const int BUS_IO_1 = 1;
        private const int DIS_PRE_0 = 2;
        private const int DIS_PRE_1 = 3;
        private const int DIS_PRE_2 = 4;
        private const int DIS_PRE_3 = 5;
        private const int DIS_KO_0 = 6;
        private const int DIS_KO_1 = 7;
        private const int DIS_KO_2 = 8;
        private const int DIS_KO_3 = 9;
        private const int FOTO_TEMP = 10;
        private const int FOTO_DATI_0 = 11;
        private const int CANC_DATI_1 = 12;
        private const int SEM0_DATI_2 = 13;
        private const int SEM1_DATI_3 = 14;
        private const int ELSE_DATI_4 = 15;
        private const int MS_IN_B = 16;
        private const int MS_OUT_B = 17;
        private const int REG_FOTO_0 = 19;
        private const int REG_FOTO_1 = 20;
        private const int REG_CMD_0 = 21;
        private const int REG_CMD_1 = 22;
        private const int REG_CMD_2 = 23;
        private const int REG_CMD_3 = 24;
        private const int REG_SEM_0 = 25;
        private const int REG_SEM_1 = 26;

        private const byte bit0 = 1;
        private const byte bit1 = 2;
        private const byte bit2 = 4;
        private const byte bit3 = 8;
        private const byte bit4 = 16;
        private const byte bit5 = 32;
        private const byte bit6 = 64;
        private const byte bit7 = 128;

        /// <summary>
        /// Register BUS_I/O: Information primarily of the slave.
        /// </summary>
        public strBusIO BusIO;
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto Foto;    // Photocell PH1
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto FotoII;  // Photocell PH1II
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto Foto1;   // Photocell PH2
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto Foto1II;  // Photocell PH2II
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto Foto2;   // Photocell PH3
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto Foto2II;  // Photocell PH3II
        /// <summary>
        /// Field register DIS_PRE_0: Inserted devices;
        /// Field register DIS_KO_0: Malfunctioning devices;
        /// Field register FOTO_TEMP: Current failures;
        /// Field register FOTO_DATI_0: Exceptions related to devices;
        /// Field register REG_FOTO_0: Events happened.
        /// </summary>
        public strFoto Foto3;   // Photocell PH4

        /// <summary>
        /// Field register DIS_PRE_1: Inserted devices;
        /// Field register DIS_KO_1: Malfunctioning devices;
        /// Field register REG_FOTO_1: Events happened.
        /// </summary>
        public strMofbw Mofbw1;
        /// <summary>
        /// Field register DIS_PRE_1: Inserted devices;
        /// Field register DIS_KO_1: Malfunctioning devices;
        /// Field register REG_FOTO_1: Events happened.
        /// </summary>
        public strMofbw Mofbw2;
        /// <summary>
        /// Field register DIS_PRE_1: Inserted devices;
        /// Field register DIS_KO_1: Malfunctioning devices;
        /// Field register REG_FOTO_1: Events happened.
        /// </summary>
        public strMofbw Mofbw3;
        /// <summary>
        /// Field register DIS_PRE_1: Inserted devices;
        /// Field register DIS_KO_1: Malfunctioning devices;
        /// Field register REG_FOTO_1: Events happened.
        /// </summary>
        public strMofbw Mofbw4;
        /// <summary>
        /// Field register DIS_PRE_2: Inserted devices;
        /// Field register DIS_KO_2: Malfunctioning devices;
        /// Field register CANC_DATI_1: Exceptions related to devices;
        /// Field register REG_CMD_0: Events happened.
        /// </summary>
        public strFotoApri FotoApri;
        /// <summary>
        /// Field register DIS_PRE_2: Inserted devices;
        /// Field register DIS_KO_2: Malfunctioning devices;
        /// Field register CANC_DATI_1: Exceptions related to devices;
        /// Field register REG_CMD_0: Events happened.
        /// </summary>
        public strFotoApri FotoApriII;

        /// <summary>
        /// Field register DIS_PRE_2: Inserted devices;
        /// Field register DIS_KO_2: Malfunctioning devices;
        /// Field register REG_CMD_0: Events happened.
        /// </summary>
        public strCommandDevice Cmd1;
        /// <summary>
        /// Field register DIS_PRE_2: Inserted devices;
        /// Field register DIS_KO_2: Malfunctioning devices;
        /// Field register REG_CMD_1: Events happened.
        /// </summary>
        public strCommandDevice Cmd2;
        /// <summary>
        /// Field register DIS_PRE_2: Inserted devices;
        /// Field register DIS_KO_2: Malfunctioning devices;
        /// Field register REG_CMD_2: Events happened.
        /// </summary>
        public strCommandDevice Cmd3;
        /// <summary>
        /// Field register DIS_PRE_2: Inserted devices;
        /// Field register DIS_KO_2: Malfunctioning devices;
        /// Field register REG_CMD_3: Events happened.
        /// </summary>
        public strCommandDevice Cmd4;

        /// <summary>
        /// Field register DIS_PRE_3: Inserted devices;
        /// Field register DIS_KO_3: Malfunctioning devices;
        /// Field register SEM0_DATI_2: Read Output command.
        /// Field register REG_SEM_0: Event happened.
        /// </summary>
        public strSemaphore Semaphore1;
        /// <summary>
        /// Field register DIS_PRE_3: Inserted devices;
        /// Field register DIS_KO_3: Malfunctioning devices;
        /// Field register SEM1_DATI_3: Read Output command.
        /// Field register REG_SEM_1: Event happened.
        /// </summary>
        public strSemaphore Semaphore2;

        /// <summary>
        /// Field register CANC_DATI_1: Exceptions related to the device.
        /// </summary>
        public strGate Gate;

        /// <summary>
        /// Field register DIS_PRE_1: Inserted devices;
        /// Field register DIS_KO_1: Malfunctioning devices;
        /// Field register BUS_I/O: Information regarding the slave (MS-IN-B; MS-OUT-B);
        /// Field register REG_CMD_1: Event happened.
        /// </summary>
        public strSlave Slave;

        /// <summary>
        /// Field register ELSE_DATI_4: Exceptions related to the device;
        /// Field register DIS_KO_3: Troubled device;
        /// Field register REG_CMD_3: Event happened;
        /// Field register DIS_PRE_3: Inserted device.
        /// </summary>
        public strOptionalDevice CourtesyLight;
        /// <summary>
        /// Field register ELSE_DATI_4: Exceptions related to the device;
        /// Field register DIS_KO_3: Troubled device;
        /// Field register REG_SEM_0: Event happened;
        /// Field register DIS_PRE_3: Inserted device.
        /// </summary>
        public strOptionalDevice ElectricLock;
        /// <summary>
        /// Field register ELSE_DATI_4: Exceptions related to the device;
        /// Field register DIS_KO_3: Troubled device;
        /// Field register REG_CMD_3: Event happened;
        /// Field register DIS_PRE_3: Inserted device.
        /// </summary>
        public strOptionalDevice Buzzer;
        /// <summary>
        /// Field register ELSE_DATI_4: Exceptions related to the device;
        /// Field register DIS_KO_3: Troubled device;
        /// Field register REG_SEM_0: Event happened;
        /// Field register DIS_PRE_3: Inserted device.
        /// </summary>
        public strOptionalDevice Sucker;

        /// <summary>
        /// Field register ELSE_DATI_4: The gate motor is running.
        /// </summary>
        public bool MotorRunning;
        /// <summary>
        /// Field register REG_FOTO_0: Error on addressing mini-safety devices.
        /// </summary>
        public bool ErrorOnAddressingSafetyDevices;
        /// <summary>
        /// Field register CANC_DATI_1: Stand-by with transmission off.
        /// </summary>
        public bool StandByTxOFF;

        public byte[] diagnosticBlueBusData;

        public void LoadInfo(byte[] diagnosticBlueBusInfo) {}

        public void LoadData(byte[] diagnosticBlueBusData) {
            // The array is kept by reference, not copied, so later changes by the caller show
            // through this field. The frame must hold at least 27 bytes, since the highest index
            // read is REG_SEM_1 = 26; a shorter array throws IndexOutOfRangeException partway
            // through, leaving some fields set from this frame and the rest from the previous one.
            this.diagnosticBlueBusData = diagnosticBlueBusData;
            /* ***** 1) Field register BUS_I/O ***** */
            BusIO.AutomationLock =                  (diagnosticBlueBusData[BUS_IO_0] & 128) != 0;
            BusIO.AutomationUnlock =                (diagnosticBlueBusData[BUS_IO_0] & 64) != 0;
            BusIO.AbortOnSave =                     (diagnosticBlueBusData[BUS_IO_0] & 32) != 0;
            BusIO.FototestEnd =                     (diagnosticBlueBusData[BUS_IO_0] & 16) != 0;
            BusIO.FototestStart =                   (diagnosticBlueBusData[BUS_IO_0] & 8) != 0;
            BusIO.FototestOnOpen =                  (diagnosticBlueBusData[BUS_IO_0] & 4) != 0;
            BusIO.MasterSlaveReadyCmd =             (diagnosticBlueBusData[BUS_IO_0] & 2) != 0;
            BusIO.Safety =                          (diagnosticBlueBusData[BUS_IO_0] & 1) != 0;
            BusIO.BusCC =                           (diagnosticBlueBusData[BUS_IO_1] & 128) != 0;
            BusIO.T32ms =                           (diagnosticBlueBusData[BUS_IO_1] & 64) != 0;
            BusIO.SlaveScanCompleted =              (diagnosticBlueBusData[BUS_IO_1] & 32) != 0;
            BusIO.StandBy =                         (diagnosticBlueBusData[BUS_IO_1] & 16) != 0;
            BusIO.MemoryDevicesDifferFromBusDevices = (diagnosticBlueBusData[BUS_IO_1] & 8) != 0;
            BusIO.MemoryError =                     (diagnosticBlueBusData[BUS_IO_1] & 4) != 0;
            BusIO.MemoryNotInizialized =            (diagnosticBlueBusData[BUS_IO_1] & 2) != 0;
            BusIO.SeekDevicesInProgress =           (diagnosticBlueBusData[BUS_IO_1] & 1) != 0;  

            /* ***** 2) Field register DIS_PRE_0 ***** */
            Foto.IsPresent =                        (diagnosticBlueBusData[DIS_PRE_0] & 1) != 0;
            Foto.NotResponding =                    (diagnosticBlueBusData[DIS_KO_0] & 1) != 0;
            // A fototest failure is reported only when FototestStart in BUS_IO_0 is clear, so the
            // BusIO block must be decoded before this line; moving it later would test the value
            // left over from the previous frame.
            Foto.FototestFailed =                   ((diagnosticBlueBusData[FOTO_TEMP] & 1) != 0) && !BusIO.FototestStart;
            Foto.InfraredOutON =                    (diagnosticBlueBusData[FOTO_DATI_0] & 1) != 0;
            Foto.InfraredInON =                     (diagnosticBlueBusData[REG_FOTO_0] & 1) != 0;
            FotoII.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_0] & 2) != 0;
            FotoII.NotResponding =                  (diagnosticBlueBusData[DIS_KO_0] & 2) != 0;
            FotoII.FototestFailed =                 ((diagnosticBlueBusData[FOTO_TEMP] & 2) != 0) && !BusIO.FototestStart;
            FotoII.InfraredOutON =                  (diagnosticBlueBusData[FOTO_DATI_0] & 2) != 0;
            FotoII.InfraredInON =                   (diagnosticBlueBusData[REG_FOTO_0] & 2) != 0;
            Foto1.IsPresent =                       (diagnosticBlueBusData[DIS_PRE_0] & 4) != 0;
            Foto1.NotResponding =                   (diagnosticBlueBusData[DIS_KO_0] & 4) != 0;
            Foto1.FototestFailed =                  ((diagnosticBlueBusData[FOTO_TEMP] & 4) != 0) && !BusIO.FototestStart;
            Foto1.InfraredOutON =                   (diagnosticBlueBusData[FOTO_DATI_0] & 4) != 0;
            Foto1.InfraredInON =                    (diagnosticBlueBusData[REG_FOTO_0] & 4) != 0;
            Foto1II.IsPresent =                     (diagnosticBlueBusData[DIS_PRE_0] & 8) != 0;
            Foto1II.NotResponding =                 (diagnosticBlueBusData[DIS_KO_0] & 8) != 0;
            Foto1II.FototestFailed =                ((diagnosticBlueBusData[FOTO_TEMP] & 8) != 0) && !BusIO.FototestStart;
            Foto1II.InfraredOutON =                 (diagnosticBlueBusData[FOTO_DATI_0] & 8) != 0;
            Foto1II.InfraredInON =                  (diagnosticBlueBusData[REG_FOTO_0] & 8) != 0;
            Foto2.IsPresent =                       (diagnosticBlueBusData[DIS_PRE_0] & 16) != 0;
            Foto2.NotResponding =                   (diagnosticBlueBusData[DIS_KO_0] & 16) != 0;
            Foto2.FototestFailed =                  ((diagnosticBlueBusData[FOTO_TEMP] & 16) != 0) && !BusIO.FototestStart;
            Foto2.InfraredOutON =                   (diagnosticBlueBusData[FOTO_DATI_0] & 16) != 0;
            Foto2.InfraredInON =                    (diagnosticBlueBusData[REG_FOTO_0] & 16) != 0;
            // Bit 64 of each photocell register belongs to Foto2II and bit 32 to Foto3, so the bit
            // order here does not follow the field order; keep this pairing when adding or moving
            // devices.
            Foto2II.IsPresent =                     (diagnosticBlueBusData[DIS_PRE_0] & 64) != 0;
            Foto2II.NotResponding =                 (diagnosticBlueBusData[DIS_KO_0] & 64) != 0;
            Foto2II.FototestFailed =                ((diagnosticBlueBusData[FOTO_TEMP] & 64) != 0) && !BusIO.FototestStart;
            Foto2II.InfraredOutON =                 (diagnosticBlueBusData[FOTO_DATI_0] & 64) != 0;
            Foto2II.InfraredInON =                  (diagnosticBlueBusData[REG_FOTO_0] & 64) != 0;
            Foto3.IsPresent =                       (diagnosticBlueBusData[DIS_PRE_0] & 32) != 0;
            Foto3.NotResponding =                   (diagnosticBlueBusData[DIS_KO_0] & 32) != 0;
            Foto3.FototestFailed =                  ((diagnosticBlueBusData[FOTO_TEMP] & 32) != 0) && !BusIO.FototestStart;
            Foto3.InfraredOutON =                   (diagnosticBlueBusData[FOTO_DATI_0] & 32) != 0;
            Foto3.InfraredInON =                    (diagnosticBlueBusData[REG_FOTO_0] & 32) != 0;

            /* ***** 3) Field register DIS_PRE_1 ***** */
            Mofbw1.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_1] & 1) != 0;
            Mofbw1.NotResponding =                  (diagnosticBlueBusData[DIS_KO_1] & 1) != 0;
            // Each of the four units uses two adjacent bits of REG_FOTO_1, the higher one for
            // CostaON and the lower for FotoON: unit 1 uses bits 2 and 1, unit 2 uses 8 and 4,
            // unit 3 uses 32 and 16, unit 4 uses 128 and 64.
            Mofbw1.CostaON =                        (diagnosticBlueBusData[REG_FOTO_1] & 2) != 0;
            Mofbw1.FotoON =                         (diagnosticBlueBusData[REG_FOTO_1] & 1) != 0;
            Mofbw2.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_1] & 2) != 0;
            Mofbw2.NotResponding =                  (diagnosticBlueBusData[DIS_KO_1] & 2) != 0;
            Mofbw2.CostaON =                        (diagnosticBlueBusData[REG_FOTO_1] & 8) != 0;
            Mofbw2.FotoON =                         (diagnosticBlueBusData[REG_FOTO_1] & 4) != 0;
            Mofbw3.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_1] & 4) != 0;
            Mofbw3.NotResponding =                  (diagnosticBlueBusData[DIS_KO_1] & 4) != 0;
            Mofbw3.CostaON =                        (diagnosticBlueBusData[REG_FOTO_1] & 32) != 0;
            Mofbw3.FotoON =                         (diagnosticBlueBusData[REG_FOTO_1] & 16) != 0;
            Mofbw4.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_1] & 8) != 0;
            Mofbw4.NotResponding =                  (diagnosticBlueBusData[DIS_KO_1] & 8) != 0;
            Mofbw4.CostaON =                        (diagnosticBlueBusData[REG_FOTO_1] & 128) != 0;
            Mofbw4.FotoON =                         (diagnosticBlueBusData[REG_FOTO_1] & 64) != 0;

            /* ***** 4) Field register DIS_PRE_2 ***** */
            FotoApri.IsPresent =                    (diagnosticBlueBusData[DIS_PRE_2] & 32) != 0;
            FotoApri.NotResponding =                (diagnosticBlueBusData[DIS_KO_2] & 32) != 0;
            FotoApri.InfraredOutON =                (diagnosticBlueBusData[CANC_DATI_1] & 32) != 0;
            // REG_CMD_0 is shared: the low six bits are decoded as Cmd1's command, and bits 64 and
            // 128 carry the FotoApri and FotoApriII inputs.
            FotoApri.InfraredInON =                 (diagnosticBlueBusData[REG_CMD_0] & 64) != 0;
            FotoApriII.IsPresent =                  (diagnosticBlueBusData[DIS_PRE_2] & 64) != 0;
            FotoApriII.NotResponding =              (diagnosticBlueBusData[DIS_KO_2] & 64) != 0;
            FotoApriII.InfraredOutON =              (diagnosticBlueBusData[CANC_DATI_1] & 64) != 0;
            FotoApriII.InfraredInON =               (diagnosticBlueBusData[REG_CMD_0] & 128) != 0;
            /* ***** 5) Field register DIS_PRE_2 ***** */
            Cmd1.IsPresent =                        (diagnosticBlueBusData[DIS_PRE_2] & 1) != 0;
            Cmd1.NotResponding =                    (diagnosticBlueBusData[DIS_KO_2] & 1) != 0;
            // Only the low six bits reach the enum, so the FotoApri bits above them never leak
            // into the command value. Several bits can be set at once, giving a value that matches
            // no single named member.
            Cmd1.Command =                          GetInputCommand(diagnosticBlueBusData[REG_CMD_0]);
            Cmd2.IsPresent =                        (diagnosticBlueBusData[DIS_PRE_2] & 2) != 0;
            Cmd2.NotResponding =                    (diagnosticBlueBusData[DIS_KO_2] & 2) != 0;
            Cmd2.Command =                          GetInputCommand(diagnosticBlueBusData[REG_CMD_1]);
            Cmd3.IsPresent =                        (diagnosticBlueBusData[DIS_PRE_2] & 4) != 0;
            Cmd3.NotResponding =                    (diagnosticBlueBusData[DIS_KO_2] & 4) != 0;
            Cmd3.Command =                          GetInputCommand(diagnosticBlueBusData[REG_CMD_2]);
            Cmd4.IsPresent =                        (diagnosticBlueBusData[DIS_PRE_2] & 8) != 0;
            Cmd4.NotResponding =                    (diagnosticBlueBusData[DIS_KO_2] & 8) != 0;
            Cmd4.Command =                          GetInputCommand(diagnosticBlueBusData[REG_CMD_3]);
            
            /* ***** 6) Field register DIS_PRE_3 ***** */
            Semaphore1.IsPresent =                  (diagnosticBlueBusData[DIS_PRE_3] & 1) != 0;
            Semaphore1.NotResponding =              (diagnosticBlueBusData[DIS_KO_3] & 1) != 0;
            // The whole byte is cast without masking, so a combination of bits or an unnamed value
            // is kept as a raw number rather than mapped to a named state.
            Semaphore1.Uscita =                     (DiagnosticBlueBusModel.OutputsSemaphoreEnum)diagnosticBlueBusData[SEM0_DATI_2];
            // REG_SEM_0 also carries the Sucker input in bit 128 and ElectricLock in bit 64; the
            // six-bit mask keeps them out of Semaphore1's input.
            Semaphore1.Ingresso =                   GetInputCommand(diagnosticBlueBusData[REG_SEM_0]);
            Semaphore2.IsPresent =                  (diagnosticBlueBusData[DIS_PRE_3] & 2) != 0;
            Semaphore2.NotResponding =              (diagnosticBlueBusData[DIS_KO_3] & 2) != 0;
            Semaphore2.Uscita =                     (DiagnosticBlueBusModel.OutputsSemaphoreEnum)diagnosticBlueBusData[SEM1_DATI_3];
            Semaphore2.Ingresso =                   GetInputCommand(diagnosticBlueBusData[REG_SEM_1]);

            /* ***** 7) Field register DIS_PRE_3 ***** */
            Buzzer.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_3] & 32) != 0;
            Buzzer.NotResponding =                  (diagnosticBlueBusData[DIS_KO_3] & 32) != 0;
            Buzzer.IsOutON =                        (diagnosticBlueBusData[ELSE_DATI_4] & 32) != 0;
            // REG_CMD_3 also feeds Cmd4 through its low six bits; bits 64 and 128 here are outside
            // that mask.
            Buzzer.IsInON =                         (diagnosticBlueBusData[REG_CMD_3] & 64) != 0;
            CourtesyLight.IsPresent =               (diagnosticBlueBusData[DIS_PRE_3] & 16) != 0;
            CourtesyLight.NotResponding =           (diagnosticBlueBusData[DIS_KO_3] & 16) != 0;
            CourtesyLight.IsOutON =                 (diagnosticBlueBusData[ELSE_DATI_4] & 16) != 0;
            CourtesyLight.IsInON =                  (diagnosticBlueBusData[REG_CMD_3] & 128) != 0;
            Sucker.IsPresent =                      (diagnosticBlueBusData[DIS_PRE_3] & 8) != 0;
            Sucker.NotResponding =                  (diagnosticBlueBusData[DIS_KO_3] & 8) != 0;
            // The Sucker output is bit 2 of ELSE_DATI_4 while its presence and fault flags use bit
            // 8, so the output bit does not follow the DIS_PRE_3 position.
            Sucker.IsOutON =                        (diagnosticBlueBusData[ELSE_DATI_4] & 2) != 0;
            Sucker.IsInON =                         (diagnosticBlueBusData[REG_SEM_0] & 128) != 0;
            ElectricLock.IsPresent =                (diagnosticBlueBusData[DIS_PRE_3] & 4) != 0;
            ElectricLock.NotResponding =            (diagnosticBlueBusData[DIS_KO_3] & 4) != 0;
            ElectricLock.IsOutON =                  (diagnosticBlueBusData[ELSE_DATI_4] & 1) != 0;
            ElectricLock.IsInON =                   (diagnosticBlueBusData[REG_SEM_0] & 64) != 0;

            /* ***** 8) Field register CANC_DATI_1 ***** */
            Gate.LockedByCommandDevice =            (diagnosticBlueBusData[CANC_DATI_1] & 16) != 0;
            Gate.Status =                           GetGateStatus(diagnosticBlueBusData[CANC_DATI_1]);

            /* ***** 9 e 10) Field register DIS_PRE_1 ***** */
            Slave.IsPresent =                       (diagnosticBlueBusData[DIS_PRE_1] & 64) != 0;
            Slave.NotResponding =                   (diagnosticBlueBusData[DIS_KO_1] & 64) != 0;
            // CommandIn is read from MS_OUT_B and CommandOut from MS_IN_B; the crossing is
            // deliberate in the sense that each name follows the slave's side of the link. Both
            // casts keep the raw byte, so combined bits appear as unnamed values.
            Slave.CommandIn =                       (DiagnosticBlueBusModel.SlaveCommandsInEnum)diagnosticBlueBusData[MS_OUT_B];
            Slave.CommandOut =                      (DiagnosticBlueBusModel.SlaveCommandsOutEnum)diagnosticBlueBusData[MS_IN_B];
            // REG_CMD_1 bit 128 lies outside the six-bit mask used for Cmd2, so it can be read
            // here without affecting Cmd2's command.
            Slave.StatusOfStepByStepInput =         (diagnosticBlueBusData[REG_CMD_1] & 128) != 0;

            /* ***** 11 *****  */
            MotorRunning =                          (diagnosticBlueBusData[ELSE_DATI_4] & 128) != 0;
            ErrorOnAddressingSafetyDevices =        (diagnosticBlueBusData[REG_FOTO_0] & 128) != 0;
            StandByTxOFF =                          (diagnosticBlueBusData[CANC_DATI_1] & 128) != 0;
        }

        /// <summary>
        /// Keeps bits 0 to 5 of an input register, for example 0xC5 gives 0x05, Open plus
        /// StepByStep. The result is not reduced to a single flag.
        /// </summary>
        private DiagnosticBlueBusModel.InputsSemaphoreEnum GetInputCommand(byte source) {
            byte mask = 63; //00111111
            int result = source & mask;
            return (DiagnosticBlueBusModel.InputsSemaphoreEnum)result;
        }

        /// <summary>
        /// Only one status is returned even if several bits are set; the priority is OnOpening,
        /// then OnClosing, Opened and Closed. For example 0x0A gives OnOpening. With none of the
        /// low four bits set the result is None.
        /// </summary>
        private DiagnosticBlueBusModel.GateStatusesEnum GetGateStatus(byte source) {
            byte mask = 15; //00001111
            int result = source & mask;
            DiagnosticBlueBusModel.GateStatusesEnum status = DiagnosticBlueBusModel.GateStatusesEnum.None;
            if ((result & 8) != 0)   //00001000
                status = DiagnosticBlueBusModel.GateStatusesEnum.OnOpening;
            else if ((result & 4) != 0) //00000100
                status = DiagnosticBlueBusModel.GateStatusesEnum.OnClosing;
            else if ((result & 2) != 0)  //00000010
                status = DiagnosticBlueBusModel.GateStatusesEnum.Opened;
            else if ((result & 1) != 0)  //00000001
                status = DiagnosticBlueBusModel.GateStatusesEnum.Closed;
            return status;
        }

        public enum GateStatusesEnum {
            None = 0,
            Closed = 1, //00000001
            Opened = 2, //00000010
            OnClosing = 4, //00000100
            OnOpening = 8, //00001000
            Stopped = None,
        }
        
        /// <summary>
        /// Values are single bits, so a decoded input may be a combination of members rather than
        /// one of them.
        /// </summary>
        public enum InputsSemaphoreEnum {
            None = 0,
            Open = 1,   //00000001
            Close = 2,  //00000010
            StepByStep = 4, //00000100
            OpenPartial = 8,    //00001000
            Stop = 16,    //00010000
            StepByStepLights = 32,   //00100000
        }

        public enum OutputsSemaphoreEnum {
            None = 0,
            RedOn = 1,  //00000001
            GreenOn = 2,    //00000010
            /// <summary>
            /// Unlike its neighbours this value is a distinct code, not RedOn combined with
            /// GreenOn, which would be 3.
            /// </summary>
            RedOnAndGreenOn = 4,
            RedBlinkingQuick = 8,   //00001000
            RedBlinkingSlow = 16,    //00010000
            GreenBlinkingQuick = 32,    //00100000
            GreenBlinkingSlow = 64, //01000000
            RedPlusGreenBlinking = 128 //10000000
        }

        /// <summary>
        /// LimitSwitchOpenedKO and LimitSwitchClosedKO share the value 8, so a decoded value of 8
        /// cannot tell them apart and converting it to a string may yield either name.
        /// </summary>
        public enum SlaveCommandsInEnum : byte {
            None = 0,
            OnOpening = 1,  //00000001
            OnClosing = 2,  //00000010
            Stopped = 4,    //00000100
            LimitSwitchOpenedKO = 8,//00001000
            InputStopKO = 16,   //00010000
            AmperometricOnWork = 32,    //00100000
            AnomaliesDetected = 64, //01000000
            LimitSwitchClosedKO = 8,//00001000
        }

        public enum SlaveCommandsOutEnum : byte {
            None = 0,
            Open = 1,    //00000001
            Close = 2,  //00000010
            StopAndReverse = 4, //00000100
            PreBlinkOnOpening = 8,  //00001000
            PreBlinkOnClosing = 16,  //00010000
            RequestAnomaliesWithEnablingDiagnostic = 32, //00100000
            RequestAnomaliesWithoutEnablingDiagnostic = 64, //01000000
            OpenOrCloseWhatever = 128   //10000000
        }

        /// <summary>
        /// Each field is one bit of BUS_IO_0 (first eight, from bit 128 down to bit 1) or BUS_IO_1
        /// (last eight, same order).
        /// </summary>
        public struct strBusIO {
            public bool AutomationLock;
            public bool AutomationUnlock;
            public bool AbortOnSave;
            public bool FototestEnd;
            public bool FototestStart;
            public bool FototestOnOpen;
            public bool MasterSlaveReadyCmd;
            public bool Safety;
            public bool BusCC;
            public bool T32ms;
            public bool SlaveScanCompleted;
            public bool StandBy;
            public bool MemoryDevicesDifferFromBusDevices;
            public bool MemoryError;
            public bool MemoryNotInizialized;
            public bool SeekDevicesInProgress;
        }

        public struct strCommandDevice {  //Generic commands
            public bool IsPresent;
            public bool NotResponding;
            public DiagnosticBlueBusModel.InputsSemaphoreEnum Command;
        }

        public struct strFoto { //Photocell
            public bool IsPresent;
            public bool NotResponding;
            public bool FototestFailed;
            public bool InfraredOutON;
            public bool InfraredInON;
        }

        public struct strFotoApri { //Photocell Apri
            public bool IsPresent;
            public bool NotResponding;
            public bool InfraredOutON;
            public bool InfraredInON;
            /// <summary>
            /// LoadData never sets this field, so it keeps its default value of false.
            /// </summary>
            public bool Locked;
        }

        /// <summary>
        /// Filled from CANC_DATI_1 only: bit 16 for the lock and the low four bits for Status.
        /// </summary>
        public struct strGate {
            public bool LockedByCommandDevice;
            public DiagnosticBlueBusModel.GateStatusesEnum Status;
        }

        public struct strMofbw {
            public bool IsPresent;
            public bool NotResponding;
            public bool CostaON;
            public bool FotoON;
        }

        public struct strOptionalDevice {
            public bool IsPresent;
            public bool NotResponding;
            public bool IsInON;
            public bool IsOutON;
        }

        public struct strSemaphore {
            public bool IsPresent;
            public bool NotResponding;
            public DiagnosticBlueBusModel.OutputsSemaphoreEnum Uscita;
            public DiagnosticBlueBusModel.InputsSemaphoreEnum Ingresso;
        }

        /// <summary>
        /// Presence and fault flags come from bit 64 of DIS_PRE_1 and DIS_KO_1, sharing those
        /// registers with the four units in bits 1 to 8.
        /// </summary>
        public struct strSlave {
            public bool IsPresent;
            public bool NotResponding;
            public DiagnosticBlueBusModel.SlaveCommandsInEnum CommandIn;
            public DiagnosticBlueBusModel.SlaveCommandsOutEnum CommandOut;
            public bool StatusOfStepByStepInput;
        }
    }
}
