/*
 * Lists, picks, loads and uses signing certificates from the current user's personal store, and
 * signs one element of an XML string. Lista, Selecionar and Carregar apply the same filters, valid
 * now and allowing digital signature, and each opens and closes its own store. Lista feeds
 * XMLLista, which serializes a Certificados document of Certificado entries. The certificate from
 * Carregar or Selecionar is what SetPinPrivateKey and AssinarXml take.
 */
using Market.Lib.Persistence.XML;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Market.Lib.Functions {

	#region "CertificadoDigital"

	public class CertificadoDigital {

		#region "Constructor"

		public CertificadoDigital() {

			Nome = "";
			Serial = "";
			Vencimento = DateTime.Now;

		}
		public CertificadoDigital(string nome, string serial, DateTime vencimento) {

			Nome = nome;
			Serial = serial;
			Vencimento = vencimento;

		}

		#endregion

		#region "Properties"

		[XmlElement("Nome")]
		public string Nome { get; set; }

		[XmlElement("Vencimento")]
		public DateTime Vencimento { get; set; }

		[XmlElement("Serial")]
		public string Serial { get; set; }
		
		#endregion

	}

	#endregion

	#region "ListaCertificadoDigital"

	/// <summary>
	/// Root of the XML that XMLLista produces. List items are written as repeated Certificado
	/// elements directly under it, with no wrapping element.
	/// </summary>
	[Serializable, XmlRoot("Certificados")]
	public class ListaCertificadoDigital {

		#region "Constructor"

		public ListaCertificadoDigital() {
			Empresa = new List<CertificadoDigital>();

		}

		#endregion

		#region "Properties"

		[XmlElement("Certificado")]
		public List<CertificadoDigital> Empresa { get; set; }

		#endregion

	}

	#endregion

	#region "CertificdoDigitalUtils"

	public static class CertificadoDigitalUtils {

		#region "Methods"

		/// <summary>
		/// Opens the private key's own CSP container silently, sets the PIN as its key exchange
		/// PIN, then stores the provider handle as the certificate context's provider-handle
		/// property, each step needing the one before. The key must be an RSACryptoServiceProvider
		/// or the cast throws, and a failing native call raises a Win32Exception.
		/// </summary>
		public static void SetPinPrivateKey(this X509Certificate2 _Certificado, string _PinPassword) {

			if (_Certificado == null) {
				throw new ArgumentNullException("_Certificado == null!");
			}

			RSACryptoServiceProvider key = (RSACryptoServiceProvider)_Certificado.PrivateKey;

			IntPtr ProviderHandle = IntPtr.Zero;

			// ASCII encoding turns any non-ASCII character of the PIN into '?', and a null PIN
			// throws here.
			byte[] PinBuffer = Encoding.ASCII.GetBytes(_PinPassword);

			SafeNativeMethods.Execute(() => SafeNativeMethods.CryptAcquireContext(ref ProviderHandle,
																				 key.CspKeyContainerInfo.KeyContainerName,
																				 key.CspKeyContainerInfo.ProviderName,
																				 key.CspKeyContainerInfo.ProviderType,
																				 SafeNativeMethods.CryptContextFlags.Silent));
			SafeNativeMethods.Execute(() => SafeNativeMethods.CryptSetProvParam(ProviderHandle,
																				SafeNativeMethods.CryptParameter.KeyExchangePin,
																				PinBuffer,
																				0));
			SafeNativeMethods.Execute(() => SafeNativeMethods.CertSetCertificateContextProperty(_Certificado.Handle,
																							    SafeNativeMethods.CertificateProperty.CryptoProviderHandle,
																							    0,
																							    ProviderHandle));

		}

		public static string XMLLista() {
			return XMLSerializer.Serialize(Lista());
		}
		public static ListaCertificadoDigital Lista() {

			ListaCertificadoDigital lista = new ListaCertificadoDigital();

			X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
			store.Open(OpenFlags.OpenExistingOnly);

			// Chained Find calls mean a certificate must pass both filters; validOnly true also
			// drops certificates whose chain does not validate.
			foreach (X509Certificate2 Certificate in store.Certificates
				.Find(X509FindType.FindByTimeValid, DateTime.Now, true)
				.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, true)) {

				string sNome = Certificate.Subject;
				int iVirgula = sNome.IndexOf(",");
				// Takes the subject's first component without its three-character prefix: "CN=ABC,
				// O=XYZ" gives "ABC", and with no comma the whole rest after the prefix.
				sNome = iVirgula < 0 ? sNome.Substring(3) : sNome.Substring(3, iVirgula - 3);

				string sSerial = Certificate.SerialNumber;

				lista.Empresa.Add(new CertificadoDigital(sNome, sSerial, Certificate.NotAfter));

			}

			store.Close();

			return lista;

		}

		public static X509Certificate2 Selecionar() {

			X509Certificate2 Certificado = new X509Certificate2();

			// Changes process-wide ServicePointManager settings, forcing TLS 1.2 for later
			// connections made through it, before any certificate is chosen.
			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
			store.Open(OpenFlags.OpenExistingOnly);

			X509Certificate2Collection collection = X509Certificate2UI.SelectFromCollection(
				store.Certificates
				.Find(X509FindType.FindByTimeValid, DateTime.Now, true)
				.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, true),
				"Certificados Digitais", "Selecione o Certificado Digital para uso no aplicativo",
				X509SelectionFlag.SingleSelection);

			store.Close();

			// Cancelling the picker or choosing nothing returns null, so callers must check the
			// result.
			if (collection.Count == 0) {

				Certificado.Reset();
				return default(X509Certificate2);

			}

			Certificado = collection[0];

			return Certificado;
		}

		/// <summary>
		/// Matches the serial number only among certificates passing the validity and signature
		/// filters. Zero matches throws one message listing, separated by ';-', the three reasons
		/// it may be missing. The store is closed on both paths.
		/// </summary>
		public static X509Certificate2 Carregar(string numero_serie) {

			X509Certificate2 Certificado = new X509Certificate2();

			X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
			store.Open(OpenFlags.OpenExistingOnly);

			X509Certificate2Collection collection = store.Certificates
				.Find(X509FindType.FindByTimeValid, DateTime.Now, true)
				.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, true)
				.Find(X509FindType.FindBySerialNumber, numero_serie, true);

			if (collection.Count == 0) {

				store.Close();
				throw new Exception("Certificado digital com o número de série '" + numero_serie + "' inválido:" +
									";-Não encontrado" +
									";-Vencido" +
									";-Não permitido para utilização de transmissão de documentos eletrônicos");

			}
			else {

				Certificado.Reset();
				Certificado = collection[0];

			}

			store.Close();

			return Certificado;
		}

		/// <summary>
		/// Signs the single element named tag with an enveloped XML-DSig signature and returns the
		/// whole document as text. The element must occur exactly once, and its Id attribute, when
		/// present, becomes the reference URI '#Id'. The Signature element is appended to the
		/// document root, not to the signed element. Every failure, the tag checks included, leaves
		/// through the outer catch, so a missing tag reads 'Erro: XML mal formado - Tag x
		/// inexistente no XML'.
		/// </summary>
		public static string AssinarXml(string xml, string tag, X509Certificate2 X509Cert) {

			// A null XmlResolver keeps loading from fetching external resources, and whitespace is
			// not preserved, so insignificant whitespace is dropped from what gets signed.
			XmlDocument doc = new XmlDocument() { PreserveWhitespace = false, XmlResolver = null };

			string _ = X509Cert.GetKeyAlgorithm();

			//Lê arquivo XML
			try {

				doc.LoadXml(xml);

				//Verifica se a tag a ser assinada existe e se ela é unica no documento
				int qtdeRefUri = doc.GetElementsByTagName(tag.ToString()).Count;

				if (qtdeRefUri == 0) {

					throw new Exception("Tag " + tag.ToString() + " inexistente no XML");

				}
				else if (qtdeRefUri > 1) {

					throw new Exception("Tag " + tag.ToString() + " possui mais de uma ocorrência");

				}
				else {

					//Assina o documento XML
					try {

						SignedXml signedXml = new SignedXml(doc);

						//Adiciona a chave privada para a assinatura
						signedXml.SigningKey = X509Cert.PrivateKey;

						//Seta a identificação da assinatura
						Reference reference = new Reference();

						foreach (XmlAttribute att in ((XmlElement)doc.GetElementsByTagName(tag.ToString()).Item(0)).Attributes) {

							if (att.Name == "Id") {
								reference.Uri = "#" + att.InnerText;
								break;
							}

						}

						//Adiciona a transformação da assinatura
						XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
						// The enveloped transform keeps the appended Signature element out of the
						// digest; C14N then canonicalizes what remains.
						reference.AddTransform(env);

						XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
						reference.AddTransform(c14);

						//Pega o resumo criptográfico do XML que esta sendo assinado e adiciona na tag Reference
						signedXml.AddReference(reference);

						//Seta o provedor de chaves no objeto de assinatura
						KeyInfo KeyInfo = new KeyInfo();
						KeyInfo.AddClause(new KeyInfoX509Data(X509Cert));
						signedXml.KeyInfo = KeyInfo;

						//Computa a assinatura do XML
						signedXml.ComputeSignature();

						//Grava a tag assinada no objeto do XML
						XmlElement xmldsig = signedXml.GetXml();
						doc.DocumentElement.AppendChild(doc.ImportNode(xmldsig, true));

					}
					catch (Exception e) {

						throw new Exception("Erro: Ao assinar o documento - " + e.Message);

					}
				}
			}
			catch (Exception e) {

				throw new Exception("Erro: XML mal formado - " + e.Message);

			}

			return doc.OuterXml;

		}

		#endregion

		#region "Imports"

		/// <summary>
		/// P/Invoke declarations for the CryptoAPI calls used by SetPinPrivateKey; the enum values
		/// are passed straight to the native functions.
		/// </summary>
		internal static class SafeNativeMethods {

			[Flags()]
			internal enum CryptContextFlags : int {

				None = 0,
				Silent = 0x00000040

			}

			internal enum CryptParameter {

				None = 0,
				KeyExchangePin = 0x00000020

			}

			internal enum CertificateProperty : int {

				None = 0,
				CryptoProviderHandle = 0x00000001

			}

			[DllImport("advapi32.dll", EntryPoint = "CryptAcquireContext", CharSet = CharSet.Auto, SetLastError = true)]
			public extern static bool CryptAcquireContext(ref IntPtr hProv, string containerName, string providerName, int providerType, CryptContextFlags flags);

			[DllImport("advapi32.dll", EntryPoint = "CryptSetProvParam", CharSet = CharSet.Auto, SetLastError = true)]
			public extern static bool CryptSetProvParam(IntPtr hProv, CryptParameter dwParam, [In()] byte[] pbData, uint dwFlags);

			[DllImport("CRYPT32.DLL", SetLastError = true)]
			internal extern static bool CertSetCertificateContextProperty(IntPtr pCertContext, CertificateProperty propertyId,
										                                  uint dwFlags, IntPtr pvData);

			/// <summary>
			/// Runs one native call and turns a false result into a Win32Exception built from the
			/// last Win32 error, which SetLastError=true on each import preserves.
			/// </summary>
			public static void Execute(Func<bool> action) {

				if (!action()) {
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}

			}

		}
		
		#endregion

	}
	#endregion	
}
