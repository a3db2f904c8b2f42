using System;

namespace Pridero.Systems.ControlUnits {
  /// <summary>
  /// Memory Record specific for Transponder
  /// </summary>
  public class TransponderMemoryRecord : MoonMemoryRecord {

    /// <summary>
    /// Uses the Moon record layout and XML attributes unchanged.
    /// </summary>
    public TransponderMemoryRecord(Memory memory) : base(memory) {
    }

  }

}
