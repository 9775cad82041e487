using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using CookComputing.XmlRpc;

namespace Free_File_Manger
{
    /// <summary>
    /// Logs in and registers users through the site's services (key authentication).
    /// </summary>
    public class cHelper
    {
        private const string sServicesKey = "YOUR_SERVICES_API_KEY";
        private const string sDomain = "www.audiosite.example";
        private readonly IDrupalServices drupal = XmlRpcProxyGen.Create<IDrupalServices>();

        public bool Login(string username, string password)
        {
            try
            {
                string sessid = drupal.Connect().sessid;
                string timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
                string nonce = Guid.NewGuid().ToString("N");
                Drupal login = drupal.Login(GetHash(timestamp, nonce, "user.login"), timestamp, sDomain,
                                            nonce, sessid, username, password);
                return login.user != null;
            }
            catch (XmlRpcFaultException)
            {
                return false;
            }
        }

        public string Register(Dictionary<string, string> account)
        {
            var xAccount = new XmlRpcStruct();
            foreach (var property in account)
            {
                xAccount.Add(property.Key, property.Value);
            }
            try
            {
                string sessid = drupal.Connect().sessid;
                string timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
                string nonce = Guid.NewGuid().ToString("N");
                return drupal.Newuser(GetHash(timestamp, nonce, "user.save"), sDomain, timestamp,
                                      nonce, sessid, xAccount).ToString();
            }
            catch (XmlRpcFaultException ex)
            {
                return ex.FaultString;
            }
        }

        private string GetHash(string timestamp, string nonce, string method)
        {
            var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(sServicesKey));
            byte[] bHash = hmac.ComputeHash(Encoding.UTF8.GetBytes(timestamp + ";" + sDomain + ";" + nonce + ";" + method));
            return BitConverter.ToString(bHash).Replace("-", "").ToLower();
        }
    }
}
