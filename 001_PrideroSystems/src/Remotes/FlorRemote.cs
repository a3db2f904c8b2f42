/*
 * Decodes FLOR remote frames and derives the virtual code, the original flag and validity from the
 * 28-bit code.
 */
using System;

namespace Pridero.Systems.Remotes {
  public class FlorRemote : RollingCodeRemote {
    private byte[] info;

    private int group = 1;

    public FlorRemote()
      : base() {
      CodingType = CodingTypeEnum.FLOR;
    }

    public byte[] Info {
      get { return info; }
    }

    public int Group {
      get {
        return group;
      }
      set {
        group = value;
      }
    }

    public uint CodeBase {
      // Example: VirtualCode 1000, group 3 and codeStart 0 give 998; the default group 1 applies
      // no offset.
      get { return (uint) ((uint) VirtualCode - (group - 1) - codeStart); }
    }

    public override void Decode(byte[] frame) {
      // A frame with no button bits is an info frame: its six data bytes are kept in Info, and
      // buttons and code are left as they were.
      if ((frame[0] & 0x0F) == 0) {
        info = new byte[6];
        Array.Copy(frame, 1, info, 0, 6);
        return;
      }

      buttons = new bool[4];
      ButtonMask = frame[0];
      buttons[0] = ((frame[0] & 0x01) > 0);
      buttons[1] = ((frame[0] & 0x02) > 0);
      buttons[2] = ((frame[0] & 0x04) > 0);
      buttons[3] = ((frame[0] & 0x08) > 0);

      // Info survives only when the fourth button bit is set; with more than one channel, that
      // button is then reported as not pressed.
      if (!buttons[3])
        info = null;
      if (channelsNumber > 1)
        buttons[3] = false;
      Code = (uint) (((frame[1] & 0x0F) * 256 * 256 * 256) + (frame[2] * 256 * 256) + (frame[3] * 256) + frame[4]);
      Rnd = frame[5] * 256 + frame[6];
    }

    protected bool EncodeFrame(int code, int rnd, ref byte[] frame) {
      return true;
    }

    public override bool IsCodeValid() {
      bool result = false;
      try {
        
        if ((Code == 0x00U) || (Code==0x08000000U) || (Code==0x0FFFFFFFU) || (Code==0x07FFFFFFU))
          return false;
        
        uint VirtualCode = this.VirtualCode;
        if (VirtualCode > 0 && VirtualCode < 99999999)
          result = true;
      }
      catch {
        result = false;
      }
      return result;
    }

    public override uint VirtualCode //I 27 bit meno significativi, da 0 a 134 217 727
    {
      get {
        uint result;
        result = code & 0x07FFFFFF;
        if ((result >> 24) > 5)
          result -= 0x06000000;
        return result;
      }
      set { Code = value; }
    }

    public override bool IsOriginal() {
      return (code & 0x08000000) == 0;
    }
  }
}
