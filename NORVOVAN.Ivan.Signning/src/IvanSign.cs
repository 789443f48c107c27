/*
 * Loads an X.509 certificate, either from a .p12 file or from the local machine's personal store
 * by serial number, and signs XML with an enveloped XML-DSig signature whose reference covers the
 * whole document. The signature element is placed inside a holder element under a start node;
 * GetXmlNode finds that holder, or it is created, and it is attached before ComputeSignature so
 * the digest already includes it. The Sign_Enveloped_BH overloads also add KeyInfo built from the
 * certificate and a SigningTime object. The batch methods read each file, sign it, write it back
 * in place as UTF-8 and return the paths that were written.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Security.Cryptography.Pkcs;

namespace NORVOVAN.Ivan.Signning
{
    public class IvanSign
    {
        /// <summary>
        /// Protocol constants. Within this class only P12_PASSWORD, the three signature type codes,
        /// XML_ENCODING and XML_STANDALONE are read.
        /// </summary>
        private static class CONST
        {
            //date, time format
            public static String ddMMyyyy_DATEFORMAT = "dd/MM/yyyy";
            public static String yyyyMMdd_DATEFORMAT = "yyyyMMdd";
            public static String HHmmss_TIMEFORMAT = "HH:mm:ss";

            public static String BIZ_ENDPOINT_TO_SEND = "127.0.0.1:1111";
            public static String BIZ_TARGET_IP = "127.0.0.1";
            public static String GATEWAY_SEND_TIMEOUT = "30";

            /// <summary>
            /// Separators for messages, lines, item lists and items; the input-parameter and
            /// output-value separators below use the same character.
            /// </summary>
            public static String MESSAGE_SPLIT_CHAR = "|";
            public static String NEWLINE_SPLIT_CHAR = "^";
            public static String ITEMLIST_SPLIT_CHAR = "@";
            public static String ITEM_SPLIT_CHAR = "$";

            public static String INPUT_PARAM_TYPE = "1";
            public static String INPUT_CONSTANT_PARAM_TYPE = "3";

            public static String INQUIRY_MESSAGE_TYPE = "I";
            public static String AMENDMENT_MESSAGE_TYPE = "A";
            public static String ORG_OBJECT_TYPE = "Organization";

            public static String INPUT_PARAM_SPLIT_CHAR = "#";
            public static String OUTPUT_RETVAL_SPLIT_CHAR = "#";
            public static String RETVAL_CODE_SPLIT_CHAR = ";";
            public static String RETVAL_SPLIT_CONTENT_CHAR = "~";
            public static String SPLIT_CONTENT_MESSAGE_CHAR = "`";

            public static String INIT_REQUEST_QUEUE_SIZE = "100000";
            public static String INIT_RESPONSE_QUEUE_SIZE = "100000";
            public static String INIT_PENDING_QUEUE_SIZE = "100000";
            public static String INIT_PROCESS_MSG_HASTABLE = "100000";

            public static String BIZ_LISTENER_PORT_FROM_GW = "1111";
            public static String GW_LISTENER_PORT_FROM_BIZ = "2222";

            //retval code 
            public static String UNKNOWN_ERROR_RETVAL = "96";
            public static String ERROR_RETVAL = "99";

            public static String SUCCESS_CODE_RETURN = "00";
            public static String EMPTY_RETVAL = "01";
            public static String INVALID_USER = "02";
            public static String INVALID_ORG = "03";
            public static String EXISTED_USER = "021";
            public static String EXISTED_ORG = "031";
            public static String INVALID_SERVICE_PACKAGE = "04";
            public static String EXISTED_SERVICE_PACKAGE = "041";
            public static String INVALID_TRANS = "05";
            public static String EXISTED_TRANS = "051";

            public static String SERVICE_JALRERO_ERROR = "071";

            public static String SENT_SUCCESS = "0";
            public static String SENT_ERROR = "1";
            public static String NOT_SENT_YET = "2";
            public static String PENDING = "3";
            public static String EJECTED = "4";

            public static String CREATE_AMND_TYPE = "C";
            public static String UPDATE_AMND_TYPE = "U";
            public static String DELETE_AMND_TYPE = "D";

            public static String WEBSERVICE_EXTENSION = "smx";
            public static String WCF_EXTENSION = "svc";
            public static String LOCALHOST = "localhost";
            public static String LOCALHOST_IP = "127.0.0.1";

            public static String PENDING_MSG_Q = "PendingMessageQ";
            public static String RESPONSE_MSG_Q = "ResponseMessageQ";

            
            //document name
            public static String JALRERO_BUCKET_NAME = "JALRERO";
            public static String USER_DOC = "User";
            public static String ORG_DOC = "Organization";
            public static String JALRERO_DISTRICT_DOC = "JalreroDistrict";
            public static String JALRERO_PROVINCE_DOC = "JalreroProvince";
            public static String DISEASE_DOC = "Disease";
            public static String DISEASE_GROUP_DOC = "DiseaseGroup";
            public static String DISTRICT_DOC = "District";
            public static String HOSPITAL_DOC = "Hospital";
            public static String INJURY_DOC = "Injury";
            public static String INJURY_GROUP_DOC = "InjuryGroup";
            public static String JOB_DOC = "Job";
            public static String NATION_DOC = "Nation";
            public static String PAYMENT_DOC = "Payment";
            public static String PENALTY_RATES_DOC = "PenaltyRates";
            public static String PROVINCE_DOC = "Province";
            public static String WAGE_DOC = "Wage";
            public static String INDUSTRY_DOC = "Industry";
            public static String TRANS_DOC = "Transaction";

            //document state
            public static int ADDEDNEW_RECORD = 1;
            public static int UPDATED_RECORD = 3;
            public static int DELETED_RECORD = 5;
            public static String ACTIVE_STATE = "A";
            public static String INACTIVE_STATE = "I";

            //command code 
            public static String CHECK_AUTH_USER_FUNCTION = "CheckAuthUser";
            /// <summary>
            /// C101 repeats the command name of CHECK_AUTH_USER_FUNCTION, and C200, C202 and C302
            /// all hold InsertTransactionInfo, so their values alone cannot tell these constants
            /// apart.
            /// </summary>
            public static String C101 = "CheckAuthUser";
            public static String C102 = "GetOrganizationInfo";
            public static String C103 = "CheckAuthUserbySerial";
            public static String C104 = "GetOrganizationInfoBySerial";
            public static String C105 = "GetDistrict";
            public static String C106 = "GetHospitalInfo";
            public static String C107 = "GetMinimumWage";
            public static String C108 = "GetPayment";
            public static String C109 = "GetPenaltyRates";
            public static String C110 = "GetIndustry";
            public static String C111 = "GetJob";
            public static String C112 = "GetJalreroProvince";
            public static String C113 = "GetJalreroDistrict";
            public static String C115 = "GetInjuryGroup";
            public static String C116 = "GetInjury";
            public static String C117 = "GetDiseaseGroup";
            public static String C118 = "GetDisease";
            public static String C119 = "UpdateOrganizationInfo";
            public static String C120 = "InsertOrganizationInfo";
            public static String C121 = "UpdateUserInfo";
            public static String C122 = "InsertUserInfo";
            public static String GetUserInfoByUserName = "GetUserInfoByUserName";
            public static String C123 = "ChangePasswordForUser";
            public static String C124 = "UpdateServicePackage";
            public static String C128 = "UpdateOrganizationInfoFromClient";

            public static String C200 = "InsertTransactionInfo";
            public static String C202 = "InsertTransactionInfo";
            public static string C300 = "InsertTransactionInfoHN";
            public static String C301 = "GetSoHoSo";
            public static string C302 = "InsertTransactionInfo";

            //transaction information
            public static String IS_SENT_EMAIL = "Y";
            public static String IS_NOT_SENT_EMAIL = "N";
            public static String EXISTED_REGISTER = "061";
            public static String INVALID_REGISTER = "06";
            public static String IS_SIGNED = "Y";
            public static String NOT_SIGNED = "N";

            public static String IS_TRANSFERED = "Y";
            public static String NOT_TRANSFERED = "N";
            public static String IS_DELETED = "Y";
            public static String NOT_DELETED = "N";
            public static String MARKED_GOT_EMP_LIST_HN = "Y";
            public static String XML_PHIEN_BAN = "1.0.0.1";
            /// <summary>
            /// IVAN CONFIG
            /// </summary>
            public static String NORLENIA_IVAN_ID = "00020";
            public static String NORLENIA_IVAN_PASS = "<ivan-password>";
            public static String NORLENIA_NAME = "Sample Company - client - test";
            public static String NORLENIA_MST = "0100691544";
            public static String NORLENIA_MDV = "YN8888Z";
            public static String NORLENIA_MAIL = "contact@mail.example";
            public static String NORLENIA_SERIAL = "5401340194076319cd335c179c282db4";
            //ma quan ly quy giot
            public static String MA_CQQL = "90100";
            public static String IVAN_SIGN_TAG = "BaoHiemDienTu/CKyDTu";
            public static String DVI_SIGN_PGNHS_TAG = "PhieuGNHS/CKyDTu";
            //Luu thong tin loai chung thu
            public static int P12_SIGNATURE_TYPE = 0;
            public static int HSM_SIGNATURE_TYPE = 2;
            public static int TOKEN_SIGNATURE_TYPE = 4;
            public static String P12_PASSWORD = "<p12-password>";

            //Luu thong tin ky XML
            public static string XML_VERSION = "1.0";
            public static string XML_ENCODING = "UTF-8";
            public static string XML_STANDALONE = "yes";

            public static string TRANS_FILE_TYPE = "Trans";
            public static string REG_FILE_TYPE = "Reg";
            public static string SUCCESS_RETVAL_IGW = "02";
            public static string REJECT_RETVAL_IGW = "03";
            public static string DEFAULT_TRANS_FOLDER = @"C:\TransFile";
                
            //Service name NORVOVAN iGate
            public static string D101 = "InsertDangKyDichVu";
            public static string D102 = "UpdateDangKyDichVu";
            public static string D103 = "DeleteDangKyDichVu";
            public static string D104 = "GetDangKyDichVu";
            public static string D105 = "GetListDangKyDichVu";

            public static string D201 = "InsertDangKyDichVuHN";
            public static string D202 = "UpdateDangKyDichVuHN";
            public static string D203 = "DeleteDangKyDichVuHN";
            public static string D204 = "GetDangKyDichVuHN";
            public static string D205 = "GetListDangKyDichVuHN";

            public static string E101 = "GetEmailNotificationContent";
            public static string E102 = "GetTransactionContent";

            /// <summary>
            /// Hà nội
            /// </summary>

            public static string E103 = "GetTransactionHNContent";

            /// <summary>
            /// cac loai giao dich
            /// </summary>
            public static string REG_TYPE = "R";
            public static string TRANS_TYPE = "T";

            public static int LOAI_DANG_KY_IVAN = 4;
            public static int LOAI_SUA_DOI_IVAN = 5;
            public static int LOAI_NGUNG_IVAN = 6;

            /// <summary>
            /// The HN lists reuse the codes "200" to "203", so a value alone does not show which
            /// list it belongs to.
            /// </summary>
            public static string HN_RECEIVED_OK = "200";
            public static string HN_AUTH_OK = "202";
            public static string HN_FAILED_SIGNIN = "401";
            public static string HN_FAILED_WEBSERVICE_ACCESS = "402";
            public static string HN_INVALID_HSO = "403";
            public static string HN_INVALID_CA = "404";

            public static string HN_HSO_STATUS_PENDING = "200";
            public static string HN_HSO_STATUS_SENT = "201";
            public static string HN_HSO_STATUS_RESULTED = "202";
            public static string HN_HSO_STATUS_REJECTED = "203";

            public static string HN_HSO_NV_EXECUTING = "200";
            public static string HN_HSO_NV_AWAITING_RESULT = "201";
            public static string HN_HSO_NV_RESULTED = "202";
            public static string HN_HSO_NV_REJECTED = "203";

            public static string HN_IVAN_ID = "CYDEVO";
            public static string HN_IVAN_PASS = "<hn-ivan-password>";
            public static string HN_IVAN_NAME = "cydevo";
            public static string HN_IVAN_SERIAL = "540303625112b71588d139249ab9bb84";
            public static string HN_IVAN_MST = "0106869738";

            /// <summary>
            /// Gateway JALRERO
            /// </summary>
            public static string GW_JALRERO_VN = "GWVN";
            public static string GW_JALRERO_HN = "GWHN";

            /// <summary>
            /// Status of gateway jalrero
            /// </summary>
            public static string AVAIL_STATUS_ID = "00";
            public static string INAVAIL_STATUS_ID = "99";
            public static string AVAIL_STATUS_CONTENT = "AVAILABLE";
            public static string INAVAIL_STATUS_CONTENT = "INAVAILABLE";
            public static string IVAN_MAIL_SRV_IP = "203.0.113.10";
        }
        /// <summary>
        /// Hàm load chứng thư từ file .P12 hay từ HSM/Token Khi kí
        /// </summary>
        /// <param name="serialCert">Số serial kí</param>
        /// <param name="certType">0: P12, 2: HSM, 4: Token</param>
        /// <returns>X509Certificate dùng để kí dữ liệu</returns>
        public X509Certificate2 LoadCertificate(string serialCert, int certType)
        {
            try
            {
                X509Certificate2 cert = null;
                // Type 0 ignores serialCert and opens the same .p12 file on drive C with the
                // stored P12 password.
                if (certType == 0)
                {
                    cert = new X509Certificate2("C:" + @"\" + "cydevo.p12", CONST.P12_PASSWORD);
                }
                 else if (certType == 2)
                {
                    cert = GetCertificateBySerial(serialCert, certType);
                }
                else if (certType == 4)
                {
                    // Type 4 passes a fixed token password to the store lookup.
                    cert = GetCertificateBySerial(serialCert, certType, "password_token");
                }
                // Any other certType, or a store lookup that finds no match, gives null.
                return cert;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load Certificate
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="serialCert"></param>
        /// <param name="certType"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static X509Certificate2 LoadCertificate(string filePath, string serialCert, int certType, string password)
        {
            try
            {
                X509Certificate2 cert = null;
                // Unlike the instance overload, the file path and password come from the caller,
                // and the same password serves for a .p12 file or a token key.
                if (certType == CONST.P12_SIGNATURE_TYPE)
                {
                    cert = new X509Certificate2(filePath, password);
                }
                else if (certType == CONST.HSM_SIGNATURE_TYPE)
                {
                    cert = GetCertificateBySerial(serialCert, certType);
                }
                else if (certType == CONST.TOKEN_SIGNATURE_TYPE)
                {
                    cert = GetCertificateBySerial(serialCert, certType, password);
                }

                // Null for unknown types, or when no store certificate has the serial.
                return cert;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lay Certificate theo serial
        /// </summary>
        /// <param name="serial"></param>
        /// <param name="certType"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static X509Certificate2 GetCertificateBySerial(string serial, int certType, string password = "")
        {
            try
            {
                // Only the local machine's personal store is searched, not the current user's.
                var xstoreMy = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                xstoreMy.Open(OpenFlags.ReadOnly);
                var certum = xstoreMy.Certificates.GetEnumerator();
                // The store is closed before the loop, which runs over the collection enumerator
                // taken while the store was open.
                xstoreMy.Close();
                while (certum.MoveNext())
                {
                    var xcert = certum.Current;
                    var certSerial = xcert.GetSerialNumberString();
                    // Both serials are upper-cased and only the requested one is trimmed, so "
                    // 0a1b " matches a certificate whose serial reads "0A1B"; the first match is
                    // returned.
                    if (certSerial != null &&
                        string.Compare(certSerial.ToUpper(), serial.ToUpper().Trim(), StringComparison.Ordinal) == 0)
                    {
                        try
                        {
                            if (certType == 4)
                            {
                                // For a token, the certificate's key container is opened again
                                // through CSP parameters with UseExistingKey and NoPrompt plus the
                                // given password, so the key must already exist in that container
                                // and the provider shows no dialog. The cast throws when
                                // PrivateKey is not an RSACryptoServiceProvider.
                                CspKeyContainerInfo keyContainerInfo = (((RSACryptoServiceProvider)xcert.PrivateKey).CspKeyContainerInfo);
                                var provider = new CspParameters
                                {
                                    ProviderName = keyContainerInfo.ProviderName,
                                    ProviderType = keyContainerInfo.ProviderType,
                                    KeyContainerName = keyContainerInfo.KeyContainerName,
                                    KeyNumber = (int)keyContainerInfo.KeyNumber,
                                    Flags = CspProviderFlags.UseExistingKey | CspProviderFlags.NoPrompt,
                                    KeyPassword = new System.Security.SecureString()
                                };

                                // Each password character is added to the SecureString; an empty
                                // password leaves it empty.
                                foreach (var c in password.ToCharArray())
                                    provider.KeyPassword.AppendChar(c);

                                var rsaProvider = new RSACryptoServiceProvider(provider);
                            }
                            else
                            {
                                // Reading PrivateKey checks that the key can be reached.
                                var rsaProvider = xcert.PrivateKey;
                            }
                        }
                        catch
                        {
                            // Any exception while reaching the key is replaced by this one
                            // message, so the original cause does not reach the caller.
                            throw new Exception("Không lấy được private key, chọn chứng thư khác!");
                        }
                        return xcert;
                    }
                }
                // No certificate with that serial gives null, not an exception.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region default
        /// <summary>
        /// Hàm ký XML (dùng để ký XML cho DVI)
        /// </summary>
        /// <param name="xmlDoc">XmlDocument cần ký</param>
        /// <param name="cert">X509Certificate dùng để ký</param>
        /// <param name="signedNode">Node cần ký</param>
        /// <param name="rootNode">Root node dùng để lưu node ký</param>
        /// <returns>Chuỗi XMLSigned sau khi ký</returns>
        public static String SignXmlDvi(XmlDocument xmlDoc, X509Certificate2 cert, String signedNode, String rootNode)
        {
            var k5Ws = string.Empty;
            try
            {
                // Checked before any signing work, so a certificate without a private key fails
                // with this message.
                if (!cert.HasPrivateKey)
                {
                    throw new Exception("Chứng thư không có khóa bí mật");
                }
                // The signature always gets Id "sigid" and its properties Id "proid"; the signed
                // text comes back through k5Ws.
                Sign_Enveloped_BH(xmlDoc, ref k5Ws, cert, signedNode, "sigid", "proid", rootNode);

                return k5Ws;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hàm ký XML dữ liệu cho chi tiêu của DVI
        /// </summary>
        /// <param name="xmlDoc">XmlDocument dùng để ký</param>
        /// <param name="xmlSigned">Chuỗi XmlDocument trả ra sau khi ký</param>
        /// <param name="cert">X509Certificate dùng để ký</param>
        /// <param name="signedNode">Node dùng để lữu chữ ký</param>
        /// <param name="sigId">Chữ ký ID</param>
        /// <param name="sigIdProperty">thông tin kèm</param>
        /// <param name="rootNode">RootNode</param>
        /// <returns></returns>
        public static string Sign_Enveloped_BH(XmlDocument xmlDoc, ref String xmlSigned, X509Certificate2 cert, String signedNode, string sigId, string sigIdProperty, String rootNode)
        {
            try
            {
                XmlElement xmlSigningTimeProperty = null;
                // GetRSAPrivateKey gives null when the certificate has no RSA private key.
                RSA key = cert.GetRSAPrivateKey();

                xmlDoc.PreserveWhitespace = false;
                SignedXml signedXml = new SignedXml(xmlDoc) { SigningKey = key };
                Signature signature = signedXml.Signature;
                // The Id is also the target that the SigningTime property points to below.
                signature.Id = sigId;

                // Tạo tham chiếu đến thẻ Signature
                Reference reference = new Reference();
                // An empty URI references the whole document, so the digest covers everything
                // except what the transforms remove.
                reference.Uri = "";

                // Kiểm tra tính hợp lệ của chữ ký số
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                // The enveloped transform removes the Signature element before digesting, which is
                // what lets the signature sit inside the document it signs.
                reference.AddTransform(env);

                signedXml.SignedInfo.AddReference(reference);

                // Bổ sung thông tin KeyInfo
                KeyInfo keyInfo = new KeyInfo();
                // KeyInfo carries the RSA public key, then the certificate with its subject name,
                // so a verifier can check the signature from the XML alone.
                keyInfo.AddClause(new RSAKeyValue(key));

                // Tạo thông tin X509 từ chứng thư số
                KeyInfoX509Data keyInfoData = new KeyInfoX509Data(cert);
                keyInfoData.AddSubjectName(cert.Subject);
                keyInfo.AddClause(keyInfoData);

                signature.KeyInfo = keyInfo;

                // Tạo thông tin bổ sung gồm  SigningTime
                xmlSigningTimeProperty = xmlDoc.CreateElement("SignatureProperties");
                xmlSigningTimeProperty.SetAttribute("Id", sigIdProperty);
                DataObject dataObject = new DataObject();

                XmlElement xmlSigningTime = xmlDoc.CreateElement("SigningTime", "http://example.org/#signatureProperties");
                // The time is UTC; the letters T and Z are not format specifiers, so they appear
                // as written between and after the date and time fields.
                xmlSigningTime.InnerText = DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");

                XmlElement xmlSigningProp = xmlDoc.CreateElement("SignatureProperty");
                // The property points at the signature through "#" plus its Id, e.g. "#sigid".
                xmlSigningProp.SetAttribute("Target", "#" + sigId);
                xmlSigningProp.AppendChild(xmlSigningTime);
                xmlSigningTimeProperty.AppendChild(xmlSigningProp);

                // SelectNodes(".") gives a node list holding only this element, the form
                // DataObject.Data takes.
                dataObject.Data = xmlSigningTimeProperty.SelectNodes(".");
                signature.AddObject(dataObject);

                // GetXmlNode prefixes each step: rootNode "JALRERO" and signedNode "CKYDTU_DVI"
                // become the path "HoSo:JALRERO/HoSo:CKYDTU_DVI".
                XmlNode xmlCreatedTmin = GetXmlNode(xmlDoc, "", rootNode + "/" + signedNode);
                if (xmlCreatedTmin == null)
                {
                    // A missing holder is created and appended under rootNode; if rootNode is not
                    // found either, the holder stays outside the document and the signature later
                    // placed in it is not in the returned XML.
                    xmlCreatedTmin = xmlDoc.CreateNode(XmlNodeType.Element, signedNode, null);
                    XmlNode pNodeTmp = xmlDoc.SelectSingleNode(rootNode);
                    if (pNodeTmp != null)
                    {
                        pNodeTmp.AppendChild(xmlCreatedTmin);
                    }
                }

                // The holder is attached before computing, so its empty element is part of the
                // digest; once the enveloped transform strips the Signature, a verifier sees the
                // same empty holder.
                signedXml.ComputeSignature();

                // GetXml is read after ComputeSignature so it includes the SignatureValue.
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                xmlCreatedTmin.AppendChild(xmlDigitalSignature);

                // The same text is written to xmlSigned and returned.
                xmlSigned = xmlDoc.OuterXml;

                return xmlSigned;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Hàm lấy Node ký XML
        /// </summary>
        /// <param name="xDoc"></param>
        /// <param name="name"></param>
        /// <param name="xPath"></param>
        /// <returns></returns>
        private static XmlNode GetXmlNode(XmlDocument xDoc, string name, string xPath)
        {
            try
            {
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDoc.NameTable);
                // The prefix HoSo is bound to the name argument; every caller here passes an empty
                // string.
                nsMgr.AddNamespace("HoSo", name);
                if (!xPath.StartsWith("/"))
                {
                    // Example: "A/B" becomes "HoSo:A/B" here and "HoSo:A/HoSo:B" after the
                    // Replace; a path starting with "/", such as "/A/B", becomes "/HoSo:A/HoSo:B"
                    // through the Replace alone.
                    xPath = "HoSo:" + xPath;
                }
                return xDoc.SelectSingleNode(xPath.Replace("/", "/HoSo:"), nsMgr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region ky phiena ban cho du lieu lai

        /// <summary>
        /// Ham ket ban du lieu
        /// </summary>
        /// <param name="listPathFile"></param>
        /// <param name="cert"></param>
        /// <param name="nodeDvi"></param>
        /// <param name="nodestart"></param>
        /// <returns></returns>
        public static List<string> SignXMLNew(List<string> listPathFile, X509Certificate2 cert, String nodeDvi, string nodestart)
        {
            try
            {

                // Checked once for the whole batch, before any file is touched.
                if (!cert.HasPrivateKey)
                {
                    throw new Exception("Chứng thư không có khóa bí mật");
                }
                List<string> listTransOk = new List<string>();
                foreach (string linkXml in listPathFile)
                {
                    try
                    {
                        // Paths that do not exist are passed over and left out of the result.
                        if (File.Exists(linkXml))
                        {
                            string fileTransXml = File.ReadAllText(linkXml);
                            XmlDocument doc = new XmlDocument();
                            // Whitespace is kept on load so text between elements stays as in the
                            // file; the public Sign_Enveloped_BH then sets the flag to false.
                            doc.PreserveWhitespace = true;
                            doc.LoadXml(fileTransXml);
                            string xmlSign = string.Empty;
                            // Signs into the holder CKYDTU_DVI under JALRERO with the Ids sigid
                            // and proid.
                            Sign_Enveloped_BH(doc, ref xmlSign, cert, "CKYDTU_DVI", "sigid", "proid", "JALRERO");
                            // Sign_Enveloped_BH sets xmlSign to the signed text when it runs to
                            // the end, so a non-empty value means signing finished; the file is
                            // then rewritten from doc, which holds the same content.
                            if (xmlSign != string.Empty)
                            {
                                // Encoding.UTF8.GetBytes adds no byte order mark, so the file is
                                // written as UTF-8 without one.
                                File.WriteAllBytes(linkXml, Encoding.UTF8.GetBytes(doc.OuterXml));
                                listTransOk.Add(linkXml);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        // Any file's failure ends the whole batch with that exception; files
                        // signed before it stay rewritten, but the list of them is not returned.
                        throw ex;
                    }
                }
                return listTransOk;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Hàm ký
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="cert"></param>
        /// <param name="ckyDvi"></param>
        /// <returns></returns>
        public static String SignXML(XmlDocument xmldoc, X509Certificate2 cert, XmlNode ckyDvi)
        {
            var k5Ws = string.Empty;
            try
            {
                // A certificate without a private key fails here, before the document is changed.
                if (!cert.HasPrivateKey)
                {
                    throw new Exception("Chứng thư không có khóa bí mật");
                }
                // Tạo một SignedXml object
                var signedXml = new SignedXml(xmldoc)
                {
                    SigningKey = cert.PrivateKey                //=>Khóa khi ký
                };

                // Thêm thông tin về Reference
                var reference = new Reference();
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                // Exclusive C14N runs after the enveloped transform, so the reference digest is
                // taken over the exclusive canonical form.
                reference.AddTransform(new XmlDsigExcC14NTransform());
                reference.Uri = "";
                signedXml.AddReference(reference);
                // Bổ sung thông tin KeyInfo
                var keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(cert));       // Tạo thông tin X509 từ chứng thư số

                signedXml.KeyInfo = keyInfo;
                // SignedInfo itself is canonicalized with inclusive C14N, unlike the reference.
                signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";

                if (xmldoc.DocumentElement != null)
                {
                    // ckyDvi must have been created by xmldoc, or AppendChild throws; it is
                    // appended to the root before computing so the digest covers it, and the
                    // signature then goes inside it.
                    xmldoc.DocumentElement.AppendChild(ckyDvi);
                }

                // Tính toán chữ ký
                signedXml.ComputeSignature();

                var xmlDigitalSignature = signedXml.GetXml();
                ckyDvi.AppendChild(xmlDigitalSignature);

                k5Ws = xmldoc.OuterXml;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return k5Ws;
        }

        /// <summary>
        /// Hàm ký XML
        /// </summary>
        /// <param name="doc">XmlDocument dùng để ký</param>
        /// <param name="cert">X509Certificate</param>
        /// <param name="nodeStart">Root node</param>
        /// <param name="nodeKy">Node lưu chữ ký</param>
        /// <returns>XmlDocument đã ký</returns>
        public static XmlDocument SignXMLNew(XmlDocument doc, X509Certificate2 cert, string nodeStart, String nodeKy)
        {
            try
            {
                // Changes doc in place and returns the same instance; unlike the other methods,
                // there is no private-key check and no SigningTime object here.
                SignedXml signedXml = new SignedXml(doc);
                RSA key = cert.GetRSAPrivateKey();

                signedXml.SigningKey = key;
                Reference reference = new Reference("");
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();

                reference.AddTransform(env);
                signedXml.AddReference(reference);

                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new RSAKeyValue(key));           // Tạo thông tin X509 từ chứng thư sỗ
                keyInfo.AddClause(new KeyInfoX509Data(cert));
                signedXml.KeyInfo = keyInfo;

                //ky vao
                XmlNode xmlCreatedTmin = GetXmlNode(doc, "", nodeStart + "/" + nodeKy);
                // Same find-or-create holder rule as Sign_Enveloped_BH: created under nodeStart
                // when missing, and left detached if nodeStart is not found either.
                if (xmlCreatedTmin == null)
                {
                    xmlCreatedTmin = doc.CreateNode(XmlNodeType.Element, nodeKy, null);
                    XmlNode pNodeTmp = doc.SelectSingleNode(nodeStart);
                    if (pNodeTmp != null)
                    {
                        pNodeTmp.AppendChild(xmlCreatedTmin);
                    }
                }

                // The holder is in place before this call so the digest includes it.
                signedXml.ComputeSignature();

                XmlElement xmlDigitalSignature = signedXml.GetXml();
                xmlCreatedTmin.AppendChild(xmlDigitalSignature);

                return doc;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Hàm ký XML
        /// </summary>
        /// <param name="listPathFile"></param>
        /// <param name="cert"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        public static List<string> SignXML(List<string> listPathFile, X509Certificate2 cert, String rootNode)
        {
            try
            {
                // Fails the whole call, before any file is read, when the certificate has no
                // private key.
                if (!cert.HasPrivateKey)
                {
                    throw new Exception("Chứng thư không có khóa bí mật");
                }
                List<string> listTransOk = new List<string>();
                foreach (string linkXml in listPathFile)
                {
                    try
                    {
                        // Missing paths are passed over and are not listed in the result.
                        if (File.Exists(linkXml))
                        {
                            string text1 = File.ReadAllText(linkXml);
                            XmlDocument doc = new XmlDocument();
                            doc.PreserveWhitespace = true;
                            doc.LoadXml(text1);
                            // node1 is the element that receives the signature; when rootNode is
                            // not found it is null, a later step throws, and that file is passed
                            // over.
                            XmlNode node1 = doc.SelectSingleNode(rootNode);
                            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
                            xmldecl.Encoding = CONST.XML_ENCODING;
                            xmldecl.Standalone = CONST.XML_STANDALONE;

                            // Uses cert.PrivateKey, not GetRSAPrivateKey as the enveloped
                            // overloads do.
                            SignedXml signedXml = new SignedXml(doc)
                            {
                                SigningKey = cert.PrivateKey
                            };

                            // Thêm thông tin về Reference
                            Reference reference = new Reference();
                            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                            reference.AddTransform(new XmlDsigExcC14NTransform());
                            reference.Uri = "";
                            signedXml.AddReference(reference);

                            // Bổ sung thông tin KeyInfo
                            KeyInfo keyInfo = new KeyInfo();
                            keyInfo.AddClause(new KeyInfoX509Data(cert));       // Tạo thông tin X509 từ chứng thư số

                            signedXml.KeyInfo = keyInfo;
                            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";

                            // A node other than the root is moved to the end of the root before
                            // signing, so the digest is taken with it in that place.
                            if (node1 != doc.DocumentElement)
                            {
                                doc.DocumentElement.AppendChild(node1);
                            }

                            // Tính toán chữ ký
                            signedXml.ComputeSignature();

                            XmlElement xmlDigitalSignature = signedXml.GetXml();
                            node1.AppendChild(xmlDigitalSignature);

                            // Each file is rewritten as UTF-8 without a byte order mark right
                            // after it is signed, so earlier files stay signed if a later one
                            // fails.
                            File.WriteAllBytes(linkXml, Encoding.UTF8.GetBytes(doc.OuterXml));
                            listTransOk.Add(linkXml);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A cancelled PIN or password prompt surfaces with this message and stops
                        // the batch, returning the files signed so far; any other error passes
                        // over only the current file.
                        if (ex.Message.Contains(Loi_khong_nhap_pass_chung_thu))
                        {
                            break;
                        }
                    }
                }
                return listTransOk;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Matched as a substring of exception messages by the batch signing methods.
        /// </summary>
        public const string Loi_khong_nhap_pass_chung_thu = "The action was cancelled by the user."; //Khi nguoi dung khong pass trong tin hieu ho tro hoac tu chung thu
        /// <summary>
        /// Hàm ký
        /// </summary>
        /// <param name="listPathFile"></param>
        /// <param name="cert"></param>
        /// <param name="nodeKy"></param>
        /// <param name="nodeStart"></param>
        /// <returns></returns>
        public static List<string> SignXmlDvi(List<string> listPathFile, X509Certificate2 cert, String nodeKy, string nodeStart)
        {
            try
            {
                // Checked once, before any file is read.
                if (!cert.HasPrivateKey)
                {
                    throw new Exception("Chứng thư không có khóa bí mật");
                }
                List<string> listTransOk = new List<string>();
                foreach (string linkXml in listPathFile)
                {
                    try
                    {
                        if (File.Exists(linkXml))
                        {
                            string fileTransXml = File.ReadAllText(linkXml);

                            XmlDocument doc = new XmlDocument();
                            doc.PreserveWhitespace = true;
                            doc.LoadXml(fileTransXml);
                            // xmlSign starts null and is set by Sign_Enveloped_BH only when
                            // signing runs to the end.
                            string xmlSign = null;

                            Sign_Enveloped_BH(doc, ref xmlSign, cert, nodeKy, "sigid", "proid", nodeStart);
                            // The file is written only when the holder is now in the document;
                            // when nodeStart is missing the holder was left detached, and the file
                            // is not rewritten.
                            if (GetXmlNode(doc, "", nodeStart + "/" + nodeKy) != null)
                            {
                                // Writes the returned text, which is doc's XML after signing.
                                File.WriteAllBytes(linkXml, Encoding.UTF8.GetBytes(xmlSign));

                                listTransOk.Add(linkXml);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same rule as the other batches: a cancelled prompt stops the loop, and
                        // other errors pass over the current file.
                        if (ex.Message.Contains(Loi_khong_nhap_pass_chung_thu))
                        {
                            break;
                        }
                    }

                }
                return listTransOk;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ham ky
        /// </summary>
        /// <param name="listPathFile"></param>
        /// <param name="cert"></param>
        /// <param name="rootNode"></param>
        /// <param name="startNode"></param>
        /// <returns></returns>
        public static List<string> SignXML(List<string> listPathFile, X509Certificate2 cert, String rootNode, string startNode)
        {
            try
            {
                if (!cert.HasPrivateKey)
                {
                    throw new Exception("Chứng thư không có khóa bí mật");
                }
                List<string> listTransOk = new List<string>();
                foreach (string linkXml in listPathFile)
                {
                    try
                    {
                        // Missing paths are passed over.
                        if (File.Exists(linkXml))
                        {
                            string fileTransXml = File.ReadAllText(linkXml);

                            XmlDocument doc = new XmlDocument();
                            doc.PreserveWhitespace = true;
                            doc.LoadXml(fileTransXml);

                            // The ref XmlDocument argument selects the private Sign_Enveloped_BH
                            // overload, which sets xmlSign to doc itself, so xmlSign.OuterXml
                            // below is doc's signed XML. Here rootNode names the holder and
                            // startNode its parent.
                            XmlDocument xmlSign = new XmlDocument();
                            Sign_Enveloped_BH(doc, ref xmlSign, cert, rootNode, "sigid", "proid", startNode);

                            // Written only when the holder ended up inside the document.
                            if (GetXmlNode(doc, "", startNode + "/" + rootNode) != null)
                            {
                                File.WriteAllBytes(linkXml, Encoding.UTF8.GetBytes(xmlSign.OuterXml));
                                listTransOk.Add(linkXml);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A cancelled prompt ends the batch; other errors only pass over the
                        // current file.
                        if (ex.Message.Contains(Loi_khong_nhap_pass_chung_thu))
                        {
                            break;
                        }
                    }

                }
                return listTransOk;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ham ky 1 file
        /// </summary>
        /// <param name="document"></param>
        /// <param name="xmlSigned"></param>
        /// <param name="cert"></param>
        /// <param name="nodeKy"></param>
        /// <param name="sigId"></param>
        /// <param name="sigIdProperty"></param>
        /// <param name="nodeStart"></param>
        /// <returns></returns>
        private static string Sign_Enveloped_BH(XmlDocument document, ref XmlDocument xmlSigned, X509Certificate2 cert, String nodeKy, string sigId, string sigIdProperty, String nodeStart)
        {
            try
            {
                XmlElement xmlSigningProps = null;
                RSA key = cert.GetRSAPrivateKey();

                // Unlike the public overload, whitespace is kept here; the result is handed back
                // as the document itself and the return value is always an empty string.
                document.PreserveWhitespace = true;
                SignedXml signedXml = new SignedXml(document);
                signedXml.SigningKey = key;
                Signature signature = signedXml.Signature;
                signature.Id = sigId;

                // Tao tham chieu den tag Signature
                Reference reference = new Reference();
                reference.Uri = "";

                // Kiem tra tinh hop le cua chu ki so
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);

                signedXml.SignedInfo.AddReference(reference);

                // Bo sung thong tin KeyInfo
                KeyInfo keyInfo = new KeyInfo();
                // KeyInfo holds the RSA public key and, below, the certificate with its subject
                // name.
                keyInfo.AddClause(new RSAKeyValue(key));



                // Tao thong tin X509 tu chung thu so
                KeyInfoX509Data keyInfoData = new KeyInfoX509Data(cert);
                keyInfoData.AddSubjectName(cert.Subject);
                keyInfo.AddClause(keyInfoData);
                signature.KeyInfo = keyInfo;

                // Tao thong tin bo sung gom  SigningTime
                xmlSigningProps = document.CreateElement("SignatureProperties");
                xmlSigningProps.SetAttribute("Id", sigIdProperty);
                DataObject dataObject = new DataObject();

                XmlElement xmlSigningTime = document.CreateElement("SigningTime", "http://example.org/#signatureProperties");
                // UTC time with literal T and Z, as in the public overload.
                xmlSigningTime.InnerText = DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");

                XmlElement xmlSigningProp = document.CreateElement("SignatureProperty");
                xmlSigningProp.SetAttribute("Target", "#" + sigId);
                xmlSigningProp.AppendChild(xmlSigningTime);
                xmlSigningProps.AppendChild(xmlSigningProp);

                // The properties element is built by document but not inserted into it; it goes
                // only into the Signature's Object.
                dataObject.Data = xmlSigningProps.SelectNodes(".");
                signature.AddObject(dataObject);

                // The holder is nodeKy under nodeStart; a missing one is created, and it stays
                // detached when nodeStart is not found.
                XmlNode xmlCreatedTmin = GetXmlNode(document, "", nodeStart + "/" + nodeKy);
                if (xmlCreatedTmin == null)
                {
                    xmlCreatedTmin = document.CreateNode(XmlNodeType.Element, nodeKy, null);
                    XmlNode pNodeTmp = document.SelectSingleNode(nodeStart);
                    if (pNodeTmp != null)
                    {
                        pNodeTmp.AppendChild(xmlCreatedTmin);
                    }
                }

                // Computed after the holder is in place so the digest covers it; the enveloped
                // transform keeps the Signature itself out.
                signedXml.ComputeSignature();

                XmlElement xmlDigitalSignature = signedXml.GetXml();
                xmlCreatedTmin.AppendChild(xmlDigitalSignature);


                // The caller receives the same document object it passed in, now holding the
                // signature.
                xmlSigned = document;

                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


    }
}
