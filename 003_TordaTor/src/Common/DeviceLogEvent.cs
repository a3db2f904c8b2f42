/*
 * Wraps a displayed log event as a DEP log event by passing its profile, its event type cast to a
 * byte, its timestamp ticks and its data to the base constructor, and keeps the source device
 * address and a caller-supplied description.
 */
using System;

using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Common {
  public class DeviceLogEvent : DEPLogEvent{

    private DNPAddress address;
    private string deviceDescription;

    public DeviceLogEvent(DisplayLogEvent loggedEvent, string deviceDescription) : base(loggedEvent.Profile, (byte)loggedEvent.EventType, loggedEvent.DateTime.Ticks, loggedEvent.Data) {
      this.address = loggedEvent.Address;
      this.deviceDescription = deviceDescription;
    }

    public DNPAddress Address {
      get { return address; }
    }

    public string DeviceDescription {
      get { return deviceDescription; }
    }
  }
}
