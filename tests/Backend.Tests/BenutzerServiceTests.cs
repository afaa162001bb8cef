/*
 * Tests account creation through BenutzerService against a Lanvoro server started in the same
 * process on a free local port, and checks how account creation requests hash. Dienst builds a
 * service from an options dictionary holding base URL, access key and secret key. Anlage builds a
 * request for one customer with one active account per login. The first test waits until the port
 * accepts connections, then checks that a repeated login reports false, and that a wrong secret
 * key or an unreachable server also yields false status rather than an exception.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using GlobaleDefinitionen.WebService;
using Implementationen.WebService;
using Xunit;

namespace Backend.Tests
{
    public class BenutzerServiceTests
    {
        /// <summary>
        /// The access key is always "zugang", which matches the server's second start argument.
        /// Only the secret key varies, so a test can provoke rejection by passing another one.
        /// </summary>
        private static BenutzerService Dienst(string basisUrl, string secretKey)
        {
            return new BenutzerService(new Dictionary<WsOptionen, string>
            {
                { WsOptionen.LanvoroBasisUrl, basisUrl },
                { WsOptionen.LanvoroAccessKey, "zugang" },
                { WsOptionen.LanvoroSecretKey, secretKey }
            });
        }

        private static LanvoroBenutzerAnlageParameter Anlage(params string[] logins)
        {
            return new LanvoroBenutzerAnlageParameter
            {
                KundenIln = "4012345000009", KundenNr = "1001",
                Benutzer = logins.Select(l => new LanvoroBenutzerAnlage { Domainlogin = l, Username = l, Passwort = "pw", Aktiv = true }).ToList()
            };
        }

        [Fact]
        public void AccountsAreRegisteredOnceWithTheStandIn()
        {
            var port = Testdaten.FreierPort();
            var basisUrl = "http://localhost:" + port + "/";
            // The server runs on a background thread so it does not keep the test process alive.
            // Its arguments are base URL, access key and secret key.
            new Thread(() => Lanvoro.Program.Main(new[] { basisUrl, "zugang", "geheim" })) { IsBackground = true }.Start();
            // Polls at most 50 times at 100 ms, about five seconds. If the server never answers,
            // the loop simply ends and the assertions below fail.
            for (var versuch = 0; versuch < 50 && !_Erreichbar(port); versuch++)
            {
                Thread.Sleep(100);
            }

            var dienst = Dienst(basisUrl, "geheim");
            Assert.All(dienst.LegeBenutzerFuerLanvoroAn(Anlage("anna", "ben")), s => Assert.True(s.Status));
            // On the second call "ben" already exists and gets false, while "carl" is new and gets
            // true. Results come in request order and are compared by value.
            Assert.Equal(new[] { new LanvoroBenutzerStatus { Domainlogin = "ben", Status = false }, new LanvoroBenutzerStatus { Domainlogin = "carl", Status = true } },
                dienst.LegeBenutzerFuerLanvoroAn(Anlage("ben", "carl")));
            Assert.False(Dienst(basisUrl, "falsch").LegeBenutzerFuerLanvoroAn(Anlage("dora")).Single().Status);
            // A second free port has nothing listening, so the connection failure must come back
            // as a false status.
            Assert.False(Dienst("http://localhost:" + Testdaten.FreierPort() + "/", "geheim").LegeBenutzerFuerLanvoroAn(Anlage("emil")).Single().Status);
        }

        [Fact]
        public void EqualAccountListsHashAlike()
        {
            // Login order and duplicates do not affect equality or hash: {anna, ben} equals {ben,
            // anna, ben}.
            Assert.Single(new HashSet<LanvoroBenutzerAnlageParameter> { Anlage("anna", "ben"), Anlage("ben", "anna", "ben") });
            Assert.Single(new HashSet<LanvoroBenutzerAnlageParameter> { Anlage(), new LanvoroBenutzerAnlageParameter { KundenIln = "4012345000009", KundenNr = "1001" } });
        }

        /// <summary>
        /// Opens and at once closes a connection. A SocketException means nothing listens on the
        /// port yet.
        /// </summary>
        private static bool _Erreichbar(int port)
        {
            try
            {
                new TcpClient("localhost", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
