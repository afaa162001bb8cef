/*
 * Data contract for an image in the data file: the owning customer number, the manufacturer, the
 * name that BildService.Speichere matches on, and the image bytes.
 */
using System.Runtime.Serialization;

namespace Implementationen.WebService
{
    /// <summary>
    /// A stored manual article image of a customer.
    /// </summary>
    [DataContract(Name = "WebServiceBild", Namespace = "http://www.katalog.example")]
    public class WebServiceBild
    {
        [DataMember]
        public string KundenNr { get; set; }

        [DataMember]
        public string Hersteller { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public byte[] Bild { get; set; }
    }
}
