using Microsoft.Win32;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web.Script.Serialization;

namespace GetTokenInfo
{
    public class TokenInteract
    {
        //Get list provider name
        public static List<string> GetProviderListByCSP()
        {
            List<string> List = new List<string>();
            RegistryKey key;
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography\Defaults\Provider");
            foreach (string s in key.GetSubKeyNames())
            {
                if (!s.Contains("Card Service Crypto Provider"))
                {
                    var keyData = key.OpenSubKey(s).GetValue("Image Path");
                    if (keyData != null)
                    {
                        string[] arrHDDC = ((string)keyData).Split('\\');
                        string[] arr = arrHDDC[arrHDDC.Length - 1].Split('.');
                        if (arr[0].Contains("KeyStore"))
                        {
                            String Prefix = arr[0].Substring(0, arr[0].Length - 2);
                            List.Add(Prefix);
                        }
                    }
                }
            }
            return List;
        }
        public static TokenInfo GetListTokenInfo(string pkcs11Driver,string serialNumber)
        {
            try
            {
                using (Pkcs11 pkcs11 = new Pkcs11(Path.Combine(Environment.SystemDirectory, pkcs11Driver + Strings.StringTable.Dh0QGghL7(156)), AppType.SingleThreaded))
                {
                    pkcs11.GetInfo();
                    foreach (Slot slot in pkcs11.GetSlotList(SlotsType.WithOrWithoutTokenPresent))
                    {
                        if (slot.GetSlotInfo().SlotFlags.TokenPresent)
                        {
                            // Open read-only session with token in found slot
                            using (Session session = (Session)slot.OpenSession(SessionType.ReadOnly))
                            {
                                // Specify search pattern that tells Pkcs11 to find 
                                // all certificates
                                List<ObjectAttribute> searchCert = new List<ObjectAttribute>();
                                searchCert.Add(new ObjectAttribute(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE));
                                searchCert.Add(new ObjectAttribute(CKA.CKA_TOKEN, true));

                                // Find all certificate objects
                                session.FindObjectsInit(searchCert);
                                List<ObjectHandle> ListCert = session.FindAllObjects(searchCert);
                                session.FindObjectsFinal();

                                // Find Certicate to check
                                foreach (ObjectHandle oh in ListCert)
                                {
                                    //Query certificates
                                    List<CKA> attributes = new List<CKA>() { CKA.CKA_VALUE, CKA.CKA_ID };
                                    List<ObjectAttribute> attrs;
                                    attrs = session.GetAttributeValue(oh, attributes);
                                    X509Certificate2 x509 = new X509Certificate2(attrs[0].GetValueAsByteArray());

                                    if (x509.GetSerialNumberString().ToLower().Equals(serialNumber.ToLower()))
                                    {
                                        TokenInfo tokenInfo = slot.GetTokenInfo();
                                        session.CloseSession();
                                        return tokenInfo;
                                    }
                                }
                                session.CloseSession();
                            }
                        }
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
            
        }
        public static String DetectToken(string serialNumber)
        {
            try
            {
                TokenInfo tokenInfo;
                string result;
                foreach (string provider in GetProviderListByCSP())
                {
                    if ((tokenInfo = GetListTokenInfo(provider, serialNumber)) != null)
                    {
                        result = Serialize<TokenInformation>(new TokenInformation(tokenInfo.SlotId, tokenInfo.Label, tokenInfo.ManufacturerId, tokenInfo.Model,
               tokenInfo.SerialNumber, tokenInfo.MaxPinLen, tokenInfo.MinPinLen,
               tokenInfo.HardwareVersion, tokenInfo.FirmwareVersion, provider));
                        return result;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
            
        }
        public static string Serialize<T>(T dataJson)
        {
            var serializer = new JavaScriptSerializer();
            var serializedResult = serializer.Serialize(dataJson);
            return serializedResult;
        }
    }
}
