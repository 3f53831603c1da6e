using System;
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
        public void TheMultiSignTabListsTheSignersOfTheDocumentInItsBox()
        {
            using (ZalbeVikTest.mainForm form = new ZalbeVikTest.mainForm())
            {
                form.Show();
                Control Named(string name) => ContainerViewTests.Descendants(form).Single(control => control.Name == name);

                Named("rtbMultyCms").Text = Convert.ToBase64String(ContainerViewTests.SignedDocument("Привет"));

                Assert.Equal(new object[] { "Петров Петр Идентификатор: 12345" }, ((ListBox)Named("lbSigners")).Items.Cast<object>());
                Assert.Equal("Привет", Named("rtbCmsSource").Text);
                form.Close();
            }
        }
    }
}
