/*
 * Converts objects to and from XML with XmlSerializer, writing to a stream, a file or a string.
 * The file and string overloads route through the stream overload, which holds the write settings.
 * Every output is therefore UTF-8 without a byte order mark, unindented, with an XML declaration
 * and no xmlns:xsi or xmlns:xsd attributes.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Market.Lib.Persistence.XML
{
	public class XMLSerializer {

		#region "Functions"

		public static void Serialize(object item, Stream stream) {

			XmlSerializerNamespaces nsEmpty = new XmlSerializerNamespaces();
			// Registering only the empty prefix suppresses the default xsi and xsd namespace
			// declarations on the root.
			nsEmpty.Add("", "");

			XmlWriterSettings Settings = new XmlWriterSettings();
			Settings.Encoding = new UTF8Encoding(false);
			Settings.Indent = false;
			Settings.NewLineChars = "";
			Settings.NewLineHandling = NewLineHandling.None;
			Settings.NewLineOnAttributes = false;
			Settings.ConformanceLevel = ConformanceLevel.Document;
			Settings.OmitXmlDeclaration = false;

			using(XmlWriter xsw = XmlWriter.Create(stream, Settings)){
				
				XmlSerializer xmlSerializer = new XmlSerializer(item.GetType());
				xmlSerializer.Serialize(xsw, item, nsEmpty);

			}

		}
		public static void Serialize(object item, string path) {

			// FileMode.Create overwrites an existing file.
			using (FileStream stream = new FileStream(path, FileMode.Create)) {

				try {

					Serialize(item, (Stream)stream);

				}
				finally {

					stream.Close();

				}

			}

		}
		public static string Serialize(object item) {

			using (MemoryStream stream = new MemoryStream()) {

				Serialize(item, (Stream)stream);
				return Encoding.UTF8.GetString(stream.ToArray());

			}

		}

		public static T Deserialize<T>(string xmlPath) where T : class, new() {

			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
			using (XmlReader reader = XmlReader.Create(xmlPath)) {
				return (T)xmlSerializer.Deserialize(reader);
			}


		}

		public static T DeserializeXml<T>(string xml) where T : class, new() {

			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
			// The string is passed to the reader as UTF-16 bytes. DTDs are ignored and, with no
			// resolver, nothing external is loaded.
			MemoryStream xmlStream = new MemoryStream(Encoding.Unicode.GetBytes(xml));
			using (XmlReader reader = XmlReader.Create(xmlStream, new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })) {
				return (T)xmlSerializer.Deserialize(reader);
			}
		}
		
		#endregion

	}

}
