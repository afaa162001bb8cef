/*
 * Carries raw image bytes with their name and manufacturer, serialized under the contract name
 * WebServiceParameter.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
	[DataContract(Name = "WebServiceParameter", Namespace = "http://www.katalog.example")]
	public class ManuellerArtikelBild
	{
		[DataMember]
		public string Hersteller { get; set; }

		[DataMember]
		public byte[] Bild { get; set; }

		[DataMember]
		public string Bildname { get; set; }
	}
}
