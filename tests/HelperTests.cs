/*
 * Checks Module1's time conversions and special-value detection, its hex and space character
 * tests, and the certificate callback on clsWinSocketEvents. The TLS fact runs a loopback server
 * on a background task with a throwaway self-signed certificate and hands the callback to a client
 * SslStream. The refusal is therefore observed as a failed handshake rather than as a return
 * value.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Dates and durations, character helpers and the TLS check.
/// </summary>
public class HelperTests
{
    [Fact]
    public void ToTicksInMicroseconds()
    {
        // 1 hour, 2 minutes and 3 seconds make 3723 seconds, or 3,723,000,000 microseconds, and
        // adding 4 gives 3,723,000,004. A negative hour part or a negative microsecond part makes
        // the whole result negative.
        Assert.Equal(3_723_000_004L, Module1.ToTicks(1, 2, 3, 4));
        Assert.Equal(-3_723_000_004L, Module1.ToTicks(-1, 2, 3, 4));
        Assert.Equal(-3_723_000_004L, Module1.ToTicks(1, 2, 3, -4));
    }

    [Fact]
    public unsafe void SpecialDurationsAndDates()
    {
        // The extreme long values are reserved: MaxValue - 1 is not a date time, MinValue is minus
        // infinity and MaxValue is plus infinity, while 0 is an ordinary duration.
        boost.date_time.nt duration = new boost.date_time.nt { _Ticks = long.MaxValue - 1 };
        Assert.True(Module1.IsSpecialDuration(&duration));
        Assert.Equal(boost.date_time.special_values.not_a_date_time, Module1.GetSpecialValue(&duration));
        duration._Ticks = long.MinValue;
        Assert.True(Module1.IsSpecialDuration(&duration));
        Assert.Equal(boost.date_time.special_values.neg_infin, Module1.GetSpecialValue(&duration));
        duration._Ticks = long.MaxValue;
        Assert.Equal(boost.date_time.special_values.pos_infin, Module1.GetSpecialValue(&duration));
        duration._Ticks = 0;
        Assert.False(Module1.IsSpecialDuration(&duration));
        Assert.Equal(boost.date_time.special_values.not_special, Module1.GetSpecialValue(&duration));

        // Day counts of uint.MaxValue - 1 and of 0 are special, while an ordinary count such as
        // 730000 is not.
        boost.date_time.nr date = new boost.date_time.nr { _Days = uint.MaxValue - 1 };
        Assert.True(Module1.IsSpecialDate(&date));
        date._Days = 0;
        Assert.True(Module1.IsSpecialDate(&date));
        date._Days = 730000;
        Assert.False(Module1.IsSpecialDate(&date));
    }

    [Fact]
    public void HexDigitValues()
    {
        Assert.Equal(10, Module1.HexDigitValue('a'));
        Assert.Equal(15, Module1.HexDigitValue('F'));
        Assert.Equal(7, Module1.HexDigitValue('7'));
        // 'g' and 'G' sit just after the letter digits, and ':' and '/' sit just around the
        // decimal digits, so these cases pin every range edge.
        Assert.Equal(-1, Module1.HexDigitValue('g'));
        Assert.Equal(-1, Module1.HexDigitValue('G'));
        Assert.Equal(-1, Module1.HexDigitValue(':'));
        Assert.Equal(-1, Module1.HexDigitValue('/'));
    }

    [Fact]
    public void SpaceCharacters()
    {
        Assert.True(Module1.charIsSpace('\t'));
        Assert.True(Module1.charIsSpace(' '));
        // No-break space, U+2005 and the ideographic space U+3000 count as space, but the
        // zero-width space U+200B does not.
        Assert.True(Module1.charIsSpace('\u00A0'));
        Assert.True(Module1.charIsSpace('\u2005'));
        Assert.True(Module1.charIsSpace('\u3000'));
        Assert.False(Module1.charIsSpace('a'));
        Assert.False(Module1.charIsSpace('\u200B'));
    }

    [Fact]
    public async Task TlsCheckRefusesASelfSignedCertificate()
    {
        clsWinSocketEvents events = new clsWinSocketEvents();
        // With no policy errors the callback accepts, even with a null sender, certificate and
        // chain.
        Assert.True(events.ValidateTLSCertificate(null, null, null, SslPolicyErrors.None));

        using RSA key = RSA.Create(2048);
        CertificateRequest request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using X509Certificate2 created = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
        using X509Certificate2 certificate = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
        // Port 0 lets the system choose a free port, which the client reads back from
        // LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Task server = Task.Run(async () =>
            {
                using TcpClient accepted = await listener.AcceptTcpClientAsync();
                using SslStream serverStream = new SslStream(accepted.GetStream());
                // The server's handshake fails once the client refuses, and that exception is
                // swallowed so that awaiting the server task does not fail the test.
                try
                {
                    await serverStream.AuthenticateAsServerAsync(certificate);
                }
                catch (Exception)
                {
                }
            });
            using TcpClient client = new TcpClient();
            await client.ConnectAsync(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            using SslStream clientStream = new SslStream(client.GetStream(), false, events.ValidateTLSCertificate);
            await Assert.ThrowsAsync<AuthenticationException>(() => clientStream.AuthenticateAsClientAsync("localhost"));
            // Closing the client ends the server's pending handshake, which lets the server task
            // finish before the await.
            client.Close();
            await server;
        }
        finally
        {
            listener.Stop();
        }
    }
}
