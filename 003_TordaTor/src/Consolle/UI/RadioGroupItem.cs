/*
 * Draws a radio tile: first the base group tile, then a row of up to four small numbered boxes
 * near the bottom, one for each output the radio reports as enabled, filled orange when that
 * output is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Consolle.Devices;
using TordaTor.Consolle.Devices.Radio;

namespace TordaTor.Consolle.UI {
    //Rappresentazione del gruppo del radio
    public class RadioGroupItem : DeviceGroupItem {
      //Costruttore senza parametri
      public RadioGroupItem() : base() {
      }

      //Costruttore con device
      public RadioGroupItem(ConsolleDevice device) : base(device) {
      }

      //Disegna l'elemento
      public override void DrawItem(Object sender,DrawListViewItemEventArgs e) {
        base.DrawItem(sender,e);
        // Device must be a ConsolleRadio here; any other device type makes this cast throw during
        // painting.
        ConsolleRadio radio=(ConsolleRadio)Device;
        //Disegno dei riquadri contenenti la visualizzazione degli stati degli i/o
        Rectangle r;
        // 76 is the width of four 16-pixel boxes placed 20 apart (60 + 16). On a 200-pixel tile
        // the row starts 62 pixels in, and it is centred only when all four outputs are enabled.
        r=new Rectangle(e.Bounds.Left+(e.Bounds.Width-76)/2,e.Bounds.Bottom-20,16,16);
        if (radio.Output1Enabled) {
            if (radio.Output1)
                e.Graphics.FillRectangle(Brushes.Orange,r);
            e.Graphics.DrawRectangle(Pens.DimGray,r);
            e.Graphics.DrawString("1",e.Item.Font,Brushes.White,r,sf);
            // The box moves right only after one is drawn, so a disabled output leaves no gap and
            // the remaining boxes pack to the left.
            r.Offset(20,0);
        }
        if (radio.Output2Enabled) {
            if (radio.Output2)
                e.Graphics.FillRectangle(Brushes.Orange,r);
            e.Graphics.DrawRectangle(Pens.DimGray,r);
            e.Graphics.DrawString("2",e.Item.Font,Brushes.White,r,sf);
            r.Offset(20,0);
        }
        if (radio.Output3Enabled) {
            if (radio.Output3)
                e.Graphics.FillRectangle(Brushes.Orange,r);
            e.Graphics.DrawRectangle(Pens.DimGray,r);
            e.Graphics.DrawString("3",e.Item.Font,Brushes.White,r,sf);
            r.Offset(20,0);
        }
        if (radio.Output4Enabled) {
            if (radio.Output4)
                e.Graphics.FillRectangle(Brushes.Orange,r);
            e.Graphics.DrawRectangle(Pens.DimGray,r);
            e.Graphics.DrawString("4",e.Item.Font,Brushes.White,r,sf);
            r.Offset(20,0);
        }
      }
    }
}
