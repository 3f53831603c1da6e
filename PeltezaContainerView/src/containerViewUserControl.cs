/*
 * Shows a CMS container, from a file or a Base64 string, as a read-only text pane holding the
 * decoded payload and a tree of the container's structure, and can save the payload to a file.
 * View picks signed or encrypted handling. For an encrypted container, DecryptMsg decodes the
 * envelope, draws its tree with FillEnvelopedStructure, asks for confirmation and decrypts it
 * using the current user's personal store; the result then follows the same ViewMsg path as a
 * signed one. ViewMsg decodes a SignedCms, verifies its signatures and fills the static fields,
 * which FillContainerStructure reads to build the signer tree and which the output properties
 * expose. Because those fields are static, every instance of the control shares one set of parsed
 * results, and the last View call overwrites them.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//---------------------------------------------------------------------------
namespace Pelteza.Container.View
{
    /// <summary>
    /// Класс, реализующий представление контейнера в виде монолитного элемента управления
    /// </summary>
    public class containerViewUserControl : UserControl
    {
        /// <summary>
        /// Returned by the View helpers and ViewMsg; callers only test the value as a bool, so
        /// success is true and failure is false.
        /// </summary>
        private const bool RESULT_SUCCESS = true;									// признак успешного завершения
        private const bool RESULT_ERROR = false;									// признак процесса с ошибкой
        /// <summary>
        /// Set by View(string) and by the ContainerName setter. Only its file-name part appears at
        /// the tree root, and its name without extension seeds the save dialog.
        /// </summary>
        private static string _containerName = "";                                  // полное имя контейнера
        private static byte[] _containerContent = null;                             // содержимое контейнера
        /// <summary>
        /// Holds a CmsType value as an int, starting at signed. View(string) changes it only when
        /// the extension matches one of the two known ones, so an unknown extension keeps the type
        /// left by the previous call.
        /// </summary>
        private static int _containerType = (int)CmsType.CmsSigned;                 // тип контейнера
        private static int _version = 0;                                            // версия
        /// <summary>
        /// Filled by ViewMsg from the decoded SignedCms. FillContainerStructure sizes its signer
        /// arrays and tree by this collection's count, so it must be set before that method runs.
        /// </summary>
        private static SignerInfoCollection _senderColl = null;                     // набор отправителей
        private static RecipientInfoCollection _recColl = null;                     // набор получателей
        private static string _foid = "";                                           // имя типа данных
        private static string _oid = "";                                            // oid типа данных
        private static byte[] _content = null;                                      // содержимое
        /// <summary>
        /// These three arrays run parallel to _senderColl. Index i holds the signing time, document
        /// name and description found in signer i's signed attributes, or the default value when
        /// that attribute is absent.
        /// </summary>
        private static DateTime[] _signdate = null;                                 // штамп даты подписи
        private static string[] _docname = null;                                    // имя документа
        private static string[] _docdescr = null;                                   // описание документа
        /// <summary>
        /// Holds the certificates embedded in the signed message. Signer certificate nodes carry
        /// indexes into this collection, and the context menu commands look up a certificate here
        /// through _tag.
        /// </summary>
        private static X509Certificate2Collection _certColl = null;                 // набор сертификатов
        /// <summary>
        /// Kept so that the CMS property can return the last decoded message after ViewMsg
        /// succeeds.
        /// </summary>
        private static SignedCms _signedcms = null;                                 // заполненное сообщение SignedCms
        /// <summary>
        /// DecryptMsg creates a new envelope object on each call, and FillEnvelopedStructure reads
        /// it, so DecryptMsg must assign it before drawing the envelope tree.
        /// </summary>
        private static EnvelopedCms _envcms = null;                                 // заполненное сообщение EnvelopedCms
        /// <summary>
        /// Index into _certColl of the certificate whose tree node was last clicked. Clicking a
        /// node without a Tag resets it to 0, because Convert.ToInt32 turns null into 0.
        /// </summary>
        private static int _tag = 0;                                                // признак текущего сертификата
        // Типы контейнеров
        enum CmsType
        {
            /// <summary>
            /// The numeric values matter. View(string, int) and the ContainerType setter take plain
            /// ints, so callers pass 0 for signed and 1 for encrypted. View has no branch for
            /// XmlSec, so that value displays nothing.
            /// </summary>
            CmsSigned = 0,
            CmsEncrypted = 1,
            XmlSec = 2
        }
        ///-----------------------------------------------------------------------------------------------------
        /// Элементы управления
        ///-----------------------------------------------------------------------------------------------------
        #region Элементы управления
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A zero-width panel docked on the left. The toolbar sits at the top, and the split
        /// container fills the rest, with payload text on the left and the structure tree on the
        /// right.
        /// </summary>
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton btExportContent;
        private SplitContainer splitContainer1;
        private RichTextBox rtbContent;
        private TreeView twContainer;
        private ContextMenuStrip certContextMenu;
        private ToolStripMenuItem certContextMenuCheck;
        private ToolStripMenuItem certContextMenuView;
        private ToolTip toolTip;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// InitializeComponent must run first, because every View path writes to the tree, text box
        /// and export button it creates.
        /// </summary>
        public containerViewUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the designer container is disposed here; it owns the context menu and tooltip,
        /// which were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls. The export button starts disabled and is enabled
        /// only by a View call that decoded non-null content. Layout is suspended while properties
        /// are set and resumed at the end, so the docked controls are arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(containerViewUserControl));
            this.panel1 = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.btExportContent = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.rtbContent = new RichTextBox();
            this.twContainer = new TreeView();
            this.certContextMenu = new ContextMenuStrip(this.components);
            this.certContextMenuCheck = new ToolStripMenuItem();
            this.certContextMenuView = new ToolStripMenuItem();
            this.toolTip = new ToolTip(this.components);
            this.saveFileDialog = new SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.certContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0, 491);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btExportContent});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(501, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "tsMain";
            // 
            // btExportContent
            // 
            this.btExportContent.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btExportContent.Enabled = false;
            this.btExportContent.Image = ((Image)(resources.GetObject("btExportContent.Image")));
            this.btExportContent.ImageTransparentColor = Color.Magenta;
            this.btExportContent.Name = "btExportContent";
            this.btExportContent.Size = new Size(23, 22);
            this.btExportContent.Text = "toolStripButton1";
            this.btExportContent.ToolTipText = "Сохранить содержимое контейнера во внешнем файле";
            this.btExportContent.Click += new EventHandler(this.btExportContent_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.rtbContent);
            this.splitContainer1.Panel2.Controls.Add(this.twContainer);
            this.splitContainer1.Size = new Size(501, 466);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.TabIndex = 2;
            // 
            // rtbContent
            // 
            this.rtbContent.Dock = DockStyle.Fill;
            this.rtbContent.Location = new Point(0, 0);
            this.rtbContent.Name = "rtbContent";
            this.rtbContent.ReadOnly = true;
            this.rtbContent.Size = new Size(208, 466);
            this.rtbContent.TabIndex = 0;
            this.rtbContent.Text = "";
            // 
            // twContainer
            // 
            this.twContainer.Dock = DockStyle.Fill;
            this.twContainer.Location = new Point(0, 0);
            this.twContainer.Name = "twContainer";
            this.twContainer.Size = new Size(289, 466);
            this.twContainer.TabIndex = 0;
            this.twContainer.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.twContainer_NodeMouseClick);
            // 
            // certContextMenu
            // 
            this.certContextMenu.Items.AddRange(new ToolStripItem[] {
            this.certContextMenuCheck,
            this.certContextMenuView});
            this.certContextMenu.Name = "certContextMenu";
            this.certContextMenu.Size = new Size(166, 48);
            // 
            // certContextMenuCheck
            // 
            this.certContextMenuCheck.Name = "certContextMenuCheck";
            this.certContextMenuCheck.Size = new Size(165, 22);
            this.certContextMenuCheck.Text = "&Доверие";
            this.certContextMenuCheck.Click += new EventHandler(this.certContextMenuCheck_Click);
            // 
            // certContextMenuView
            // 
            this.certContextMenuView.Name = "certContextMenuView";
            this.certContextMenuView.Size = new Size(165, 22);
            this.certContextMenuView.Text = "&Свойсттва";
            this.certContextMenuView.Click += new EventHandler(this.certContextMenuView_Click);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipTitle = "Справка свойств контейнера";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "Сохранить содержимое контейнера";
            // 
            // containerViewUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "certificateViewUserControl";
            this.Size = new Size(501, 491);
            this.Load += new EventHandler(this.certificateViewUserControl_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.certContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        ///-----------------------------------------------------------------------------------------------------
        /// Управление элементами
        ///-----------------------------------------------------------------------------------------------------
        #region Управление элементами

        private void certificateViewUserControl_Load(object sender, EventArgs e)
        {
        }

        // Проверка доверия к выбранному сертификату
        private void certContextMenuCheck_Click(object sender, EventArgs e)
        {
            // Uses the index stored by the last node click. The menu is attached only to signer
            // certificate nodes, whose Tag holds that certificate's position in _certColl.
            formCheck check = new formCheck(_certColl[_tag]);
            check.ShowDialog();
        }

        // Просмотр свойств выбранного сертификата
        private void certContextMenuView_Click(object sender, EventArgs e)
        {
            // Opens the standard Windows certificate dialog for the same certificate the trust
            // command would use.
            X509Certificate2UI.DisplayCertificate(_certColl[_tag]);
        }

        // Запоминание выбранного сертификата
        private void twContainer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Runs for any node click, so the stored index follows the most recent node clicked.
            // Certificate nodes carry an index set in FillContainerStructure; other nodes carry
            // none and yield 0.
            _tag = System.Convert.ToInt32(e.Node.Tag);
        }

        // Сохранение содержимого контейнера в файле
        private void btExportContent_Click(object sender, EventArgs e)
        {
            String filename = "";
            // Proposes the container's name without its extension, for example report for a
            // container file named report with any extension.
            saveFileDialog.FileName = Path.GetFileNameWithoutExtension(_containerName);
            // Writes the raw payload bytes from the last successful ViewMsg, not the decoded text
            // shown in the pane; File.WriteAllBytes replaces any existing file of that name.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                if ((filename = saveFileDialog.FileName) != null)
                    // получить файл
                    File.WriteAllBytes(filename, _content);
        }

        #endregion
        #region Свойства пользовательского элемента
        // имя контейнера
        [Category("Вход"), Description("Имя файла контейнера для отображения")]
        public string ContainerName { set { _containerName = value; } }
        // содержимое контейнера
        [Category("Вход"), Description("Содержимое контейнера для отображения")]
        public byte[] ContainerContent { set { _containerContent = value; } }
        // тип контейнера
        [Category("Вход"), Description("Тип контейнера для отображения")]
        public int ContainerType { set { _containerType = value; } }
        // набор сертификатов в контейнере
        [Category("Выход"), Description("Набор сертификатов контейнера")]
        public X509Certificate2Collection Certs { get { return _certColl; } }
        //! oid контейнера
        [Category("Выход"), Description("OID контейнера")]
        public string Oid { get { return _oid; } }
        //! исходное содержимое контейнера
        [Category("Выход"), Description("Исходное содержимое контейнера")]
        public byte[] Content { get { return _content; } }
        //! отправители
        [Category("Выход"), Description("Список отправитлей контейнера и их параметров")]
        public SignerInfoCollection Signers { get { return _senderColl; } }
        //! получатели
        [Category("Выход"), Description("Список получателей контейнера и их параметров")]
        public RecipientInfoCollection Recipients { get { return _recColl; } }
        //! версия контейнера
        [Category("Выход"), Description("Версия контейнера")]
        public int Version { get { return _version; } }
        //! подписанный контейнер
        [Category("Выход"), Description("Содержимое контейнера")]
        public SignedCms CMS { get { return _signedcms; } }
        #endregion
        ///--------------------------------------------------------------------------------------
        /// Открытие контейнера
        ///--------------------------------------------------------------------------------------
        #region Открытие контейнера
        public void View(string ContainerFile)
        {
            // Stored before parsing, so the tree root and the save dialog use this file even if
            // decoding later fails.
            _containerName = ContainerFile;
            String cext = Path.GetExtension(ContainerFile);

            // Both sides are upper-cased, so the extension matches whatever its case. If neither
            // extension matches, the type from the previous call stays in place.
            if (cext.ToUpper() == Resource.SIGN_EXT.ToUpper())
                _containerType = (int)CmsType.CmsSigned;
            else if (cext.ToUpper() == Resource.ENSIGN_EXT.ToUpper())
                _containerType = (int)CmsType.CmsEncrypted;

            // This catch covers a missing or unreadable file and any exception escaping the view
            // helpers, reporting it in a message box instead of throwing to the caller.
            try
            {
                byte[] containerBytes = File.ReadAllBytes(_containerName);

                if (_containerType == (int)CmsType.CmsSigned)
                {
                    //Декодируем подписанное сообщение
                    if (!ViewSignedContainer(containerBytes))
                    {
                        // ViewMsg has already reported its own error in a message box; here only
                        // the export button is turned off.
                        btExportContent.Enabled = false;
                    }

                    else
                    {
                        // защита от null содержимого
                        if (_content == null)
                        {
                            // A decode can succeed and still leave _content null.
                            // Encoding.GetString and the export both need a non-null array, so
                            // this case is reported as an open error instead.
                            ErrorMsg(Resource.ERROR_OPEN_CONTAINER);
                            btExportContent.Enabled = false;
                        }
                        else
                        {
                            rtbContent.Clear();
                            Encoding enc = Encoding.Unicode;
                            // Reads the payload as UTF-16 little-endian text; the export still
                            // writes the original bytes, whatever their encoding.
                            rtbContent.Text = enc.GetString(_content);
                            // Must follow ViewMsg, because it reads the signer, certificate and
                            // attribute fields that call filled.
                            FillContainerStructure();

                            btExportContent.Enabled = true;
                        }
                    }
                }
                else if (_containerType == (int)CmsType.CmsEncrypted)
                {
                    //Декодируем зашифрованное сообщение
                    if (!ViewEncryptedContainer(containerBytes))
                    {
                        // DecryptMsg or ViewMsg has already shown any error, or the user declined.
                        // ViewEncryptedContainer has cleared the panes if decryption produced
                        // nothing.
                        btExportContent.Enabled = false;
                    }
                    else
                    {
                        // защита от null содержимого
                        if (_content == null)
                        {
                            ErrorMsg(Resource.ERROR_OPEN_CONTAINER);
                            btExportContent.Enabled = false;
                        }
                        else
                        {
                            rtbContent.Clear();
                            Encoding enc = Encoding.Unicode;
                            rtbContent.Text = enc.GetString(_content);
                            // Replaces the envelope tree drawn during decryption with the tree of
                            // the inner signed message.
                            FillContainerStructure();

                            btExportContent.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // If the exception came before any branch ran, for example from ReadAllBytes, the
                // export button keeps its earlier state.
                ErrorMsg(Resource.ERROR_PROCESS_RESTORE + e.Message);
            }
        }
        ///
        /// Открытие контейнера без указания файла
        ///
        public void View(string Container, int Type)
        {
            try
            {
                // The string must be the Base64 form of the encoded container; invalid Base64
                // throws FormatException, which the catch below reports. _containerName is not
                // updated here, so the tree root shows the last file name that was set.
                byte[] containerBytes = System.Convert.FromBase64String(Container);
                // Type is compared with the CmsType values as ints: 0 selects signed, 1 selects
                // encrypted, and any other value does nothing.
                if (Type == (int)CmsType.CmsSigned)
                {
                    //Декодируем подписанное сообщение
                    if (!ViewSignedContainer(containerBytes))
                    {
                        btExportContent.Enabled = false;
                    }

                    else
                    {
                        // защита от null содержимого
                        if (_content == null)
                        {
                            ErrorMsg(Resource.ERROR_OPEN_CONTAINER);
                            btExportContent.Enabled = false;
                        }
                        else
                        {
                            rtbContent.Clear();
                            // Unlike the other three display branches, signed content passed as a
                            // string is read as UTF-8 text.
                            Encoding enc = Encoding.UTF8;
                            rtbContent.Text = enc.GetString(_content);
                            FillContainerStructure();

                            btExportContent.Enabled = true;
                        }
                    }
                }
                else if (Type == (int)CmsType.CmsEncrypted)
                {
                    //Декодируем зашифрованное сообщение
                    if (!ViewEncryptedContainer(containerBytes))
                    {
                        btExportContent.Enabled = false;
                    }
                    else
                    {
                        // защита от null содержимого
                        if (_content == null)
                        {
                            ErrorMsg(Resource.ERROR_OPEN_CONTAINER);
                            btExportContent.Enabled = false;
                        }
                        else
                        {
                            rtbContent.Clear();
                            Encoding enc = Encoding.Unicode;
                            rtbContent.Text = enc.GetString(_content);
                            FillContainerStructure();

                            btExportContent.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMsg(Resource.ERROR_PROCESS_RESTORE + e.Message);
            }
        }
        /// <summary>
        /// Public and static so the static parsing helpers can report errors. Each call shows a
        /// modal box that blocks until it is dismissed.
        /// </summary>
        public static void ErrorMsg(string error)
        {
            MessageBox.Show(error, Resource.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        //! Просмотр подписанного контейнера
        private static bool ViewSignedContainer(byte[] Cms)
        {
            // ViewMsg catches CryptographicException itself. This catch handles any other
            // exception it lets through, such as one thrown while reading signer attributes.
            try
            {
                // Представление конверта в структурном виде
                if (ViewMsg(Cms))
                {
                    return RESULT_SUCCESS;
                }
            }
            catch (Exception e)
            {
                ErrorMsg(Resource.ERROR_PROCESS_RESTORE + e.Message);
                return RESULT_ERROR;
            }

            // Reached when ViewMsg returned false, after its error has already been shown.
            return RESULT_ERROR;
        }
        //! Просмотр зашифрованного контейнера
        private bool ViewEncryptedContainer(byte[] encryptedCms)
        {
            try
            {
                // Расшифрование контейнера
                byte[] cms = DecryptMsg(encryptedCms);

                // Null means either the user declined the confirmation or decryption failed. Both
                // cases clear the panes, so the envelope tree drawn by DecryptMsg is not left on
                // screen.
                if (cms != null)
                {
                    // Представление конверта в структурном виде
                    if (ViewMsg(cms))
                    {
                        return RESULT_SUCCESS;
                    }
                }
                else
                {
                    twContainer.Nodes.Clear();
                    rtbContent.Clear();

                    return RESULT_ERROR;
                }
            }
            catch (Exception e)
            {
                ErrorMsg(Resource.ERROR_PROCESS_RESTORE + e.Message);
                return RESULT_ERROR;
            }

            return RESULT_ERROR;
        }
        //! Раскодирование CMS конверта
        private static bool ViewMsg(byte[] encodedSignedCms)
        {
            // инициация конверта
            SignedCms cms = new SignedCms();
            // Decode runs before any field is assigned. CheckSignature(true) then checks the
            // signatures only, not certificate chains or trust. A CryptographicException from
            // either step leaves every static field unchanged and shows the error. Other exception
            // types propagate to the caller's catch.
            try
            {
                // раскодирование конверта
                cms.Decode(encodedSignedCms);
                // проверка подписей отправителей
                cms.CheckSignature(true);
                // заполняем информацию об объекте
                _version = cms.Version;
                _senderColl = cms.SignerInfos;
                // The embedded certificates may include some that belong to no signer;
                // FillContainerStructure lists them all by serial number.
                _certColl = cms.Certificates;
                _foid = cms.ContentInfo.ContentType.FriendlyName;
                _oid = cms.ContentInfo.ContentType.Value;
                _content = cms.ContentInfo.Content;
                _signedcms = cms;

                // All three arrays take the signer count as their length, so
                // FillContainerStructure can index them by signer position; two signers give
                // arrays of length two.
                int sigcount = cms.SignerInfos.Count; _signdate = new DateTime[sigcount];
                _docdescr = new String[sigcount]; _docname = new String[sigcount];
                // заполняем даты подписи
                for (int i = 0; i < sigcount; i++)
                {
                    // заполнение дат подписи и описания
                    for (int x = 0; x < cms.SignerInfos[i].SignedAttributes.Count; x++)
                    {
                        // Штамп времени и даты подписи
                        if (cms.SignerInfos[i].SignedAttributes[x].Values[0] is Pkcs9SigningTime)
                        {
                            // Only the first value of each attribute is examined. A later
                            // attribute of the same type overwrites an earlier one for that
                            // signer.
                            Pkcs9SigningTime signingTime = (Pkcs9SigningTime)cms.SignerInfos[i].SignedAttributes[x].Values[0];
                            _signdate[i] = signingTime.SigningTime;
                        }
                        // Описание документа
                        if (cms.SignerInfos[i].SignedAttributes[x].Values[0] is Pkcs9DocumentDescription)
                        {
                            Pkcs9DocumentDescription description = (Pkcs9DocumentDescription)cms.SignerInfos[i].SignedAttributes[x].Values[0];
                            _docdescr[i] = description.DocumentDescription;
                        }
                        // имя документа
                        if (cms.SignerInfos[i].SignedAttributes[x].Values[0] is Pkcs9DocumentName)
                        {
                            Pkcs9DocumentName name = (Pkcs9DocumentName)cms.SignerInfos[i].SignedAttributes[x].Values[0];
                            _docname[i] = name.DocumentName;
                        }
                    }
                }
            }
            catch (CryptographicException e)
            {
                ErrorMsg(string.Format(Resource.ERR_MSG_VERIFY, e.Message));
                return RESULT_ERROR;

            }
            return RESULT_SUCCESS;
        }
        //! Расшифрование конверта
        private byte[] DecryptMsg(byte[] encodedEnvelopedCms)
        {
            //Создаем новое сообщение
            _envcms = new EnvelopedCms();

            // Decode parses without decrypting, so FillEnvelopedStructure can show the recipients
            // and algorithms before the user is asked whether to proceed.
            try
            {
                //Декодируем сообщение из открытого вида в форму, пригодную для расшифрования
                _envcms.Decode(encodedEnvelopedCms);

                // заполняем информацию о шифре
                FillEnvelopedStructure();

                // подтверждение доставки контейнера
                if (MessageBox.Show(Resource.MSG_GET_CMS, Resource.MSG_TITLE,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return null;

                // вытягиваем данные о получателе
                _recColl = _envcms.RecipientInfos;

                //Расшифровываем информацию
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                // The current user's personal certificate store supplies the candidate
                // certificates. Decrypt needs one whose private key matches the recipient, and
                // read-only access is enough.
                store.Open(OpenFlags.ReadOnly);
                // Only the first recipient entry is tried, so a message addressed to several
                // recipients decrypts only with the first one's key.
                _envcms.Decrypt(_envcms.RecipientInfos[0], store.Certificates);
                store.Close();
                // The returned bytes go to ViewMsg, which decodes them as a SignedCms.
                return _envcms.Encode();
            }

            catch (CryptographicException e)
            {
                // A decoding failure, or decryption finding no matching certificate, returns null,
                // which ViewEncryptedContainer handles the same way as a declined prompt.
                ErrorMsg(string.Format(Resource.ERR_MSG_VERIFY, e.Message));
                return null;
            }
        }
        #endregion
        ///----------------------------------------------------------------------------------------
        /// Работа с контейнером
        ///----------------------------------------------------------------------------------------
        #region Работа с контейнером
        ///
        /// Заполнение набора сертификатов
        ///
        private void FillContainerStructure()
        {
            // i is the index of the next child under the root. After version (0) and content type
            // (1) it is 2 at the certificate node and 3 at the signer node. j tracks the child
            // position within one signer node.
            int i = 0; int j = 0;

            // The array lengths come from _certColl and _senderColl, so ViewMsg must have filled
            // both first; they are null before the first successful decode.
            TreeNode[] certNode = new TreeNode[_certColl.Count];
            // certificate для информации об отправителе
            TreeNode[] senderCertNode = new TreeNode[_senderColl.Count];
            TreeNode[] senderNode = new TreeNode[_senderColl.Count];
            TreeNode[] senderVersionNode = new TreeNode[_senderColl.Count];
            TreeNode[] senderHashNode = new TreeNode[_senderColl.Count];
            TreeNode[] serialNode = new TreeNode[_senderColl.Count];
            TreeNode[] nameNode = new TreeNode[_senderColl.Count];
            TreeNode[] issuerNameNode = new TreeNode[_senderColl.Count];
            TreeNode[] beforeNode = new TreeNode[_senderColl.Count];
            TreeNode[] afterNode = new TreeNode[_senderColl.Count];

            // BeginUpdate holds off repainting until EndUpdate. Clearing first removes any earlier
            // tree, including an envelope tree.
            twContainer.BeginUpdate();
            twContainer.Nodes.Clear();
            //--------------------Контейнер---------------------------------------------------
            TreeNode newContainer = new TreeNode("Контейнер: " + Path.GetFileName(_containerName));
            twContainer.Nodes.Add(newContainer);
            //-> версия
            TreeNode newVersion = new TreeNode("Версия: " + _version);
            twContainer.Nodes[0].Nodes.Add(newVersion);
            i++;
            //-> тип содержимого
            TreeNode newOid = new TreeNode("Тип содержимого: " + _foid);
            twContainer.Nodes[0].Nodes.Add(newOid);
            i++;
            //-> сертификаты
            TreeNode Certs = new TreeNode("Сертификаты ");
            twContainer.Nodes[0].Nodes.Add(Certs);
            // Each embedded certificate becomes a child labelled with its serial number, placed
            // under the node at index i, which is 2 here.
            for (int x = 0; x < _certColl.Count; x++)
            {
                certNode[x] = new TreeNode("№ " + _certColl[x].SerialNumber);
                twContainer.Nodes[0].Nodes[i].Nodes.Add(certNode[x]);
            }
            i++;
            //-> отправители
            TreeNode sender = new TreeNode("Отправители");
            twContainer.Nodes[0].Nodes.Add(sender);
            for (int x = 0; x < _senderColl.Count; x++)
            {
                // j restarts for each signer and ends at these positions: version 0, hash 1,
                // signed attributes 2, unsigned attributes 3, certificate 4.
                j = 0;
                //-> отправитель
                senderNode[x] = new TreeNode((x + 1).ToString());
                // Nodes are reached by index through the tree rather than through local variables,
                // so i, x and j must match the order of the Add calls exactly.
                twContainer.Nodes[0].Nodes[i].Nodes.Add(senderNode[x]);
                //-> версия сообщения
                senderVersionNode[x] = new TreeNode("Версия: " + _senderColl[x].Version);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(senderVersionNode[x]);
                j++;
                //-> метод хеширования
                senderHashNode[x] = new TreeNode("Хеширование: " + _senderColl[x].DigestAlgorithm.FriendlyName);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(senderHashNode[x]);
                j++;
                //-> подпись
                CryptographicAttributeObjectCollection SignedAttr = _senderColl[x].SignedAttributes;
                // With zero signed attributes the node is a single leaf. Otherwise three children
                // are always added from the parallel arrays, even where a value is null or the
                // default DateTime.
                if (SignedAttr.Count == 0)
                {
                    TreeNode SignedAttrNode = new TreeNode("Защищенные атрибуты: -- нет");
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(SignedAttrNode);
                }
                else
                {
                    TreeNode SignedAttrNode = new TreeNode("Защищенные атрибуты");
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(SignedAttrNode);

                    TreeNode timeNode = new TreeNode("Штамп времени: " + _signdate[x]);
                    // Index 2 is fixed because the signed attribute node is always the third child
                    // of a signer node.
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[2].Nodes.Add(timeNode);
                    TreeNode docNameNode = new TreeNode("Имя документа: " + _docname[x]);
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[2].Nodes.Add(docNameNode);
                    TreeNode docDescrNode = new TreeNode("Описание документа: " + _docdescr[x]);
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[2].Nodes.Add(docDescrNode);
                }
                j++;

                //-> незащищенные атрибуты
                CryptographicAttributeObjectCollection UnsignedAttr = _senderColl[x].UnsignedAttributes;
                // Unsigned attributes are only counted, not listed; the node just says whether any
                // exist.
                if (UnsignedAttr.Count == 0)
                {
                    TreeNode UnsignedAttrNode = new TreeNode("Незащищенные атрибуты: -- нет");
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(UnsignedAttrNode);
                }
                else
                {
                    TreeNode UnsignedAttrNode = new TreeNode("Незащищенные атрибуты");
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(UnsignedAttrNode);
                }
                j++;
                //-> сертификат
                senderCertNode[x] = new TreeNode("Сертификат");
                // Added at position j, which is 4 here, so the detail lines below go under this
                // node.
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(senderCertNode[x]);
                // The context menu commands index _certColl with the position of signer x's
                // certificate.
                senderCertNode[x].Tag = _certColl.IndexOf(_senderColl[x].Certificate);

                // These details come from SignerInfo.Certificate, the certificate matched to this
                // signer, and not from the node's Tag.
                serialNode[x] = new TreeNode("Серийный номер: " + _senderColl[x].Certificate.SerialNumber);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[j].Nodes.Add(serialNode[x]);
                nameNode[x] = new TreeNode("Общее имя: " + _senderColl[x].Certificate.SubjectName.Name);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[j].Nodes.Add(nameNode[x]);
                issuerNameNode[x] = new TreeNode("Издатель: " + _senderColl[x].Certificate.IssuerName.Name);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[j].Nodes.Add(issuerNameNode[x]);
                beforeNode[x] = new TreeNode("Действителен с: " + _senderColl[x].Certificate.NotBefore);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[j].Nodes.Add(beforeNode[x]);
                afterNode[x] = new TreeNode("Действителен по: " + _senderColl[x].Certificate.NotAfter);
                twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[j].Nodes.Add(afterNode[x]);
                j++;

                // Only signer certificate nodes get the trust and properties menu; the
                // certificates listed under the certificate node have none.
                senderCertNode[x].ContextMenuStrip = certContextMenu;
            }
            // Everything is expanded before EndUpdate, so the full structure appears in a single
            // repaint.
            twContainer.ExpandAll();
            twContainer.EndUpdate();
        }
        //! расшифрованный контейнер
        private void FillEnvelopedStructure()
        {
            // i counts root children as in FillContainerStructure. Version, algorithm, key length
            // and unprotected attributes leave it at 4, the position of the recipients node.
            int i = 0; int j = 0;
            TreeNode[] recipientNode = null;
            TreeNode[] recVersionNode = null;
            TreeNode[] issuerNameNode = null;
            TreeNode[] serialNode = null;
            TreeNode[] recParamsNode = null;
            TreeNode[] recTypeNode = null;
            TreeNode[] recKeyNode = null;
            TreeNode[] recAlgKeyNode = null;

            // This also sets the field returned by the Recipients property, before the user has
            // confirmed decryption.
            _recColl = _envcms.RecipientInfos;
            // If the collection is null, the arrays stay null. The loop that uses them runs only
            // when the collection is non-null and non-empty.
            if (_recColl != null)
            {
                recipientNode = new TreeNode[_recColl.Count];
                recVersionNode = new TreeNode[_recColl.Count];
                issuerNameNode = new TreeNode[_recColl.Count];
                serialNode = new TreeNode[_recColl.Count];
                recParamsNode = new TreeNode[_recColl.Count];
                recTypeNode = new TreeNode[_recColl.Count];
                recKeyNode = new TreeNode[_recColl.Count];
                recAlgKeyNode = new TreeNode[_recColl.Count];
            }

            twContainer.BeginUpdate();
            twContainer.Nodes.Clear();
            //------------------Конверт-------------------------------------------------------
            TreeNode newEnvelope = new TreeNode("Зашифрованный конверт: " + Path.GetFileName(_containerName));
            twContainer.Nodes.Add(newEnvelope);

            // Version, algorithm and key length are read from the still-encrypted envelope, so
            // nothing here needs the private key.
            TreeNode versionNode = new TreeNode("Версия: " + _envcms.Version.ToString());
            twContainer.Nodes[0].Nodes.Add(versionNode);
            i++;
            TreeNode paramNode = new TreeNode("Алгоритм шифрования: " + _envcms.ContentEncryptionAlgorithm.Oid.FriendlyName);
            twContainer.Nodes[0].Nodes.Add(paramNode);
            i++;
            TreeNode lenNode = new TreeNode("Длина ключа шифрования: " + _envcms.ContentEncryptionAlgorithm.KeyLength.ToString());
            twContainer.Nodes[0].Nodes.Add(lenNode);
            i++;
            //->незащищенные атрибуты
            CryptographicAttributeObjectCollection UnprotectedAttr = _envcms.UnprotectedAttributes;
            // Unprotected attributes are only counted, not listed.
            if (UnprotectedAttr.Count == 0)
            {
                TreeNode UnprotectedAttrNode = new TreeNode("Незащищенные атрибуты: -- нет");
                twContainer.Nodes[0].Nodes.Add(UnprotectedAttrNode);
            }
            else
            {
                TreeNode UnprotectedAttrNode = new TreeNode("Незащищенные атрибуты");
                twContainer.Nodes[0].Nodes.Add(UnprotectedAttrNode);
            }
            i++;
            // -------------------Получатели------------------------------------------------
            if (_recColl == null)
            {
                TreeNode NoRec = new TreeNode("Получатели: --нет");
                twContainer.Nodes[0].Nodes.Add(NoRec);
            }
            else if (_recColl.Count == 0)
            {
                TreeNode NoRec = new TreeNode("Получатели: --нет");
                twContainer.Nodes[0].Nodes.Add(NoRec);
            }
            else
            {
                TreeNode recipNode = new TreeNode("Получатели");
                twContainer.Nodes[0].Nodes.Add(recipNode);
                for (int x = 0; x < _recColl.Count; x++)
                {
                    j = 0;
                    //-> получатель
                    recipientNode[x] = new TreeNode((x + 1).ToString());
                    twContainer.Nodes[0].Nodes[i].Nodes.Add(recipientNode[x]);
                    //-> версия сообщения
                    recVersionNode[x] = new TreeNode("Версия: " + _recColl[x].Version);
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(recVersionNode[x]);
                    j++;
                    //-> параметры получателя
                    recParamsNode[x] = new TreeNode("Параметры получателя:");
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(recParamsNode[x]);

                    //--- IssuerName, SerialNumber, or the subject key identifier
                    if (_recColl[x].RecipientIdentifier.Type == SubjectIdentifierType.IssuerAndSerialNumber)
                    {
                        // For the IssuerAndSerialNumber type, the identifier value is an
                        // X509IssuerSerial giving the issuer name and serial number of the
                        // recipient's certificate. Any other type goes to the else branch, which
                        // prints the identifier value's string form.
                        X509IssuerSerial item = (X509IssuerSerial)_recColl[x].RecipientIdentifier.Value;
                        issuerNameNode[x] = new TreeNode("Издатель сертификата: " + item.IssuerName);
                        // Index 1 is the parameters node added just above, because the version
                        // node is child 0.
                        twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[1].Nodes.Add(issuerNameNode[x]);
                        serialNode[x] = new TreeNode("Серийный номер сертификата: " + item.SerialNumber);
                        twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[1].Nodes.Add(serialNode[x]);
                    }
                    else
                        twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes[1].Nodes.Add(
                            new TreeNode("Идентификатор ключа сертификата: " + _recColl[x].RecipientIdentifier.Value));
                    j++;
                    // ->Тип получателя
                    recTypeNode[x] = new TreeNode("Тип протокола: " + _recColl[x].Type);
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(recTypeNode[x]);
                    j++;
                    //-> ключ шифрования
                    recKeyNode[x] = new TreeNode("Ключ шифрования: " + Convert.ToBase64String(_recColl[x].EncryptedKey));
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(recKeyNode[x]);
                    j++;
                    //-> алгоритм защиты ключа
                    recAlgKeyNode[x] = new TreeNode("Алгоритм защиты ключа: " + _recColl[x].KeyEncryptionAlgorithm.Oid.FriendlyName);
                    twContainer.Nodes[0].Nodes[i].Nodes[x].Nodes.Add(recAlgKeyNode[x]);
                    j++;
                }
            }

            // As in FillContainerStructure, expanding before EndUpdate shows the whole envelope
            // tree in one repaint.
            twContainer.ExpandAll();
            twContainer.EndUpdate();
        }
        #endregion
    }
}
