using System;
using System.Xml;
#if CompactFramework	
using WmlHelper;
#else
using Pridero.Systems.Configurations.IO;
#endif
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
    /// <summary>
    /// Radiocomando MOONBUS.
    /// </summary>
	public class MOTMemoryRecord : MoonMemoryRecord
	{
        private int id;
        public int Id
        {
            get { return this.id; }
            set
            {                
                if(((MOTMemory)this.memory).IsBluebusVersion)
                    this.id = 1;
                else
                    this.id = value;
            }
        }
        private int digitNumber;
        public int DigitNumber
        {
            get {return this.digitNumber;}
            set {this.digitNumber = value;}
        }

        ///<summary>
        ///Crea una istanza di MoonMemoryRecord.
        ///</summary>
        public MOTMemoryRecord(Memory memory) : base(memory)
        {
            Id = 0;
            DigitNumber = 0;
            Counter = 0;
        }

        #region Metodi di memory record.
        ///<summary>
        ///Decodifica il record di memoria moonbus a partire dallo
        ///stream di byte in input.
        ///</summary>
        ///<param name="data">Array di byte con i dati binari per il memory record.</param>
        ///<param name="start">Indice iniziale dell'array di byte.</param>
        public override void Decode(byte[] data, int start)
        {
            //controllo se è un record vuoto.
            if(
                data[start] == 0xFF && 
                data[start + 1] == 0xFF && 
                data[start + 2] == 0xFF &&
                data[start + 3] == 0xFF
                )
                this.Remote = null;
            else
            this.Remote = RemotesFactory.getRemote(this.memory.CodingType);

            uint code = 0;
            //legge dode remoto
            for(int i = 0; i < 4; ++i )
                code = 256 * code + data[start + i] ;
            this.id = (int)((code & ((64u + 128u) << 24)) >> 30);//(64+128)<<24=0xc0000000
            if(this.id == 0)
            {
                if(code == 0)
                    this.id = 0;
                else
                    //indica strana B per il radiocomando
                    this.id = 4;
            }
            code = code & 0x3FFFFFFF;//~(192 << 24)  =0x3FFFFFFF
            int t = 0; 
            //contatori
            for(int i=0 ; i<2 ; ++i)
                t = 256 * t + data[start + 4 + i];
            this.Counter = (t & 1023);//0x3FF=00 0011 1111 1111
            this.Channel1 = ((t & 0x4000)!=0);
            this.Channel2 = ((t & 0x8000)!=0);
            this.digitNumber = (t & 0x3C00) >> 10;//0011 1100 0000 0000
            //a questo punto per il radiocomando posso impostare il codice.
            if(this.Remote != null)
                this.Remote.Code = code;
        }
        
        ///<summary>
        ///Codifica il record di memoria moonbus in un array di byte.
        ///</summary>
        ///<param name="data">Array di byte dove inserire dati binari per il memory record.</param>
        ///<param name="start">Indice iniziale dell'array di byte.</param>
        public override void Encode(byte[] data, int start)
        {
            uint code = 0;
            int t = this.Counter;
                        
            //codice del radiocomando.
            if(this.Remote != null)
                code = this.Remote.Code;
            
            //SET IDCODE
            for (int i=3;i>=0;i--)
            {
                data[start + i] = (byte) (code % 256);
                code = code / 256;
            }

            data[start] |= (byte) (this.id << 6);

            //SET CONTATORI
            for (int i=1;i>=0;i--)
            {
                data[start + i + 4] = (byte) (t % 256);
                t = (t / 256);
            }
            //a questo punto non mi esce dallo spazio di 10 bit!
            data[start + 4] |= (byte) (this.digitNumber<<2);
            
            //SET CANALE DI TRASMISSIONE
            if (this.Channel1) data[start+4] |= 0x40;
            if (this.Channel2) data[start+4] |= 0x80;            
        }
        #endregion

        #region Serializzazione XML.
        /// <summary>Richiama il metodo della superclasse per scrivere gli eventuali campi della
        /// superclasse </summary>
        /// <param name="node"></param>
        public override void WriteXml(Pridero.Systems.Configurations.IO.BaseXMLSerializer serializer, System.Xml.XmlElement node)
        {
            base.WriteXml(serializer, node);

            //penso che il record comunque faccia riferimento all'ultimo figlio
            System.Xml.XmlElement ele = (System.Xml.XmlElement)node.LastChild;
            ele.SetAttribute("Id", this.Id.ToString());
            ele.SetAttribute("DigitNumber", this.DigitNumber.ToString());
            ele.SetAttribute("Channel2", this.Channel2.ToString());
        }

        /// <summary>Richiama il metodo della superclasse per leggere gli eventuali campi della
        /// superclasse </summary>
        /// <param name="node"></param>
        public override void ReadXml(Pridero.Systems.Configurations.IO.BaseXMLSerializer serializer, System.Xml.XmlElement node)
        {
            base.ReadXml(serializer, node);
            this.Id = Int32.Parse(node.GetAttribute("Id"));
            this.DigitNumber = Int32.Parse(node.GetAttribute("DigitNumber"));
        }

        #endregion
	}
}
