using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Principal;

namespace ZalbeVik
{
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
  internal class Resource
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal Resource()
    {
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if ((resourceMan == null)) {
          System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ZalbeVik.Resource", typeof(Resource).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    internal static string ZALBEVIK
    {
      get
      {
        return ResourceManager.GetString("ZALBEVIK", resourceCulture);
      }
    }

    internal static string ZALBEVIK_REGKEY
    {
      get
      {
        return ResourceManager.GetString("ZALBEVIK_REGKEY", resourceCulture);
      }
    }

    internal static string INSTALL_PATH
    {
      get
      {
        return ResourceManager.GetString("INSTALL_PATH", resourceCulture);
      }
    }

    internal static string MSG_ZALBEVIK
    {
      get
      {
        return ResourceManager.GetString("MSG_ZALBEVIK", resourceCulture);
      }
    }

    internal static string MSG_CANCEL
    {
      get
      {
        return ResourceManager.GetString("MSG_CANCEL", resourceCulture);
      }
    }

    internal static string MSG_CERT_TITLE
    {
      get
      {
        return ResourceManager.GetString("MSG_CERT_TITLE", resourceCulture);
      }
    }

    internal static string MSG_CRYPTCERT_MESSAGE
    {
      get
      {
        return ResourceManager.GetString("MSG_CRYPTCERT_MESSAGE", resourceCulture);
      }
    }

    internal static string MSG_FINISH
    {
      get
      {
        return ResourceManager.GetString("MSG_FINISH", resourceCulture);
      }
    }

    internal static string MSG_NOCERTS
    {
      get
      {
        return ResourceManager.GetString("MSG_NOCERTS", resourceCulture);
      }
    }

    internal static string MSG_REGASM
    {
      get
      {
        return ResourceManager.GetString("MSG_REGASM", resourceCulture);
      }
    }

    internal static string MSG_REGASM_FAILED
    {
      get
      {
        return ResourceManager.GetString("MSG_REGASM_FAILED", resourceCulture);
      }
    }

    internal static string MSG_SIGNCERT_MESSAGE
    {
      get
      {
        return ResourceManager.GetString("MSG_SIGNCERT_MESSAGE", resourceCulture);
      }
    }

    internal static string REGASM
    {
      get
      {
        return ResourceManager.GetString("REGASM", resourceCulture);
      }
    }

    internal static string REGKEY_VALUE_CRYPTCERTNUM
    {
      get
      {
        return ResourceManager.GetString("REGKEY_VALUE_CRYPTCERTNUM", resourceCulture);
      }
    }

    internal static string REGKEY_VALUE_ENCRYPT
    {
      get
      {
        return ResourceManager.GetString("REGKEY_VALUE_ENCRYPT", resourceCulture);
      }
    }

    internal static string REGKEY_VALUE_SIGNCERTNUM
    {
      get
      {
        return ResourceManager.GetString("REGKEY_VALUE_SIGNCERTNUM", resourceCulture);
      }
    }

    internal static string REGKEY_VALUE_SILENT
    {
      get
      {
        return ResourceManager.GetString("REGKEY_VALUE_SILENT", resourceCulture);
      }
    }

    internal static string REGKEY_VALUE_TCCSP
    {
      get
      {
        return ResourceManager.GetString("REGKEY_VALUE_TCCSP", resourceCulture);
      }
    }

    internal static string REGKEY_VALUE_TCCSPENCRYPT
    {
      get
      {
        return ResourceManager.GetString("REGKEY_VALUE_TCCSPENCRYPT", resourceCulture);
      }
    }
  }

  public class Program
  {
    [STAThreadAttribute()]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.DoEvents();
      Application.Run(new ZalbeVikWizard());
    }

  }
  public class ZalbeVikWizard : System.Windows.Forms.Form
  {
    private bool g_Exit;
    private Settings st;

    private string g_NETPath = "";
    private X509Certificate2 encryptCert;
    private CheckBox cbSilent;
    private X509Certificate2 signerCert;
    private pelteza.controls.WizardPage pageFinish;
    private pelteza.controls.WizardPage pageWelcome;
    private pelteza.controls.Wizard ZalbeVikWiz;
    private pelteza.controls.WizardPage pageSign;
    private pelteza.controls.WizardPage pageEncrypt;
    private Label label1;
    private GroupBox groupBox1;
    private System.ComponentModel.IContainer components;
    private Label label3;
    private Button btSignBrowse;
    private TextBox tbSignName;
    private Label label2;
    private GroupBox gbEncrypt;
    private Label label5;
    private Button btEncryptBrowse;
    private TextBox tbEncryptName;
    private CheckBox cbEncrypt;


    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalbeVikWizard));
      this.pageSign = new pelteza.controls.WizardPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label3 = new System.Windows.Forms.Label();
      this.btSignBrowse = new System.Windows.Forms.Button();
      this.tbSignName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.pageFinish = new pelteza.controls.WizardPage();
      this.ZalbeVikWiz = new pelteza.controls.Wizard();
      this.pageEncrypt = new pelteza.controls.WizardPage();
      this.cbEncrypt = new System.Windows.Forms.CheckBox();
      this.gbEncrypt = new System.Windows.Forms.GroupBox();
      this.label5 = new System.Windows.Forms.Label();
      this.btEncryptBrowse = new System.Windows.Forms.Button();
      this.tbEncryptName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.pageWelcome = new pelteza.controls.WizardPage();
      this.cbSilent = new System.Windows.Forms.CheckBox();
      this.pageSign.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.ZalbeVikWiz.SuspendLayout();
      this.pageEncrypt.SuspendLayout();
      this.gbEncrypt.SuspendLayout();
      this.SuspendLayout();
      // 
      // pageSign
      // 
      this.pageSign.Controls.Add(this.groupBox1);
      this.pageSign.Controls.Add(this.label1);
      this.pageSign.Description = "Выбор сертификата ЭЦП и параметров";
      this.pageSign.Location = new System.Drawing.Point(0, 0);
      this.pageSign.Name = "pageSign";
      this.pageSign.Size = new System.Drawing.Size(559, 348);
      this.pageSign.TabIndex = 11;
      this.pageSign.Title = "ЭЦП";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cbSilent);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.btSignBrowse);
      this.groupBox1.Controls.Add(this.tbSignName);
      this.groupBox1.Location = new System.Drawing.Point(35, 137);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(468, 149);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Поиск сертификата ЭЦП";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(24, 17);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(133, 17);
      this.label3.TabIndex = 2;
      this.label3.Text = "Строка для поиска";
      // 
      // btSignBrowse
      // 
      this.btSignBrowse.Enabled = false;
      this.btSignBrowse.Location = new System.Drawing.Point(418, 40);
      this.btSignBrowse.Name = "btSignBrowse";
      this.btSignBrowse.Size = new System.Drawing.Size(28, 23);
      this.btSignBrowse.TabIndex = 1;
      this.btSignBrowse.Text = "...";
      this.btSignBrowse.UseVisualStyleBackColor = true;
      this.btSignBrowse.Click += new System.EventHandler(this.btSignBrowse_Click);
      // 
      // tbSignName
      // 
      this.tbSignName.Location = new System.Drawing.Point(24, 40);
      this.tbSignName.Name = "tbSignName";
      this.tbSignName.Size = new System.Drawing.Size(388, 22);
      this.tbSignName.TabIndex = 0;
      this.tbSignName.TextChanged += new System.EventHandler(this.tbSignName_TextChanged);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(45, 75);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(460, 58);
      this.label1.TabIndex = 0;
      this.label1.Text = "Введите подстроку для поиска сертификата ЭЦП, нажжмите ... для получения списка" +
          " сертификатов и выберите из списка сертификат, необходимый для работы.";
      // 
      // pageFinish
      // 
      this.pageFinish.Location = new System.Drawing.Point(0, 0);
      this.pageFinish.Name = "pageFinish";
      this.pageFinish.Size = new System.Drawing.Size(559, 348);
      this.pageFinish.Style = pelteza.controls.WizardPageStyle.Finish;
      this.pageFinish.TabIndex = 12;
      this.pageFinish.Title = "Окончание работы программы";
      // 
      // ZalbeVikWiz
      // 
      this.ZalbeVikWiz.Controls.Add(this.pageSign);
      this.ZalbeVikWiz.Controls.Add(this.pageEncrypt);
      this.ZalbeVikWiz.Controls.Add(this.pageFinish);
      this.ZalbeVikWiz.Controls.Add(this.pageWelcome);
      this.ZalbeVikWiz.HeaderImage = ((System.Drawing.Image)(resources.GetObject("ZalbeVikWiz.HeaderImage")));
      this.ZalbeVikWiz.Location = new System.Drawing.Point(0, 0);
      this.ZalbeVikWiz.Name = "ZalbeVikWiz";
      this.ZalbeVikWiz.Pages.AddRange(new pelteza.controls.WizardPage[] {
            this.pageWelcome,
            this.pageSign,
            this.pageEncrypt,
            this.pageFinish});
      this.ZalbeVikWiz.Size = new System.Drawing.Size(559, 396);
      this.ZalbeVikWiz.TabIndex = 0;
      this.ZalbeVikWiz.WelcomeImage = ((System.Drawing.Image)(resources.GetObject("ZalbeVikWiz.WelcomeImage")));
      this.ZalbeVikWiz.Finish += new System.EventHandler(this.ZalbeVikWizard_Finish);
      this.ZalbeVikWiz.AfterSwitchPages += new pelteza.controls.Wizard.AfterSwitchPagesEventHandler(this.ZalbeVikWizard_AfterSwitchPages);
      this.ZalbeVikWiz.BeforeSwitchPages += new pelteza.controls.Wizard.BeforeSwitchPagesEventHandler(this.ZalbeVikWizard_BeforeSwitchPages);
      this.ZalbeVikWiz.Cancel += new System.ComponentModel.CancelEventHandler(this.ZalbeVikWizard_Cancel);
      // 
      // pageEncrypt
      // 
      this.pageEncrypt.Controls.Add(this.cbEncrypt);
      this.pageEncrypt.Controls.Add(this.gbEncrypt);
      this.pageEncrypt.Controls.Add(this.label2);
      this.pageEncrypt.Description = "Настройка режима и сертификата шифрования";
      this.pageEncrypt.Location = new System.Drawing.Point(0, 0);
      this.pageEncrypt.Name = "pageEncrypt";
      this.pageEncrypt.Size = new System.Drawing.Size(559, 348);
      this.pageEncrypt.TabIndex = 13;
      this.pageEncrypt.Title = "Шифрование";
      // 
      // cbEncrypt
      // 
      this.cbEncrypt.AutoSize = true;
      this.cbEncrypt.Location = new System.Drawing.Point(48, 130);
      this.cbEncrypt.Name = "cbEncrypt";
      this.cbEncrypt.Size = new System.Drawing.Size(282, 21);
      this.cbEncrypt.TabIndex = 3;
      this.cbEncrypt.Text = "Использовать шифрование документа";
      this.cbEncrypt.UseVisualStyleBackColor = true;
      this.cbEncrypt.CheckedChanged += new System.EventHandler(this.cbEncrypt_CheckedChanged);
      // 
      // gbEncrypt
      // 
      this.gbEncrypt.Controls.Add(this.label5);
      this.gbEncrypt.Controls.Add(this.btEncryptBrowse);
      this.gbEncrypt.Controls.Add(this.tbEncryptName);
      this.gbEncrypt.Enabled = false;
      this.gbEncrypt.Location = new System.Drawing.Point(35, 137);
      this.gbEncrypt.Name = "gbEncrypt";
      this.gbEncrypt.Size = new System.Drawing.Size(468, 77);
      this.gbEncrypt.TabIndex = 2;
      this.gbEncrypt.TabStop = false;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(24, 17);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(133, 17);
      this.label5.TabIndex = 2;
      this.label5.Text = "Строка для поиска";
      // 
      // btEncryptBrowse
      // 
      this.btEncryptBrowse.Enabled = false;
      this.btEncryptBrowse.Location = new System.Drawing.Point(418, 40);
      this.btEncryptBrowse.Name = "btEncryptBrowse";
      this.btEncryptBrowse.Size = new System.Drawing.Size(28, 23);
      this.btEncryptBrowse.TabIndex = 1;
      this.btEncryptBrowse.Text = "...";
      this.btEncryptBrowse.UseVisualStyleBackColor = true;
      this.btEncryptBrowse.Click += new System.EventHandler(this.btEncryptBrowse_Click);
      // 
      // tbEncryptName
      // 
      this.tbEncryptName.Location = new System.Drawing.Point(24, 40);
      this.tbEncryptName.Name = "tbEncryptName";
      this.tbEncryptName.Size = new System.Drawing.Size(388, 22);
      this.tbEncryptName.TabIndex = 0;
      this.tbEncryptName.TextChanged += new System.EventHandler(this.tbEncryptName_TextChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(45, 75);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(460, 57);
      this.label2.TabIndex = 1;
      this.label2.Text = "Введите подстроку для поиска сертификата шифрования, нажжмите ... для получения " +
          "списка сертификатов и выберите из списка сертификат, необходимый для работы.";
      // 
      // pageWelcome
      // 
      this.pageWelcome.Description = "Эта программа-мастер поможет вам настроить параметры программы  TransCRYPT AS Cl" +
          "ient для использования на страницах Web-сайтов";
      this.pageWelcome.Location = new System.Drawing.Point(0, 0);
      this.pageWelcome.Name = "pageWelcome";
      this.pageWelcome.Size = new System.Drawing.Size(559, 348);
      this.pageWelcome.Style = pelteza.controls.WizardPageStyle.Welcome;
      this.pageWelcome.TabIndex = 9;
      this.pageWelcome.Title = "Приветствие программы-мастера";
      // 
      // cbSilent
      // 
      this.cbSilent.AutoSize = true;
      this.cbSilent.Location = new System.Drawing.Point(53, 104);
      this.cbSilent.Name = "cbSilent";
      this.cbSilent.Size = new System.Drawing.Size(216, 21);
      this.cbSilent.TabIndex = 3;
      this.cbSilent.Text = "Использовать \"тихий\" режим";
      this.cbSilent.UseVisualStyleBackColor = true;
      this.cbSilent.CheckedChanged += new System.EventHandler(this.cbSilent_CheckedChanged);
      // 
      // ZalbeVikWizard
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
      this.ClientSize = new System.Drawing.Size(559, 396);
      this.Controls.Add(this.ZalbeVikWiz);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ZalbeVikWizard";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Настройка AS Client";
      this.Load += new System.EventHandler(this.ZalbeVikWizard_Load);
      this.pageSign.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ZalbeVikWiz.ResumeLayout(false);
      this.pageEncrypt.ResumeLayout(false);
      this.pageEncrypt.PerformLayout();
      this.gbEncrypt.ResumeLayout(false);
      this.gbEncrypt.PerformLayout();
      this.ResumeLayout(false);

    }
    public ZalbeVikWizard()
    {
      st = new Settings();

      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      st.Save();
      base.Dispose(disposing);
    }

    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern int GetPrivateProfileString(
      int section, 
      string key,
      string defaultValue,
      [MarshalAs(UnmanagedType.LPArray)] 
      Byte[] result,
      int size,
      string fileName);

    [DllImport("mscoree.dll")]
    static extern int GetCORSystemDirectory([MarshalAs( UnmanagedType.LPWStr )] 
      StringBuilder Buffer, int BufferLength, ref int Length);

    private void ZalbeVikWizard_Load(object sender, System.EventArgs e)
    {
      Init();

      if(g_Exit)
        Dispose();
    }


    private void ZalbeVikWizard_AfterSwitchPages(object sender, pelteza.controls.Wizard.AfterSwitchPagesEventArgs e)
    {
      pelteza.controls.WizardPage newPage = this.ZalbeVikWiz.Pages[e.NewIndex];


      if(newPage == pageSign)
      {
        if(signerCert == null)
            ZalbeVikWiz.NextEnabled = false;
        else
          ZalbeVikWiz.NextEnabled = true;

      }
      if(newPage == pageEncrypt)
      {
        if(cbEncrypt.Checked && encryptCert == null)
          ZalbeVikWiz.NextEnabled = false;
        else
          ZalbeVikWiz.NextEnabled = true;
      }
    }

    private void ZalbeVikWizard_BeforeSwitchPages(object sender, pelteza.controls.Wizard.BeforeSwitchPagesEventArgs e)
    {
    }

    private void ZalbeVikWizard_Cancel(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if(MessageBox.Show(
        Resource.MSG_CANCEL,
        this.Text,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Question) != DialogResult.Yes)
        e.Cancel = true;
    }

    private void ZalbeVikWizard_Finish(object sender, System.EventArgs e)
    {
      Save();
      if(!RegOLE())
        return;

      MessageBox.Show(
        Resource.MSG_FINISH,
        this.Text,
        MessageBoxButtons.OK,
        MessageBoxIcon.Information);
    }

    private void Init()
    {
      st.Reload();
      tbSignName.Text = st.SignName;
      tbEncryptName.Text = st.EncryptName;

      cbEncrypt.Checked = st.Encrypt;
      cbSilent.Checked = st.Silent;


      signerCert = GetSignerCert(st.SignName);

      if(st.Encrypt) 
        encryptCert = GetEncryptCert(st.EncryptName);


    }


    public void Save()
    {
      RegistryKey RegKeyTransCrypt = Registry.LocalMachine.CreateSubKey(
          Resource.ZALBEVIK_REGKEY);

      if(signerCert != null)
        RegKeyTransCrypt.SetValue(
          Resource.REGKEY_VALUE_SIGNCERTNUM, 
          signerCert.SerialNumber);

      RegKeyTransCrypt.SetValue(
        Resource.REGKEY_VALUE_ENCRYPT,
        Convert.ToInt32(st.Encrypt), 
        RegistryValueKind.DWord);

      RegKeyTransCrypt.SetValue(
        Resource.REGKEY_VALUE_SILENT,
        Convert.ToInt32(st.Silent),
        RegistryValueKind.DWord);


      if(st.Encrypt && encryptCert != null)
        RegKeyTransCrypt.SetValue(
          Resource.REGKEY_VALUE_CRYPTCERTNUM, 
          encryptCert.SerialNumber);  

      RegKeyTransCrypt.Close();
    }

    public bool RegOLE()
    {

      string ZalbeVik_Path = "";
      string regasm_Path  = "";
      int v = 0 ;
      StringBuilder sb = new StringBuilder(1024);

      ZalbeVik_Path = 
        Directory.GetCurrentDirectory()+
        "\\"+Resource.ZALBEVIK;

      GetCORSystemDirectory(sb, sb.Capacity, ref v);
      g_NETPath = Convert.ToString(sb);
      regasm_Path = 
        g_NETPath +
        "\\"+Resource.REGASM;

      if(!File.Exists(regasm_Path))
      {
        MessageBox.Show(
          String.Format(Resource.MSG_REGASM, g_NETPath),
          this.Text,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        
        return false;
      }

      if(!File.Exists(ZalbeVik_Path))
      {
        MessageBox.Show(
          String.Format(Resource.MSG_ZALBEVIK,
          Resource.ZALBEVIK),
          this.Text,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);

        return false;
      }


      try
      {
        File.Copy(regasm_Path,
          Directory.GetCurrentDirectory()+
          "\\"+Resource.REGASM, true);
        

        System.Diagnostics.Process regasm =
          System.Diagnostics.Process.Start(Resource.REGASM, Resource.ZALBEVIK);
        regasm.WaitForExit();
        if(regasm.ExitCode != 0)
        {
          MessageBox.Show(
            String.Format(Resource.MSG_REGASM_FAILED,
            Resource.ZALBEVIK, regasm.ExitCode),
            this.Text,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);

          return false;
        }
      }
      catch(System.ComponentModel.Win32Exception Ex)
      {
        throw    Ex;
      }

      return true;
    }

    public X509Certificate2 GetSignerCert(string signName)
    {
      X509Certificate2 cert;
      X509Store store = 
        new X509Store(
        StoreName.My,
        StoreLocation.CurrentUser);
      store.Open(OpenFlags.ReadOnly);

      X509Certificate2Collection certs =
         store.Certificates.Find(
         X509FindType.FindBySubjectName,
         signName,
         false);

      if(certs.Count == 0)
      {
        store.Close();
        return null;
      }

      cert = certs[0];

      store.Close();

      return cert;

    }
    public X509Certificate2 GetEncryptCert(string encryptName)
    {
      X509Certificate2 cert;
      X509Store store = new X509Store(
        StoreName.AddressBook,
        StoreLocation.CurrentUser);
      store.Open(OpenFlags.ReadOnly);

      X509Certificate2Collection certs =
        store.Certificates.Find(
        X509FindType.FindBySubjectName,
        encryptName,
        false);

      if(certs.Count == 0)
      {
        store.Close();
        return null;
      }

      cert = certs[0];

      store.Close();

      return cert;

    }

    private void btSignBrowse_Click(object sender, System.EventArgs e)
    {
      X509Store store;
      X509Certificate2Collection fcollection;
      X509Certificate2Collection scollection;

      store = new X509Store("MY",
        StoreLocation.CurrentUser);

      store.Open(OpenFlags.OpenExistingOnly);

      fcollection = store.Certificates;
      scollection = fcollection.Find(
        X509FindType.FindBySubjectName,
        tbSignName.Text, false);

      X509Certificate2Collection selected =
        X509Certificate2UI.SelectFromCollection(
        scollection,
        Resource.MSG_CERT_TITLE,
        Resource.MSG_SIGNCERT_MESSAGE,
        X509SelectionFlag.SingleSelection);

      if(selected.Count > 0)
      {
        signerCert = selected[0];
        tbSignName.Text = signerCert.GetNameInfo(
        X509NameType.SimpleName, false); 
              
      }

      store.Close();

      if(signerCert != null)
        ZalbeVikWiz.NextEnabled = true;
      else
        ZalbeVikWiz.NextEnabled = false;



    }

    private void tbSignName_TextChanged(object sender, System.EventArgs e)
    {
      if(tbSignName.Text.Length > 0)
      {
        btSignBrowse.Enabled = true;
        st.SignName = tbSignName.Text;   
      }
      else
      {
        btSignBrowse.Enabled = false;
      }
    }



    private void cbSilent_CheckedChanged(object sender, System.EventArgs e)
    {
        st.Silent = cbSilent.Checked;  
    }

    private void cbEncrypt_CheckedChanged(object sender, System.EventArgs e)
    {
      gbEncrypt.Enabled = cbEncrypt.Checked;
      st.Encrypt = cbEncrypt.Checked;
      if(pageEncrypt.Visible)
        ZalbeVikWiz.NextEnabled = !(cbEncrypt.Checked && encryptCert == null);
    }

    private void btEncryptBrowse_Click(object sender, System.EventArgs e)
    {
      X509Store store;
      X509Certificate2Collection fcollection;
      X509Certificate2Collection scollection;

      store = new X509Store(
        StoreName.AddressBook
        ,StoreLocation.CurrentUser);

      store.Open(OpenFlags.OpenExistingOnly);

      fcollection = store.Certificates;
      scollection = fcollection.Find(
        X509FindType.FindBySubjectName,
        tbEncryptName.Text, false);

      X509Certificate2Collection selected =
        X509Certificate2UI.SelectFromCollection(
        scollection,
        Resource.MSG_CERT_TITLE,
        Resource.MSG_CRYPTCERT_MESSAGE,
        X509SelectionFlag.SingleSelection);

      if(selected.Count > 0)
      {
        encryptCert = selected[0];
        tbEncryptName.Text = encryptCert.GetNameInfo(
        X509NameType.SimpleName, false); 
              
      }

      store.Close();

      if(st.Encrypt && encryptCert != null)
        ZalbeVikWiz.NextEnabled = true;
      else
        ZalbeVikWiz.NextEnabled = false;



    }

    private void tbEncryptName_TextChanged(object sender, System.EventArgs e)
    {
      if(tbEncryptName.Text.Length > 0)
      {
        btEncryptBrowse.Enabled = true;
        st.EncryptName = tbEncryptName.Text;   
      }
      else
      {
        btEncryptBrowse.Enabled = false;
      }
    }




  }
}
