using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.ComponentModel;

namespace norvovan.tokenutil
{
    public class TokenUtil
    {
        private static readonly int WINDOWS_SYSTEM_CSP_COUNT = 10;
        private static readonly string CSP_PROVIDER_SUBKEY_NAME = "SOFTWARE\\Microsoft\\Cryptography\\Defaults\\Provider";
        private static readonly string CSP_PROVIDER_SUBKEY_NAME_x64 = "SOFTWARE\\WOW6432Node\\Microsoft\\Cryptography\\Defaults\\Provider";

        /// <summary>
        /// Kiểm tra token frontend chỉ front-end ở máy người dùng ký, trả về MessageResult
        /// - Check xem chương trìn quản lý Token đã được cài hay chưa
        /// - Check xem kho chứng thư của người dùng có chứng thư số nào không
        /// </summary>
        public static MessageResult CheckToken()
        {
            if (!_isTMInstalled())
            {
                return MessageResult.TOKEN_MANAGER_NOT_INSTALLED;
            }

            if (_tokenHasNoCertificate())
            {
                return MessageResult.TOKEN_NOT_PLUGED_IN;
            }

            return MessageResult.TOKEN_VALID;
        }

        /// <summary>
        /// Hàm check token chỉ front-end ở máy người dùng ký để kiểm tra chứng thư số tách token ở trên
        /// </summary>
        /// <param name="cert">Chứng thư số X509Certificate2</param>
        public static MessageResult IsValidCertificate(X509Certificate2 cert)
        {
            if (cert == null)
            {
                return MessageResult.CERTIFICATE_INVALID;
            }

            if (!cert.HasPrivateKey)
            {
                return MessageResult.CERTIFICATE_NO_PRIVATE_KEY;
            }
            else
            {
                try
                {
                    return string.IsNullOrEmpty(cert.PrivateKey.KeySize.ToString()) ? MessageResult.CERTIFICATE_PRIVATE_KEY_INVALID : MessageResult.TOKEN_VALID;
                }
                catch (Exception)
                {
                    return MessageResult.CERTIFICATE_PRIVATE_KEY_INVALID;
                }
            }
        }

        /// <summary>
        /// Check xem Phần mềm quản lý Token cho một loại token nào đó đã cài chưa
        /// </summary>
        /// <returns> True nếu đã cài, False nếu chưa </returns>
        private static bool _isTMInstalled()
        {
            // Xem 32 bit đã cài Token Manager chưa
            RegistryKey rkCspProviders = Registry.LocalMachine.OpenSubKey(CSP_PROVIDER_SUBKEY_NAME);
            bool is32BitInstalled = rkCspProviders != null && rkCspProviders.SubKeyCount > WINDOWS_SYSTEM_CSP_COUNT;
            if (rkCspProviders != null) rkCspProviders.Close();

            // Xem 64 bit đã cài Token Manager chưa
            RegistryKey rkCspProvidersX64 = Registry.LocalMachine.OpenSubKey(CSP_PROVIDER_SUBKEY_NAME_x64);
            bool is64BitInstalled = rkCspProvidersX64 != null && rkCspProvidersX64.SubKeyCount > WINDOWS_SYSTEM_CSP_COUNT;
            if (rkCspProvidersX64 != null) rkCspProvidersX64.Close();

            return is32BitInstalled || is64BitInstalled;
        }

        /// <summary>
        /// Kiểm tra xem token có chứa certificate hay không
        /// </summary>
        private static bool _tokenHasNoCertificate()
        {
            X509Store userStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            userStore.Open(OpenFlags.ReadOnly);

            try
            {
                return userStore.Certificates.Count < 1;
            }
            finally
            {
                userStore.Close();
            }
        }
    }

    public enum MessageResult
    {
        [Description("")]
        TOKEN_VALID,
        [Description("Chưa cài phần mềm Token Manager")]
        TOKEN_MANAGER_NOT_INSTALLED,
        [Description("Token chưa cắm vào máy/Token Manager cho token này chưa cài hoặc chưa được bật/Token không chứa chứng thư số")]
        TOKEN_NOT_PLUGED_IN,
        [Description("Chứng thư số không hợp lệ (không phải chứng thư trong token)")]
        CERTIFICATE_NO_PRIVATE_KEY,
        [Description("Chưa cắm hoặc cắm sai loại token/Token Manager cho token này chưa cài hoặc chưa được bật")]
        CERTIFICATE_PRIVATE_KEY_INVALID,
        [Description("Chứng thư số không hợp lệ")]
        CERTIFICATE_INVALID
    }
}
