/*
 * Holds a manually created article with its properties and sizes, and derives the image name used
 * for the web service.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
  [DataContract(Name = "ManuellerArtikel", Namespace = "http://www.katalog.example")]
  public class ManuellerArtikel
  {
    [DataMember]
    public string Bildname { get; set; }

    [DataMember]
    public string KundenNr { get; set; }

    [DataMember]
    public IList<KatalogArtikelEigenschaft> Eigenschaften { get; set; }

    [DataMember]
    public IList<ManuellerArtikelGroesse> Groessen { get; set; }

    public string BildnameWebService
    {
      get
      {
        if (string.IsNullOrEmpty(KundenNr) || string.IsNullOrEmpty(Bildname))
        {
          return string.Empty;
        }

        // Customer number " 42 " with image "a.jpg" gives "000042_a.jpg"; customer numbers longer
        // than six characters are kept whole.
        return string.Format("{0}_{1}", KundenNr.Trim().PadLeft(6, '0'), Bildname);
      }
    }
  }
}
