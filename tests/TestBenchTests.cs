/*
 * Drives the test bench's own forms as a user would: it fills their boxes, switches tabs and
 * clicks buttons found by control name, then reads the controls back. Boxes and dialogs opened by
 * the clicks are answered through Dialogs.Answer. Tests that read the registry or settings call
 * TestEnvironment.Prepare before building mainForm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalbeVik.Tests
{
    [Collection("UI")]
    public class TestBenchTests
    {
        [Fact]
        public void TheDocumentWindowShowsTheContentAndSignersOfADocument()
        {
            string cms = Convert.ToBase64String(ContainerViewTests.SignedDocument("Привет"));
            using (ZalbeVikTest.viewcontainerForm form = new ZalbeVikTest.viewcontainerForm(cms, 0))
            {
                // Show raises Load, where the form hands the document to its view; DoEvents then
                // runs pending messages before the controls are read.
                form.Show();
                Application.DoEvents();

                RichTextBox content = ContainerViewTests.Descendants(form).OfType<RichTextBox>().Single();
                Assert.Equal("Привет", content.Text);
                TreeNode signers = ContainerViewTests.TreeOf(form).Nodes[0].Nodes[3];
                Assert.Equal("Отправители", signers.Text);
                Assert.Equal(1, signers.Nodes.Count);
                form.Close();
            }
        }

        [Fact]
        public void TheMultiSignTabListsTheSignersOfTheDocumentInItsBoxAndExportsIt()
        {
            using (ZalbeVikTest.mainForm form = new ZalbeVikTest.mainForm())
            {
                form.Show();
                byte[] document = ContainerViewTests.SignedDocument("Привет");

                // Setting the box and then selecting pageMSign is what fills lbSigners and
                // rtbCmsSource. The listed signer matches the CN of User's certificate.
                Named(form, "rtbMultyCms").Text = Convert.ToBase64String(document);
                ((TabControl)Named(form, "tabControl1")).SelectedTab = (TabPage)Named(form, "pageMSign");

                Assert.Equal(new object[] { "Петров Петр Идентификатор: 12345" }, ((ListBox)Named(form, "lbSigners")).Items.Cast<object>());
                Assert.Equal("Привет", Named(form, "rtbCmsSource").Text);
                // the document of the box goes to the file named in the save dialog; a cancelled dialog writes nothing
                string file = Path.Combine(TestEnvironment.Folder, "export.p7m");
                // The click opens the save dialog; Save types the file name into it and presses
                // Save, and any message box along the way is answered Yes.
                Dialogs.Answer(DialogResult.Yes, ((Button)Named(form, "btExport")).PerformClick, dialog => Save(dialog, file));
                Assert.Equal(document, File.ReadAllBytes(file));
                // Emptying the file lets a cancelled export be told apart from a second write of
                // the same bytes.
                File.WriteAllText(file, "");
                Dialogs.Answer(DialogResult.Yes, ((Button)Named(form, "btExport")).PerformClick, dialog => Save(dialog, null));
                Assert.Empty(File.ReadAllBytes(file));
                form.Close();
            }
        }

        [Fact]
        public void ADocumentPutIntoTheVerifyBoxIsVerified()
        {
            // Calling the empty Prepare runs TestEnvironment's static constructor, so the folders,
            // environment variables and certificates are in place before mainForm reads them.
            TestEnvironment.Prepare();
            using (ZalbeVikTest.mainForm form = new ZalbeVikTest.mainForm())
            {
                form.Show();
                ((TabControl)Named(form, "tabControl1")).SelectedTab = (TabPage)Named(form, "pageVerify");

                Named(form, "rtbCms").Text = Convert.ToBase64String(ContainerViewTests.SignedDocument("Привет"));
                ((Button)Named(form, "btVerifyCms")).PerformClick();

                Assert.Equal("OK", Named(form, "tbVerifyRes").Text);
                form.Close();
            }
        }

        [Fact]
        public void AFailedCoSignatureLeavesTheDocumentInItsBox()
        {
            TestEnvironment.Prepare();
            using (ZalbeVikTest.mainForm form = new ZalbeVikTest.mainForm())
            {
                form.Show();
                // Three bytes in base64, which are not a PKCS#7 document.
                string damaged = Convert.ToBase64String(new byte[] { 1, 2, 3 });
                // Putting the bad text in and switching to the tab opens a box, which is answered
                // OK.
                Dialogs.Answer(DialogResult.OK, delegate
                {
                    Named(form, "rtbMultyCms").Text = damaged;
                    ((TabControl)Named(form, "tabControl1")).SelectedTab = (TabPage)Named(form, "pageMSign");
                });

                // The click opens a modal certificate picker; the handler selects its first entry
                // and presses OK. The co-signature that follows then fails with one error box.
                List<string> boxes = Dialogs.Answer(DialogResult.OK, ((Button)Named(form, "btAddSign")).PerformClick, dialog =>
                {
                    ContainerViewTests.Descendants(dialog).OfType<ListView>().Single().Items[0].Selected = true;
                    ContainerViewTests.Descendants(dialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                });

                Assert.Equal(new[] { "Ошибка" }, boxes);
                Assert.Equal(damaged, Named(form, "rtbMultyCms").Text);
                form.Close();
            }
        }

        /// <summary>
        /// Single throws if no control, or more than one, carries the name.
        /// </summary>
        private static Control Named(Form form, string name)
        {
            return ContainerViewTests.Descendants(form).Single(control => control.Name == name);
        }

        /// <summary>Saves to <paramref name="file"/> in Mono's save dialog, or cancels it where that is null.</summary>
        private static void Save(Form dialog, string file)
        {
            List<Control> controls = ContainerViewTests.Descendants(dialog).ToList();
            if (file != null)
                controls.Where(control => control.GetType() == typeof(ComboBox)).Single(box => !box.Text.Contains("*")).Text = file;
            controls.OfType<Button>().Single(button => button.Text == (file != null ? "Save" : "Cancel")).PerformClick();
        }
    }
}
