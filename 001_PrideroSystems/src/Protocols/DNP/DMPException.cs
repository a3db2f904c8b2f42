/*
 * Exception carrying a DMP error code, with a message such as "ErrorCode = Memory" built from the
 * enum name.
 */
using System;

namespace Pridero.Systems.Protocols.DNP
{
    public class DMPException : Exception
    {
        private DMPErrorCodesEnum errorCode;

        public DMPErrorCodesEnum ErrorCode
        {
            get { return errorCode; }
        }

        public DMPException(DMPErrorCodesEnum errorCode)
            : base("ErrorCode = " + errorCode)
        {
            this.errorCode = errorCode;
        }
    }
}
