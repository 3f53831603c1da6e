/*
 * Tests the Wizard control and ZalbeVikWizard by clicking their buttons, which ButtonOf finds by
 * caption. The generic test records the switch and finish events in order. The ZalbeVikWizard
 * tests first store Settings, then check how the pages react and that Save leaves values which
 * ZalbeVikControl.Init reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using pelteza.controls;
using Xunit;

namespace ZalbeVik.Tests
{
    [Collection("UI")]
    public class WizardTests
    {
        private static Button ButtonOf(Control control, string text)
        {
            return ContainerViewTests.Descendants(control).OfType<Button>().Single(button => button.Text == text);
        }

        [Fact]
        public void TheWizardSwitchesItsPagesInOrderAndRaisesItsEvents()
        {
            Form form = new Form();
            Wizard wizard = new Wizard();
            WizardPage[] pages = { new WizardPage(), new WizardPage(), new WizardPage() };
            // Each page goes into both Controls and Pages, and the buttons follow the order of
            // Pages.
            wizard.Controls.AddRange(pages);
            wizard.Pages.AddRange(pages);
            form.Controls.Add(wizard);
            List<string> events = new List<string>();
            bool refuse = false;
            // Each event is logged with its two indexes, such as 'before 01' for a move from page
            // 0 to page 1; setting refuse cancels the switch.
            wizard.BeforeSwitchPages += (sender, e) => { events.Add("before " + e.OldIndex + e.NewIndex); e.Cancel = refuse; };
            wizard.AfterSwitchPages += (sender, e) => events.Add("after " + e.OldIndex + e.NewIndex);
            wizard.Finish += (sender, e) => events.Add("finish");
            form.Show();
            Button back = ButtonOf(wizard, "< Назад"), next = ButtonOf(wizard, "Далее >");

            Assert.True(pages[0].Visible);
            Assert.False(back.Enabled);
            next.PerformClick();
            Assert.True(pages[1].Visible && !pages[0].Visible && back.Enabled);
            refuse = true;
            // A refused switch still raises BeforeSwitchPages, logged as 'before 12', but raises
            // no AfterSwitchPages, and page 1 stays shown.
            next.PerformClick();
            Assert.True(pages[1].Visible);
            refuse = false;
            wizard.NextEnabled = false;
            Assert.False(next.Enabled);
            back.PerformClick();
            // Switching back to page 0 sets NextEnabled to true again.
            Assert.True(pages[0].Visible && wizard.NextEnabled);
            next.PerformClick();
            next.PerformClick();
            // On the last page the Next button reads 'Готово'; clicking it raises Finish, logged
            // without a switch, and hides the form.
            Assert.Equal("Готово", next.Text);
            next.PerformClick();

            Assert.Equal(new[] { "before 01", "after 01", "before 12", "before 10", "after 10", "before 01", "after 01",
                "before 12", "after 12", "finish" }, events);
            Assert.False(form.Visible);
        }

        [Fact]
        public void OnTheEncryptionPageNextWaitsForACertificateOnlyWhileEncryptionIsOn()
        {
            TestEnvironment.Prepare();
            // The wizard is built after these settings are saved, so its pages start from them.
            Settings stored = new Settings();
            stored.SignName = "ID: 777";
            stored.Encrypt = false;
            stored.Save();

            using (ZalbeVikWizard wizard = new ZalbeVikWizard())
            {
                wizard.Show();
                Button next = ButtonOf(wizard, "Далее >");
                // Two clicks reach the third page, the one with the encryption checkbox.
                next.PerformClick();
                next.PerformClick();
                CheckBox encrypt = ContainerViewTests.Descendants(wizard).OfType<CheckBox>().Single(box => box.Text == "Использовать шифрование документа");

                Assert.True(encrypt.Visible && next.Enabled);
                encrypt.Checked = true;
                // With encryption on and no EncryptName stored, Next stays disabled.
                Assert.False(next.Enabled);
                encrypt.Checked = false;
                Assert.True(next.Enabled);
                wizard.Close();
            }
        }

        [Fact]
        public void TheWizardStoresWhatTheSettingsHoldForTheComponentAndAsksBeforeCancelling()
        {
            TestEnvironment.Prepare();
            Settings stored = new Settings();
            stored.SignName = "ID: 777";
            stored.Encrypt = true;
            stored.EncryptName = "Recipient User";
            stored.Silent = true;
            stored.Save();

            using (ZalbeVikWizard wizard = new ZalbeVikWizard())
            {
                wizard.Show();
                // Save writes the settings where Init reads them, turning 'ID: 777' and 'Recipient
                // User' into the serial numbers of NbruUser and Recipient.
                wizard.Save();
                ZalbeVikControl control = new ZalbeVikControl();
                control.Init();
                Assert.Equal(TestEnvironment.NbruUser.SerialNumber, control.SignCertNum);
                Assert.Equal(TestEnvironment.Recipient.SerialNumber, control.CryptCertNum);
                Assert.True(control.Encrypt && control.Silent);

                Button cancel = ButtonOf(wizard, "Отмена");
                // Cancel asks in exactly one box; No keeps the wizard open and Yes closes it.
                Assert.Single(Dialogs.Answer(DialogResult.No, cancel.PerformClick));
                Assert.True(wizard.Visible);
                Dialogs.Answer(DialogResult.Yes, cancel.PerformClick);
                Assert.False(wizard.Visible);
            }
        }
    }
}
