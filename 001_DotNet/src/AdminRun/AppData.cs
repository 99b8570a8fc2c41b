/*
 * Holds the settings that the AdminRun form edits and saves to XML, and a pair of helpers that
 * encrypt and decrypt strings with the current Windows user's DPAPI key. Callers pass the password
 * and the generated argument string through Protect before storing them, and through Unprotect
 * after loading. Unprotect hands back its input on any failure, so plaintext values from older
 * files still load.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace AdminRun
{
    public class AppData
    {
        #region private member
        private string _exeFilepath = null;
        private string _userName = null;
        /// <summary>
        /// Holds the password in its stored form: Protect output once saved by the form, or
        /// plaintext from an older file.
        /// </summary>
        private string _passWord = null;
        private string _runFormat = null;
        /// <summary>
        /// Already contains the substituted password, which is why it is stored encrypted like the
        /// password.
        /// </summary>
        private string _runResult = null;
        #endregion

        #region class member
        public string ExeFilepath
        {
            get { return _exeFilepath; }
            set { _exeFilepath = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value;  }
        }

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        public string RunFormat
        {
            get { return _runFormat; }
            set { _runFormat = value; }
        }

        public string RunResult
        {
            get { return _runResult; }
            set { _runResult = value; }
        }
        #endregion

        #region protection
        /// <summary>
        /// 用当前用户的密钥加密，文件中不保存明文的密码
        /// </summary>
        public static string Protect(string text)
        {
            // Null and empty values pass through unchanged, so an unset password stays empty
            // instead of becoming an encrypted blob.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// 解密Protect的结果，旧文件中的明文原样返回
        /// </summary>
        public static string Unprotect(string text)
        {
            try
            {
                // With no extra entropy and CurrentUser scope, only the same Windows account can
                // decrypt the blob.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
            }
            catch
            {
                // Input that is not base64, was encrypted by another user, or is null is returned
                // as is.
                return text;
            }
        }
        #endregion
    }
}
