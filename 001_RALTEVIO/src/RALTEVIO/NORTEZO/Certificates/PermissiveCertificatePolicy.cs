using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RALTEVIO.NORTEZO.Certificates
{
	/// <summary>
	/// A certificate policy which allows specific certificates
	/// to do anything--particularly certificates with "unknown" 
	/// as their root authority.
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
			
			if(subjectName == "*") return true;
			
			if( cert.Subject == subjectName) return true;
			
			return false;
		}
	}
}
