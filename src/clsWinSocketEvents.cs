/*
 * Holds a raw pointer to a clsGenericProtocol and provides a TLS certificate check with the
 * signature of the .NET RemoteCertificateValidationCallback delegate.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class clsWinSocketEvents {
    // Fields
    private unsafe clsGenericProtocol* m_pGenProt;

    // Properties
    public unsafe clsGenericProtocol* GenProt {
        get {
            return this.m_pGenProt;
        }
        set {
            this.m_pGenProt = value;
        }
    }

    // Methods
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ValidateTLSCertificate(object i_udtSender, System.Security.Cryptography.X509Certificates.X509Certificate i_udtCert, System.Security.Cryptography.X509Certificates.X509Chain i_udtChain, System.Net.Security.SslPolicyErrors i_udtPolicyErrors) {
        bool b = false;
        // Accepts the certificate only when SslPolicyErrors is None, so any name mismatch, missing
        // certificate or chain error returns false.
        if (i_udtPolicyErrors == System.Net.Security.SslPolicyErrors.None) {
            b = true;
        }
        return b;
    }
}
