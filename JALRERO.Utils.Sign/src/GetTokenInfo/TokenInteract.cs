/*
 * Finds which smart-card token holds a certificate with a given serial number and returns that
 * token's details as JSON. DetectToken first tries the PKCS#11 library named in configuration. If
 * that finds nothing, it walks the cryptographic providers registered under the local machine key
 * and turns each matching image name into a library path in the system directory. For each
 * library, GetTokenInfoFromLibrary loads it, opens a read-only session on every slot holding a
 * token and compares each stored certificate's serial number. The first match wins, and exceptions
 * are printed and turned into null.
 */
using Microsoft.Win32;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.HighLevelAPI.Factories;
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
        /// <summary>Thư viện PKCS#11 lấy từ cấu hình (appSettings "Pkcs11Library"), dùng khi máy không có CSP của token trong registry.</summary>
        public static string Pkcs11Library = System.Configuration.ConfigurationManager.AppSettings["Pkcs11Library"];

        //Get list provider name
        public static List<string> GetProviderListByCSP()
        {
            // Returns an empty list when the provider key is absent. Otherwise each qualifying
            // subkey adds one prefix, and duplicates are kept.
            List<string> List = new List<string>();
            RegistryKey key;
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography\Defaults\Provider");
            if (key == null)
            {
                return List;
            }
            foreach (string s in key.GetSubKeyNames())
            {
                if (!s.Contains("Card Service Crypto Provider"))
                {
                    var keyData = key.OpenSubKey(s).GetValue("Image Path");
                    if (keyData != null)
                    {
                        // Takes the text after the last backslash, then the part before its first
                        // dot, e.g. C:\Windows\System32\AbcKeyStore32.dll gives AbcKeyStore32.
                        string[] arrHDDC = ((string)keyData).Split('\\');
                        string[] arr = arrHDDC[arrHDDC.Length - 1].Split('.');
                        if (arr[0].Contains("KeyStore"))
                        {
                            // Drops the last two characters, so AbcKeyStore32 becomes AbcKeyStore.
                            // GetListTokenInfo later rebuilds a library path from this prefix.
                            String Prefix = arr[0].Substring(0, arr[0].Length - 2);
                            List.Add(Prefix);
                        }
                    }
                }
            }
            return List;
        }
        public static ITokenInfo GetListTokenInfo(string pkcs11Driver,string serialNumber)
        {
            // Joins the system directory with the provider prefix plus string-table entry 156, so
            // which file gets loaded depends on that entry.
            return GetTokenInfoFromLibrary(Path.Combine(Environment.SystemDirectory, pkcs11Driver + Strings.StringTable.Get(156)), serialNumber);
        }

        public static ITokenInfo GetTokenInfoFromLibrary(string libraryPath, string serialNumber)
        {
            try
            {
                Pkcs11InteropFactories factories = new Pkcs11InteropFactories();
                // The using block unloads the library on every return path, including the null
                // return after all slots have been searched.
                using (IPkcs11Library pkcs11 = factories.Pkcs11LibraryFactory.LoadPkcs11Library(factories, libraryPath, AppType.SingleThreaded))
                {
                    pkcs11.GetInfo();
                    // All slots are listed, but only those reporting a present token are opened
                    // below.
                    foreach (ISlot slot in pkcs11.GetSlotList(SlotsType.WithOrWithoutTokenPresent))
                    {
                        if (slot.GetSlotInfo().SlotFlags.TokenPresent)
                        {
                            // Open read-only session with token in found slot
                            using (ISession session = slot.OpenSession(SessionType.ReadOnly))
                            {
                                // Specify search pattern that tells Pkcs11 to find 
                                // all certificates
                                List<IObjectAttribute> searchCert = new List<IObjectAttribute>();
                                // Restricts the search to certificate objects stored on the token,
                                // excluding session objects.
                                searchCert.Add(factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE));
                                searchCert.Add(factories.ObjectAttributeFactory.Create(CKA.CKA_TOKEN, true));

                                // Find all certificate objects
                                // (FindAllObjects itself opens and closes the search)
                                List<IObjectHandle> ListCert = session.FindAllObjects(searchCert);

                                // Find Certicate to check
                                foreach (IObjectHandle oh in ListCert)
                                {
                                    //Query certificates
                                    List<CKA> attributes = new List<CKA>() { CKA.CKA_VALUE, CKA.CKA_ID };
                                    List<IObjectAttribute> attrs;
                                    attrs = session.GetAttributeValue(oh, attributes);
                                    // attrs follows the order of the requested list, so index 0 is
                                    // CKA_VALUE, the encoded certificate.
                                    X509Certificate2 x509 = new X509Certificate2(attrs[0].GetValueAsByteArray());

                                    // Lowercasing both sides makes ABCD01 match abcd01. A null
                                    // serialNumber throws here and ends as a null result through
                                    // the catch.
                                    if (x509.GetSerialNumberString().ToLower().Equals(serialNumber.ToLower()))
                                    {
                                        // Token info is read while the session is still open, and
                                        // the first matching certificate ends the search across
                                        // all slots.
                                        ITokenInfo tokenInfo = slot.GetTokenInfo();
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
                // Any load, session or parsing failure is only printed, so callers see the same
                // null as when nothing matched.
                Console.WriteLine(ex);
                return null;
            }
            
        }
        public static String DetectToken(string serialNumber)
        {
            try
            {
                ITokenInfo tokenInfo;
                string result;
                // The assignment inside the condition means the configured library is searched
                // only when set, and its result is reused in the body.
                if (!string.IsNullOrEmpty(Pkcs11Library) && (tokenInfo = GetTokenInfoFromLibrary(Pkcs11Library, serialNumber)) != null)
                {
                    // ProviderName is the configured file name without extension, e.g. xyz for a
                    // path ending in xyz.dll.
                    return Serialize<TokenInformation>(new TokenInformation(tokenInfo.SlotId, tokenInfo.Label, tokenInfo.ManufacturerId, tokenInfo.Model,
               tokenInfo.SerialNumber, tokenInfo.MaxPinLen, tokenInfo.MinPinLen,
               tokenInfo.HardwareVersion, tokenInfo.FirmwareVersion, Path.GetFileNameWithoutExtension(Pkcs11Library)));
                }
                // Reached when no library is configured or it found nothing. Providers are tried
                // in registry subkey order, and the first hit is returned.
                foreach (string provider in GetProviderListByCSP())
                {
                    if ((tokenInfo = GetListTokenInfo(provider, serialNumber)) != null)
                    {
                        // Here ProviderName is the registry-derived prefix rather than a file
                        // name.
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
        /// <summary>
        /// JavaScriptSerializer writes the public properties of T as JSON members, e.g.
        /// {"SlotId":1,"Label":"..."}.
        /// </summary>
        public static string Serialize<T>(T dataJson)
        {
            var serializer = new JavaScriptSerializer();
            return serializer.Serialize(dataJson);
        }
    }
}
