/*
 * Tests ZalbeVikControl through its string-based calls, where documents and certificates pass in
 * and out as base64 and every call leaves a text in ErrorMsg. Expected texts come from the
 * component's own resources through Text. A failure is checked as an operation's error text
 * followed by its cause's text, for example TEXT_ERROR_SIGN plus ERROR_SIGNCERT_NOTFOUND. Signed
 * makes documents through the real signing call and checks that it succeeded, and Decoded opens
 * them with SignedCms to look inside.
 */
using System;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace ZalbeVik.Tests
{
    [Collection("UI")]
    public class ZalbeVikControlTests
    {
        private static readonly ResourceManager Texts = new ResourceManager("ZalbeVik.Resource", typeof(ZalbeVikControl).Assembly);
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh control and an
        /// ErrorMsg untouched by earlier tests.
        /// </summary>
        private readonly ZalbeVikControl control = new ZalbeVikControl();

        internal static string Text(string name) { return Texts.GetString(name); }

        private static string Base64(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)); }

        private static string Der(X509Certificate2 certificate) { return Convert.ToBase64String(certificate.RawData); }

        /// <summary>
        /// The content goes in as base64 of the UTF-8 text, and the signer is chosen by certificate
        /// serial number.
        /// </summary>
        private string Signed(X509Certificate2 signer, string text = "Документ")
        {
            string cms = control.SignMessage(Base64(text), signer.SerialNumber);
            Assert.Equal(Text("TEXT_OK_SIGN"), control.ErrorMsg);
            return cms;
        }

        private static SignedCms Decoded(string cms)
        {
            SignedCms signed = new SignedCms();
            signed.Decode(Convert.FromBase64String(cms));
            return signed;
        }

        [Fact]
        public void InitReadsTheSettingsTheWizardStores()
        {
            TestEnvironment.Prepare();
            // This key lands in the registry folder that TestEnvironment points MONO_REGISTRY_PATH
            // to. DWORD 1 and 0 come back as Encrypt true and Silent false.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Text("ZALBEVIK_REGKEY")))
            {
                key.SetValue(Text("REGKEY_VALUE_SIGNCERTNUM"), "5A11");
                key.SetValue(Text("REGKEY_VALUE_ENCRYPT"), 1, RegistryValueKind.DWord);
                key.SetValue(Text("REGKEY_VALUE_SILENT"), 0, RegistryValueKind.DWord);
                key.SetValue(Text("REGKEY_VALUE_CRYPTCERTNUM"), "3C33");
            }
            control.Init();

            Assert.Equal(Text("TEXT_INIT"), control.ErrorMsg);
            Assert.Equal("5A11", control.SignCertNum);
            Assert.True(control.Encrypt);
            Assert.False(control.Silent);
            Assert.Equal("3C33", control.CryptCertNum);

            // With the key gone, Init fails and ErrorMsg names the init failure and its cause.
            Registry.LocalMachine.DeleteSubKeyTree(Text("ZALBEVIK_REGKEY"));
            control.Init();
            Assert.Equal(Text("TEXT_ERROR_INIT") + Text("ERROR_INIT"), control.ErrorMsg);
        }

        [Fact]
        public void SignMessageMakesAnAttachedDocumentWithSigningTimeOnly()
        {
            SignedCms signed = Decoded(Signed(TestEnvironment.User, "Привет"));

            Assert.Equal("Привет", Encoding.UTF8.GetString(signed.ContentInfo.Content));
            Assert.Equal(1, signed.SignerInfos.Count);
            SignerInfo signer = signed.SignerInfos[0];
            Assert.Equal(TestEnvironment.User.SerialNumber, signer.Certificate.SerialNumber);
            // The type of each attribute's first value tells the attributes apart; with no name
            // argument, no document name is added.
            var attributes = signer.SignedAttributes.Cast<CryptographicAttributeObject>().Select(a => a.Values[0].GetType());
            Assert.Contains(typeof(Pkcs9SigningTime), attributes);
            Assert.DoesNotContain(typeof(Pkcs9DocumentName), attributes);
        }

        [Fact]
        public void SignMessageWithNameAndDescriptionCarriesThem()
        {
            string cms = control.SignMessage(Base64("Привет"), TestEnvironment.User.SerialNumber, "Письмо", "Важное");

            string[] entries = control.CBRUGetCmsUserIdAndDocList(cms);
            // Each entry splits on ';' into the identifier 12345 held in the CN of User's
            // certificate, a non-empty second field, the document name and the description.
            string[] fields = Assert.Single(entries).Split(';');
            Assert.Equal(new[] { "12345", "Письмо", "Важное" }, new[] { fields[0], fields[2], fields[3] });
            Assert.NotEqual("", fields[1]);
        }

        [Fact]
        public void SigningWithAnUnknownSerialNumberFails()
        {
            // A serial number that no certificate carries gives an empty document.
            Assert.Equal("", control.SignMessage(Base64("Привет"), "0102030405"));
            Assert.Equal(Text("TEXT_ERROR_SIGN") + Text("ERROR_SIGNCERT_NOTFOUND"), control.ErrorMsg);
        }

        [Fact]
        public void TheIncludeOptionDecidesWhichCertificatesTheDocumentCarries()
        {
            // IncludeOption applies at signing: WholeChain puts in User and its issuer, while
            // EndCertOnly puts in only User's own DER.
            control.IncludeOption = (int)X509IncludeOption.WholeChain;
            Assert.Equal(2, control.GetCmsCertificates(Signed(TestEnvironment.User)).Length);
            control.IncludeOption = (int)X509IncludeOption.EndCertOnly;
            Assert.Equal(new[] { Der(TestEnvironment.User) }, control.GetCmsCertificates(Signed(TestEnvironment.User)));
        }

        [Fact]
        public void TextSignedInACodePageReadsBackInThatCodePage()
        {
            string cms = control.SignMessageCertCodepage("Привет", TestEnvironment.User.SerialNumber, 1251);

            // Code page 1251 stores each Cyrillic letter as one byte, so the content is those
            // bytes rather than UTF-8.
            Assert.Equal(Encoding.GetEncoding(1251).GetBytes("Привет"), Decoded(cms).ContentInfo.Content);
            Assert.Equal("Привет", control.GetCmsContentCodepage(cms, 1251));
            Assert.Equal(Text("TEXT_OK_CONTENT"), control.ErrorMsg);

            // 987654 is not a code page, so signing fails with an empty result.
            Assert.Equal("", control.SignMessageCertCodepage("Привет", TestEnvironment.User.SerialNumber, 987654));
            Assert.StartsWith(Text("TEXT_ERROR_SIGN"), control.ErrorMsg);
        }

        [Fact]
        public void VerifyCmsAcceptsASignedDocumentAndRefusesAnEditedOne()
        {
            string cms = Signed(TestEnvironment.User, "Привет");
            Assert.True(control.VerifyCms(cms));
            Assert.Equal(Text("TEXT_OK_VERIFY"), control.ErrorMsg);

            byte[] bytes = Convert.FromBase64String(cms);
            // One bit is flipped in a byte found by searching the bytes' UTF-8 reading for the
            // content; the edited document must then fail verification.
            int at = Encoding.UTF8.GetString(bytes).IndexOf("Привет") + 2;
            bytes[at] ^= 1;
            Assert.False(control.VerifyCms(Convert.ToBase64String(bytes)));
            Assert.StartsWith(Text("TEXT_ERROR_VERIFY"), control.ErrorMsg);
        }

        [Fact]
        public void GetCmsContentGivesTheSignedBytes()
        {
            // GetCmsContent returns the content as base64, so it equals the input given to Signed.
            Assert.Equal(Base64("Привет"), control.GetCmsContent(Signed(TestEnvironment.User, "Привет")));
        }

        [Fact]
        public void ADocumentThatDoesNotDecodeFailsEveryCallWithItsFailureValue()
        {
            // Two kinds of bad input are tried: text that is not base64, and base64 that is not
            // PKCS#7. Each call has its own failure value: an empty string, false, null, or an
            // empty array for CBRUGetCmsUserIdList.
            foreach (string cms in new[] { "not base64!", Base64("not PKCS#7") })
            {
                Assert.Equal("", control.GetCmsContent(cms));
                Assert.StartsWith(Text("TEXT_ERROR_DECODE"), control.ErrorMsg);
                Assert.False(control.VerifyCms(cms));
                Assert.Null(control.GetCmsCertificates(cms));
                Assert.Null(control.GetCmsUserCertificates(cms));
                Assert.Empty(control.CBRUGetCmsUserIdList(cms));
                Assert.Null(control.CBRUGetCmsUserIdAndTimeList(cms));
                Assert.Null(control.CBRUGetCmsUserIdAndDocList(cms));
                Assert.Equal("", control.CBRUGetCmsUserIdAndDocListEx(cms));
                Assert.StartsWith(Text("TEXT_ERROR_DECODE"), control.ErrorMsg);
            }
        }

        [Fact]
        public void AddCmsSignAddsASignerAfterTheFirst()
        {
            // The added signature is made by NbruUser and carries the name 'Ответ' and an empty
            // description.
            string cms = control.AddCmsSign(Signed(TestEnvironment.User), TestEnvironment.NbruUser.SerialNumber, "Ответ", "");

            Assert.True(control.VerifyCms(cms));
            Assert.Equal(new[] { Der(TestEnvironment.User), Der(TestEnvironment.NbruUser) }, control.GetCmsUserCertificates(cms));
            // GetCmsCertificateSign gives the first signer's certificate, while CBRUGetCmsUserId
            // gives 777, the added signer's identifier.
            Assert.Equal(Der(TestEnvironment.User), control.GetCmsCertificateSign(cms));
            Assert.Equal(new[] { "12345", "777" }, control.CBRUGetCmsUserIdList(cms));
            Assert.Equal("777", control.CBRUGetCmsUserId(cms));
            // The Ex list joins one line per signer with CRLF; the first line ends in ';;' because
            // User's signature has neither a name nor a description.
            string[] lines = control.CBRUGetCmsUserIdAndDocListEx(cms).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("12345;", lines[0]);
            Assert.EndsWith(";;", lines[0]);
            Assert.EndsWith(";Ответ;", lines[1]);
            Assert.Equal(Text("TEXT_OK_USERIDEX"), control.ErrorMsg);
        }

        [Fact]
        public void IdentifierListsGiveTheSigningTime()
        {
            string cms = Signed(TestEnvironment.User);

            string[] entry = Assert.Single(control.CBRUGetCmsUserIdAndTimeList(cms)).Split(';');
            Assert.Equal("12345", entry[0]);
            // The second field is the signing time, parsed in the current culture and allowed to
            // lie within five minutes of now.
            Assert.True(Math.Abs((DateTime.Parse(entry[1]) - DateTime.Now).TotalMinutes) < 5);
            // With a single signer, the Ex form is that same entry.
            Assert.Equal(string.Join(";", entry), control.CBRUGetCmsUserIdAndTimeListEx(cms));
        }

        [Fact]
        public void ASignerOutsideTheCbruRulesHasNoIdentifier()
        {
            // Other's certificate has no CBRU identifier, so the single lookup gives an empty
            // string and the list gives an empty array.
            string cms = Signed(TestEnvironment.Other);

            Assert.Equal("", control.CBRUGetCmsUserId(cms));
            Assert.Equal(Text("TEXT_ERROR_USERID") + Text("ERROR_CERT_NOCBRU"), control.ErrorMsg);
            Assert.Empty(control.CBRUGetCmsUserIdList(cms));
            Assert.Equal("", control.CBRUGetCmsUserIdAndTimeListEx(cms));
            Assert.Equal(Text("TEXT_ERROR_USERIDEX") + Text("ERROR_CERT_NOCBRU"), control.ErrorMsg);
        }

        [Fact]
        public void FindCertificateSearchesItsStoreInTheModeGiven()
        {
            // The number passed with the search text selects how the text is matched; each pair
            // below finds the expected certificate as base64 DER.
            Assert.Equal(Der(TestEnvironment.User), control.FindSignerCertificate(TestEnvironment.User.SerialNumber, 5));
            Assert.Equal(Text("TEXT_OK_FINDCERT"), control.ErrorMsg);
            Assert.Equal(Der(TestEnvironment.Recipient), control.FindEncryptCertificate("Recipient User", 1));
            Assert.Equal(Der(TestEnvironment.Ca), control.FindRootCertificate(DateTime.Now.ToString(), 6));
            Assert.Equal(Der(TestEnvironment.Ca), control.FindRootCertificate("KeyCertSign", 12));

            // A name that matches no encryption certificate gives an empty string.
            Assert.Equal("", control.FindEncryptCertificate("Петров", 1));
            Assert.Equal(Text("TEXT_ERROR_FINDCERT") + Text("ERROR_FINDCERT"), control.ErrorMsg);
        }

        [Fact]
        public void GetCertificateSerialNumberReadsIt()
        {
            Assert.Equal(TestEnvironment.Recipient.SerialNumber, control.GetCertificateSerialNumber(Der(TestEnvironment.Recipient)));
            // 'AAAA' is valid base64 but not a certificate.
            Assert.Equal("", control.GetCertificateSerialNumber("AAAA"));
            Assert.StartsWith(Text("TEXT_ERROR_CERTNUMBER"), control.ErrorMsg);
        }

        [Fact]
        public void IsCertificateFieldContainLooksInTheNamedAttributeOnly()
        {
            string cert = Der(TestEnvironment.User);

            // The field is given with a leading space and a trailing '=', and only that
            // attribute's value is searched, so 'Петров' is found in CN but not in O.
            Assert.True(control.IsCertificateFieldContain(cert, " CN=", "Петров"));
            Assert.Equal(Text("TEXT_CERTFIELD_CONTAIN"), control.ErrorMsg);
            Assert.True(control.IsCertificateFieldContain(cert, " C=", "RU"));
            Assert.False(control.IsCertificateFieldContain(cert, " O=", "Петров"));
            Assert.Equal(Text("TEXT_CERTFIELD_NOCONTAIN"), control.ErrorMsg);
        }

        [Fact]
        public void IsCertificateTrustFollowsTheRoot()
        {
            Assert.True(control.IsCertificateTrust(Der(TestEnvironment.User)));
            Assert.Equal(Text("TEXT_CERT_TRUSTED"), control.ErrorMsg);

            // For an untrusted chain, ErrorMsg adds the chain status names, here UntrustedRoot.
            Assert.False(control.IsCertificateTrust(Der(TestEnvironment.Other)));
            Assert.StartsWith(Text("TEXT_CERT_NONTRUSTED"), control.ErrorMsg);
            Assert.Contains("UntrustedRoot", control.ErrorMsg);
        }

        [Fact]
        public void GetCertificateParamsListsTheSubjectAndTheSerialNumber()
        {
            // The parameters come as CRLF-separated lines; here they start with the locality and
            // include the CN line and a line with the serial number.
            string[] lines = control.GetCertificateParams(Der(TestEnvironment.User)).Split(new[] { "\r\n" }, StringSplitOptions.None);

            Assert.Equal("L=Москва", lines[0]);
            Assert.Contains("CN=Петров Петр Идентификатор: 12345", lines);
            Assert.Contains(Text("TEXT_CERT_NUMBER") + TestEnvironment.User.SerialNumber, lines);
        }
    }
}
