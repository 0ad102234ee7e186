// Stand-in for javax.net.ssl (SSLContext, SSLEngine, SSLParameters): a client engine reporting the cipher suites .NET's TLS knows on this machine.
using System;
using System.Linq;
using System.Net.Security;

namespace Javax.Net.Ssl
{
	public partial interface IKeyManager : Android.Runtime.IJavaObject { }

	public partial interface ITrustManager : Android.Runtime.IJavaObject { }

	public partial class SSLContext : Java.Lang.Object
	{
		readonly string protocol;

		SSLContext (string protocol) { this.protocol = protocol; }

		public static SSLContext GetInstance (string protocol) => new SSLContext (protocol);

		public void Init (IKeyManager [] km, ITrustManager [] tm, Java.Security.SecureRandom random) { }

		public SSLEngine CreateSSLEngine (string peerHost, int peerPort) => new SSLEngine (protocol);
	}

	public partial class SSLEngine : Java.Lang.Object
	{
		readonly string protocol;

		internal SSLEngine (string protocol) { this.protocol = protocol; }

		public bool UseClientMode { get; set; }

		/// <summary>No peer is reached from here, so nothing is exchanged.</summary>
		public void BeginHandshake () { }

		public string [] GetSupportedCipherSuites () => Enum.GetNames (typeof (TlsCipherSuite)).Where (n => n.StartsWith ("TLS_")).ToArray ();

		/// <summary>The AEAD suites with forward secrecy that the protocol version uses.</summary>
		public string [] GetEnabledCipherSuites () => GetSupportedCipherSuites ().Where (n => (protocol == "TLSv1.3" ? !n.Contains ("_WITH_") : n.StartsWith ("TLS_ECDHE_")) && (n.Contains ("GCM") || n.Contains ("CHACHA20"))).ToArray ();

		public SSLParameters SSLParameters => new SSLParameters (GetEnabledCipherSuites ());
	}

	public partial class SSLParameters : Java.Lang.Object
	{
		readonly string [] cipherSuites;

		internal SSLParameters (string [] cipherSuites) { this.cipherSuites = cipherSuites; }

		public string [] GetCipherSuites () => cipherSuites;
	}
}
