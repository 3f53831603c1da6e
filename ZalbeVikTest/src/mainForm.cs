/*
 * A Windows Forms test bench that exercises one ZalbeVik.ZalbeVikControl, created on load and
 * shown in a property grid, through tabs for signing, creating and verifying, content extraction,
 * multiple signatures, certificate lookup, signer identifiers and certificate parameters.
 * Certificates come from the current user's personal store through a selection dialog. They reach
 * the control either by serial number or as base64 DER. Text is sent either as base64 of its UTF-8
 * bytes or as plain text with a code page. Two shared strings carry documents between tabs:
 * _sCmsCheck feeds the certificate and identifier tabs, and _sNewCms feeds the multi-signature
 * tab. The document buttons on those tabs start disabled, and only a successful create on the
 * verify tab enables them.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZalbeVikTest
{
	/// <summary>
	/// Test form for ZalbeVik.ZalbeVikControl with one tab per group of methods. String results
	/// from the control use an empty string for failure, array results use null or an empty array,
	/// and ascli.ErrorMsg carries the reason in every case.
	/// </summary>
	public class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Cast to int and passed to viewcontainerForm to choose how a document is shown; every
		/// call in this form passes CmsSigned.
		/// </summary>
		private enum CmsType
		{
			CmsSigned = 0,
			CmsEncrypted = 1,
			XmlSec = 2
		}
		/// <summary>
		/// Created in mainForm_Load, not in the constructor, so no handler may run before the form
		/// has loaded; after a failing call every handler reads the reason from its ErrorMsg.
		/// </summary>
		private ZalbeVik.ZalbeVikControl ascli;
		private System.Windows.Forms.TabPage pageContent;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button btGetContent;
		private System.Windows.Forms.RichTextBox rtbSourceContent;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.RichTextBox rtbCmsContent;
		private System.Windows.Forms.TabPage pageVerify;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox tbVerifyRes;
		private System.Windows.Forms.Button btVerifyCms;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RichTextBox rtbCms;
		private System.Windows.Forms.Button btCreateCms;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RichTextBox rtbContent;
		private System.Windows.Forms.Button btSrcBrowse;
		private System.Windows.Forms.TabPage pageSign;
		private System.Windows.Forms.Button btSignMessage;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.RichTextBox rtbRemoteCms;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.RichTextBox rtbSourceForCms;
		private System.Windows.Forms.Button btBrowseSrcCms;
		private System.Windows.Forms.TabPage pageCommon;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btInit;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.PropertyGrid pgZalbeVik;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button btCertificate;
		private System.Windows.Forms.Button btCreate;
		private System.Windows.Forms.Button btViewCms;
		private System.Windows.Forms.Button btViewCheck;
		private System.Windows.Forms.TabPage pageMSign;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.ListBox lbSigners;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RichTextBox rtbCmsSource;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btViewMultySign;
		private System.Windows.Forms.RichTextBox rtbMultyCms;
		private System.Windows.Forms.Button btAddSign;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TabPage tabCerts;
		private System.Windows.Forms.Button btGetCerts;
		private System.Windows.Forms.Button btCert;
		private System.Windows.Forms.TabPage tabUserId;
		private System.Windows.Forms.Button btCBRUGetCmsUserIdList;
		private System.Windows.Forms.Button btCBRUGetCmsUserId;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.ListBox lbUserIdList;
		private System.Windows.Forms.Button btExport;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Button btCBRUGetCmsUserIdAndDocList;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.ListView lvParams;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbDescrFirst;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbNameFirst;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Button btCBRUGetCmsUserIdAndDocListEx;
		private System.Windows.Forms.TextBox tbParams;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Button btFindSignerCertificate;
		private System.Windows.Forms.Button btFindEncryptCertificate;
		private System.Windows.Forms.Button btFindRootCertificate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbFindMode;
		private System.Windows.Forms.TextBox tbFindValue;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Button btIsCertificateFieldContain;
		private System.Windows.Forms.Button btCertificateSelect;
		private System.Windows.Forms.GroupBox groupBox20;
		private System.Windows.Forms.TextBox tbTrustRes;
		private System.Windows.Forms.Button btIsCertificateTrust;
		private System.Windows.Forms.ComboBox cbField;
		private System.Windows.Forms.TextBox tbFieldContent;
		private System.Windows.Forms.TextBox tbFieldRes;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbTrustResEx;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbIncludeOption;
		private System.Windows.Forms.Button btGetCertificateSerialNumber;
		private System.Windows.Forms.Button btGetCmsUserCertificates;
		private System.Windows.Forms.Button btCBRUGetCmsUserIdAndTimeList;
		private System.Windows.Forms.Button btCBRUGetCmsUserIdAndTimeListEx;
		private System.Windows.Forms.Button btSignMessageCertCodepage;
		private System.Windows.Forms.Button btGetCmsContentCodepage;
		private System.Windows.Forms.TextBox tbCodepage;
		private System.Windows.Forms.TextBox tbCodepageContent;
		private System.Windows.Forms.TabPage tabOther;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.TextBox tbCertificateParams;
		private System.Windows.Forms.Button btGetCertificateParams;
		private byte[] _source=null ;
		private byte[] _cms=null;
		/// <summary>
		/// Raw bytes of the last file loaded by either browse button; both the sign tab and the
		/// verify tab overwrite it.
		/// </summary>
		private byte[] _sourceSign=null;
		private byte[] _cmsSign=null;
		/// <summary>
		/// Chosen on the verify tab; btCreate_Click signs with its serial number, and the text
		/// editor it signs from is enabled only after a certificate has been picked.
		/// </summary>
		private X509Certificate2 _signerCert=null;
		/// <summary>
		/// Certificate picked for the most recent added signature; a cancelled pick leaves it null
		/// and nothing is signed.
		/// </summary>
		private X509Certificate2 _addSignerCert=null;
		/// <summary>
		/// Kept in step with lbSigners: item i of the list box is the simple name of certificate i
		/// here, and prUpdateSignersList rebuilds both together.
		/// </summary>
		private X509Certificate2Collection _cmscertscoll=null;
		private string _sSource = "";
		/// <summary>
		/// Last document produced on the sign tab; it is set to the empty string when signing
		/// fails, which is also when btViewCms is disabled.
		/// </summary>
		private string _sCms = "";
		/// <summary>
		/// Document shown on the multi-signature tab. It is seeded by a successful create, replaced
		/// by each added signature and by any non-empty text typed into rtbMultyCms.
		/// </summary>
		private string _sNewCms = "";
		/// <summary>
		/// Document read by the certificate and identifier buttons. A successful create sets it, as
		/// do verifying (from the rtbCms text) and adding a signature.
		/// </summary>
		private string _sCmsCheck = "";
		private string _sSrcSign = "";
		private string _sCmsSign = "";
		/// <summary>
		/// This is an index into cbFindMode, passed unchanged to the Find*Certificate calls, so the
		/// order of the combo items is the contract. FindBySubjectName preselects the second item.
		/// </summary>
		private int _findMode = (int)X509FindType.FindBySubjectName;
		/// <summary>
		/// Certificate under test on the certificates tab. Each check exports it as DER and sends
		/// it as base64, and the check buttons are enabled only while it is set.
		/// </summary>
		private X509Certificate2 _checkCert = null;
		/// <summary>
		/// Text after the ';' of the chosen cbField item, kept untrimmed, so "Common Name; CN="
		/// gives " CN=" with its leading space.
		/// </summary>
		private string _fieldName = "";
		/// <summary>
		/// Fragment the chosen field is tested for; it mirrors tbFieldContent on every edit.
		/// </summary>
		private string _fieldContent = "";
		/// <summary>
		/// This is an index into cbIncludeOption, assigned to ascli.IncludeOption before every
		/// signing call. EndCertOnly preselects the third item.
		/// </summary>
		private int _includeOption = (int)X509IncludeOption.EndCertOnly;
		/// <summary>
		/// Owns the tooltip, which needs a container so Dispose can release it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public mainForm()
		{
			InitializeComponent();
		}

		#region INIT /START
		/// <summary>
		/// Loading order matters: the control must exist before the grid binds to it and before any
		/// button can call it. Setting each combo's SelectedIndex raises its SelectedIndexChanged,
		/// which copies the same index back into its field, so combo and field agree from the
		/// start. The title then gets the executing assembly's version appended.
		/// </summary>
		private void mainForm_Load(object sender, System.EventArgs e)
		{
			ascli = new ZalbeVik.ZalbeVikControl();
			pgZalbeVik.SelectedObject = ascli;
			_cmscertscoll = new X509Certificate2Collection();
			cbFindMode.SelectedIndex = _findMode;
			cbIncludeOption.SelectedIndex = _includeOption;
			this.Text = this.Text + " v." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
		#endregion
		#region MAIN COMMON BUTTONS
		/// <summary>
		/// Init can change the control's state, so the grid is refreshed to re-read the properties
		/// it shows.
		/// </summary>
		private void btInit_Click(object sender, System.EventArgs e)
		{
			ascli.Init();
			pgZalbeVik.Refresh();
		}
		#endregion
		#region SIGN MESSAGE
		/// <summary>
		/// Both sign buttons follow the box: they are enabled exactly while it holds text, whether
		/// the text was typed or loaded.
		/// </summary>
		private void rtbSourceForCms_TextChanged(object sender, System.EventArgs e)
		{
			if (rtbSourceForCms.Text != "")
			{
				btSignMessage.Enabled = true;
				btSignMessageCertCodepage.Enabled = true;
			}
			else
			{
				btSignMessage.Enabled = false;
				btSignMessageCertCodepage.Enabled = false;
			}
		}

		/// <summary>
		/// Reads the whole chosen file and decodes it as code page 1251 into the source box, whose
		/// TextChanged handler also toggles the sign buttons. The check after the dialog repeats
		/// that toggle, so a cancelled dialog still leaves the buttons matching the box.
		/// </summary>
		private void btBrowseSrcCms_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog.ShowDialog()==DialogResult.OK)
			{
				string FileName=openFileDialog.FileName;         
				_sourceSign = File.ReadAllBytes(FileName);            

				if (_sourceSign!=null) 
				{
					System.Text.Encoding enc=System.Text.Encoding.GetEncoding(1251);
					string str=enc.GetString(_sourceSign);  
					rtbSourceForCms.Text = str;
				}
			}

			if (rtbSourceForCms.Text != "")
			{
				btSignMessage.Enabled = true;
				btSignMessageCertCodepage.Enabled = true;
			}
			else
			{
				btSignMessage.Enabled = false;
				btSignMessageCertCodepage.Enabled = false;
			}
		}

		/// <summary>
		/// Signs the box text: the text becomes UTF-8 bytes, then base64, and goes to SignMessage
		/// with the chosen certificate's serial number. For example "abc" is sent as "YWJj". An
		/// empty result means failure; btViewCms is then disabled so it cannot show a stale
		/// document.
		/// </summary>
		private void btSignMessage_Click(object sender, System.EventArgs e)
		{
			X509Certificate2 Cert=SelectCertificate();
			if (Cert ==null) 
			{
				MessageBox.Show(ascli.ErrorMsg,"Сертификат ЭЦП не выбран");
				return;
			}
			System.Text.Encoding enc=System.Text.Encoding.UTF8;
			byte[] SourceBytes=enc.GetBytes(rtbSourceForCms.Text);
			string sformat=System.Convert.ToBase64String(SourceBytes);
			// Applied before every signing call so the current include-certificates choice takes
			// effect.
			ascli.IncludeOption=_includeOption;
			_sCms = ascli.SignMessage(sformat, Cert.SerialNumber);
			
			if (_sCms=="")
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				btViewCms.Enabled = false;
				return;
			}
			rtbRemoteCms.Text = _sCms;
			btViewCms.Enabled = true;
		}

		/// <summary>
		/// Parses the code page before asking for a certificate, so text such as "12a" or a number
		/// too large for Int32 makes Convert.ToInt32 throw and stops the handler. Unlike
		/// SignMessage, this overload receives the plain box text together with the code page
		/// instead of base64 bytes.
		/// </summary>
		private void btSignMessageCodepage_Click(object sender, System.EventArgs e)
		{
			int codepage = 1251;
			try 
			{
				codepage = Convert.ToInt32(tbCodepage.Text);
			}
			catch
			{
				MessageBox.Show("Ошибка номера кодировки", "Кодировка");
				return;
			}
			X509Certificate2 Cert=SelectCertificate();
			if (Cert ==null) 
			{
				MessageBox.Show(ascli.ErrorMsg,"Сертификат ЭЦП не выбран");
				return;
			}
			ascli.IncludeOption=_includeOption;
			_sCms = ascli.SignMessageCertCodepage(rtbSourceForCms.Text, Cert.SerialNumber, codepage);
			
			if (_sCms=="")
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				btViewCms.Enabled = false;
				return;
			}
			rtbRemoteCms.Text = _sCms;
			btViewCms.Enabled = true;
		}

		/// <summary>
		/// Shows _sCms, which is non-empty whenever this button is enabled because both sign
		/// handlers disable it on failure.
		/// </summary>
		private void btViewCms_Click(object sender, System.EventArgs e)
		{
			viewcontainerForm VCF=new viewcontainerForm(_sCms,(int)CmsType.CmsSigned);
			VCF.ShowDialog();  
		}
		#endregion
		#region VERIFY
		/// <summary>
		/// Lists the CurrentUser personal store with an empty subject filter and validOnly false,
		/// so expired or unverifiable certificates are offered too. The store is closed once the
		/// dialog returns. Cancelling disables the source editor and browse button, but any
		/// previously chosen _signerCert remains set.
		/// </summary>
		private void btCertificate_Click(object sender, System.EventArgs e)
		{
			X509Store st = new X509Store("MY", StoreLocation.CurrentUser);
			st.Open(OpenFlags.OpenExistingOnly);

			X509Certificate2Collection col=st.Certificates;
			X509Certificate2Collection col2=col.Find(X509FindType.FindBySubjectName,"",false);
			
			X509Certificate2Collection scol=X509Certificate2UI.SelectFromCollection
				(
				col2,
				Resource.MSG_CERT_TITLE,
				Resource.MSG_SIGNCERT_MESSAGE,
				X509SelectionFlag.SingleSelection
				);
			st.Close();
			if (scol.Count==0 )
			{
				rtbContent.Enabled = false;
				btSrcBrowse.Enabled = false;
			}
			else
			{
				_signerCert=scol[0];
				rtbContent.Enabled = true;
				btSrcBrowse.Enabled = true;
			}
		}

		/// <summary>
		/// Same file load as on the sign tab, decoded as code page 1251 into rtbContent. Here the
		/// trailing check toggles btVerifyCms from the content box.
		/// </summary>
		private void btSrcBrowse_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog.ShowDialog()==DialogResult.OK)
			{
				string FileName=openFileDialog.FileName;         
				_sourceSign = File.ReadAllBytes(FileName);            

				if (_sourceSign!=null) 
				{
					System.Text.Encoding enc=System.Text.Encoding.GetEncoding(1251);
					rtbContent.Text = enc.GetString(_sourceSign);  
				}
			}

			if (rtbContent.Text != "")
			{
				btVerifyCms.Enabled = true;
			}
			else
			{
				btVerifyCms.Enabled = false;
			}
		}

		/// <summary>
		/// Signs the content box as base64 of its UTF-8 bytes. The four-argument overload is used
		/// as soon as either name or description is non-empty, so name "Act" with an empty
		/// description still sends "" as the description. On success the document is copied to
		/// rtbCms, rtbCmsContent and _sNewCms, and the document-dependent buttons on the
		/// certificate and identifier tabs are enabled. On failure those buttons are disabled,
		/// because _sCmsCheck is now empty.
		/// </summary>
		private void btCreate_Click(object sender, System.EventArgs e)
		{
			System.Text.Encoding enc=System.Text.Encoding.UTF8;
			byte[] SourceBytes=enc.GetBytes(rtbContent.Text);

			ascli.IncludeOption=_includeOption;
			if (tbNameFirst.Text == "" && tbDescrFirst.Text == "") _sCmsCheck = ascli.SignMessage(System.Convert.ToBase64String(SourceBytes), _signerCert.SerialNumber);
			else _sCmsCheck = ascli.SignMessage(System.Convert.ToBase64String(SourceBytes), _signerCert.SerialNumber, tbNameFirst.Text, tbDescrFirst.Text);
			if (_sCmsCheck=="")
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				btViewCheck.Enabled = false;
				btGetContent.Enabled = false;
				btCert.Enabled = false;
				btGetCerts.Enabled = false;
				btGetCmsUserCertificates.Enabled = false;
				btCBRUGetCmsUserId.Enabled = false;
				btCBRUGetCmsUserIdList.Enabled = false;
				btCBRUGetCmsUserIdAndTimeList.Enabled = false;
				btCBRUGetCmsUserIdAndDocList.Enabled = false;
				btCBRUGetCmsUserIdAndTimeListEx.Enabled = false;
				btCBRUGetCmsUserIdAndDocListEx.Enabled = false;
				return;
			}
			// Assigning rtbCms raises its TextChanged, which enables verification of the new
			// document.
			rtbCms.Text=_sCmsCheck;
			btViewCheck.Enabled = true;
			rtbCmsContent.Text = _sCmsCheck;
			_sNewCms = _sCmsCheck;
			btGetContent.Enabled = true;
			btCert.Enabled = true;
			btGetCerts.Enabled = true;
			btGetCmsUserCertificates.Enabled = true;
			btCBRUGetCmsUserId.Enabled = true;
			btCBRUGetCmsUserIdList.Enabled = true;
			btCBRUGetCmsUserIdAndTimeList.Enabled = true;
			btCBRUGetCmsUserIdAndDocList.Enabled = true;
			btCBRUGetCmsUserIdAndDocListEx.Enabled = true;
			btCBRUGetCmsUserIdAndTimeListEx.Enabled = true;
		}

		/// <summary>
		/// Verifies whatever rtbCms holds, so a pasted or edited document can be checked. That text
		/// also becomes _sCmsCheck, the document later read by the certificate and identifier
		/// buttons.
		/// </summary>
		private void btVerifyCms_Click(object sender, System.EventArgs e)
		{
			bool br;
			_sCmsCheck = rtbCms.Text;
			br = ascli.VerifyCms(_sCmsCheck);
			if (br==false)
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				tbVerifyRes.Text = "Error";
				return;
			}
			tbVerifyRes.Text = "OK";
		}

		private void rtbCms_TextChanged(object sender, System.EventArgs e)
		{
			// A created, pasted or edited document can be verified.
			if (rtbCms.Text != "")
			{
				btVerifyCms.Enabled = true;
			}
			else
			{
				btVerifyCms.Enabled = false;
			}
		}

		/// <summary>
		/// Shows _sCmsCheck, which may come from create, verify or add-signature, whichever ran
		/// last.
		/// </summary>
		private void btViewCheck_Click(object sender, System.EventArgs e)
		{
			viewcontainerForm VCF=new viewcontainerForm(_sCmsCheck,(int)CmsType.CmsSigned);
			VCF.ShowDialog();  
		}

		#endregion		

		/// <summary>
		/// Create is possible only with some source text.
		/// </summary>
		private void rtbContent_TextChanged(object sender, System.EventArgs e)
		{
			if (rtbContent.Text == "")
			{
				btCreate.Enabled = false;
			}
			else
			{
				btCreate.Enabled = true;
			}
		}
		/// <summary>
		/// The combo index is taken as the include option directly. This relies on the item order
		/// matching X509IncludeOption: 0 none, 1 chain without root, 2 end certificate only, 3
		/// whole chain.
		/// </summary>
		private void cbIncludeOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_includeOption = cbIncludeOption.SelectedIndex;
		}

		/// <summary>
		/// Both content buttons need a document to extract from.
		/// </summary>
		private void rtbCmsContent_TextChanged(object sender, System.EventArgs e)
		{
			if (rtbCmsContent.Text != "")
			{
				btGetContent.Enabled = true;
				btGetCmsContentCodepage.Enabled = true;
			}
			else
			{
				btGetContent.Enabled = false;
				btGetCmsContentCodepage.Enabled = false;
			}
		}
		#region GET CONTENT
		/// <summary>
		/// GetCmsContent returns the signed bytes as base64. They are decoded and read as UTF-8,
		/// which matches how SignMessage and create encode their input; content signed through the
		/// code-page path may not read back correctly this way.
		/// </summary>
		private void btGetContent_Click(object sender, System.EventArgs e)
		{
			if (rtbCmsContent.Text != "")
			{
				string stemp=ascli.GetCmsContent(rtbCmsContent.Text);
				if 	(stemp=="")
				{
					MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				}
				else
				{
					byte[] bt;
					bt=System.Convert.FromBase64String(stemp);
					System.Text.Encoding enc=System.Text.Encoding.UTF8;
					rtbSourceContent.Text = enc.GetString(bt);  // загрузка данных в поле источника
				}
			}
			else
			{
				MessageBox.Show("Пустое содержимое документа","Ошибка");
			}
		}

		/// <summary>
		/// The parse step is the same as on the sign tab. This overload returns text already
		/// decoded with the given code page, so it is shown without any base64 step.
		/// </summary>
		private void btGetCmsContentCodepage_Click(object sender, System.EventArgs e)
		{
			int codepage = 1251;
			try 
			{
				codepage = Convert.ToInt32(tbCodepageContent.Text);
			}
			catch
			{
				MessageBox.Show("Ошибка номера кодировки", "Кодировка");
				return;
			}
			string res;
			if (rtbCmsContent.Text != "")
			{
				res = ascli.GetCmsContentCodepage(rtbCmsContent.Text, codepage);
				if (res == "")
				{
					MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				}
				else
				{
					rtbSourceContent.Text = res;  
				}
			}
			else
			{
				MessageBox.Show("Пустое содержимое документа","Ошибка");
			}
		}
		#endregion
		#region MULTY SIGN
		/// <summary>
		/// Entering the tab copies _sNewCms into the editor, toggles the document buttons, shows
		/// the extracted content and rebuilds the signer list. The extraction and signer-list calls
		/// run even when no document exists yet, and their failures are reported in message boxes.
		/// </summary>
		private void pageMSign_Enter(object sender, System.EventArgs e)
		{
			rtbMultyCms.Text = _sNewCms;
			if (rtbMultyCms.Text != "")
			{
				btViewMultySign.Enabled = true;
				btExport.Enabled = true;
				btAddSign.Enabled = true;
			}
			else
			{
				btViewMultySign.Enabled = false;
				btExport.Enabled = false;
				btAddSign.Enabled = false;
			}
			string stemp = ascli.GetCmsContent(_sNewCms);
			if 	(stemp=="")
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
			}
			else
			{
				byte[] bt;
				bt = System.Convert.FromBase64String(stemp);
				System.Text.Encoding enc=System.Text.Encoding.UTF8;
				rtbCmsSource.Text = enc.GetString(bt);  // загрузка данных в поле источника
			}
			prUpdateSignersList();
		}

		/// <summary>
		/// Runs on every change to the box, typing included. Non-empty text replaces _sNewCms at
		/// once, while clearing the box keeps the previous document, so entering the tab again
		/// brings it back. The content and signer list are re-read from the box text each time.
		/// </summary>
		private void rtbMultyCms_TextChanged(object sender, System.EventArgs e)
		{
			if (rtbMultyCms.Text != "")
			{
				_sNewCms = rtbMultyCms.Text;
				btViewMultySign.Enabled = true;
				btExport.Enabled = true;
				btAddSign.Enabled = true;
			}
			else
			{
				btViewMultySign.Enabled = false;
				btExport.Enabled = false;
				btAddSign.Enabled = false;
			}
			string stemp=ascli.GetCmsContent(rtbMultyCms.Text);
			if 	(stemp=="")
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
			}
			else
			{
				byte[] bt;
				bt=System.Convert.FromBase64String(stemp);
				System.Text.Encoding enc=System.Text.Encoding.UTF8;
				rtbCmsSource.Text = enc.GetString(bt);  // загрузка данных в поле источника
			}
			prUpdateSignersList();
		}

		private void btViewMultySign_Click(object sender, System.EventArgs e)
		{
			viewcontainerForm VCF=new viewcontainerForm(rtbMultyCms.Text,(int)CmsType.CmsSigned);
			VCF.ShowDialog();  
		}

		/// <summary>
		/// Adds a signature to the document in the box, using the same overload rule as create:
		/// name or description present selects the four-argument call. On failure the box and the
		/// shared documents stay unchanged.
		/// </summary>
		private void btAddSign_Click(object sender, System.EventArgs e)
		{
			_addSignerCert = SelectCertificate();
			if (_addSignerCert == null)
			{
				return;
			}
			System.Text.Encoding enc=System.Text.Encoding.UTF8;
			string res;
			if (tbName.Text == "" && tbDescription.Text == "") res = ascli.AddCmsSign(rtbMultyCms.Text, _addSignerCert.SerialNumber);
			else res = ascli.AddCmsSign(rtbMultyCms.Text, _addSignerCert.SerialNumber, tbName.Text, tbDescription.Text);
			if (res=="")
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				return;
			}
			else
			{
				// _sNewCms must be updated before prUpdateSignersList, which reads that field
				// rather than the box.
				_sNewCms = res;
				this.Refresh();
				prUpdateSignersList();
			}
			_sCmsCheck = res;
			// Assigning the box raises rtbMultyCms_TextChanged, which extracts the content and
			// rebuilds the signer list once more for the new document.
			rtbMultyCms.Text = res;
		}

		/// <summary>
		/// The range check covers -1, which the list box reports when its items are cleared, and
		/// any index beyond the certificate collection.
		/// </summary>
		private void lbSigners_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lbSigners.SelectedIndex < 0 || lbSigners.SelectedIndex >= _cmscertscoll.Count) return;
			X509Certificate2UI.DisplayCertificate(_cmscertscoll[lbSigners.SelectedIndex]);
		}

		/// <summary>
		/// Writes only after the dialog returns OK with a file name; OpenFile creates the chosen
		/// file or truncates an existing one.
		/// </summary>
		private void btExport_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
			{
				// The base64 document of the box is decoded before the file is opened, so the file
				// holds the binary PKCS#7 bytes rather than text.
				byte[] document = System.Convert.FromBase64String(rtbMultyCms.Text);
				Stream fs = saveFileDialog.OpenFile();
				fs.Write(document, 0, document.Length);
				fs.Close();
			}
		}
		#endregion
		#region X509 CERTIFICATEs
		/// <summary>
		/// The signer certificate comes back as base64 DER and is decoded into an X509Certificate2
		/// for the system certificate viewer.
		/// </summary>
		private void btCert_Click(object sender, System.EventArgs e)
		{
			string cert = ascli.GetCmsCertificateSign(_sCmsCheck); // signer certificate
			if (cert == "") 
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				return;
			}
			byte[] Origin = System.Convert.FromBase64String(cert);
			X509Certificate2 Cert = new X509Certificate2(Origin);
			if (Cert!=null)
			{
				X509Certificate2UI.DisplayCertificate(Cert);
			}

		}

		/// <summary>
		/// Decodes every base64 certificate in _sCmsCheck into a collection sized in advance, then
		/// shows them in a single-selection dialog for inspection.
		/// </summary>
		private void btGetCerts_Click(object sender, System.EventArgs e)
		{
			string[] scerts = ascli.GetCmsCertificates(_sCmsCheck); 
			if (scerts == null) 
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				return;
			}
			X509Certificate2Collection cms_certs=new X509Certificate2Collection();
			cms_certs.Capacity = scerts.Length;
			for (int i=0;i < scerts.Length;i++)
			{
				X509Certificate2 Cert=new X509Certificate2(System.Convert.FromBase64String(scerts[i]));
				cms_certs.Add(Cert);
			}
			X509Certificate2Collection scol=X509Certificate2UI.SelectFromCollection
				(
				cms_certs,
				Resource.MSG_CMSCERT_TITLE,
				Resource.MSG_CMSCERT_MESSAGE,
				X509SelectionFlag.SingleSelection
				);
		}
		/// <summary>
		/// Same display as btGetCerts_Click, but only for the user certificates returned by
		/// GetCmsUserCertificates.
		/// </summary>
		private void btGetCmsUserCertificates_Click(object sender, System.EventArgs e)
		{
			string[] scerts = ascli.GetCmsUserCertificates(_sCmsCheck); 
			if (scerts == null) 
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				return;
			}
			X509Certificate2Collection cms_certs = new X509Certificate2Collection();
			cms_certs.Capacity = scerts.Length;
			for (int i=0;i < scerts.Length;i++)
			{
				X509Certificate2 Cert=new X509Certificate2(System.Convert.FromBase64String(scerts[i]));
				cms_certs.Add(Cert);
			}
			X509Certificate2Collection scol=X509Certificate2UI.SelectFromCollection
				(
				cms_certs,
				Resource.MSG_CMSCERT_TITLE,
				Resource.MSG_CMSCERT_MESSAGE,
				X509SelectionFlag.SingleSelection
				);
		}

		/// <summary>
		/// Passes the search text and the raw cbFindMode index. An empty result means nothing was
		/// found, and the reason is in ErrorMsg.
		/// </summary>
		private void btFindSignerCertificate_Click(object sender, System.EventArgs e)
		{
			string sparam = tbFindValue.Text;
			string scert = ascli.FindSignerCertificate(sparam, _findMode); 
			if (scert == "") 
			{
				MessageBox.Show(ascli.ErrorMsg, "Сертификат не найден");
				return;
			}
			byte[] Origin = System.Convert.FromBase64String(scert);
			X509Certificate2 Cert = new X509Certificate2(Origin);
			if (Cert!=null)
			{
				X509Certificate2UI.DisplayCertificate(Cert);
			}
		}
		/// <summary>
		/// Same flow as the signer search, using FindRootCertificate.
		/// </summary>
		private void btFindRootCertificate_Click(object sender, System.EventArgs e)
		{
			string sparam = tbFindValue.Text;
			string scert = ascli.FindRootCertificate(sparam, _findMode); 
			if (scert == "") 
			{
				MessageBox.Show(ascli.ErrorMsg, "Сертификат не найден");
				return;
			}
			byte[] Origin = System.Convert.FromBase64String(scert);
			X509Certificate2 Cert = new X509Certificate2(Origin);
			if (Cert!=null)
			{
				X509Certificate2UI.DisplayCertificate(Cert);
			}
		}
		/// <summary>
		/// Same flow as the signer search, using FindEncryptCertificate.
		/// </summary>
		private void btFindEncryptCertificate_Click(object sender, System.EventArgs e)
		{
			string sparam = tbFindValue.Text;
			string scert = ascli.FindEncryptCertificate(sparam, _findMode); 
			if (scert == "") 
			{
				MessageBox.Show(ascli.ErrorMsg, "Сертификат не найден");
				return;
			}
			byte[] Origin = System.Convert.FromBase64String(scert);
			X509Certificate2 Cert = new X509Certificate2(Origin);
			if (Cert!=null)
			{
				X509Certificate2UI.DisplayCertificate(Cert);
			}
		}
		/// <summary>
		/// The index is stored without translation, so the order of the cbFindMode items decides
		/// the mode sent.
		/// </summary>
		private void cbFindMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_findMode = cbFindMode.SelectedIndex;
		}

		#endregion

		/// <summary>
		/// A cancelled pick sets _checkCert to null and disables every check, so the export calls
		/// in those handlers only run with a certificate.
		/// </summary>
		private void btCertificateSelect_Click(object sender, System.EventArgs e)
		{
			_checkCert = SelectCertificate();
			if (_checkCert == null)
			{
				btIsCertificateTrust.Enabled = false;
				btGetCertificateSerialNumber.Enabled = false;
				cbField.Enabled = false;
				tbFieldContent.Enabled =false;
			}
			else
			{
				btIsCertificateTrust.Enabled = true;
				btGetCertificateSerialNumber.Enabled = true;
				cbField.Enabled = true;
				tbFieldContent.Enabled =true;
			}

		}

		/// <summary>
		/// Export with X509ContentType.Cert gives the DER encoding without a private key. Its
		/// base64 form is what every certificate check on this tab sends.
		/// </summary>
		private void btGetCertificateSerialNumber_Click(object sender, System.EventArgs e)
		{
			byte[] bt = _checkCert.Export(X509ContentType.Cert);
			string sertif = System.Convert.ToBase64String(bt);
			string ssn = ascli.GetCertificateSerialNumber(sertif);
			if (ssn == "")
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка серийного номера");
				return;
			}
			MessageBox.Show("Серийный номер сертификата: " + ssn, "Серийный номер сертификата");
		}

		/// <summary>
		/// Each cbField item has the form "label; prefix", and only the part after ';' reaches the
		/// control. The check button needs a field, a certificate and a fragment all present.
		/// </summary>
		private void cbField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i =	cbField.SelectedIndex;
			string s = cbField.Items[i].ToString();
			char[] of = new char[]{';'};
			string[] ss = s.Split(of);
			_fieldName = ss[1];
			if (_fieldName != "" && _checkCert != null && _fieldContent != "")
			{
				btIsCertificateFieldContain.Enabled = true;
			}
			else
			{
				btIsCertificateFieldContain.Enabled = false;
			}
		}

		/// <summary>
		/// Uses the same three-part condition as the field combo, so either control can enable the
		/// check once the other two are set.
		/// </summary>
		private void tbFieldContent_TextChanged(object sender, System.EventArgs e)
		{
			_fieldContent = tbFieldContent.Text;
			if (_fieldName != "" && _checkCert != null && _fieldContent != "")
			{
				btIsCertificateFieldContain.Enabled = true;
			}
			else
			{
				btIsCertificateFieldContain.Enabled = false;
			}
		}

		/// <summary>
		/// Shows whether the chosen field of _checkCert contains the fragment, and the message
		/// names both.
		/// </summary>
		private void btIsCertificateFieldContain_Click(object sender, System.EventArgs e)
		{
			byte[] bt = _checkCert.Export(X509ContentType.Cert);
			string sertif = System.Convert.ToBase64String(bt);
			bool br = ascli.IsCertificateFieldContain(sertif, _fieldName, _fieldContent);
			if (br) tbFieldRes.Text = "Поле " + _fieldName + " содержит " + _fieldContent;
			else tbFieldRes.Text = "Поле " + _fieldName + " НЕ содержит " + _fieldContent;
		}

		/// <summary>
		/// Both result boxes are cleared first so an earlier answer cannot linger. ErrorMsg is
		/// shown after the call whether it returned true or false, as the detailed result.
		/// </summary>
		private void btIsCertificateTrust_Click(object sender, System.EventArgs e)
		{
			byte[] bt = _checkCert.Export(X509ContentType.Cert);
			string sertif = System.Convert.ToBase64String(bt);
			tbTrustRes.Text = "";
			tbTrustResEx.Text = "";
			bool br = ascli.IsCertificateTrust(sertif);

			if (br) tbTrustRes.Text = "TRUSTED";
			else tbTrustRes.Text = "NONTRUSTED";
			tbTrustResEx.Text = ascli.ErrorMsg;
		}

		/// <summary>
		/// This call reports failure with an empty array, so it is checked by length rather than
		/// for null. The list is cleared first, so a failure leaves it empty.
		/// </summary>
		private void btCBRUGetCmsUserIdList_Click(object sender, System.EventArgs e)
		{
			lbUserIdList.Items.Clear();
			string[] userid = ascli.CBRUGetCmsUserIdList(_sCmsCheck);
			if (userid.Length == 0)
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				return;
			}
			foreach (string s in userid)
			{
				lbUserIdList.Items.Add(s);
			}
		}

		/// <summary>
		/// A single identifier replaces the list contents; an empty string means failure.
		/// </summary>
		private void btCBRUGetCmsUserId_Click(object sender, System.EventArgs e)
		{
			lbUserIdList.Items.Clear();
			string userId = ascli.CBRUGetCmsUserId(_sCmsCheck);
			if (userId == "")
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				return;
			}
			lbUserIdList.Items.Add(userId);
		}

		/// <summary>
		/// Each element has the form "id;time" and fills the first two columns. The list is cleared
		/// only after a non-null result, so a failure keeps the previous rows.
		/// </summary>
		private void btCBRUGetCmsUserIdAndTimeList_Click(object sender, System.EventArgs e)
		{
			string[] arr = ascli.CBRUGetCmsUserIdAndTimeList(_sCmsCheck);
			if (arr == null)
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				return;
			}
			lvParams.BeginUpdate();
			lvParams.Items.Clear();

			foreach (string s in arr)
			{
				char[] of = new char[]{';'};
				string[] ss = s.Split(of);

				ListViewItem lvi = new ListViewItem();
				lvi.Text = ss[0];
				lvi.SubItems.Add(ss[1]);
				lvParams.Items.Add(lvi);
			}
			lvParams.EndUpdate();
		}

		/// <summary>
		/// Each element is split at ';' into id, time, name and description, one per column. A
		/// fifth part, for example from "a;b;c;d;e", is not shown.
		/// </summary>
		private void btCBRUGetCmsUserIdAndDocList_Click(object sender, System.EventArgs e)
		{
			string[] arr = ascli.CBRUGetCmsUserIdAndDocList(_sCmsCheck);
			if (arr == null)
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				return;
			}
			lvParams.BeginUpdate();
			lvParams.Items.Clear();

			foreach (string s in arr)
			{
				char[] of = new char[]{';'};
				string[] ss = s.Split(of);

				ListViewItem lvi = new ListViewItem();
				lvi.Text = ss[0];
				lvi.SubItems.Add(ss[1]);
				lvi.SubItems.Add(ss[2]);
				lvi.SubItems.Add(ss[3]);
				lvParams.Items.Add(lvi);
			}
			lvParams.EndUpdate();
		}

		/// <summary>
		/// The Ex variant returns all identifiers and times as one string, shown as it is in
		/// tbParams.
		/// </summary>
		private void btCBRUGetCmsUserIdAndTimeListEx_Click(object sender, System.EventArgs e)
		{
			string param = ascli.CBRUGetCmsUserIdAndTimeListEx(_sCmsCheck);
			if (param == "")
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				return;
			}
			tbParams.Text = param;
		}

		/// <summary>
		/// Same as the time-list Ex call, but for the identifier and document-parameter string.
		/// </summary>
		private void btCBRUGetCmsUserIdAndDocListEx_Click(object sender, System.EventArgs e)
		{
			string param = ascli.CBRUGetCmsUserIdAndDocListEx(_sCmsCheck);
			if (param == "")
			{
				MessageBox.Show(ascli.ErrorMsg, "Ошибка");
				return;
			}
			tbParams.Text = param;
		}

		/// <summary>
		/// The result is shown without an empty-string check, so a failed call leaves the box
		/// empty.
		/// </summary>
		private void btGetCertificateParams_Click(object sender, System.EventArgs e)
		{
			X509Certificate2 Cert = SelectCertificate(); // X509Certificate2
			if (Cert == null) return;
			byte[] bt = Cert.Export(X509ContentType.Cert);
			string sertif = System.Convert.ToBase64String(bt);
			string srt = ascli.GetCertificateParams(sertif);
			tbCertificateParams.Text = srt;
		}

		/// <summary>
		/// Reads _sNewCms, not the box text. The list and the collection are cleared before the
		/// call, so a failure leaves both empty. For each returned certificate, the collection
		/// entry and the list entry are added in the same order, which keeps their indexes aligned
		/// for lbSigners_SelectedIndexChanged.
		/// </summary>
		private void prUpdateSignersList()
		{
			lbSigners.Items.Clear();
			_cmscertscoll.Clear();
			string[] stemp = ascli.GetCmsUserCertificates(_sNewCms); 
			if (stemp == null) 
			{
				MessageBox.Show(ascli.ErrorMsg,"Ошибка");
				return;
			}
			X509Certificate2 Cert = null;
			for (int i=0;i < stemp.Length;i++)
			{
				byte[] ss = System.Convert.FromBase64String(stemp[i]);
				Cert = new X509Certificate2(ss);
				_cmscertscoll.Add(Cert);
				// SimpleName gives one display name per certificate, not the full subject.
				string s = Cert.GetNameInfo(X509NameType.SimpleName,false);
				lbSigners.Items.Add(s);
			}
		}

		/// <summary>
		/// Same store query and single-selection dialog as btCertificate_Click, with a different
		/// prompt. Returns null when the dialog is cancelled or nothing is chosen. Callers that
		/// then show ErrorMsg show the message left by the control's previous call.
		/// </summary>
		private X509Certificate2 SelectCertificate()
		{
			X509Store st = new X509Store("MY", StoreLocation.CurrentUser);
			st.Open(OpenFlags.OpenExistingOnly);

			X509Certificate2Collection col=st.Certificates;
			X509Certificate2Collection col2=col.Find(X509FindType.FindBySubjectName,"",false);
			X509Certificate2Collection scol=X509Certificate2UI.SelectFromCollection
				(
				col2,
				Resource.MSG_CERT_TITLE,
				Resource.MSG_SIGNCERT_ADD,
				X509SelectionFlag.SingleSelection
				);
			st.Close();
			if (scol.Count!=0 )
			{
				return scol[0];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Releases the designer container when disposing, which disposes the tooltip, then runs
		/// the base form cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and wires the eight tabs. Buttons that need a document or a certificate start
		/// disabled, and the text inputs start empty, apart from the two code-page boxes, which
		/// hold 1251. Handlers rely on the cbFindMode item order, the cbIncludeOption order and the
		/// "label; prefix" format of cbField. The codepage sign button is wired to
		/// btSignMessageCodepage_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pageContent = new System.Windows.Forms.TabPage();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.tbCodepageContent = new System.Windows.Forms.TextBox();
			this.btGetCmsContentCodepage = new System.Windows.Forms.Button();
			this.btGetContent = new System.Windows.Forms.Button();
			this.rtbSourceContent = new System.Windows.Forms.RichTextBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.rtbCmsContent = new System.Windows.Forms.RichTextBox();
			this.pageVerify = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.tbVerifyRes = new System.Windows.Forms.TextBox();
			this.btVerifyCms = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbIncludeOption = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbDescrFirst = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbNameFirst = new System.Windows.Forms.TextBox();
			this.btViewCheck = new System.Windows.Forms.Button();
			this.btCreate = new System.Windows.Forms.Button();
			this.rtbCms = new System.Windows.Forms.RichTextBox();
			this.btCreateCms = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btCertificate = new System.Windows.Forms.Button();
			this.rtbContent = new System.Windows.Forms.RichTextBox();
			this.btSrcBrowse = new System.Windows.Forms.Button();
			this.pageSign = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.tbCodepage = new System.Windows.Forms.TextBox();
			this.btSignMessageCertCodepage = new System.Windows.Forms.Button();
			this.btViewCms = new System.Windows.Forms.Button();
			this.btSignMessage = new System.Windows.Forms.Button();
			this.rtbRemoteCms = new System.Windows.Forms.RichTextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.rtbSourceForCms = new System.Windows.Forms.RichTextBox();
			this.btBrowseSrcCms = new System.Windows.Forms.Button();
			this.pageCommon = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.pgZalbeVik = new System.Windows.Forms.PropertyGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btInit = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.pageMSign = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.lbSigners = new System.Windows.Forms.ListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rtbCmsSource = new System.Windows.Forms.RichTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.btExport = new System.Windows.Forms.Button();
			this.btAddSign = new System.Windows.Forms.Button();
			this.btViewMultySign = new System.Windows.Forms.Button();
			this.rtbMultyCms = new System.Windows.Forms.RichTextBox();
			this.tabCerts = new System.Windows.Forms.TabPage();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.btGetCertificateSerialNumber = new System.Windows.Forms.Button();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.tbTrustResEx = new System.Windows.Forms.TextBox();
			this.tbTrustRes = new System.Windows.Forms.TextBox();
			this.btIsCertificateTrust = new System.Windows.Forms.Button();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbFieldRes = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbField = new System.Windows.Forms.ComboBox();
			this.tbFieldContent = new System.Windows.Forms.TextBox();
			this.btIsCertificateFieldContain = new System.Windows.Forms.Button();
			this.btCertificateSelect = new System.Windows.Forms.Button();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.tbFindValue = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbFindMode = new System.Windows.Forms.ComboBox();
			this.btFindEncryptCertificate = new System.Windows.Forms.Button();
			this.btFindRootCertificate = new System.Windows.Forms.Button();
			this.btFindSignerCertificate = new System.Windows.Forms.Button();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.btGetCmsUserCertificates = new System.Windows.Forms.Button();
			this.btCert = new System.Windows.Forms.Button();
			this.btGetCerts = new System.Windows.Forms.Button();
			this.tabUserId = new System.Windows.Forms.TabPage();
			this.btCBRUGetCmsUserIdAndTimeListEx = new System.Windows.Forms.Button();
			this.btCBRUGetCmsUserIdAndTimeList = new System.Windows.Forms.Button();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.tbParams = new System.Windows.Forms.TextBox();
			this.btCBRUGetCmsUserIdAndDocListEx = new System.Windows.Forms.Button();
			this.btCBRUGetCmsUserIdAndDocList = new System.Windows.Forms.Button();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.lvParams = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.lbUserIdList = new System.Windows.Forms.ListBox();
			this.btCBRUGetCmsUserIdList = new System.Windows.Forms.Button();
			this.btCBRUGetCmsUserId = new System.Windows.Forms.Button();
			this.tabOther = new System.Windows.Forms.TabPage();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.tbCertificateParams = new System.Windows.Forms.TextBox();
			this.btGetCertificateParams = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.pageContent.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.pageVerify.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.pageSign.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.pageCommon.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.pageMSign.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabCerts.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.tabUserId.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.tabOther.SuspendLayout();
			this.groupBox21.SuspendLayout();
			this.SuspendLayout();
			// 
			// pageContent
			// 
			this.pageContent.Controls.Add(this.groupBox13);
			this.pageContent.Controls.Add(this.groupBox12);
			this.pageContent.Location = new System.Drawing.Point(4, 25);
			this.pageContent.Margin = new System.Windows.Forms.Padding(4);
			this.pageContent.Name = "pageContent";
			this.pageContent.Size = new System.Drawing.Size(665, 584);
			this.pageContent.TabIndex = 4;
			this.pageContent.Text = "Содержимое";
			this.pageContent.UseVisualStyleBackColor = true;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.tbCodepageContent);
			this.groupBox13.Controls.Add(this.btGetCmsContentCodepage);
			this.groupBox13.Controls.Add(this.btGetContent);
			this.groupBox13.Controls.Add(this.rtbSourceContent);
			this.groupBox13.Location = new System.Drawing.Point(0, 275);
			this.groupBox13.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox13.Size = new System.Drawing.Size(652, 305);
			this.groupBox13.TabIndex = 4;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Исходный текст";
			// 
			// tbCodepageContent
			// 
			this.tbCodepageContent.Location = new System.Drawing.Point(579, 272);
			this.tbCodepageContent.Name = "tbCodepageContent";
			this.tbCodepageContent.Size = new System.Drawing.Size(65, 22);
			this.tbCodepageContent.TabIndex = 8;
			this.tbCodepageContent.Text = "1251";
			this.toolTip.SetToolTip(this.tbCodepageContent, "Введите номер кодировки страницы ");
			// 
			// btGetCmsContentCodepage
			// 
			this.btGetCmsContentCodepage.Enabled = false;
			this.btGetCmsContentCodepage.Location = new System.Drawing.Point(374, 269);
			this.btGetCmsContentCodepage.Margin = new System.Windows.Forms.Padding(4);
			this.btGetCmsContentCodepage.Name = "btGetCmsContentCodepage";
			this.btGetCmsContentCodepage.Size = new System.Drawing.Size(185, 28);
			this.btGetCmsContentCodepage.TabIndex = 5;
			this.btGetCmsContentCodepage.Text = "GetCmsContentCodepage";
			this.toolTip.SetToolTip(this.btGetCmsContentCodepage, "Вызвать метод получения исходного содержимого документа в кодировке 1251");
			this.btGetCmsContentCodepage.UseVisualStyleBackColor = true;
			this.btGetCmsContentCodepage.Click += new System.EventHandler(btGetCmsContentCodepage_Click);
			// 
			// btGetContent
			// 
			this.btGetContent.Enabled = false;
			this.btGetContent.Location = new System.Drawing.Point(179, 269);
			this.btGetContent.Margin = new System.Windows.Forms.Padding(4);
			this.btGetContent.Name = "btGetContent";
			this.btGetContent.Size = new System.Drawing.Size(132, 28);
			this.btGetContent.TabIndex = 4;
			this.btGetContent.Text = "GetCmsContent";
			this.toolTip.SetToolTip(this.btGetContent, "Вызвать метод получения исходного содержимого документа");
			this.btGetContent.UseVisualStyleBackColor = true;
			this.btGetContent.Click += new System.EventHandler(this.btGetContent_Click);
			// 
			// rtbSourceContent
			// 
			this.rtbSourceContent.Location = new System.Drawing.Point(8, 23);
			this.rtbSourceContent.Margin = new System.Windows.Forms.Padding(4);
			this.rtbSourceContent.Name = "rtbSourceContent";
			this.rtbSourceContent.ReadOnly = true;
			this.rtbSourceContent.Size = new System.Drawing.Size(636, 238);
			this.rtbSourceContent.TabIndex = 3;
			this.rtbSourceContent.Text = "";
			this.toolTip.SetToolTip(this.rtbSourceContent, "Исходное содержимое документа");
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.rtbCmsContent);
			this.groupBox12.Location = new System.Drawing.Point(5, 4);
			this.groupBox12.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox12.Size = new System.Drawing.Size(652, 263);
			this.groupBox12.TabIndex = 3;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Документ PKCS#7";
			// 
			// rtbCmsContent
			// 
			this.rtbCmsContent.Location = new System.Drawing.Point(8, 23);
			this.rtbCmsContent.Margin = new System.Windows.Forms.Padding(4);
			this.rtbCmsContent.Name = "rtbCmsContent";
			this.rtbCmsContent.Size = new System.Drawing.Size(636, 232);
			this.rtbCmsContent.TabIndex = 3;
			this.rtbCmsContent.Text = "";
			this.toolTip.SetToolTip(this.rtbCmsContent, "Проверочный документ в формате BASE64");
			this.rtbCmsContent.TextChanged += new System.EventHandler(this.rtbCmsContent_TextChanged);
			// 
			// pageVerify
			// 
			this.pageVerify.Controls.Add(this.groupBox7);
			this.pageVerify.Controls.Add(this.groupBox6);
			this.pageVerify.Controls.Add(this.groupBox4);
			this.pageVerify.Location = new System.Drawing.Point(4, 25);
			this.pageVerify.Margin = new System.Windows.Forms.Padding(4);
			this.pageVerify.Name = "pageVerify";
			this.pageVerify.Size = new System.Drawing.Size(665, 584);
			this.pageVerify.TabIndex = 2;
			this.pageVerify.Text = "Проверка";
			this.pageVerify.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.tbVerifyRes);
			this.groupBox7.Controls.Add(this.btVerifyCms);
			this.groupBox7.Location = new System.Drawing.Point(21, 504);
			this.groupBox7.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox7.Size = new System.Drawing.Size(636, 67);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Verify";
			// 
			// tbVerifyRes
			// 
			this.tbVerifyRes.Location = new System.Drawing.Point(142, 26);
			this.tbVerifyRes.Margin = new System.Windows.Forms.Padding(4);
			this.tbVerifyRes.Name = "tbVerifyRes";
			this.tbVerifyRes.ReadOnly = true;
			this.tbVerifyRes.Size = new System.Drawing.Size(171, 22);
			this.tbVerifyRes.TabIndex = 4;
			this.toolTip.SetToolTip(this.tbVerifyRes, "Результат проверки документа");
			// 
			// btVerifyCms
			// 
			this.btVerifyCms.Enabled = false;
			this.btVerifyCms.Location = new System.Drawing.Point(8, 23);
			this.btVerifyCms.Margin = new System.Windows.Forms.Padding(4);
			this.btVerifyCms.Name = "btVerifyCms";
			this.btVerifyCms.Size = new System.Drawing.Size(111, 28);
			this.btVerifyCms.TabIndex = 3;
			this.btVerifyCms.Text = "VerifyCms";
			this.toolTip.SetToolTip(this.btVerifyCms, "Вызов метода проверки ЭЦП документа");
			this.btVerifyCms.UseVisualStyleBackColor = true;
			this.btVerifyCms.Click += new System.EventHandler(this.btVerifyCms_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label9);
			this.groupBox6.Controls.Add(this.cbIncludeOption);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.tbDescrFirst);
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Controls.Add(this.tbNameFirst);
			this.groupBox6.Controls.Add(this.btViewCheck);
			this.groupBox6.Controls.Add(this.btCreate);
			this.groupBox6.Controls.Add(this.rtbCms);
			this.groupBox6.Controls.Add(this.btCreateCms);
			this.groupBox6.Location = new System.Drawing.Point(21, 185);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox6.Size = new System.Drawing.Size(636, 311);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Документ PKCS#7";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(22, 210);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(180, 17);
			this.label9.TabIndex = 17;
			this.label9.Text = "Включение сертификатов";
			// 
			// cbIncludeOption
			// 
			this.cbIncludeOption.FormattingEnabled = true;
			this.cbIncludeOption.Items.AddRange(new object[] {
            "Цепочка сертификатов не включается",
            "Цепочка сертификатов включается за исключением корневого сертификата",
            "Включается только конечный сертификат",
            "Цепочка сертификатов включается, в том числе и корневой сертификат"});
			this.cbIncludeOption.Location = new System.Drawing.Point(208, 207);
			this.cbIncludeOption.Name = "cbIncludeOption";
			this.cbIncludeOption.Size = new System.Drawing.Size(420, 24);
			this.cbIncludeOption.TabIndex = 16;
			this.cbIncludeOption.SelectedIndexChanged += new System.EventHandler(this.cbIncludeOption_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 181);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 17);
			this.label4.TabIndex = 15;
			this.label4.Text = "Описание";
			// 
			// tbDescrFirst
			// 
			this.tbDescrFirst.Location = new System.Drawing.Point(103, 178);
			this.tbDescrFirst.Name = "tbDescrFirst";
			this.tbDescrFirst.Size = new System.Drawing.Size(526, 22);
			this.tbDescrFirst.TabIndex = 14;
			this.toolTip.SetToolTip(this.tbDescrFirst, "Здесь можно ввестиописание документа или любое текстовое сообщение, которое будет" +
        " добавлено к документу");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(22, 153);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 17);
			this.label3.TabIndex = 12;
			this.label3.Text = "Название";
			// 
			// tbNameFirst
			// 
			this.tbNameFirst.Location = new System.Drawing.Point(103, 150);
			this.tbNameFirst.Name = "tbNameFirst";
			this.tbNameFirst.Size = new System.Drawing.Size(526, 22);
			this.tbNameFirst.TabIndex = 11;
			this.toolTip.SetToolTip(this.tbNameFirst, "Здесь можно ввести название документа или любое текстовое сообщение, которое буде" +
        "т добавлено к документу");
			// 
			// btViewCheck
			// 
			this.btViewCheck.Enabled = false;
			this.btViewCheck.Location = new System.Drawing.Point(8, 275);
			this.btViewCheck.Margin = new System.Windows.Forms.Padding(4);
			this.btViewCheck.Name = "btViewCheck";
			this.btViewCheck.Size = new System.Drawing.Size(214, 28);
			this.btViewCheck.TabIndex = 6;
			this.btViewCheck.Text = "Просмотр документа";
			this.toolTip.SetToolTip(this.btViewCheck, "Просмотр структуры документа ");
			this.btViewCheck.UseVisualStyleBackColor = true;
			this.btViewCheck.Click += new System.EventHandler(this.btViewCheck_Click);
			// 
			// btCreate
			// 
			this.btCreate.Enabled = false;
			this.btCreate.Location = new System.Drawing.Point(435, 275);
			this.btCreate.Margin = new System.Windows.Forms.Padding(4);
			this.btCreate.Name = "btCreate";
			this.btCreate.Size = new System.Drawing.Size(194, 28);
			this.btCreate.TabIndex = 4;
			this.btCreate.Text = "Создать документ";
			this.toolTip.SetToolTip(this.btCreate, "Сформировать проверочный документ");
			this.btCreate.UseVisualStyleBackColor = true;
			this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
			// 
			// rtbCms
			// 
			this.rtbCms.Location = new System.Drawing.Point(8, 20);
			this.rtbCms.Margin = new System.Windows.Forms.Padding(4);
			this.rtbCms.Name = "rtbCms";
			this.rtbCms.Size = new System.Drawing.Size(620, 123);
			this.rtbCms.TabIndex = 3;
			this.rtbCms.Text = "";
			this.toolTip.SetToolTip(this.rtbCms, "Тестовый документ в формате BASE64");
			this.rtbCms.TextChanged += new System.EventHandler(this.rtbCms_TextChanged);
			// 
			// btCreateCms
			// 
			this.btCreateCms.Location = new System.Drawing.Point(877, 218);
			this.btCreateCms.Margin = new System.Windows.Forms.Padding(4);
			this.btCreateCms.Name = "btCreateCms";
			this.btCreateCms.Size = new System.Drawing.Size(32, 28);
			this.btCreateCms.TabIndex = 2;
			this.btCreateCms.Text = ">";
			this.btCreateCms.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btCertificate);
			this.groupBox4.Controls.Add(this.rtbContent);
			this.groupBox4.Controls.Add(this.btSrcBrowse);
			this.groupBox4.Location = new System.Drawing.Point(21, 4);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox4.Size = new System.Drawing.Size(636, 173);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Исходный текст";
			// 
			// btCertificate
			// 
			this.btCertificate.Location = new System.Drawing.Point(273, 136);
			this.btCertificate.Margin = new System.Windows.Forms.Padding(4);
			this.btCertificate.Name = "btCertificate";
			this.btCertificate.Size = new System.Drawing.Size(144, 28);
			this.btCertificate.TabIndex = 4;
			this.btCertificate.Text = "Сертификат";
			this.toolTip.SetToolTip(this.btCertificate, "Выбор сертификата из списка в хранилище Personal для формирования документа");
			this.btCertificate.UseVisualStyleBackColor = true;
			this.btCertificate.Click += new System.EventHandler(this.btCertificate_Click);
			// 
			// rtbContent
			// 
			this.rtbContent.Enabled = false;
			this.rtbContent.Location = new System.Drawing.Point(8, 23);
			this.rtbContent.Margin = new System.Windows.Forms.Padding(4);
			this.rtbContent.Name = "rtbContent";
			this.rtbContent.Size = new System.Drawing.Size(620, 105);
			this.rtbContent.TabIndex = 3;
			this.rtbContent.Text = "";
			this.toolTip.SetToolTip(this.rtbContent, "Исходный текст для формирования проверочного документа");
			this.rtbContent.TextChanged += new System.EventHandler(this.rtbContent_TextChanged);
			// 
			// btSrcBrowse
			// 
			this.btSrcBrowse.Location = new System.Drawing.Point(435, 136);
			this.btSrcBrowse.Margin = new System.Windows.Forms.Padding(4);
			this.btSrcBrowse.Name = "btSrcBrowse";
			this.btSrcBrowse.Size = new System.Drawing.Size(193, 28);
			this.btSrcBrowse.TabIndex = 2;
			this.btSrcBrowse.Text = "Исходное содержимое";
			this.toolTip.SetToolTip(this.btSrcBrowse, "Выбор файла для загрузки исходного текста");
			this.btSrcBrowse.UseVisualStyleBackColor = true;
			this.btSrcBrowse.Click += new System.EventHandler(this.btSrcBrowse_Click);
			// 
			// pageSign
			// 
			this.pageSign.Controls.Add(this.groupBox9);
			this.pageSign.Controls.Add(this.groupBox8);
			this.pageSign.Location = new System.Drawing.Point(4, 25);
			this.pageSign.Margin = new System.Windows.Forms.Padding(4);
			this.pageSign.Name = "pageSign";
			this.pageSign.Padding = new System.Windows.Forms.Padding(4);
			this.pageSign.Size = new System.Drawing.Size(665, 584);
			this.pageSign.TabIndex = 1;
			this.pageSign.Text = "Формирование";
			this.pageSign.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.tbCodepage);
			this.groupBox9.Controls.Add(this.btSignMessageCertCodepage);
			this.groupBox9.Controls.Add(this.btViewCms);
			this.groupBox9.Controls.Add(this.btSignMessage);
			this.groupBox9.Controls.Add(this.rtbRemoteCms);
			this.groupBox9.Location = new System.Drawing.Point(8, 301);
			this.groupBox9.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox9.Size = new System.Drawing.Size(645, 275);
			this.groupBox9.TabIndex = 3;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Документ PKCS#7";
			// 
			// tbCodepage
			// 
			this.tbCodepage.Location = new System.Drawing.Point(572, 242);
			this.tbCodepage.Name = "tbCodepage";
			this.tbCodepage.Size = new System.Drawing.Size(65, 22);
			this.tbCodepage.TabIndex = 7;
			this.tbCodepage.Text = "1251";
			this.toolTip.SetToolTip(this.tbCodepage, "Введите номер кодировки страницы ");
			// 
			// btSignMessageCertCodepage
			// 
			this.btSignMessageCertCodepage.Enabled = false;
			this.btSignMessageCertCodepage.Location = new System.Drawing.Point(363, 239);
			this.btSignMessageCertCodepage.Margin = new System.Windows.Forms.Padding(4);
			this.btSignMessageCertCodepage.Name = "btSignMessageCertCodepage";
			this.btSignMessageCertCodepage.Size = new System.Drawing.Size(202, 28);
			this.btSignMessageCertCodepage.TabIndex = 6;
			this.btSignMessageCertCodepage.Text = "SignMessageCertCodepage";
			this.toolTip.SetToolTip(this.btSignMessageCertCodepage, "Вызов метода SignMessageCodepage с кодировкой 1251");
			this.btSignMessageCertCodepage.UseVisualStyleBackColor = true;
			this.btSignMessageCertCodepage.Click += new System.EventHandler(this.btSignMessageCodepage_Click);
			// 
			// btViewCms
			// 
			this.btViewCms.Enabled = false;
			this.btViewCms.Location = new System.Drawing.Point(8, 239);
			this.btViewCms.Margin = new System.Windows.Forms.Padding(4);
			this.btViewCms.Name = "btViewCms";
			this.btViewCms.Size = new System.Drawing.Size(109, 28);
			this.btViewCms.TabIndex = 5;
			this.btViewCms.Text = "Просмотр";
			this.toolTip.SetToolTip(this.btViewCms, "Просмотр структуры документа ");
			this.btViewCms.UseVisualStyleBackColor = true;
			this.btViewCms.Click += new System.EventHandler(this.btViewCms_Click);
			// 
			// btSignMessage
			// 
			this.btSignMessage.Enabled = false;
			this.btSignMessage.Location = new System.Drawing.Point(200, 239);
			this.btSignMessage.Margin = new System.Windows.Forms.Padding(4);
			this.btSignMessage.Name = "btSignMessage";
			this.btSignMessage.Size = new System.Drawing.Size(145, 28);
			this.btSignMessage.TabIndex = 4;
			this.btSignMessage.Text = "SignMessage";
			this.toolTip.SetToolTip(this.btSignMessage, "Вызов метода SignMessage");
			this.btSignMessage.UseVisualStyleBackColor = true;
			this.btSignMessage.Click += new System.EventHandler(this.btSignMessage_Click);
			// 
			// rtbRemoteCms
			// 
			this.rtbRemoteCms.AcceptsTab = true;
			this.rtbRemoteCms.Location = new System.Drawing.Point(8, 23);
			this.rtbRemoteCms.Margin = new System.Windows.Forms.Padding(4);
			this.rtbRemoteCms.Name = "rtbRemoteCms";
			this.rtbRemoteCms.ReadOnly = true;
			this.rtbRemoteCms.Size = new System.Drawing.Size(629, 208);
			this.rtbRemoteCms.TabIndex = 3;
			this.rtbRemoteCms.Text = "";
			this.toolTip.SetToolTip(this.rtbRemoteCms, "Полученный документ в формате BASE64");
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.rtbSourceForCms);
			this.groupBox8.Controls.Add(this.btBrowseSrcCms);
			this.groupBox8.Location = new System.Drawing.Point(8, 7);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox8.Size = new System.Drawing.Size(645, 286);
			this.groupBox8.TabIndex = 2;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Исходный текст";
			// 
			// rtbSourceForCms
			// 
			this.rtbSourceForCms.Location = new System.Drawing.Point(8, 23);
			this.rtbSourceForCms.Margin = new System.Windows.Forms.Padding(4);
			this.rtbSourceForCms.Name = "rtbSourceForCms";
			this.rtbSourceForCms.Size = new System.Drawing.Size(629, 219);
			this.rtbSourceForCms.TabIndex = 3;
			this.rtbSourceForCms.Text = "";
			this.toolTip.SetToolTip(this.rtbSourceForCms, "Исходный текст для проверки формирования документа");
			this.rtbSourceForCms.TextChanged += new System.EventHandler(this.rtbSourceForCms_TextChanged);
			// 
			// btBrowseSrcCms
			// 
			this.btBrowseSrcCms.Location = new System.Drawing.Point(430, 250);
			this.btBrowseSrcCms.Margin = new System.Windows.Forms.Padding(4);
			this.btBrowseSrcCms.Name = "btBrowseSrcCms";
			this.btBrowseSrcCms.Size = new System.Drawing.Size(207, 28);
			this.btBrowseSrcCms.TabIndex = 2;
			this.btBrowseSrcCms.Text = "Исходное содержимое";
			this.toolTip.SetToolTip(this.btBrowseSrcCms, "Выбор файла для загрузки в качестве исходного текста");
			this.btBrowseSrcCms.UseVisualStyleBackColor = true;
			this.btBrowseSrcCms.Click += new System.EventHandler(this.btBrowseSrcCms_Click);
			// 
			// pageCommon
			// 
			this.pageCommon.Controls.Add(this.groupBox5);
			this.pageCommon.Controls.Add(this.groupBox1);
			this.pageCommon.Location = new System.Drawing.Point(4, 25);
			this.pageCommon.Margin = new System.Windows.Forms.Padding(4);
			this.pageCommon.Name = "pageCommon";
			this.pageCommon.Padding = new System.Windows.Forms.Padding(4);
			this.pageCommon.Size = new System.Drawing.Size(665, 584);
			this.pageCommon.TabIndex = 0;
			this.pageCommon.Text = "Общие";
			this.pageCommon.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.pgZalbeVik);
			this.groupBox5.Location = new System.Drawing.Point(24, 99);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox5.Size = new System.Drawing.Size(629, 477);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Свойства";
			// 
			// pgZalbeVik
			// 
			this.pgZalbeVik.Location = new System.Drawing.Point(7, 22);
			this.pgZalbeVik.Name = "pgZalbeVik";
			this.pgZalbeVik.Size = new System.Drawing.Size(606, 448);
			this.pgZalbeVik.TabIndex = 0;
			this.toolTip.SetToolTip(this.pgZalbeVik, "Просмотр свойств компонента ZalbeVik");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btInit);
			this.groupBox1.Location = new System.Drawing.Point(24, 30);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(629, 61);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Методы";
			// 
			// btInit
			// 
			this.btInit.Location = new System.Drawing.Point(27, 23);
			this.btInit.Margin = new System.Windows.Forms.Padding(4);
			this.btInit.Name = "btInit";
			this.btInit.Size = new System.Drawing.Size(60, 27);
			this.btInit.TabIndex = 0;
			this.btInit.Text = "Init";
			this.toolTip.SetToolTip(this.btInit, "Вызов метода Init()");
			this.btInit.UseVisualStyleBackColor = true;
			this.btInit.Click += new System.EventHandler(this.btInit_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.pageCommon);
			this.tabControl1.Controls.Add(this.pageSign);
			this.tabControl1.Controls.Add(this.pageVerify);
			this.tabControl1.Controls.Add(this.pageContent);
			this.tabControl1.Controls.Add(this.pageMSign);
			this.tabControl1.Controls.Add(this.tabCerts);
			this.tabControl1.Controls.Add(this.tabUserId);
			this.tabControl1.Controls.Add(this.tabOther);
			this.tabControl1.Location = new System.Drawing.Point(13, 13);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(673, 613);
			this.tabControl1.TabIndex = 1;
			// 
			// pageMSign
			// 
			this.pageMSign.Controls.Add(this.groupBox10);
			this.pageMSign.Controls.Add(this.groupBox3);
			this.pageMSign.Controls.Add(this.groupBox2);
			this.pageMSign.Location = new System.Drawing.Point(4, 25);
			this.pageMSign.Name = "pageMSign";
			this.pageMSign.Size = new System.Drawing.Size(665, 584);
			this.pageMSign.TabIndex = 5;
			this.pageMSign.Text = "МультиЭЦП";
			this.pageMSign.UseVisualStyleBackColor = true;
			this.pageMSign.Enter += new System.EventHandler(this.pageMSign_Enter);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.lbSigners);
			this.groupBox10.Location = new System.Drawing.Point(6, 436);
			this.groupBox10.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox10.Size = new System.Drawing.Size(645, 144);
			this.groupBox10.TabIndex = 6;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Список подписавших документ";
			// 
			// lbSigners
			// 
			this.lbSigners.FormattingEnabled = true;
			this.lbSigners.ItemHeight = 16;
			this.lbSigners.Location = new System.Drawing.Point(8, 23);
			this.lbSigners.Name = "lbSigners";
			this.lbSigners.Size = new System.Drawing.Size(629, 100);
			this.lbSigners.TabIndex = 0;
			this.toolTip.SetToolTip(this.lbSigners, "Список пользователей, подписавших документ. Нажмите на нужный элемент для просмот" +
        "ра полного сертификата");
			this.lbSigners.SelectedIndexChanged += new System.EventHandler(this.lbSigners_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rtbCmsSource);
			this.groupBox3.Location = new System.Drawing.Point(4, 271);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox3.Size = new System.Drawing.Size(653, 157);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Исходное содержимое документа";
			// 
			// rtbCmsSource
			// 
			this.rtbCmsSource.Location = new System.Drawing.Point(8, 23);
			this.rtbCmsSource.Margin = new System.Windows.Forms.Padding(4);
			this.rtbCmsSource.Name = "rtbCmsSource";
			this.rtbCmsSource.ReadOnly = true;
			this.rtbCmsSource.Size = new System.Drawing.Size(629, 126);
			this.rtbCmsSource.TabIndex = 3;
			this.rtbCmsSource.Text = "";
			this.toolTip.SetToolTip(this.rtbCmsSource, "Исходное содержимое документа");
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tbName);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.tbDescription);
			this.groupBox2.Controls.Add(this.btExport);
			this.groupBox2.Controls.Add(this.btAddSign);
			this.groupBox2.Controls.Add(this.btViewMultySign);
			this.groupBox2.Controls.Add(this.rtbMultyCms);
			this.groupBox2.Location = new System.Drawing.Point(4, 4);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox2.Size = new System.Drawing.Size(653, 259);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Документ  PKCS#7";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(93, 202);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(554, 22);
			this.tbName.TabIndex = 13;
			this.toolTip.SetToolTip(this.tbName, "Здесь можно ввестиописание документа или любое текстовое сообщение, которое будет" +
        " добавлено к документу");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 233);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 17);
			this.label2.TabIndex = 12;
			this.label2.Text = "Описание";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 205);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 17);
			this.label1.TabIndex = 11;
			this.label1.Text = "Название";
			// 
			// tbDescription
			// 
			this.tbDescription.Location = new System.Drawing.Point(93, 230);
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.Size = new System.Drawing.Size(554, 22);
			this.tbDescription.TabIndex = 10;
			this.toolTip.SetToolTip(this.tbDescription, "Здесь можно ввести название документа или любое текстовое сообщение, которое буде" +
        "т добавлено к документу");
			// 
			// btExport
			// 
			this.btExport.Enabled = false;
			this.btExport.Location = new System.Drawing.Point(194, 167);
			this.btExport.Margin = new System.Windows.Forms.Padding(4);
			this.btExport.Name = "btExport";
			this.btExport.Size = new System.Drawing.Size(137, 28);
			this.btExport.TabIndex = 9;
			this.btExport.Text = "Экспорт в файл";
			this.toolTip.SetToolTip(this.btExport, "Просмотр структуры документа ");
			this.btExport.UseVisualStyleBackColor = true;
			this.btExport.Click += new System.EventHandler(this.btExport_Click);
			// 
			// btAddSign
			// 
			this.btAddSign.Enabled = false;
			this.btAddSign.Location = new System.Drawing.Point(431, 167);
			this.btAddSign.Margin = new System.Windows.Forms.Padding(4);
			this.btAddSign.Name = "btAddSign";
			this.btAddSign.Size = new System.Drawing.Size(214, 28);
			this.btAddSign.TabIndex = 8;
			this.btAddSign.Text = "Добавить ЭЦП к документу";
			this.toolTip.SetToolTip(this.btAddSign, "Добавить ЭЦП к документу");
			this.btAddSign.UseVisualStyleBackColor = true;
			this.btAddSign.Click += new System.EventHandler(this.btAddSign_Click);
			// 
			// btViewMultySign
			// 
			this.btViewMultySign.Enabled = false;
			this.btViewMultySign.Location = new System.Drawing.Point(10, 167);
			this.btViewMultySign.Margin = new System.Windows.Forms.Padding(4);
			this.btViewMultySign.Name = "btViewMultySign";
			this.btViewMultySign.Size = new System.Drawing.Size(176, 28);
			this.btViewMultySign.TabIndex = 7;
			this.btViewMultySign.Text = "Просмотр документа";
			this.toolTip.SetToolTip(this.btViewMultySign, "Просмотр структуры документа ");
			this.btViewMultySign.UseVisualStyleBackColor = true;
			this.btViewMultySign.Click += new System.EventHandler(this.btViewMultySign_Click);
			// 
			// rtbMultyCms
			// 
			this.rtbMultyCms.Location = new System.Drawing.Point(8, 23);
			this.rtbMultyCms.Margin = new System.Windows.Forms.Padding(4);
			this.rtbMultyCms.Name = "rtbMultyCms";
			this.rtbMultyCms.Size = new System.Drawing.Size(637, 136);
			this.rtbMultyCms.TabIndex = 3;
			this.rtbMultyCms.Text = "";
			this.toolTip.SetToolTip(this.rtbMultyCms, "Документ с несколькими ЭЦП");
			this.rtbMultyCms.TextChanged += new System.EventHandler(this.rtbMultyCms_TextChanged);
			// 
			// tabCerts
			// 
			this.tabCerts.Controls.Add(this.groupBox18);
			this.tabCerts.Controls.Add(this.groupBox17);
			this.tabCerts.Controls.Add(this.groupBox16);
			this.tabCerts.Location = new System.Drawing.Point(4, 25);
			this.tabCerts.Name = "tabCerts";
			this.tabCerts.Size = new System.Drawing.Size(665, 584);
			this.tabCerts.TabIndex = 6;
			this.tabCerts.Text = "Сертификаты";
			this.tabCerts.UseVisualStyleBackColor = true;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.btGetCertificateSerialNumber);
			this.groupBox18.Controls.Add(this.groupBox20);
			this.groupBox18.Controls.Add(this.groupBox19);
			this.groupBox18.Controls.Add(this.btCertificateSelect);
			this.groupBox18.Location = new System.Drawing.Point(15, 226);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(633, 355);
			this.groupBox18.TabIndex = 11;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Проверка сертификата";
			// 
			// btGetCertificateSerialNumber
			// 
			this.btGetCertificateSerialNumber.Enabled = false;
			this.btGetCertificateSerialNumber.Location = new System.Drawing.Point(282, 22);
			this.btGetCertificateSerialNumber.Margin = new System.Windows.Forms.Padding(4);
			this.btGetCertificateSerialNumber.Name = "btGetCertificateSerialNumber";
			this.btGetCertificateSerialNumber.Size = new System.Drawing.Size(193, 28);
			this.btGetCertificateSerialNumber.TabIndex = 16;
			this.btGetCertificateSerialNumber.Text = "GetCertificateSerialNumber";
			this.toolTip.SetToolTip(this.btGetCertificateSerialNumber, "Вызвать метод получения серийного номера сертификата");
			this.btGetCertificateSerialNumber.UseVisualStyleBackColor = true;
			this.btGetCertificateSerialNumber.Click += new System.EventHandler(this.btGetCertificateSerialNumber_Click);
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.tbTrustResEx);
			this.groupBox20.Controls.Add(this.tbTrustRes);
			this.groupBox20.Controls.Add(this.btIsCertificateTrust);
			this.groupBox20.Location = new System.Drawing.Point(6, 189);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(606, 160);
			this.groupBox20.TabIndex = 15;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Доверие";
			// 
			// tbTrustResEx
			// 
			this.tbTrustResEx.Location = new System.Drawing.Point(42, 57);
			this.tbTrustResEx.Multiline = true;
			this.tbTrustResEx.Name = "tbTrustResEx";
			this.tbTrustResEx.ReadOnly = true;
			this.tbTrustResEx.Size = new System.Drawing.Size(538, 97);
			this.tbTrustResEx.TabIndex = 16;
			this.toolTip.SetToolTip(this.tbTrustResEx, "Подробный результат проверки доверия к сертификату");
			// 
			// tbTrustRes
			// 
			this.tbTrustRes.Location = new System.Drawing.Point(265, 25);
			this.tbTrustRes.Name = "tbTrustRes";
			this.tbTrustRes.ReadOnly = true;
			this.tbTrustRes.Size = new System.Drawing.Size(177, 22);
			this.tbTrustRes.TabIndex = 15;
			this.toolTip.SetToolTip(this.tbTrustRes, "Краткий результат проверки доверия к сертификату");
			// 
			// btIsCertificateTrust
			// 
			this.btIsCertificateTrust.Enabled = false;
			this.btIsCertificateTrust.Location = new System.Drawing.Point(42, 22);
			this.btIsCertificateTrust.Margin = new System.Windows.Forms.Padding(4);
			this.btIsCertificateTrust.Name = "btIsCertificateTrust";
			this.btIsCertificateTrust.Size = new System.Drawing.Size(193, 28);
			this.btIsCertificateTrust.TabIndex = 14;
			this.btIsCertificateTrust.Text = "IsCertificateTrust";
			this.toolTip.SetToolTip(this.btIsCertificateTrust, "Вызвать метод проверки доверия к сертификату");
			this.btIsCertificateTrust.UseVisualStyleBackColor = true;
			this.btIsCertificateTrust.Click += new System.EventHandler(this.btIsCertificateTrust_Click);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.label8);
			this.groupBox19.Controls.Add(this.tbFieldRes);
			this.groupBox19.Controls.Add(this.label7);
			this.groupBox19.Controls.Add(this.cbField);
			this.groupBox19.Controls.Add(this.tbFieldContent);
			this.groupBox19.Controls.Add(this.btIsCertificateFieldContain);
			this.groupBox19.Location = new System.Drawing.Point(6, 57);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(606, 125);
			this.groupBox19.TabIndex = 14;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Поля ";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(81, 54);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(164, 17);
			this.label8.TabIndex = 17;
			this.label8.Text = "Фрагмент cодержимого";
			// 
			// tbFieldRes
			// 
			this.tbFieldRes.Location = new System.Drawing.Point(265, 88);
			this.tbFieldRes.Name = "tbFieldRes";
			this.tbFieldRes.ReadOnly = true;
			this.tbFieldRes.Size = new System.Drawing.Size(315, 22);
			this.tbFieldRes.TabIndex = 16;
			this.toolTip.SetToolTip(this.tbFieldRes, "Результат проверки содержимого поля сертификата");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(193, 17);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(42, 17);
			this.label7.TabIndex = 16;
			this.label7.Text = "Поле";
			// 
			// cbField
			// 
			this.cbField.Enabled = false;
			this.cbField.FormattingEnabled = true;
			this.cbField.Items.AddRange(new object[] {
            "City; L=",
            "Common Name; CN=",
            "Country; C=",
            "E-mail; E=",
            "Organization; O=",
            "Organization Unit; OU=",
            "State; S="});
			this.cbField.Location = new System.Drawing.Point(265, 14);
			this.cbField.Name = "cbField";
			this.cbField.Size = new System.Drawing.Size(315, 24);
			this.cbField.TabIndex = 15;
			this.toolTip.SetToolTip(this.cbField, "Выберите поле сертификата для проверки");
			this.cbField.SelectedIndexChanged += new System.EventHandler(this.cbField_SelectedIndexChanged);
			// 
			// tbFieldContent
			// 
			this.tbFieldContent.Enabled = false;
			this.tbFieldContent.Location = new System.Drawing.Point(265, 51);
			this.tbFieldContent.Name = "tbFieldContent";
			this.tbFieldContent.Size = new System.Drawing.Size(315, 22);
			this.tbFieldContent.TabIndex = 14;
			this.toolTip.SetToolTip(this.tbFieldContent, "Введите фрагмент содержимого, который вы ожидаете в выбранном поле сертификата");
			this.tbFieldContent.TextChanged += new System.EventHandler(this.tbFieldContent_TextChanged);
			// 
			// btIsCertificateFieldContain
			// 
			this.btIsCertificateFieldContain.Enabled = false;
			this.btIsCertificateFieldContain.Location = new System.Drawing.Point(42, 85);
			this.btIsCertificateFieldContain.Margin = new System.Windows.Forms.Padding(4);
			this.btIsCertificateFieldContain.Name = "btIsCertificateFieldContain";
			this.btIsCertificateFieldContain.Size = new System.Drawing.Size(193, 28);
			this.btIsCertificateFieldContain.TabIndex = 13;
			this.btIsCertificateFieldContain.Text = "IsCertificateFieldContain";
			this.toolTip.SetToolTip(this.btIsCertificateFieldContain, "Вызвать метод проверки содержимого поля сертификата");
			this.btIsCertificateFieldContain.UseVisualStyleBackColor = true;
			this.btIsCertificateFieldContain.Click += new System.EventHandler(this.btIsCertificateFieldContain_Click);
			// 
			// btCertificateSelect
			// 
			this.btCertificateSelect.Location = new System.Drawing.Point(58, 22);
			this.btCertificateSelect.Margin = new System.Windows.Forms.Padding(4);
			this.btCertificateSelect.Name = "btCertificateSelect";
			this.btCertificateSelect.Size = new System.Drawing.Size(193, 28);
			this.btCertificateSelect.TabIndex = 12;
			this.btCertificateSelect.Text = "Выбор сертификата";
			this.toolTip.SetToolTip(this.btCertificateSelect, "Выбрать сертификат для проверки");
			this.btCertificateSelect.UseVisualStyleBackColor = true;
			this.btCertificateSelect.Click += new System.EventHandler(this.btCertificateSelect_Click);
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.tbFindValue);
			this.groupBox17.Controls.Add(this.label6);
			this.groupBox17.Controls.Add(this.label5);
			this.groupBox17.Controls.Add(this.cbFindMode);
			this.groupBox17.Controls.Add(this.btFindEncryptCertificate);
			this.groupBox17.Controls.Add(this.btFindRootCertificate);
			this.groupBox17.Controls.Add(this.btFindSignerCertificate);
			this.groupBox17.Location = new System.Drawing.Point(15, 76);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(633, 144);
			this.groupBox17.TabIndex = 10;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Поиск сертификатов в реестре";
			// 
			// tbFindValue
			// 
			this.tbFindValue.Location = new System.Drawing.Point(121, 59);
			this.tbFindValue.Name = "tbFindValue";
			this.tbFindValue.Size = new System.Drawing.Size(480, 22);
			this.tbFindValue.TabIndex = 17;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(32, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(74, 17);
			this.label6.TabIndex = 16;
			this.label6.Text = "Параметр";
			this.toolTip.SetToolTip(this.label6, "Введите здесь параметр для поиска сертификата");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(32, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 17);
			this.label5.TabIndex = 15;
			this.label5.Text = "Тип поиска";
			// 
			// cbFindMode
			// 
			this.cbFindMode.FormattingEnabled = true;
			this.cbFindMode.Items.AddRange(new object[] {
            "По отпечатку",
            "По имени",
            "По различающемуся имени",
            "По имени издателя",
            "По различающемуся имени издателя",
            "По серийному номеру",
            "По времени действия",
            "По еще не наступившему времени действия",
            "По уже истекшему времени действия",
            "По имени шаблона",
            "По типу использования",
            "По типу политики использования",
            "По типу использования ключа",
            "По идентификатору ключа"});
			this.cbFindMode.Location = new System.Drawing.Point(121, 21);
			this.cbFindMode.Name = "cbFindMode";
			this.cbFindMode.Size = new System.Drawing.Size(480, 24);
			this.cbFindMode.TabIndex = 14;
			this.toolTip.SetToolTip(this.cbFindMode, "Выберите тип поиска сертификата");
			this.cbFindMode.SelectedIndexChanged += new System.EventHandler(this.cbFindMode_SelectedIndexChanged);
			// 
			// btFindEncryptCertificate
			// 
			this.btFindEncryptCertificate.Location = new System.Drawing.Point(419, 97);
			this.btFindEncryptCertificate.Margin = new System.Windows.Forms.Padding(4);
			this.btFindEncryptCertificate.Name = "btFindEncryptCertificate";
			this.btFindEncryptCertificate.Size = new System.Drawing.Size(193, 28);
			this.btFindEncryptCertificate.TabIndex = 13;
			this.btFindEncryptCertificate.Text = "FindEncryptCertificate";
			this.toolTip.SetToolTip(this.btFindEncryptCertificate, "Вызвать метод поиска сертификата шифрования в реестре");
			this.btFindEncryptCertificate.UseVisualStyleBackColor = true;
			this.btFindEncryptCertificate.Click += new System.EventHandler(this.btFindEncryptCertificate_Click);
			// 
			// btFindRootCertificate
			// 
			this.btFindRootCertificate.Location = new System.Drawing.Point(218, 97);
			this.btFindRootCertificate.Margin = new System.Windows.Forms.Padding(4);
			this.btFindRootCertificate.Name = "btFindRootCertificate";
			this.btFindRootCertificate.Size = new System.Drawing.Size(193, 28);
			this.btFindRootCertificate.TabIndex = 12;
			this.btFindRootCertificate.Text = "FindRootCertificate";
			this.toolTip.SetToolTip(this.btFindRootCertificate, "Вызвать метод поиска корневого ертификата в реестре");
			this.btFindRootCertificate.UseVisualStyleBackColor = true;
			this.btFindRootCertificate.Click += new System.EventHandler(this.btFindRootCertificate_Click);
			// 
			// btFindSignerCertificate
			// 
			this.btFindSignerCertificate.Location = new System.Drawing.Point(17, 97);
			this.btFindSignerCertificate.Margin = new System.Windows.Forms.Padding(4);
			this.btFindSignerCertificate.Name = "btFindSignerCertificate";
			this.btFindSignerCertificate.Size = new System.Drawing.Size(193, 28);
			this.btFindSignerCertificate.TabIndex = 11;
			this.btFindSignerCertificate.Text = "FindSignerCertificate";
			this.toolTip.SetToolTip(this.btFindSignerCertificate, "Вызвать метод поиска сертификата ЭЦП в реестре");
			this.btFindSignerCertificate.UseVisualStyleBackColor = true;
			this.btFindSignerCertificate.Click += new System.EventHandler(this.btFindSignerCertificate_Click);
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.btGetCmsUserCertificates);
			this.groupBox16.Controls.Add(this.btCert);
			this.groupBox16.Controls.Add(this.btGetCerts);
			this.groupBox16.Location = new System.Drawing.Point(15, 3);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(633, 67);
			this.groupBox16.TabIndex = 9;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Документ";
			// 
			// btGetCmsUserCertificates
			// 
			this.btGetCmsUserCertificates.Enabled = false;
			this.btGetCmsUserCertificates.Location = new System.Drawing.Point(419, 22);
			this.btGetCmsUserCertificates.Margin = new System.Windows.Forms.Padding(4);
			this.btGetCmsUserCertificates.Name = "btGetCmsUserCertificates";
			this.btGetCmsUserCertificates.Size = new System.Drawing.Size(193, 28);
			this.btGetCmsUserCertificates.TabIndex = 9;
			this.btGetCmsUserCertificates.Text = "GetCmsUserCertificates";
			this.toolTip.SetToolTip(this.btGetCmsUserCertificates, "Вызов метода получения всех сертификатов пользователей из документа");
			this.btGetCmsUserCertificates.UseVisualStyleBackColor = true;
			this.btGetCmsUserCertificates.Click += new System.EventHandler(this.btGetCmsUserCertificates_Click);
			// 
			// btCert
			// 
			this.btCert.Enabled = false;
			this.btCert.Location = new System.Drawing.Point(17, 22);
			this.btCert.Margin = new System.Windows.Forms.Padding(4);
			this.btCert.Name = "btCert";
			this.btCert.Size = new System.Drawing.Size(193, 28);
			this.btCert.TabIndex = 7;
			this.btCert.Text = "GetCmsCertificateSign";
			this.toolTip.SetToolTip(this.btCert, "Вызвать метод получения сертифката пользователя из документа");
			this.btCert.UseVisualStyleBackColor = true;
			this.btCert.Click += new System.EventHandler(this.btCert_Click);
			// 
			// btGetCerts
			// 
			this.btGetCerts.Enabled = false;
			this.btGetCerts.Location = new System.Drawing.Point(218, 22);
			this.btGetCerts.Margin = new System.Windows.Forms.Padding(4);
			this.btGetCerts.Name = "btGetCerts";
			this.btGetCerts.Size = new System.Drawing.Size(193, 28);
			this.btGetCerts.TabIndex = 8;
			this.btGetCerts.Text = "GetCmsCertificates ";
			this.toolTip.SetToolTip(this.btGetCerts, "Вызов метода получения всех сертификатов из документа");
			this.btGetCerts.UseVisualStyleBackColor = true;
			this.btGetCerts.Click += new System.EventHandler(this.btGetCerts_Click);
			// 
			// tabUserId
			// 
			this.tabUserId.Controls.Add(this.btCBRUGetCmsUserIdAndTimeListEx);
			this.tabUserId.Controls.Add(this.btCBRUGetCmsUserIdAndTimeList);
			this.tabUserId.Controls.Add(this.groupBox15);
			this.tabUserId.Controls.Add(this.btCBRUGetCmsUserIdAndDocListEx);
			this.tabUserId.Controls.Add(this.btCBRUGetCmsUserIdAndDocList);
			this.tabUserId.Controls.Add(this.groupBox14);
			this.tabUserId.Controls.Add(this.groupBox11);
			this.tabUserId.Controls.Add(this.btCBRUGetCmsUserIdList);
			this.tabUserId.Controls.Add(this.btCBRUGetCmsUserId);
			this.tabUserId.Location = new System.Drawing.Point(4, 25);
			this.tabUserId.Name = "tabUserId";
			this.tabUserId.Size = new System.Drawing.Size(665, 584);
			this.tabUserId.TabIndex = 7;
			this.tabUserId.Text = "Идентификаторы";
			this.tabUserId.UseVisualStyleBackColor = true;
			// 
			// btCBRUGetCmsUserIdAndTimeListEx
			// 
			this.btCBRUGetCmsUserIdAndTimeListEx.Enabled = false;
			this.btCBRUGetCmsUserIdAndTimeListEx.Location = new System.Drawing.Point(66, 418);
			this.btCBRUGetCmsUserIdAndTimeListEx.Margin = new System.Windows.Forms.Padding(4);
			this.btCBRUGetCmsUserIdAndTimeListEx.Name = "btCBRUGetCmsUserIdAndTimeListEx";
			this.btCBRUGetCmsUserIdAndTimeListEx.Size = new System.Drawing.Size(255, 28);
			this.btCBRUGetCmsUserIdAndTimeListEx.TabIndex = 17;
			this.btCBRUGetCmsUserIdAndTimeListEx.Text = "CBRUGetCmsUserIdAndTimeListEx";
			this.toolTip.SetToolTip(this.btCBRUGetCmsUserIdAndTimeListEx, "Вызов метода получения списка идентификаторов пользователей из всех сертификатов" +
        "  документа");
			this.btCBRUGetCmsUserIdAndTimeListEx.UseVisualStyleBackColor = true;
			this.btCBRUGetCmsUserIdAndTimeListEx.Click += new System.EventHandler(this.btCBRUGetCmsUserIdAndTimeListEx_Click);
			// 
			// btCBRUGetCmsUserIdAndTimeList
			// 
			this.btCBRUGetCmsUserIdAndTimeList.Enabled = false;
			this.btCBRUGetCmsUserIdAndTimeList.Location = new System.Drawing.Point(66, 200);
			this.btCBRUGetCmsUserIdAndTimeList.Margin = new System.Windows.Forms.Padding(4);
			this.btCBRUGetCmsUserIdAndTimeList.Name = "btCBRUGetCmsUserIdAndTimeList";
			this.btCBRUGetCmsUserIdAndTimeList.Size = new System.Drawing.Size(255, 28);
			this.btCBRUGetCmsUserIdAndTimeList.TabIndex = 16;
			this.btCBRUGetCmsUserIdAndTimeList.Text = "CBRUGetCmsUserIdAndTimeList";
			this.toolTip.SetToolTip(this.btCBRUGetCmsUserIdAndTimeList, "Вызов метода получения списка идентификаторов пользователей из всех сертификатов" +
        "  документа");
			this.btCBRUGetCmsUserIdAndTimeList.UseVisualStyleBackColor = true;
			this.btCBRUGetCmsUserIdAndTimeList.Click += new System.EventHandler(this.btCBRUGetCmsUserIdAndTimeList_Click);
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.tbParams);
			this.groupBox15.Location = new System.Drawing.Point(27, 451);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(625, 117);
			this.groupBox15.TabIndex = 15;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Строка параметров";
			// 
			// tbParams
			// 
			this.tbParams.Location = new System.Drawing.Point(7, 22);
			this.tbParams.Multiline = true;
			this.tbParams.Name = "tbParams";
			this.tbParams.ReadOnly = true;
			this.tbParams.Size = new System.Drawing.Size(600, 89);
			this.tbParams.TabIndex = 0;
			this.toolTip.SetToolTip(this.tbParams, "Строка с параметрами и идентификаторами всех пользователей в документе");
			// 
			// btCBRUGetCmsUserIdAndDocListEx
			// 
			this.btCBRUGetCmsUserIdAndDocListEx.Enabled = false;
			this.btCBRUGetCmsUserIdAndDocListEx.Location = new System.Drawing.Point(329, 418);
			this.btCBRUGetCmsUserIdAndDocListEx.Margin = new System.Windows.Forms.Padding(4);
			this.btCBRUGetCmsUserIdAndDocListEx.Name = "btCBRUGetCmsUserIdAndDocListEx";
			this.btCBRUGetCmsUserIdAndDocListEx.Size = new System.Drawing.Size(255, 28);
			this.btCBRUGetCmsUserIdAndDocListEx.TabIndex = 14;
			this.btCBRUGetCmsUserIdAndDocListEx.Text = "CBRUGetCmsUserIdAndDocListEx";
			this.toolTip.SetToolTip(this.btCBRUGetCmsUserIdAndDocListEx, "Вызов метода получения списка идентификаторов пользователей из всех сертификатов" +
        "  документа");
			this.btCBRUGetCmsUserIdAndDocListEx.UseVisualStyleBackColor = true;
			this.btCBRUGetCmsUserIdAndDocListEx.Click += new System.EventHandler(this.btCBRUGetCmsUserIdAndDocListEx_Click);
			// 
			// btCBRUGetCmsUserIdAndDocList
			// 
			this.btCBRUGetCmsUserIdAndDocList.Enabled = false;
			this.btCBRUGetCmsUserIdAndDocList.Location = new System.Drawing.Point(329, 200);
			this.btCBRUGetCmsUserIdAndDocList.Margin = new System.Windows.Forms.Padding(4);
			this.btCBRUGetCmsUserIdAndDocList.Name = "btCBRUGetCmsUserIdAndDocList";
			this.btCBRUGetCmsUserIdAndDocList.Size = new System.Drawing.Size(255, 28);
			this.btCBRUGetCmsUserIdAndDocList.TabIndex = 13;
			this.btCBRUGetCmsUserIdAndDocList.Text = "CBRUGetCmsUserIdAndDocList";
			this.toolTip.SetToolTip(this.btCBRUGetCmsUserIdAndDocList, "Вызов метода получения списка идентификаторов пользователей из всех сертификатов" +
        "  документа");
			this.btCBRUGetCmsUserIdAndDocList.UseVisualStyleBackColor = true;
			this.btCBRUGetCmsUserIdAndDocList.Click += new System.EventHandler(this.btCBRUGetCmsUserIdAndDocList_Click);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.lvParams);
			this.groupBox14.Location = new System.Drawing.Point(27, 232);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(625, 177);
			this.groupBox14.TabIndex = 12;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Список параметров документе";
			// 
			// lvParams
			// 
			this.lvParams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.lvParams.GridLines = true;
			this.lvParams.Location = new System.Drawing.Point(6, 21);
			this.lvParams.MultiSelect = false;
			this.lvParams.Name = "lvParams";
			this.lvParams.Size = new System.Drawing.Size(601, 150);
			this.lvParams.TabIndex = 0;
			this.toolTip.SetToolTip(this.lvParams, "Список параметров документа");
			this.lvParams.UseCompatibleStateImageBehavior = false;
			this.lvParams.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Идентификатор";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Время";
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Имя";
			this.columnHeader3.Width = 120;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Описание";
			this.columnHeader4.Width = 240;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.lbUserIdList);
			this.groupBox11.Location = new System.Drawing.Point(27, 39);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(625, 151);
			this.groupBox11.TabIndex = 11;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Список идентификаторов в документе";
			// 
			// lbUserIdList
			// 
			this.lbUserIdList.FormattingEnabled = true;
			this.lbUserIdList.ItemHeight = 16;
			this.lbUserIdList.Location = new System.Drawing.Point(6, 21);
			this.lbUserIdList.MultiColumn = true;
			this.lbUserIdList.Name = "lbUserIdList";
			this.lbUserIdList.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbUserIdList.Size = new System.Drawing.Size(601, 116);
			this.lbUserIdList.TabIndex = 10;
			this.toolTip.SetToolTip(this.lbUserIdList, "Список идентификаторов всех пользователей  из сертификатов документа");
			// 
			// btCBRUGetCmsUserIdList
			// 
			this.btCBRUGetCmsUserIdList.Enabled = false;
			this.btCBRUGetCmsUserIdList.Location = new System.Drawing.Point(329, 9);
			this.btCBRUGetCmsUserIdList.Margin = new System.Windows.Forms.Padding(4);
			this.btCBRUGetCmsUserIdList.Name = "btCBRUGetCmsUserIdList";
			this.btCBRUGetCmsUserIdList.Size = new System.Drawing.Size(255, 28);
			this.btCBRUGetCmsUserIdList.TabIndex = 9;
			this.btCBRUGetCmsUserIdList.Text = "CBRUGetCmsUserIdList";
			this.toolTip.SetToolTip(this.btCBRUGetCmsUserIdList, "Вызов метода получения списка идентификаторов пользователей из всех сертификатов" +
        "  документа");
			this.btCBRUGetCmsUserIdList.UseVisualStyleBackColor = true;
			this.btCBRUGetCmsUserIdList.Click += new System.EventHandler(this.btCBRUGetCmsUserIdList_Click);
			// 
			// btCBRUGetCmsUserId
			// 
			this.btCBRUGetCmsUserId.Enabled = false;
			this.btCBRUGetCmsUserId.Location = new System.Drawing.Point(66, 9);
			this.btCBRUGetCmsUserId.Margin = new System.Windows.Forms.Padding(4);
			this.btCBRUGetCmsUserId.Name = "btCBRUGetCmsUserId";
			this.btCBRUGetCmsUserId.Size = new System.Drawing.Size(255, 28);
			this.btCBRUGetCmsUserId.TabIndex = 8;
			this.btCBRUGetCmsUserId.Text = "CBRUGetCmsUserId";
			this.toolTip.SetToolTip(this.btCBRUGetCmsUserId, "Вызов метода полученияидентификатора пользователя из последнего сертификата");
			this.btCBRUGetCmsUserId.UseVisualStyleBackColor = true;
			this.btCBRUGetCmsUserId.Click += new System.EventHandler(this.btCBRUGetCmsUserId_Click);
			// 
			// tabOther
			// 
			this.tabOther.Controls.Add(this.groupBox21);
			this.tabOther.Location = new System.Drawing.Point(4, 25);
			this.tabOther.Name = "tabOther";
			this.tabOther.Size = new System.Drawing.Size(665, 584);
			this.tabOther.TabIndex = 8;
			this.tabOther.Text = "Другие";
			this.tabOther.UseVisualStyleBackColor = true;
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.tbCertificateParams);
			this.groupBox21.Controls.Add(this.btGetCertificateParams);
			this.groupBox21.Location = new System.Drawing.Point(3, 3);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(648, 173);
			this.groupBox21.TabIndex = 16;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Параметры сертификата";
			// 
			// tbCertificateParams
			// 
			this.tbCertificateParams.Location = new System.Drawing.Point(19, 57);
			this.tbCertificateParams.Multiline = true;
			this.tbCertificateParams.Name = "tbCertificateParams";
			this.tbCertificateParams.ReadOnly = true;
			this.tbCertificateParams.Size = new System.Drawing.Size(610, 97);
			this.tbCertificateParams.TabIndex = 16;
			this.toolTip.SetToolTip(this.tbCertificateParams, "Подробный результат проверки доверия к сертификату");
			// 
			// btGetCertificateParams
			// 
			this.btGetCertificateParams.Location = new System.Drawing.Point(19, 22);
			this.btGetCertificateParams.Margin = new System.Windows.Forms.Padding(4);
			this.btGetCertificateParams.Name = "btGetCertificateParams";
			this.btGetCertificateParams.Size = new System.Drawing.Size(193, 28);
			this.btGetCertificateParams.TabIndex = 14;
			this.btGetCertificateParams.Text = "GetCertificateParams";
			this.toolTip.SetToolTip(this.btGetCertificateParams, "Вызвать метод проверки доверия к сертификату");
			this.btGetCertificateParams.UseVisualStyleBackColor = true;
			this.btGetCertificateParams.Click += new System.EventHandler(this.btGetCertificateParams_Click);
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.Color.MistyRose;
			this.toolTip.IsBalloon = true;
			this.toolTip.ToolTipTitle = "Справка ZalbeVik Test";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "p7m files (*.p7m)|*.p7m|All files (*.*)|*.*";
			this.saveFileDialog.Title = "Э\\кспорт документа в p7m";
				// 
				// mainForm
				// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 639);
				this.Controls.Add(this.tabControl1);
				this.Name = "mainForm";
				this.Text = " Тестирование AS Client";
				this.Load += new System.EventHandler(this.mainForm_Load);
				this.pageContent.ResumeLayout(false);
				this.groupBox13.ResumeLayout(false);
				this.groupBox13.PerformLayout();
				this.groupBox12.ResumeLayout(false);
				this.pageVerify.ResumeLayout(false);
				this.groupBox7.ResumeLayout(false);
				this.groupBox7.PerformLayout();
				this.groupBox6.ResumeLayout(false);
				this.groupBox6.PerformLayout();
				this.groupBox4.ResumeLayout(false);
				this.pageSign.ResumeLayout(false);
				this.groupBox9.ResumeLayout(false);
				this.groupBox9.PerformLayout();
				this.groupBox8.ResumeLayout(false);
				this.pageCommon.ResumeLayout(false);
				this.groupBox5.ResumeLayout(false);
				this.groupBox1.ResumeLayout(false);
				this.tabControl1.ResumeLayout(false);
				this.pageMSign.ResumeLayout(false);
				this.groupBox10.ResumeLayout(false);
				this.groupBox3.ResumeLayout(false);
				this.groupBox2.ResumeLayout(false);
				this.groupBox2.PerformLayout();
				this.tabCerts.ResumeLayout(false);
				this.groupBox18.ResumeLayout(false);
				this.groupBox20.ResumeLayout(false);
				this.groupBox20.PerformLayout();
				this.groupBox19.ResumeLayout(false);
				this.groupBox19.PerformLayout();
				this.groupBox17.ResumeLayout(false);
				this.groupBox17.PerformLayout();
				this.groupBox16.ResumeLayout(false);
				this.tabUserId.ResumeLayout(false);
				this.groupBox15.ResumeLayout(false);
				this.groupBox15.PerformLayout();
				this.groupBox14.ResumeLayout(false);
				this.groupBox11.ResumeLayout(false);
				this.tabOther.ResumeLayout(false);
				this.groupBox21.ResumeLayout(false);
				this.groupBox21.PerformLayout();
				this.ResumeLayout(false);

			}
		}
}
