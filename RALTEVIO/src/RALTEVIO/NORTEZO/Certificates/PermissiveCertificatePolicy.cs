using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RALTEVIO.NORTEZO.Certificates
{
	/// <summary>
	/// A certificate policy which forgives only a name mismatch, and
	/// only for certificates with the specified subject; "*" forgives
	/// nothing.
	/// </summary>
	public partial class PermissiveCertificatePolicy 
	{
		readonly string subjectName;
		
		static PermissiveCertificatePolicy currentPolicy;
		
		PermissiveCertificatePolicy()
		{}
		
		PermissiveCertificatePolicy(string subjectName)
		{
			this.subjectName = subjectName;
			
			ServicePointManager.ServerCertificateValidationCallback += RemoteCertValidate;
		}
		
		bool RemoteCertValidate( object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
		{
			if(error == SslPolicyErrors.None) return true;
			
			if(subjectName == "*") return false;
			
			if( error == SslPolicyErrors.RemoteCertificateNameMismatch && cert.Subject == subjectName) return true;
			
			return false;
		}
	}
}
