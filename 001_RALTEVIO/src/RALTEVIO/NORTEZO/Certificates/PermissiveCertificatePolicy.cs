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
	public class PermissiveCertificatePolicy 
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
		
		/// <summary>
		/// Enacts the PermissiveCertificatePolicy a certificate with the specified subject.
		/// </summary>
		/// <param name="subjectName">The subject name - if "*", all certs will validate</param>
		public static void Enact( string subjectName)
		{
			currentPolicy = new PermissiveCertificatePolicy(subjectName);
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
