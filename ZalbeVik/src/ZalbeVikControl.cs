/*
 * Offers PKCS#7 signing, verification and parsing to its caller, with documents and certificates
 * passed as base64 strings. Each public method runs its work through Run, which catches any
 * exception, turns it into status text in ErrorMsg and returns that method's failure value ("",
 * false, null or an empty array) instead of throwing. Signing finds the signer by serial number in
 * the current user's personal store and wraps the content in an attached SignedCms. Parsing
 * methods decode an existing message with DecodeCms and read its content, embedded certificates,
 * signer certificates or signed attributes. SignCertNum, Encrypt, Silent and CryptCertNum keep
 * their defaults until Init succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZalbeVik
{
    /// <summary>
    /// Клиентский компонент: подпись, проверка и разбор документов PKCS#7 сертификатами пользователя.
    /// Документы и сертификаты передаются как base64 их DER. Каждый вызов оставляет свой результат в ErrorMsg.
    /// </summary>
    public class ZalbeVikControl : UserControl
    {
        /// <summary>
        /// Overwritten by each Run. IsCertificateFieldContain and IsCertificateTrust write their
        /// own success text here instead of a fixed ok text.
        /// </summary>
        private string _errorMsg = Resource.TEXT_READY;                            // результат последнего вызова
        /// <summary>
        /// Kept as a plain int and cast to X509IncludeOption only when signing.
        /// </summary>
        private int _includeOption = (int)X509IncludeOption.ExcludeRoot;            // включение сертификатов в подпись
        private string _signCertNum = "";                                           // номер сертификата ЭЦП
        private bool _encrypt = false;                                              // режим шифрования
        private bool _silent = false;                                               // "тихий" режим
        private string _cryptCertNum = "";                                          // номер сертификата шифрования

        // Ошибка с причиной из ресурсов
        private class ZalbeVikException : Exception
        {
            /// <summary>
            /// Run reports this with the calling method's own error prefix, like any other
            /// exception.
            /// </summary>
            public ZalbeVikException(string message) : base(message) { }
        }

        // Документ не раскодирован
        private class DecodeException : Exception
        {
            /// <summary>
            /// Thrown only by DecodeCms; Run reports it with the decode-error prefix instead of the
            /// method's own prefix.
            /// </summary>
            public DecodeException(string message) : base(message) { }
        }

        #region Свойства
        [Category("Результат"), Description("Результат последнего вызова")]
        public string ErrorMsg { get { return _errorMsg; } }

        [Category("Подпись"), Description("Включение сертификатов в подпись (X509IncludeOption)")]
        public int IncludeOption { get { return _includeOption; } set { _includeOption = value; } }

        [Category("Настройки"), Description("Серийный номер сертификата ЭЦП")]
        public string SignCertNum { get { return _signCertNum; } }

        [Category("Настройки"), Description("Использовать шифрование документа")]
        public bool Encrypt { get { return _encrypt; } }

        [Category("Настройки"), Description("\"Тихий\" режим")]
        public bool Silent { get { return _silent; } }

        [Category("Настройки"), Description("Серийный номер сертификата шифрования")]
        public string CryptCertNum { get { return _cryptCertNum; } }
        #endregion

        #region Настройки
        // Чтение настроек, записанных программой-мастером
        public void Init()
        {
            Run(Resource.TEXT_INIT, Resource.TEXT_ERROR_INIT, false, delegate
            {
                // Reads from HKEY_LOCAL_MACHINE; the using block closes the key even when a value
                // fails to convert.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Resource.ZALBEVIK_REGKEY))
                {
                    // A missing key fails Init with ERROR_INIT and leaves all four settings at
                    // their previous values.
                    if (key == null) throw new ZalbeVikException(Resource.ERROR_INIT);
                    // Absent values fall back to the defaults passed to GetValue, which are empty
                    // serial numbers and switches off; any nonzero number turns a switch on. The
                    // fields are set one by one, so if a later value fails to convert, the values
                    // already read are kept.
                    _signCertNum = Convert.ToString(key.GetValue(Resource.REGKEY_VALUE_SIGNCERTNUM, ""));
                    _encrypt = Convert.ToInt32(key.GetValue(Resource.REGKEY_VALUE_ENCRYPT, 0)) != 0;
                    _silent = Convert.ToInt32(key.GetValue(Resource.REGKEY_VALUE_SILENT, 0)) != 0;
                    _cryptCertNum = Convert.ToString(key.GetValue(Resource.REGKEY_VALUE_CRYPTCERTNUM, ""));
                }
                return true;
            });
        }
        #endregion

        #region Подпись
        public string SignMessage(string content, string serialNumber)
        {
            return SignMessage(content, serialNumber, null, null);
        }

        public string SignMessage(string content, string serialNumber, string name, string description)
        {
            // content holds the raw bytes to sign as base64. A bad base64 string fails with the
            // signing prefix rather than the decode prefix, because it is decoded outside
            // DecodeCms.
            return Run(Resource.TEXT_OK_SIGN, Resource.TEXT_ERROR_SIGN, "",
                () => Sign(NewCms(Convert.FromBase64String(content)), serialNumber, name, description));
        }

        public string SignMessageCertCodepage(string text, string serialNumber, int codepage)
        {
            // Signs the text's bytes in the given code page. For example, code page 1251 turns
            // each Cyrillic letter into one byte, so the same text signed under another code page
            // gives different signed content.
            return Run(Resource.TEXT_OK_SIGN, Resource.TEXT_ERROR_SIGN, "",
                () => Sign(NewCms(Encoding.GetEncoding(codepage).GetBytes(text)), serialNumber, null, null));
        }

        public string AddCmsSign(string cms, string serialNumber)
        {
            return AddCmsSign(cms, serialNumber, null, null);
        }

        public string AddCmsSign(string cms, string serialNumber, string name, string description)
        {
            // Decodes an existing message and adds one more signature over its content; the
            // earlier signer entries are kept.
            return Run(Resource.TEXT_OK_SIGN, Resource.TEXT_ERROR_SIGN, "", () => Sign(DecodeCms(cms), serialNumber, name, description));
        }

        public bool VerifyCms(string cms)
        {
            return Run(Resource.TEXT_OK_VERIFY, Resource.TEXT_ERROR_VERIFY, false, delegate
            {
                // Verifies the signatures only, without validating the signers' certificate
                // chains. Any mismatch throws, and the result becomes false.
                DecodeCms(cms).CheckSignature(true);
                return true;
            });
        }
        #endregion

        #region Содержимое
        public string GetCmsContent(string cms)
        {
            return Run(Resource.TEXT_OK_CONTENT, Resource.TEXT_ERROR_CONTENT, "", () => Convert.ToBase64String(Content(cms)));
        }

        public string GetCmsContentCodepage(string cms, int codepage)
        {
            return Run(Resource.TEXT_OK_CONTENT, Resource.TEXT_ERROR_CONTENT, "", () => Encoding.GetEncoding(codepage).GetString(Content(cms)));
        }
        #endregion

        #region Сертификаты документа
        public string GetCmsCertificateSign(string cms)
        {
            return Run(Resource.TEXT_OK_CERT, Resource.TEXT_ERROR_CERT, "", delegate
            {
                // Uses the first signer only; a message with no signers fails with ERROR_CERT.
                SignerInfoCollection signers = DecodeCms(cms).SignerInfos;
                if (signers.Count == 0) throw new ZalbeVikException(Resource.ERROR_CERT);
                return Convert.ToBase64String(SignerCertificate(signers[0]).RawData);
            });
        }

        public string[] GetCmsCertificates(string cms)
        {
            return Run(Resource.TEXT_OK_CERT, Resource.TEXT_ERROR_CERT, null, delegate
            {
                List<string> certificates = new List<string>();
                // Returns the certificates embedded in the message, so the result depends on the
                // include option used at signing. GetCmsUserCertificates reads each signer's
                // certificate instead.
                foreach (X509Certificate2 certificate in DecodeCms(cms).Certificates)
                    certificates.Add(Convert.ToBase64String(certificate.RawData));
                return certificates.ToArray();
            });
        }

        public string[] GetCmsUserCertificates(string cms)
        {
            return Run(Resource.TEXT_OK_CERT, Resource.TEXT_ERROR_CERT, null, delegate
            {
                List<string> certificates = new List<string>();
                // Returns one entry per signer, in SignerInfos order. If any signer's certificate
                // cannot be resolved, the whole call fails and returns null rather than a partial
                // list.
                foreach (SignerInfo signer in DecodeCms(cms).SignerInfos)
                    certificates.Add(Convert.ToBase64String(SignerCertificate(signer).RawData));
                return certificates.ToArray();
            });
        }
        #endregion

        #region Поиск сертификатов
        public string FindSignerCertificate(string value, int findMode)
        {
            // The Root and AddressBook variants below differ only in which current-user store they
            // search.
            return FindCertificate(StoreName.My, value, findMode);
        }

        public string FindRootCertificate(string value, int findMode)
        {
            return FindCertificate(StoreName.Root, value, findMode);
        }

        public string FindEncryptCertificate(string value, int findMode)
        {
            return FindCertificate(StoreName.AddressBook, value, findMode);
        }
        #endregion

        #region Свойства сертификата
        public string GetCertificateSerialNumber(string certificate)
        {
            return Run(Resource.TEXT_OK_CERT, Resource.TEXT_ERROR_CERTNUMBER, "", () => Certificate(certificate).SerialNumber);
        }

        public bool IsCertificateFieldContain(string certificate, string field, string content)
        {
            // ok is null so that the contain or not-contain text set inside the call stays in
            // ErrorMsg.
            return Run(null, Resource.TEXT_ERROR_FINDFIELD, false, delegate
            {
                // field is trimmed but content is not. For field " CN" and content "Test", the
                // line CN=Test User starts with CN, and its remainder =Test User contains Test, so
                // the result is true. An empty content matches any line that starts with the key.
                string key = field.Trim();
                bool contains = false;
                foreach (string line in SubjectFields(Certificate(certificate)))
                    if (line.StartsWith(key) && line.Substring(key.Length).Contains(content))
                        contains = true;
                _errorMsg = contains ? Resource.TEXT_CERTFIELD_CONTAIN : Resource.TEXT_CERTFIELD_NOCONTAIN;
                return contains;
            });
        }

        public bool IsCertificateTrust(string certificate)
        {
            // On success, ErrorMsg holds the trust text built below; TEXT_ERROR_TRUST appears only
            // if something throws.
            return Run(null, Resource.TEXT_ERROR_TRUST, false, delegate
            {
                X509Chain chain = new X509Chain();
                // Revocation is not checked, so a revoked certificate whose chain is otherwise
                // valid still counts as trusted.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                bool trusted = chain.Build(Certificate(certificate));
                StringBuilder text = new StringBuilder(trusted ? Resource.TEXT_CERT_TRUSTED : Resource.TEXT_CERT_NONTRUSTED);
                foreach (X509ChainStatus status in chain.ChainStatus)
                    text.Append("\r\n" + status.Status + ": " + status.StatusInformation);
                _errorMsg = text.ToString();
                return trusted;
            });
        }

        public string GetCertificateParams(string certificate)
        {
            return Run(Resource.TEXT_OK_CERT, Resource.TEXT_ERROR_CERT, "", delegate
            {
                X509Certificate2 cert = Certificate(certificate);
                List<string> lines = new List<string>();
                string[] subject = SubjectFields(cert);
                // Output lines are grouped by this key list, not by their order in the subject.
                // Keys absent from the subject add nothing, and the four fixed lines always
                // follow.
                foreach (string key in new string[] { Resource.CERTFIELD_CITY, Resource.CERTFIELD_COMNAME,
                    Resource.CERTFIELD_COUNTRY, Resource.CERTFIELD_EMAIL, Resource.CERTFIELD_ORG,
                    Resource.CERTFIELD_ORGUNIT, Resource.CERTFIELD_STATE })
                    foreach (string line in subject)
                        if (line.StartsWith(key)) lines.Add(line);
                lines.Add(Resource.TEXT_CERT_NUMBER + cert.SerialNumber);
                lines.Add("Издатель: " + cert.Issuer);
                lines.Add("Действителен с: " + cert.NotBefore);
                lines.Add("Действителен по: " + cert.NotAfter);
                return string.Join("\r\n", lines.ToArray());
            });
        }
        #endregion

        #region Идентификаторы пользователей (CBRU)
        public string CBRUGetCmsUserId(string cms)
        {
            return Run(Resource.TEXT_OK_USERID, Resource.TEXT_ERROR_USERID, "", delegate
            {
                // Takes the last signer, unlike GetCmsCertificateSign, which takes the first.
                SignerInfoCollection signers = DecodeCms(cms).SignerInfos;
                if (signers.Count == 0) throw new ZalbeVikException(Resource.ERROR_CERT);
                return UserId(signers[signers.Count - 1]);
            });
        }

        public string[] CBRUGetCmsUserIdList(string cms)
        {
            // On failure this list returns an empty array, while the time and document variants
            // return null.
            return Run(Resource.TEXT_OK_USERID, Resource.TEXT_ERROR_USERID, new string[0], () => UserIdList(cms, false, false));
        }

        public string[] CBRUGetCmsUserIdAndTimeList(string cms)
        {
            return Run(Resource.TEXT_OK_USERID, Resource.TEXT_ERROR_USERID, null, () => UserIdList(cms, true, false));
        }

        public string[] CBRUGetCmsUserIdAndDocList(string cms)
        {
            return Run(Resource.TEXT_OK_USERID, Resource.TEXT_ERROR_USERID, null, () => UserIdList(cms, true, true));
        }

        public string CBRUGetCmsUserIdAndTimeListEx(string cms)
        {
            // The Ex variants return the same entries joined with CRLF into one string, and they
            // use their own status texts.
            return Run(Resource.TEXT_OK_USERIDEX, Resource.TEXT_ERROR_USERIDEX, "", () => string.Join("\r\n", UserIdList(cms, true, false)));
        }

        public string CBRUGetCmsUserIdAndDocListEx(string cms)
        {
            return Run(Resource.TEXT_OK_USERIDEX, Resource.TEXT_ERROR_USERIDEX, "", () => string.Join("\r\n", UserIdList(cms, true, true)));
        }
        #endregion

        #region Внутренние методы
        // Выполняет вызов: при успехе ErrorMsg - ok (если задан), при ошибке - error и причина, результат - failure
        private T Run<T>(string ok, string error, T failure, Func<T> call)
        {
            // ErrorMsg changes only after the call returns, so a call that writes ErrorMsg itself
            // (with ok null) keeps its text. On failure, ErrorMsg is always replaced.
            try
            {
                T result = call();
                if (ok != null) _errorMsg = ok;
                return result;
            }
            catch (DecodeException e)
            {
                // The DecodeException handler must stay before the general handler. Its message is
                // the decoder's own text after the decode prefix.
                _errorMsg = Resource.TEXT_ERROR_DECODE + e.Message;
            }
            catch (Exception e)
            {
                _errorMsg = error + e.Message;
            }
            return failure;
        }

        private static SignedCms NewCms(byte[] content)
        {
            // detached is false, so the content travels inside the signed message; Content relies
            // on this to read it back.
            return new SignedCms(new ContentInfo(content), false);
        }

        private static SignedCms DecodeCms(string cms)
        {
            SignedCms signed = new SignedCms();
            // Both bad base64 and an undecodable structure become DecodeException here.
            try
            {
                signed.Decode(Convert.FromBase64String(cms));
            }
            catch (Exception e)
            {
                throw new DecodeException(e.Message);
            }
            return signed;
        }

        private static X509Certificate2 Certificate(string certificate)
        {
            return new X509Certificate2(Convert.FromBase64String(certificate));
        }

        private static byte[] Content(string cms)
        {
            byte[] content = DecodeCms(cms).ContentInfo.Content;
            // Null or empty content is treated as an error, so an empty signed document cannot be
            // extracted.
            if (content == null || content.Length == 0) throw new ZalbeVikException(Resource.ERROR_CONTENT);
            return content;
        }

        // Подпись документа сертификатом из личного хранилища; имя и описание добавляются, если заданы (не null)
        private string Sign(SignedCms cms, string serialNumber, string name, string description)
        {
            // FindInStore passes validOnly false, so an expired certificate with a matching serial
            // number can still be chosen.
            X509Certificate2 certificate = FindInStore(StoreName.My, X509FindType.FindBySerialNumber, serialNumber);
            if (certificate == null) throw new ZalbeVikException(Resource.ERROR_SIGNCERT_NOTFOUND);
            CmsSigner signer = new CmsSigner(certificate);
            // With the ExcludeRoot default, the chain up to but not including the root is embedded
            // in the message.
            signer.IncludeOption = (X509IncludeOption)_includeOption;
            // A signing time attribute is always added, taken when the attribute is created;
            // UserIdList reads it back.
            signer.SignedAttributes.Add(new Pkcs9SigningTime());
            // Name and description are added together, keyed on name alone; UserIdList's document
            // fields read them back.
            if (name != null)
            {
                signer.SignedAttributes.Add(new Pkcs9DocumentName(name));
                signer.SignedAttributes.Add(new Pkcs9DocumentDescription(description));
            }
            // When the key's algorithm friendly name equals the resource value, the digest
            // algorithm is replaced by the one named in the resources. Other keys keep CmsSigner's
            // default.
            if (certificate.PublicKey.Oid.FriendlyName == Resource.CERT_GOST2001_NAME)
                signer.DigestAlgorithm = new Oid(Resource.DOC_GOST94_VALUE, Resource.DOC_GOST94_FRIENDLYNAME);
            cms.ComputeSignature(signer);
            return Convert.ToBase64String(cms.Encode());
        }

        private static X509Certificate2 FindInStore(StoreName storeName, X509FindType findType, object value)
        {
            X509Store store = new X509Store(storeName, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // If several certificates match, the first one in store order is used.
                X509Certificate2Collection found = store.Certificates.Find(findType, value, false);
                return found.Count == 0 ? null : found[0];
            }
            finally
            {
                store.Close();
            }
        }

        // findMode - номер строки списка типов поиска: 0..11 - X509FindType 0..11, 12 - по использованию ключа, 13 - по идентификатору ключа
        private string FindCertificate(StoreName storeName, string value, int findMode)
        {
            return Run(Resource.TEXT_OK_FINDCERT, Resource.TEXT_ERROR_FINDCERT, "", delegate
            {
                // For example, findMode 5 maps to FindBySerialNumber, 6 to FindByTimeValid and 13
                // to FindBySubjectKeyIdentifier.
                X509FindType findType = findMode == 12 ? X509FindType.FindByKeyUsage
                    : findMode == 13 ? X509FindType.FindBySubjectKeyIdentifier : (X509FindType)findMode;
                object findValue = value;
                // The three time modes need a DateTime, parsed with the current culture. Key usage
                // needs flag names such as DigitalSignature, separated by commas when there are
                // several. Every other mode searches with the string as given.
                if (findType == X509FindType.FindByTimeValid || findType == X509FindType.FindByTimeNotYetValid
                    || findType == X509FindType.FindByTimeExpired)
                    findValue = DateTime.Parse(value);
                else if (findType == X509FindType.FindByKeyUsage)
                    findValue = (X509KeyUsageFlags)Enum.Parse(typeof(X509KeyUsageFlags), value);
                X509Certificate2 certificate = FindInStore(storeName, findType, findValue);
                // When nothing matches, the Find methods return an empty string and ErrorMsg gives
                // the reason.
                if (certificate == null) throw new ZalbeVikException(Resource.ERROR_FINDCERT);
                return Convert.ToBase64String(certificate.RawData);
            });
        }

        // Поля имени владельца, по одному "КЛЮЧ=значение" в строке
        private static string[] SubjectFields(X509Certificate2 certificate)
        {
            // Splitting on both CR and LF, with empty entries removed, turns CN=Test\r\nO=Org into
            // the two lines CN=Test and O=Org.
            return certificate.SubjectName.Decode(X500DistinguishedNameFlags.UseNewLines)
                .Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static X509Certificate2 SignerCertificate(SignerInfo signer)
        {
            // A signer whose certificate is not embedded in the message fails here with
            // ERROR_CERT.
            if (signer.Certificate == null) throw new ZalbeVikException(Resource.ERROR_CERT);
            return signer.Certificate;
        }

        // Идентификатор пользователя из имени владельца сертификата, выданного Банком России
        private static string UserId(SignerInfo signer)
        {
            X509Certificate2 certificate = SignerCertificate(signer);
            string phrase;
            // The issuer decides which of two resource phrases marks the identifier; any other
            // issuer is rejected.
            if (certificate.Issuer.Contains(Resource.CHECK_ISSUER_PHRASE))
                phrase = Resource.CHECK_CNAME_PHRASE;
            else if (certificate.Issuer.Contains(Resource.CHECK_ISSUER_PHRASE_NBRU))
                phrase = Resource.CHECK_CNAME_PHRASE_NBRU;
            else
                throw new ZalbeVikException(Resource.ERROR_CERT_NOCBRU);
            // The identifier is the trimmed text after the first occurrence of the phrase in the
            // simple name. If the phrase were ID, the name Test ID 12 would give 12. A missing
            // phrase, or nothing after it, fails with ERROR_USERID.
            string name = certificate.GetNameInfo(X509NameType.SimpleName, false);
            int at = name.IndexOf(phrase);
            string id = at < 0 ? "" : name.Substring(at + phrase.Length).Trim();
            if (id == "") throw new ZalbeVikException(Resource.ERROR_USERID);
            return id;
        }

        // Строки "идентификатор[;время подписи[;имя документа;описание документа]]" по подписантам
        private static string[] UserIdList(string cms, bool time, bool document)
        {
            List<string> list = new List<string>();
            foreach (SignerInfo signer in DecodeCms(cms).SignerInfos)
            {
                // If any signer lacks a usable identifier, the whole list fails.
                string entry = UserId(signer);
                if (time)
                {
                    Pkcs9SigningTime signingTime = SignedAttribute<Pkcs9SigningTime>(signer);
                    // Missing attributes leave empty fields, so the separators stay in place. With
                    // time only and no signing time, identifier 12 gives "12;"; with both flags
                    // and no attributes, it gives "12;;;". The time is formatted with the current
                    // culture.
                    entry += ";" + (signingTime == null ? "" : signingTime.SigningTime.ToString());
                }
                if (document)
                {
                    Pkcs9DocumentName name = SignedAttribute<Pkcs9DocumentName>(signer);
                    Pkcs9DocumentDescription description = SignedAttribute<Pkcs9DocumentDescription>(signer);
                    entry += ";" + (name == null ? "" : name.DocumentName)
                        + ";" + (description == null ? "" : description.DocumentDescription);
                }
                list.Add(entry);
            }
            return list.ToArray();
        }

        private static T SignedAttribute<T>(SignerInfo signer) where T : AsnEncodedData
        {
            // Returns the first signed attribute value of type T, or null if there is none.
            foreach (CryptographicAttributeObject attribute in signer.SignedAttributes)
                foreach (AsnEncodedData value in attribute.Values)
                    if (value is T) return (T)value;
            return null;
        }
        #endregion
    }
}
