// The web reference client of the station's web service proxy.asmx: SOAP 1.1, document/literal.
using System.Web.Services;
using System.Web.Services.Protocols;

namespace FM_Player.WS
{
	[WebServiceBinding(Name = "proxySoap", Namespace = "http://tempuri.org/")]
	public class proxy : SoapHttpClientProtocol
	{
		/// <summary>
		/// The action URI is sent as the SOAPAction header. Document/literal wraps the arguments in
		/// a RunSession element with one child per parameter, named id and sessionid.
		/// </summary>
		[SoapDocumentMethod("http://tempuri.org/RunSession")]
		public string RunSession(string id, string sessionid)
		{
			// Invoke returns the reply's values with the return value first, so element 0 is the
			// RunSessionResult text.
			return (string)Invoke("RunSession", new object[] { id, sessionid })[0];
		}

		[SoapDocumentMethod("http://tempuri.org/GetName")]
		public string GetName(string id)
		{
			return (string)Invoke("GetName", new object[] { id })[0];
		}

		[SoapDocumentMethod("http://tempuri.org/SignUp")]
		public void SignUp(string id, string name, string email)
		{
			// Nothing is returned, so the reply's values are dropped; a SOAP fault still throws.
			Invoke("SignUp", new object[] { id, name, email });
		}

		[SoapDocumentMethod("http://tempuri.org/SendMessenger")]
		public string SendMessenger(string id, string sessionid, string msg)
		{
			return (string)Invoke("SendMessenger", new object[] { id, sessionid, msg })[0];
		}

		[SoapDocumentMethod("http://tempuri.org/ErrorSession")]
		public void ErrorSession(string id, string sessionid)
		{
			Invoke("ErrorSession", new object[] { id, sessionid });
		}
	}
}
