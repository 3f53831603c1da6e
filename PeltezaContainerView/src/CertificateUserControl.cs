/*
 * Displays one certificate's subject, issuer, serial number, validity dates and thumbprint in a
 * read-only text box, and checks its trust chain. VerifyChain both displays the certificate and
 * stores the per-element chain status flags that ChainStatus exposes. Verify only returns the
 * platform's verdict and leaves the display and ChainStatus untouched.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Pelteza.Certificates.Check
{
    /// <summary>
    /// Показывает основные поля сертификата и проверяет его цепочку доверия
    /// </summary>
    public class CertificateUserControl : UserControl
    {
        private X509Certificate2 _certificate = null;                               // показываемый сертификат
        private X509ChainStatusFlags[] _chainStatus = null;                         // статусы последней проверки цепочки
        private TextBox tbFields;

        public CertificateUserControl()
        {
            tbFields = new TextBox();
            tbFields.Multiline = true;
            tbFields.ReadOnly = true;
            tbFields.ScrollBars = ScrollBars.Both;
            tbFields.Dock = DockStyle.Fill;
            Controls.Add(tbFields);
        }

        public X509Certificate2 Certificate
        {
            get { return _certificate; }
            set
            {
                _certificate = value;
                // Assigning null clears the text box; any other value replaces all six lines.
                if (value == null)
                    tbFields.Clear();
                else
                    tbFields.Lines = new string[] {
                        "Владелец: " + value.Subject,
                        "Издатель: " + value.Issuer,
                        "Серийный номер: " + value.SerialNumber,
                        "Действителен с: " + value.NotBefore,
                        "Действителен по: " + value.NotAfter,
                        "Отпечаток: " + value.Thumbprint };
            }
        }

        public X509ChainStatusFlags[] ChainStatus
        {
            get { return _chainStatus; }
            set { _chainStatus = value; }
        }

        // Проверка цепочки доверия; отзыв не проверяется: списки отзыва недоступны
        public bool VerifyChain(X509Certificate2 certificate)
        {
            // Goes through the property, so the text box shows the certificate being checked; a
            // null certificate clears it and then makes chain.Build throw.
            Certificate = certificate;
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            bool result = chain.Build(certificate);
            // Keeps only the Status flags and drops the status text. The array is empty when the
            // chain had no problems, and it replaces any value set through ChainStatus.
            _chainStatus = new X509ChainStatusFlags[chain.ChainStatus.Length];
            for (int i = 0; i < chain.ChainStatus.Length; i++)
                _chainStatus[i] = chain.ChainStatus[i].Status;
            return result;
        }

        public bool Verify(X509Certificate2 certificate)
        {
            return certificate.Verify();
        }
    }
}
