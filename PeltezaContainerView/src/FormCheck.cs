/*
 * Dialog that shows a certificate's subject name, opens the system certificate viewer for it, and
 * runs two checks on it through the embedded CertificateUserControl. The constructor stores the
 * certificate, which may be null. On load, the view and check buttons are enabled only when a
 * certificate was given, so their handlers are reached only with a non-null certificate. The check
 * button shows the VerifyChain result, lists the control's ChainStatus entries when the chain
 * fails, and then shows the Verify result.
 */
using System;
using Pelteza.Certificates.Check;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace Pelteza.Container.View {
    public class formCheck : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private Pelteza.Certificates.Check.CertificateUserControl certificateUserControl;
        private System.Windows.Forms.TextBox tbCert;
        private System.Windows.Forms.Button btStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbStatusValid;
        private System.Windows.Forms.ListBox lbStatusMessage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbVerify;
        private System.Windows.Forms.Button btCertView;
        private System.Windows.Forms.Button btOK;

        /// <summary>
        /// The certificate this dialog views and checks.
        /// </summary>
        private X509Certificate2 _cert;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.certificateUserControl = new Pelteza.Certificates.Check.CertificateUserControl();
            this.tbCert = new System.Windows.Forms.TextBox();
            this.btStatus = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbStatusValid = new System.Windows.Forms.TextBox();
            this.lbStatusMessage = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbVerify = new System.Windows.Forms.TextBox();
            this.btCertView = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // certificateUserControl
            // 
            this.certificateUserControl.Certificate = null;
            this.certificateUserControl.ChainStatus = null;
            this.certificateUserControl.Location = new System.Drawing.Point(12, 28);
            this.certificateUserControl.Name = "certificateUserControl";
            this.certificateUserControl.Size = new System.Drawing.Size(446, 333);
            this.certificateUserControl.TabIndex = 0;
            // 
            // tbCert
            // 
            this.tbCert.Location = new System.Drawing.Point(12, 7);
            this.tbCert.Multiline = true;
            this.tbCert.Name = "tbCert";
            this.tbCert.ReadOnly = true;
            this.tbCert.Size = new System.Drawing.Size(383, 20);
            this.tbCert.TabIndex = 1;
            // 
            // btStatus
            // 
            this.btStatus.Enabled = false;
            this.btStatus.Location = new System.Drawing.Point(70, 357);
            this.btStatus.Name = "btStatus";
            this.btStatus.Size = new System.Drawing.Size(310, 23);
            this.btStatus.TabIndex = 2;
            this.btStatus.Text = "Проверить доверие к сертификату";
            this.btStatus.UseVisualStyleBackColor = true;
            this.btStatus.Click += new System.EventHandler(this.btStatus_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbStatusValid);
            this.groupBox1.Controls.Add(this.lbStatusMessage);
            this.groupBox1.Location = new System.Drawing.Point(12, 386);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 114);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Проверка X509Chain";
            // 
            // tbStatusValid
            // 
            this.tbStatusValid.Location = new System.Drawing.Point(6, 16);
            this.tbStatusValid.Name = "tbStatusValid";
            this.tbStatusValid.Size = new System.Drawing.Size(100, 20);
            this.tbStatusValid.TabIndex = 4;
            // 
            // lbStatusMessage
            // 
            this.lbStatusMessage.FormattingEnabled = true;
            this.lbStatusMessage.Location = new System.Drawing.Point(6, 42);
            this.lbStatusMessage.Name = "lbStatusMessage";
            this.lbStatusMessage.Size = new System.Drawing.Size(287, 56);
            this.lbStatusMessage.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbVerify);
            this.groupBox2.Location = new System.Drawing.Point(328, 386);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(123, 114);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Проверка Verify";
            // 
            // tbVerify
            // 
            this.tbVerify.Location = new System.Drawing.Point(6, 16);
            this.tbVerify.Name = "tbVerify";
            this.tbVerify.Size = new System.Drawing.Size(100, 20);
            this.tbVerify.TabIndex = 3;
            // 
            // btCertView
            // 
            this.btCertView.Enabled = false;
            this.btCertView.Location = new System.Drawing.Point(405, 5);
            this.btCertView.Name = "btCertView";
            this.btCertView.Size = new System.Drawing.Size(29, 23);
            this.btCertView.TabIndex = 7;
            this.btCertView.Text = "...";
            this.btCertView.UseVisualStyleBackColor = true;
            this.btCertView.Click += new System.EventHandler(this.btCertView_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(376, 506);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // formCheck
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 537);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCertView);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btStatus);
            this.Controls.Add(this.tbCert);
            this.Controls.Add(this.certificateUserControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formCheck";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = " Проверка сертификата";
            this.Load += new System.EventHandler(this.formCheck_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public formCheck(X509Certificate2 certificate) {
            _cert = certificate;
            InitializeComponent();
        }

        private void formCheck_Load(object sender, EventArgs e) {
            if (_cert != null) {
                tbCert.Text = _cert.SubjectName.Name;
                btCertView.Enabled = true;
                btStatus.Enabled = true;
            }
            else {
                btCertView.Enabled = false;
                btStatus.Enabled = false;
            }
        }

        private void btOK_Click(object sender, EventArgs e) {
            Close();
        }

        private void btCertView_Click(object sender, EventArgs e) {
            X509Certificate2UI.DisplayCertificate(_cert);
        }

        private void btStatus_Click(object sender, EventArgs e) {
            tbStatusValid.Text = "";
            lbStatusMessage.Items.Clear();
            // Repaints at once so the cleared results are visible while the checks run
            // synchronously on the UI thread.
            Refresh();
            bool b = certificateUserControl.VerifyChain(_cert);
            tbStatusValid.Text = Convert.ToString(b);
            if (!b) {
                lbStatusMessage.Items.Add("Ошибка доверия к сертификату.");
                // ChainStatus is read only after VerifyChain has run on the same control for this
                // certificate. Each entry is added under the header line as its string form.
                for (int i = 0; i < certificateUserControl.ChainStatus.Length; i++)
                    lbStatusMessage.Items.Add("Статус: " + certificateUserControl.ChainStatus[i]);
            }
            // Verify runs whatever the chain result, so both result boxes get a value on every
            // click.
            tbVerify.Text = certificateUserControl.Verify(_cert).ToString();
        }

    }
}
