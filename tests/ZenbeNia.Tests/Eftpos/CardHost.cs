using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using ZenbeNia.Stubs.BackOffice;

namespace ZenbeNia.Tests.Eftpos
{
    /// <summary>
    /// Stand-in of a card payment service or terminal reached over HTTP (SmartConnect, Spice, Linkly,
    /// VCloud, Jalrera): a test answers the routes it needs, matched on the last segment of the path.
    /// With Tls, it is reached through TlsAddress, a TLS front with a certificate of its own.
    /// </summary>
    public class CardHost : StandInServer, IDisposable
    {
        private TcpListener _tls;

        public CardHost(bool tls = false)
        {
            Start(0);
            if (tls)
                StartTls();
        }

        public CardHost On(string method, string lastSegment, Func<Request, object> answer)
        {
            Route(method, lastSegment, answer);
            return this;
        }

        protected override string RoutePath(string path) => path.Substring(path.LastIndexOf('/') + 1);

        public int TlsPort => ((IPEndPoint)_tls.LocalEndpoint).Port;

        private void StartTls()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var certificate = X509CertificateLoader.LoadPkcs12(request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)).Export(X509ContentType.Pkcs12), null);
            _tls = new TcpListener(IPAddress.Loopback, 0);
            _tls.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var client = await _tls.AcceptTcpClientAsync();
                    _ = Task.Run(async () =>
                    {
                        using var ssl = new SslStream(client.GetStream());
                        using var plain = new TcpClient();
                        await ssl.AuthenticateAsServerAsync(certificate);
                        await plain.ConnectAsync(IPAddress.Loopback, Port);
                        await Task.WhenAny(ssl.CopyToAsync(plain.GetStream()), plain.GetStream().CopyToAsync(ssl));
                    });
                }
            });
        }

        public void Dispose()
        {
            _tls?.Stop();
            Stop();
        }
    }
}
