// Stand-in for WSE 3.0 Microsoft.Web.Services3.WebServicesClientProtocol: a SOAP client whose username token goes over the transport (HTTP Basic).
using System;
using System.Net;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		private readonly SoapContext requestSoapContext = new SoapContext();
		private UsernameToken clientCredential;
		private Policy policy;

		public SoapContext RequestSoapContext { get { return requestSoapContext; } }

		/// <summary>MTOM is not spoken here: the content goes base64-encoded in the plain SOAP body.</summary>
		public bool RequireMtom { get; set; }

		public void SetClientCredential<TSecurityToken>(TSecurityToken token) where TSecurityToken : SecurityToken
		{
			clientCredential = token as UsernameToken;
		}

		public void SetPolicy(Policy policy)
		{
			this.policy = policy;
		}

		protected override WebRequest GetWebRequest(Uri uri)
		{
			WebRequest request = base.GetWebRequest(uri);
			UsernameToken token = clientCredential;
			if (token == null)
				foreach (SecurityToken t in requestSoapContext.Security.Tokens)
					if (t is UsernameToken) token = (UsernameToken)t;
			if (token != null)
			{
				string pair = token.Username + ":" + token.Password;
				request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(pair));
			}
			return request;
		}
	}

	public class SoapContext
	{
		private readonly Security.Security security = new Security.Security();

		public Security.Security Security { get { return security; } }
	}
}

namespace Microsoft.Web.Services3.Security
{
	using System.Collections.Generic;
	using Microsoft.Web.Services3.Security.Tokens;

	public class Security
	{
		private readonly Timestamp timestamp = new Timestamp();
		private readonly List<SecurityToken> tokens = new List<SecurityToken>();

		public Timestamp Timestamp { get { return timestamp; } }
		public ICollection<SecurityToken> Tokens { get { return tokens; } }
	}

	public class Timestamp
	{
		public int TtlInSeconds { get; set; } = 300;
	}
}

namespace Microsoft.Web.Services3.Security.Tokens
{
	public enum PasswordOption
	{
		SendPlainText
	}

	public abstract class SecurityToken
	{
	}

	public class UsernameToken : SecurityToken
	{
		public UsernameToken(string username, string password, PasswordOption passwordOption)
		{
			Username = username;
			Password = password;
		}

		public string Username { get; private set; }
		public string Password { get; private set; }
	}
}

namespace Microsoft.Web.Services3.Design
{
	using System.Collections.Generic;

	public abstract class PolicyAssertion
	{
	}

	/// <summary>The username token travels over the transport (here: the HTTP Authorization header).</summary>
	public class UsernameOverTransportAssertion : PolicyAssertion
	{
	}

	public class Policy
	{
		private readonly List<PolicyAssertion> assertions = new List<PolicyAssertion>();

		public IList<PolicyAssertion> Assertions { get { return assertions; } }
	}
}
