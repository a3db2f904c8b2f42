/*
 * Sends a language resource hex file to the display device one line at a time through a
 * DisplayDeviceProxy. It retries each line, raises progress events, and stops when FlagCancel is
 * set while pumping UI messages. The wait indicator and IsLoading cover the whole transfer, and a
 * bool result reports whether it finished uncancelled.
 */
using System;

using TordaTor.Common;
using TordaTor.Devices.Display;

using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.Protocols.DNP;
using System.Windows.Forms;

using Pridero.Common.Utils;
using Pridero.Common;
using Pridero.Common.Log;

namespace TordaTor.Devices.Display.LanguageResourcesFile
{
    public class LanguageResourcesFileController : BaseController
    {
        /// <summary>
        /// Value is a running byte total measured against a maximum of half the file size, not a
        /// line count.
        /// </summary>
        public delegate void UpgradeProgressHandler(int max, int value);
        public event UpgradeProgressHandler UpgradeProgress;

        /// <summary>
        /// Each line gets up to 3 attempts, with a 50 ms pause after every failure.
        /// </summary>
        private int defaultRetry = 3;
        private int waitTime = 50;

        public LanguageResourcesFileController(BasePanel view)
            : base(view)
        {
        }

        private bool flagCancel = false;
        public bool FlagCancel
        {
            get { return flagCancel; }
            set { flagCancel = value; }
        }

        private bool isLoading = false;
        public bool IsLoading
        {
            get { return isLoading; }
        }

        internal bool LoadLanguageResourcesFile(string filePath)
        {
            ApplicationData.ShowWait();
            isLoading = true;
            // Reset at the start so that a cancel left over from an earlier transfer does not
            // abort this one.
            flagCancel = false;

            HexFile file = null;
            try
            {
                DisplayDeviceProxy displayProxy = new DisplayDeviceProxy(GetApplicationData.DeviceManager);
                file = new HexFile(filePath);
                // A FileSize of 10,000 gives a maximum of 5,000.
                int maxLines = (int)(file.FileSize / 2);

                if (UpgradeProgress != null)
                    UpgradeProgress(maxLines, 0);

                byte[] line = null;
                int lineNumber = 0;
                int readed = 0;
                // Lines are numbered from 1, and that number is passed to SetLanguageFileData as
                // the line index.
                while (!flagCancel && (line = file.ReadLine()) != null)
                {
                    lineNumber++;
                    int retry = defaultRetry;
                    while (!flagCancel && retry > 0)
                    {
                        try
                        {
                            displayProxy.SetLanguageFileData(lineNumber, line);
                            break;
                        }
                        catch (Exception ex)
                        {
                            // After the third failure the exception goes to the outer catch, which
                            // logs it, shows a warning and returns false.
                            retry--;
                            System.Threading.Thread.Sleep(waitTime);
                            if (retry == 0)
                                throw ex;                     
                        }
                    }               

                    readed = readed + line.Length;
                    if (lineNumber % 100 == 0 && UpgradeProgress != null)
                        UpgradeProgress(maxLines, readed);

                    // Pumping messages keeps the UI responsive and lets a cancel action set
                    // flagCancel between lines.
                    Application.DoEvents();
                }

                if (!flagCancel && UpgradeProgress != null)
                    UpgradeProgress(maxLines, maxLines);

                // A cancelled run returns false without showing any error message.
                return !flagCancel;                   
            }
            catch (Exception e)
            {
                OldLogger.Error(GetType().FullName, "LoadLanguageResourcesFile", String.Format("Errore nel trasfetimento del file con i testi [{0}]", filePath), e);
                this.GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Warning, MessageBoxButtons.OK, Properties.Resources.LANGUAGERESOURCESFILE_error);
            }
            finally
            {
                // Runs on every path, including the return inside try.
                if (file != null)
                    file.Close();
                isLoading = false;
                ApplicationData.HideWait();
            }

            return false;
        }
    }
}
