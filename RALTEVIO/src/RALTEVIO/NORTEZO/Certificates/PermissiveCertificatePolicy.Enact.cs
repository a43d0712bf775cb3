/*
 * Sets the process-wide certificate validation callback on ServicePointManager, which affects
 * every later HTTPS connection in the process. Passing "*" removes the callback so that default
 * validation applies. Any other host installs a callback that accepts certificates with no errors,
 * and also accepts a name mismatch when the certificate's first CN equals that host.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace RALTEVIO.NORTEZO.Certificates
{
    public partial class PermissiveCertificatePolicy
    {
        public static void Enact(string matchHost)
        {
            if (matchHost == "*")
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
                return;
            }

            ServicePointManager.ServerCertificateValidationCallback =
            (sender, certificate, chain, errors) =>
            {
                return errors == SslPolicyErrors.None
                    || (errors == SslPolicyErrors.RemoteCertificateNameMismatch && FindMatchingHost(matchHost, certificate));
            };
        }

        /// <summary>
        /// Splits the subject on commas and examines only the first part that starts with "cn=";
        /// for example, "CN=host1, O=X" with matchHost "host1" returns true. Only the subject side
        /// is lowercased, so matchHost must be lowercase to match.
        /// </summary>
        private static bool FindMatchingHost(string matchHost, X509Certificate certificate)
        {
            bool result = false;

            string[] properties = certificate.Subject.Split(',');
            foreach (string property in properties)
            {
                if (property.Trim().ToLower().StartsWith("cn="))
                {
                    if (property.Trim().ToLower().EndsWith("=" + matchHost))
                    {
                        result = true;
                    }

                    break;
                }
            }
            return result;
        }
    }
}
