/*
 * Carries one device configuration change: the origin DNP address, the affected device and a
 * changeNodeAddress flag. It also has an optional message that handlers can set after
 * construction.
 */
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices
{
	public class DeviceConfigChangedEventArgs : DeviceChangedEventArgs
	{
		string                  showMessagge        = null;

		DNPAddress				originAddress		= null;
		T4Device				device				= null;
		bool					changeNodeAddress	= false;

		public DeviceConfigChangedEventArgs(DNPAddress originAddress, T4Device device, bool changeNodeAddress) 
            : base()
		{
			this.originAddress		=	originAddress;
			this.device				=	device;
			this.changeNodeAddress	=	changeNodeAddress;
            // ShowMessage starts null and is the only member writable after construction; the
            // other three values are fixed by the constructor.
            this.showMessagge       =   null;
		}

		public override EventTypeEnum EventType
		{
			get { return EventTypeEnum.ConfigChanged; }
		}		

		public DNPAddress OriginAddress
        {
			get { return originAddress; }
		}

		public T4Device Device
        {
			get { return device; }
		}

		public bool ChangeNodeAddress
        {
			get { return changeNodeAddress; }
		}

        public string ShowMessage
        {
            get
            {
                return this.showMessagge;
            }

            set
            {
                this.showMessagge   =   value;
            }
        }

    }
}
