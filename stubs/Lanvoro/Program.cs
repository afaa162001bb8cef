// Stand-in for the outside Lanvoro user service, which can't be had here. It is not that service: it
// does only what the back end calls, POST {prefix}benutzer, and keeps the accounts it took in memory.
// Start: mono Lanvoro.exe <prefix> <accessKey> <secretKey>
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Lanvoro
{
    [DataContract]
    public class Benutzer
    {
        [DataMember]
        public string Domainlogin { get; set; }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Lanvoro stand-in at " + args[0]);
            var pfad = new Uri(args[0]).AbsolutePath + "benutzer";
            var logins = new HashSet<string>();
            while (true)
            {
                var context = listener.GetContext();
                var anfrage = context.Request;
                if (anfrage.HttpMethod != "POST" || anfrage.Url.AbsolutePath != pfad)
                {
                    context.Response.StatusCode = 404;
                }
                else if (anfrage.Headers["AccessKey"] != args[1] || anfrage.Headers["SecretKey"] != args[2])
                {
                    context.Response.StatusCode = 401;
                }
                else
                {
                    var login = _Login(anfrage);
                    context.Response.StatusCode = string.IsNullOrEmpty(login) ? 400 : logins.Add(login) ? 201 : 409;
                }

                context.Response.Close();
            }
        }

        private static string _Login(HttpListenerRequest anfrage)
        {
            try
            {
                var benutzer = (Benutzer)new DataContractJsonSerializer(typeof(Benutzer)).ReadObject(anfrage.InputStream);
                return benutzer == null ? null : benutzer.Domainlogin;
            }
            catch (SerializationException)
            {
                return null;
            }
        }
    }
}
