/*
 * Saves and loads a console model as XML. Writing wraps the model's own WriteXml output in a
 * ConsolleModel root element. Reading finds that element and lets a fresh model read itself from
 * it. The module controller given at construction is passed to every model this class creates.
 */
using System.Xml;
using TordaTor.Consolle.Devices;
using Pridero.Systems.Configurations.IO;
using System;

namespace TordaTor.Consolle.IO
{
    public class ConsolleSerializer : BaseXMLSerializer
	{
        #region Fields
        private ConsolleModuleController moduleController;
		#endregion

		#region Constructors
		public ConsolleSerializer(ConsolleModuleController moduleController)
            : base(false)
		{
            this.moduleController = moduleController;
		}
		#endregion

		#region Public methods
		public void WriteToFile(string fileName, ConsolleModel consolle)
		{
			XmlDocument xmlDoc = GetXMLDocument(consolle);
			try
			{
                // The writer is closed in the finally block, so a failing save still releases the
                // file.
                xmlDoc.Save(OpenXMLWriter(fileName));
			}
			finally
			{
				CloseXMLWriter();
			}
		}

		public XmlDocument GetXMLDocument(ConsolleModel consolle)
		{
			XmlDocument xmlDoc = new XmlDocument();
			
			XmlElement xmlConsolle = xmlDoc.CreateElement("ConsolleModel");
            xmlConsolle.SetAttribute("Version", "1.0");
            // Stamps the local date as eight digits, year first.
            xmlConsolle.SetAttribute("Date", DateTime.Now.ToString("yyyyMMdd"));
            xmlConsolle.SetAttribute("Creator", "");
			// The model fills the root before the root is attached to the document.
			consolle.WriteXml(this, xmlConsolle);
			
			xmlDoc.AppendChild(xmlConsolle);
			
			return xmlDoc;
		}

		public ConsolleModel ReadFromFile(string fileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				xmlDoc.Load(OpenXMLReader(fileName));
			}
			finally
			{
				// The reader is closed before parsing, so the file is released as soon as Load has
				// read it.
				CloseXMLReader();
			}
			return GetConsolle(xmlDoc);
		}

        public ConsolleModel GetConsolle(XmlDocument doc)
		{
			// Takes the first ConsolleModel element anywhere in the document; when there is none,
			// the indexer yields null and that null is passed to ReadXml.
			XmlElement root = (XmlElement)doc.GetElementsByTagName("ConsolleModel")[0];

            ConsolleModel consolle = new ConsolleModel(moduleController);
			consolle.ReadXml(this, root);
			return consolle;
		}
		#endregion
	}
}
