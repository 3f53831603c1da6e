/*
 * Tests the document view and the certificate chain check, using documents built here from
 * TestEnvironment's certificates. SignedDocument, Descendants and TreeOf are shared with the other
 * test classes, which use them to make documents and to reach controls nested inside forms.
 * Message boxes that the view opens are answered through Dialogs.Answer, whose returned captions
 * show which boxes appeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Pelteza.Certificates.Check;
using Pelteza.Container.View;
using Xunit;

namespace ZalbeVik.Tests
{
    [Collection("UI")]
    public class ContainerViewTests
    {
        /// <summary>
        /// Passing false makes the content attached, so the view can read it back. WholeChain also
        /// carries the signer's issuer, which gives the two certificates counted below.
        /// </summary>
        internal static byte[] SignedDocument(string text)
        {
            SignedCms cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(text)), false);
            CmsSigner signer = new CmsSigner(TestEnvironment.User);
            signer.IncludeOption = X509IncludeOption.WholeChain;
            signer.SignedAttributes.Add(new Pkcs9DocumentName("Письмо"));
            cms.ComputeSignature(signer);
            return cms.Encode();
        }

        /// <summary>
        /// Walks depth first, each child before its own children, so every nested control is
        /// yielded.
        /// </summary>
        internal static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Single throws unless exactly one TreeView lies anywhere inside the control.
        /// </summary>
        internal static TreeView TreeOf(Control control)
        {
            return Descendants(control).OfType<TreeView>().Single();
        }

        /// <summary>
        /// Collects node texts in pre-order at every depth, so Contains can find a line anywhere
        /// below.
        /// </summary>
        private static List<string> Texts(TreeNodeCollection nodes)
        {
            List<string> texts = new List<string>();
            foreach (TreeNode node in nodes)
            {
                texts.Add(node.Text);
                texts.AddRange(Texts(node.Nodes));
            }
            return texts;
        }

        [Fact]
        public void ViewOfASignedDocumentFillsItsPartsAndTree()
        {
            containerViewUserControl view = new containerViewUserControl();
            view.View(Convert.ToBase64String(SignedDocument("Привет")), 0);

            Assert.Equal("Привет", Encoding.UTF8.GetString(view.Content));
            Assert.Single(view.Signers);
            Assert.Equal(2, view.Certs.Count);
            // The root's fourth child is the signers node, and its first child is the only signer.
            TreeNode signer = TreeOf(view).Nodes[0].Nodes[3].Nodes[0];
            List<string> tree = Texts(signer.Nodes);
            Assert.Contains("Имя документа: Письмо", tree);
            Assert.Contains("Серийный номер: " + TestEnvironment.User.SerialNumber, tree);
            // the signer's certificate node, for the check and view commands
            TreeNode certificate = signer.Nodes[4];
            Assert.Equal(TestEnvironment.User, view.Certs[(int)certificate.Tag]);
        }

        [Theory]
        [InlineData(SubjectIdentifierType.IssuerAndSerialNumber)]
        [InlineData(SubjectIdentifierType.SubjectKeyIdentifier)]
        public void AnEncryptedDocumentIsDecryptedAfterTheUserAgrees(SubjectIdentifierType recipientIdentifier)
        {
            // The envelope holds a whole signed document, so after decryption the view shows the
            // inner content.
            EnvelopedCms envelope = new EnvelopedCms(new ContentInfo(SignedDocument("Тайна")));
            envelope.Encrypt(new CmsRecipient(recipientIdentifier, TestEnvironment.User));
            containerViewUserControl view = new containerViewUserControl();

            List<string> boxes = Dialogs.Answer(DialogResult.Yes,
                () => view.View(Convert.ToBase64String(envelope.Encode()), 1));

            // The single box is the consent to open the container; answering Yes lets decryption
            // go on.
            Assert.Equal(new[] { "Просмотр контейнера" }, boxes);
            Assert.Equal("Тайна", Encoding.UTF8.GetString(view.Content));
        }

        [Fact]
        public void ADamagedDocumentShowsTheErrorBoxAndNothingElse()
        {
            byte[] damaged = SignedDocument("Привет");
            new containerViewUserControl().View(Convert.ToBase64String(damaged), 0);
            containerViewUserControl view = new containerViewUserControl();
            // Halving the length, for example from 1,800 bytes to 900, leaves an encoding cut off
            // in the middle, which cannot decode.
            Array.Resize(ref damaged, damaged.Length / 2);

            List<string> boxes = Dialogs.Answer(DialogResult.OK, () => view.View(Convert.ToBase64String(damaged), 0));

            Assert.Equal(new[] { "Ошибка" }, boxes);
            Assert.Empty(TreeOf(view).Nodes);

            // the same inside an envelope: the tree shows the envelope alone, and there is nothing to export
            EnvelopedCms envelope = new EnvelopedCms(new ContentInfo(damaged));
            envelope.Encrypt(new CmsRecipient(TestEnvironment.User));
            boxes = Dialogs.Answer(DialogResult.Yes, () => view.View(Convert.ToBase64String(envelope.Encode()), 1));

            Assert.Equal(new[] { "Просмотр контейнера", "Ошибка" }, boxes);
            Assert.StartsWith("Зашифрованный конверт", TreeOf(view).Nodes[0].Text);
            Assert.False(Descendants(view).OfType<ToolStrip>().Single().Items[0].Enabled);
        }

        [Fact]
        public void TheChainOfACertificateUnderATrustedRootHolds()
        {
            CertificateUserControl control = new CertificateUserControl();

            Assert.True(control.VerifyChain(TestEnvironment.User));
            // VerifyChain keeps the certificate it checked.
            Assert.Same(TestEnvironment.User, control.Certificate);
        }

        [Fact]
        public void TheChainOfACertificateUnderAnUntrustedRootFailsWithItsStatus()
        {
            CertificateUserControl control = new CertificateUserControl();

            Assert.False(control.VerifyChain(TestEnvironment.Other));
            // A failed check leaves the chain's status flags readable, so the cause can be shown.
            Assert.Contains(X509ChainStatusFlags.UntrustedRoot, control.ChainStatus);
        }
    }

    /// <summary>
    /// DisableParallelization stops this collection from running alongside any other, so no two UI
    /// tests use Application.OpenForms, which Dialogs.Answer scans, at the same time.
    /// </summary>
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UICollection { }
}
