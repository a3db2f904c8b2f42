using System;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Consolle.Devices;

namespace TordaTor.Consolle.UI {
    //Rappresenta un'elemento gruppo all'interno della sidebar dei dispositivi
    public class DeviceGroupItem : ListViewItem {
      //Il device
      private ConsolleDevice device;
      //Il formato di visualizzazione dei testi
      protected StringFormat sf;      

      //Ritorna o imposta il device
      public ConsolleDevice Device {
        get {
          return device;
        }
        // Text follows the device name; a null value throws here.
        set {
          device=value;
          this.Text=device.Name;
        }
      }

      //Abilitazione del dispositivo
      private bool enabled=true;
      public bool Enabled {
        get {
          return enabled;
        }
        set {
          enabled=value;
        }
      }

      //Rappresenta le icone del singolo gruppo
      protected virtual Image Image {
        // Needs Device set; with the parameterless constructor, drawing before Device is assigned
        // throws.
        get {
          if (enabled)
            return device.DeviceIcon;
          else
            return device.DeviceIconDisabled;
        }
      }


      /// <summary>
      /// The image is always drawn at 150x150, centred across the width and 20 px below the top,
      /// scaled from the full source image.
      /// </summary>
      private static int IMG_SIZE=150; // Size of device image

      //Costruttore senza parametri
      public DeviceGroupItem() {
        device=null;
        // Font is set after Device in the other constructor, so the bold style applies either way.
        this.Font=new Font(Font,FontStyle.Bold);
        sf=new StringFormat();
        sf.Alignment=StringAlignment.Center;
        sf.LineAlignment=StringAlignment.Center;
      }

      //Costruttore con device di base
      public DeviceGroupItem(ConsolleDevice device) {
        this.Device=device;
        this.Font=new Font(Font,FontStyle.Bold);
        sf=new StringFormat();
        sf.Alignment=StringAlignment.Center;
        sf.LineAlignment=StringAlignment.Center;
      }

      //Disegna l'elemento
      //Ogni gruppo ha le sue caratteristiche di disegno e visualizzazione
      public virtual void DrawItem(Object sender,DrawListViewItemEventArgs e) {
        // Render small black bar on top
        e.Graphics.FillRectangle(Brushes.DimGray,e.Bounds.X,e.Bounds.Y,e.Bounds.Width,16);
        //Visualizzo il nome sopra
        e.Graphics.DrawString(e.Item.Text,e.Item.Font,Brushes.White,new Rectangle(e.Bounds.X,e.Bounds.Y,e.Bounds.Width,16),sf);

        // Render image in the middle
        if (this.Image != null)
          e.Graphics.DrawImage(this.Image,
            new Rectangle(
            e.Bounds.X+(e.Bounds.Width-IMG_SIZE)/2,
            e.Bounds.Y+20,
            IMG_SIZE,
            IMG_SIZE),
            new Rectangle(0,0,this.Image.Width,this.Image.Height),
            GraphicsUnit.Pixel);

        //Visualizzo un'immagine di lucchetto se il dispositivo è bloccato
        if (Device.Locked)
          e.Graphics.DrawImage(Properties.Resources._lock,e.Bounds.Right-24,e.Bounds.Top+20);

        // Highlight "selected" items
        if ((e.State & ListViewItemStates.Selected)!=0) {
          // Width and Height minus 1 keep the outline inside the bounds.
          e.Graphics.DrawRectangle(Pens.White,e.Bounds.X,e.Bounds.Y,e.Bounds.Width-1,e.Bounds.Height-1);
        } else {
          e.Graphics.DrawRectangle(Pens.DimGray,e.Bounds.X,e.Bounds.Y,e.Bounds.Width-1,e.Bounds.Height-1);
        }

        // Render item text and status
        e.Graphics.DrawString(this.Device.CurrentStatusAsString,e.Item.Font,Brushes.White,new Rectangle(e.Bounds.X,e.Bounds.Bottom-16,e.Bounds.Width,16),sf);
      }

      //Clona l'elemento
      public override object Clone() {
        // Device is set again because the base clone is not shown to copy this field; setting it
        // also resets Text to the device name.
        DeviceGroupItem item=(DeviceGroupItem)base.Clone();
        item.Device=Device;
        return item;
      }
    }
}
