/*
 * Preference page that shows the invoice company record as bound text fields plus a logo picture,
 * and writes both back through the server client. LoadControls fetches the record into a
 * BindingSource and loads the logo bytes by id. SaveChanges uploads the logo when it changed, then
 * saves the record with the resulting id. Upload, clear, the zoom track bar and the mouse wheel
 * all set _isModifyPicture, which decides whether a save encodes the picture again. Labels are
 * localized at construction and again whenever the language changes.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// Fills the LoadControls, SaveChanges and PreferenceType hooks of BasePreference for the
    /// invoice company data.
    /// </summary>
    public class CtrlInvoiceCompanyInformation : BasePreference
    {
        /// <summary>
        /// Logger named after this type; it is used only by the catch blocks of load and save.
        /// </summary>
        private static readonly ILogger Logger =
            AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Server client captured once in the constructor; every database read, save and file
        /// transfer goes through it.
        /// </summary>
        private readonly IClientImpl _iClientServer;

        /// <summary>
        /// A second InvoiceCompany, taken from InvoiceGlobal rather than the database read. Only
        /// its LogoId is used: it is the id kept when the logo is untouched, and it is updated
        /// after each upload or clear.
        /// </summary>
        private InvoiceCompany _invoiceShipperData;
        /// <summary>
        /// Set once the logo is uploaded, cleared, zoomed or cropped; LoadControls and a successful
        /// SaveChanges reset it.
        /// </summary>
        private bool _isModifyPicture;

        private IContainer components;
        private TextEdit txtHidden;
        private GroupControl m_grpCompanyInformation;
        private LabelControl lblCompanyNewName;
        private TextEdit txtCompanyNewName;
        private LabelControl lblCompanyNewPhone;
        private TextEdit txtCompanyNewPhone;
        private TextEdit txtCompanyNewFax;
        private LabelControl lblCompanyNewFax;
        private LabelControl lblCompanyNewEmail;
        private TextEdit txtCompanyNewCountry;
        private TextEdit txtCompanyNewEmail;
        private LabelControl lblCompanyNewCountry;
        private LabelControl lblCompanyNewCity;
        private TextEdit txtCompanyNewZipcode;
        private TextEdit txtCompanyNewCity;
        private LabelControl lblCompanyNewZipcode;
        private LabelControl lblCompanyNewState;
        private TextEdit txtCompanyNewState;
        private LabelControl lblCompanyNewHomepage;
        private TextEdit txtCompanyNewCompanyHomepage;
        private LabelControl lblCompanyNewTaxId;
        private TextEdit txtCompanyNewTaxId;
        private SimpleButton btnUploadImage;
        private OpenFileDialog dlgOpenImg;
        private LabelControl lblCompanyNewLogo;
        private PictureEdit picLogo;
        private SimpleButton btnClear;
        private TrackBarControl tkbResize;
        private LabelControl lblCompanyNewContactPerson;
        private TextEdit txtCompanyNewContactPerson;
        private BindingSource bsiInvoiceCompay;
        private MemoEdit txtCompanyNewRemark;
        private LabelControl lblCompanyNewRemark;
        private TextEdit txtCompanyNewAddress2;
        private LabelControl lblCompanyNewAddress2;
        private TextEdit txtCompanyNewAddress1;
        private LabelControl lblCompanyNewAddress1;

        /// <summary>
        /// Record read from the server in LoadControls and set as the binding source's data, so
        /// edits in the fields land on it directly.
        /// </summary>
        private InvoiceCompany InvoiceShipper { get; set; }

        public CtrlInvoiceCompanyInformation()
        {

            _iClientServer = ServerProvider.Server;

            // Must run first, since language, binding and event setup all reference the controls
            // it creates.
            InitializeComponent();

            //set language
            SetLanguage();

            //binding controls
            InitDataBinding();

            //set event
            InitEventHandler();
        }

        #region Event handler

        /// <summary>
        /// Only the language subscription is removed again in Dispose; the control events here
        /// belong to this control's own children.
        /// </summary>
        private void InitEventHandler()
        {
            //subscribe event
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
            btnUploadImage.Click += BtnUploadImage_Click;
            btnClear.Click += BtnClear_Click;
            tkbResize.ValueChanged += TkbResize_ValueChanged;
            picLogo.Properties.MouseWheel += PictureEdit1_MouseWheel;
        }

        #endregion

        private void SetLanguage()
        {
            InitLanguage();
        }

        /// <summary>
        /// db binding
        /// </summary>
        private void InitDataBinding()
        {
            // Setting the type first gives the binding source the property list of InvoiceCompany,
            // so the bindings below resolve before LoadControls supplies a real object. Each
            // binding uses formatting and OnPropertyChanged, so the object is updated as the user
            // types rather than on leaving the field.
            bsiInvoiceCompay.DataSource = typeof(InvoiceCompany);
            txtCompanyNewName.DataBindings.Add("Text", bsiInvoiceCompay, "CompanyName", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewPhone.DataBindings.Add("Text", bsiInvoiceCompay, "Phone", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewFax.DataBindings.Add("Text", bsiInvoiceCompay, "Fax", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewEmail.DataBindings.Add("Text", bsiInvoiceCompay, "Email", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewAddress1.DataBindings.Add("Text", bsiInvoiceCompay, "AddressLine1", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewAddress2.DataBindings.Add("Text", bsiInvoiceCompay, "AddressLine2", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewCity.DataBindings.Add("Text", bsiInvoiceCompay, "City", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewState.DataBindings.Add("Text", bsiInvoiceCompay, "State", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewZipcode.DataBindings.Add("Text", bsiInvoiceCompay, "ZipCode", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewCountry.DataBindings.Add("Text", bsiInvoiceCompay, "Country", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewTaxId.DataBindings.Add("Text", bsiInvoiceCompay, "TaxId", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewContactPerson.DataBindings.Add("Text", bsiInvoiceCompay, "ContactPerson", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewCompanyHomepage.DataBindings.Add("Text", bsiInvoiceCompay, "CompanyHomepage", true,
                DataSourceUpdateMode.OnPropertyChanged);
            txtCompanyNewRemark.DataBindings.Add("Text", bsiInvoiceCompay, "Remark", true,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Identifies this page as the invoice base-data preference.
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.BaseDataInvoice; }
        }

        /// <summary>
        /// The event may be raised off the UI thread; BeginInvoke queues the relabel onto this
        /// control's thread without blocking the sender.
        /// </summary>
        private void LanguageService_LanguageChanged(object sender, string e)
        {
            if (InvokeRequired) BeginInvoke(new Action(InitLanguage));
            else InitLanguage();
        }

        /// <summary>
        /// Replaces the design-time English text of the group caption, every label and both buttons
        /// with the current language's strings.
        /// </summary>
        private void InitLanguage()
        {
            m_grpCompanyInformation.Text = LanguageService.GetString(LanguageStringKey.ToString<Owner>());
            lblCompanyNewName.Text = LanguageService.GetString(LanguageStringKey.ToString<CompanyName>());
            lblCompanyNewPhone.Text = LanguageService.GetString(LanguageStringKey.ToString<Phone>());
            lblCompanyNewFax.Text = LanguageService.GetString(LanguageStringKey.ToString<Fax>());
            lblCompanyNewEmail.Text = LanguageService.GetString(LanguageStringKey.ToString<Email>());
            lblCompanyNewAddress1.Text = LanguageService.GetString(LanguageStringKey.ToString<AddressLine1>());
            lblCompanyNewAddress2.Text = LanguageService.GetString(LanguageStringKey.ToString<AddressLine2>());
            lblCompanyNewCity.Text = LanguageService.GetString(LanguageStringKey.ToString<City>());
            lblCompanyNewState.Text = LanguageService.GetString(LanguageStringKey.ToString<State>());
            lblCompanyNewZipcode.Text = LanguageService.GetString(LanguageStringKey.ToString<ZipCode>());
            lblCompanyNewCountry.Text = LanguageService.GetString(LanguageStringKey.ToString<Country>());
            lblCompanyNewTaxId.Text = LanguageService.GetString(LanguageStringKey.ToString<TaxId>());
            lblCompanyNewContactPerson.Text = LanguageService.GetString(LanguageStringKey.ToString<ContactPerson>());
            lblCompanyNewHomepage.Text = LanguageService.GetString(LanguageStringKey.ToString<WebSite>());
            lblCompanyNewRemark.Text = LanguageService.GetString(LanguageStringKey.ToString<Remark>());
            lblCompanyNewLogo.Text = LanguageService.GetString(LanguageStringKey.ToString<UploadPicture>());
            btnUploadImage.Text = LanguageService.GetString(LanguageStringKey.ToString<Upload>());
            btnClear.Text = LanguageService.GetString(LanguageStringKey.ToString<Clear>());
        }

        /// <summary>
        /// Clears and then refills the invisible txtHidden with a fixed text, so its Text changes
        /// on every call; each logo edit path calls it.
        /// </summary>
        private void LocalDebug()
        {
            txtHidden.Text = "";
            txtHidden.Text = @"notice@sample-company.example";
        }

        protected override void LoadControls()
        {
            try
            {
                // Two separate reads: the bound record comes from the server, while the logo id
                // comes from InvoiceGlobal.
                InvoiceShipper = _iClientServer.InvoiceCompanyDB.Get();
                bsiInvoiceCompay.DataSource = InvoiceShipper;

                _invoiceShipperData = InvoiceGlobal.InvoiceCompany;
                // An empty Guid means no stored logo; otherwise the bytes are fetched by that id
                // and decoded into an image.
                if (_invoiceShipperData.LogoId != Guid.Empty)
                {
                    MemoryStream stream =
                        new MemoryStream(_iClientServer.BinaryFileTransferImpl.OpenStreamFile(_invoiceShipperData
                            .LogoId));
                    picLogo.Image = Image.FromStream(stream);
                    picLogo.BringToFront();
                }
                else
                {
                    btnUploadImage.BringToFront();
                }

                // The zoom is reset on every load so the track bar and the viewer start in step at
                // 100 percent. The logo counts as untouched only after that, since moving the track
                // bar marks it modified.
                picLogo.Properties.ZoomPercent = 100;
                tkbResize.Value = (int)picLogo.Properties.ZoomPercent;
                _isModifyPicture = false;
            }
            catch (Exception ex)
            {
                // Any failure, including a logo that cannot be decoded, is only logged, and the
                // page keeps whatever was set before the exception.
                Logger.LogError(ex, "CtrlInvoiceCompanyInformation LoadControl Error");
            }
        }

        /// <summary>
        /// The logo is handled first so its id can be written onto the bound record before
        /// SaveOrUpdate. The flag is cleared only on success. After an exception it stays set and
        /// false is returned, so a later save processes the picture again.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                if (!PostControlEditValue()) return false;

                InvoiceCompany invoiceCompany = (InvoiceCompany)bsiInvoiceCompay.DataSource;
                Guid amodifyGuid = SaveSignatureImage();
                invoiceCompany.LogoId = amodifyGuid;
                _iClientServer.InvoiceCompanyDB.SaveOrUpdate(invoiceCompany);

                _isModifyPicture = false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "CtrlInvoiceCompeny SaveChanges Error");
            }
            return false;
        }

        private bool PostControlEditValue()
        {
            return true;
        }

        /// <summary>
        /// Returns the logo id to store. For a changed picture, the visible part is cropped and
        /// scaled, encoded as JPEG and uploaded as an InvoiceCompanyLogo tied to the logged-in
        /// user, and the new id is returned. A cleared picture gives Guid.Empty. Both cases also
        /// copy the id into _invoiceShipperData, so a later save with no edits keeps it.
        /// </summary>
        private Guid SaveSignatureImage()
        {
            var tempGuid = new Guid();

            // When the logo was not touched, the stored logo's id is kept.
            if (!_isModifyPicture) return _invoiceShipperData.LogoId;
            if (picLogo.Image != null)
            {
                // Cropping replaces picLogo.Image, so the JPEG below encodes the cropped and
                // rescaled bitmap, not the file as loaded.
                SaveCropImage();
                MemoryStream stream = new MemoryStream();
                picLogo.Image.Save(stream, ImageFormat.Jpeg);
                stream.Seek(0, SeekOrigin.Begin);
                byte[] imageBytes = stream.ToArray();
                FileUploadArgs fileUploadArgs =
                    new FileUploadArgs(new Entity(EntityType.User, Global.Global.LoginUserId),
                        BinaryFileUploadType.InvoiceCompanyLogo, null);
                fileUploadArgs.Filename = Disk.GetTempFileNameWithFullPath(Global.Global.TempPath, "LogoUp.png");
                tempGuid = _iClientServer.BinaryFileTransferImpl.SaveStreamFile(imageBytes, fileUploadArgs);
                _invoiceShipperData.LogoId = tempGuid;
            }
            else
            {
                _invoiceShipperData.LogoId = Guid.Empty;
                tempGuid = Guid.Empty;
            }

            return tempGuid;
        }

        /// <summary>
        /// Loading is tried before any state changes, so a file that fails to load leaves the
        /// current logo and the flag as they were.
        /// </summary>
        private void BtnUploadImage_Click(object sender, EventArgs e)
        {
            if (dlgOpenImg.ShowDialog(this) != DialogResult.OK) return;

            Image img;
            try
            {
                img = Image.FromFile(dlgOpenImg.FileName);
            }
            catch (Exception ex)
            {
                // A file that holds no image, picked through All Files, is refused with its message.
                PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(ex.Message, LanguageService.ProductName);
                return;
            }
            picLogo.Image = img;
            picLogo.BringToFront();
            // The new image starts at 100 percent; writing the track bar value also raises its
            // ValueChanged handler.
            picLogo.Properties.ZoomPercent = 100;
            tkbResize.Value = (int)picLogo.Properties.ZoomPercent;
            LocalDebug();
            _isModifyPicture = true;
        }

        /// <summary>
        /// Clearing an empty picture is skipped, so it does not mark the logo modified.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Removes the logo; saving then stores an empty LogoId. Does nothing when there is no
            // image.
            if (picLogo.Image == null) return;
            picLogo.Image = null;
            _isModifyPicture = true;
            LocalDebug();
        }

        /// <summary>
        /// Keeps only the part of the image visible in the viewer, scales it by the zoom factor and
        /// resets the zoom to 100, so the result looks the same at 100 percent. The viewport
        /// corners are mapped to image pixels and clamped to the image bounds. Example: a 400x200
        /// image at zoom 50 fits entirely, its corners clamp to (0,0) and (400,200), and the result
        /// is 200x100.
        /// </summary>
        private void SaveCropImage()
        {
            var edit = (PictureEditViewInfo)picLogo.GetViewInfo();

            Point bottomRight =
                new Point(edit.ClientRect.Width, edit.ClientRect.Height);

            // When the image is smaller than the viewport and centred, this maps to negative
            // coordinates, hence the clamp to 0.
            Point topLeft = picLogo.ViewportToImage(edit.ClientRect.Location);
            topLeft.X = Math.Max(0, topLeft.X);
            topLeft.Y = Math.Max(0, topLeft.Y);

            Point fixedBottomRight = picLogo.ViewportToImage(bottomRight);
            fixedBottomRight.X = Math.Min(picLogo.Image.Width, fixedBottomRight.X);
            fixedBottomRight.Y = Math.Min(picLogo.Image.Height, fixedBottomRight.Y);

            Size cropSize =
                new Size(fixedBottomRight.X - topLeft.X,
                    fixedBottomRight.Y - topLeft.Y);

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(picLogo.Image);
            System.Drawing.Bitmap cropBitmap = bitmap.Clone(new System.Drawing.Rectangle(topLeft, cropSize),
                bitmap.PixelFormat);
            // The zoom percent over 100 gives the scale, and the sizes are truncated to whole
            // pixels. Example: an 82x60 crop at zoom 200 becomes 164x120.
            var zome = picLogo.Properties.ZoomPercent / 100;
            Size size = cropBitmap.Size;
            Size desSize = new Size((int)(size.Width * zome), (int)(size.Height * zome));
            var destBitmap = new System.Drawing.Bitmap(cropBitmap, desSize);
            picLogo.Image = destBitmap;
            picLogo.Properties.ZoomPercent = 100;
            // Setting the track bar to 100 raises ValueChanged, which sets the zoom to 100 again
            // and marks the logo modified.
            tkbResize.Value = 100;

            _isModifyPicture = true;
            LocalDebug();
        }

        /// <summary>
        /// Track bar values run from 1 to 300 and are applied directly as the zoom percent. Any
        /// change, including one set from code, marks the logo modified.
        /// </summary>
        private void TkbResize_ValueChanged(object sender, EventArgs e)
        {
            picLogo.Properties.ZoomPercent = tkbResize.Value;
            _isModifyPicture = true;
            LocalDebug();
        }

        private void PictureEdit1_MouseWheel(object sender, MouseEventArgs e)
        {
            // One standard wheel notch reports Delta 120, so each notch changes the zoom by 24
            // percent. The result is kept within the track bar's minimum and maximum so that
            // writing it back to tkbResize stays in range.
            picLogo.Properties.ZoomPercent = picLogo.Properties.ZoomPercent + e.Delta / 5d;
            if (picLogo.Properties.ZoomPercent > tkbResize.Properties.Maximum)
                picLogo.Properties.ZoomPercent = tkbResize.Properties.Maximum;
            if (picLogo.Properties.ZoomPercent < tkbResize.Properties.Minimum)
                picLogo.Properties.ZoomPercent = tkbResize.Properties.Minimum;

            // Setting an integer that differs from the current value raises ValueChanged, which
            // writes it back as the zoom and drops any fraction. Example: a Delta of 7 gives
            // 101.4, which ends up as 101.
            tkbResize.Value = (int)picLogo.Properties.ZoomPercent;
            _isModifyPicture = true;
            LocalDebug();
        }

        /// <summary>
        /// The language event keeps a reference to this control's handler until it is removed, so
        /// it is detached here before the designer components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates the fields, the 502x602 group box holding the text fields
        /// and the logo area, the track bar limited to 1 to 300, and the image dialog, whose filter
        /// also offers All Files. The title controls it restyles are not declared in this class.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            txtHidden = new TextEdit();
            m_grpCompanyInformation = new GroupControl();
            txtCompanyNewAddress2 = new TextEdit();
            lblCompanyNewAddress2 = new LabelControl();
            txtCompanyNewAddress1 = new TextEdit();
            lblCompanyNewAddress1 = new LabelControl();
            txtCompanyNewRemark = new MemoEdit();
            lblCompanyNewRemark = new LabelControl();
            txtCompanyNewContactPerson = new TextEdit();
            txtCompanyNewCompanyHomepage = new TextEdit();
            txtCompanyNewTaxId = new TextEdit();
            txtCompanyNewFax = new TextEdit();
            txtCompanyNewCountry = new TextEdit();
            txtCompanyNewEmail = new TextEdit();
            txtCompanyNewZipcode = new TextEdit();
            txtCompanyNewCity = new TextEdit();
            txtCompanyNewState = new TextEdit();
            txtCompanyNewPhone = new TextEdit();
            txtCompanyNewName = new TextEdit();
            lblCompanyNewContactPerson = new LabelControl();
            btnClear = new SimpleButton();
            picLogo = new PictureEdit();
            btnUploadImage = new SimpleButton();
            lblCompanyNewLogo = new LabelControl();
            lblCompanyNewHomepage = new LabelControl();
            lblCompanyNewTaxId = new LabelControl();
            lblCompanyNewFax = new LabelControl();
            lblCompanyNewEmail = new LabelControl();
            lblCompanyNewCountry = new LabelControl();
            lblCompanyNewCity = new LabelControl();
            lblCompanyNewZipcode = new LabelControl();
            lblCompanyNewState = new LabelControl();
            lblCompanyNewPhone = new LabelControl();
            lblCompanyNewName = new LabelControl();
            tkbResize = new TrackBarControl();
            dlgOpenImg = new OpenFileDialog();
            bsiInvoiceCompay = new BindingSource(components);
            ((ISupportInitialize)m_picTitle).BeginInit();
            ((ISupportInitialize)m_pnlTitleLine).BeginInit();
            ((ISupportInitialize)txtHidden.Properties).BeginInit();
            ((ISupportInitialize)m_grpCompanyInformation).BeginInit();
            m_grpCompanyInformation.SuspendLayout();
            ((ISupportInitialize)txtCompanyNewAddress2.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewAddress1.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewRemark.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewContactPerson.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewCompanyHomepage.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewTaxId.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewFax.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewCountry.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewEmail.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewZipcode.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewCity.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewState.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewPhone.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyNewName.Properties).BeginInit();
            ((ISupportInitialize)picLogo.Properties).BeginInit();
            ((ISupportInitialize)tkbResize).BeginInit();
            ((ISupportInitialize)tkbResize.Properties).BeginInit();
            ((ISupportInitialize)bsiInvoiceCompay).BeginInit();
            SuspendLayout();
            // 
            // m_lblTitle
            // 
            m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
            m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            m_pnlTitleLine.Size = new Size(502, 1);
            // 
            // txtHidden
            // 
            txtHidden.Location = new Point(3, 26);
            txtHidden.Name = "txtHidden";
            txtHidden.Size = new Size(13, 20);
            txtHidden.TabIndex = 24;
            txtHidden.Visible = false;
            // 
            // m_grpCompanyInformation
            // 
            m_grpCompanyInformation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_grpCompanyInformation.Controls.Add(txtCompanyNewAddress2);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewAddress2);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewAddress1);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewAddress1);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewRemark);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewRemark);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewContactPerson);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewCompanyHomepage);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewTaxId);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewFax);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewCountry);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewEmail);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewZipcode);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewCity);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewState);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewPhone);
            m_grpCompanyInformation.Controls.Add(txtCompanyNewName);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewContactPerson);
            m_grpCompanyInformation.Controls.Add(btnClear);
            m_grpCompanyInformation.Controls.Add(picLogo);
            m_grpCompanyInformation.Controls.Add(btnUploadImage);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewLogo);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewHomepage);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewTaxId);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewFax);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewEmail);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewCountry);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewCity);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewZipcode);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewState);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewPhone);
            m_grpCompanyInformation.Controls.Add(lblCompanyNewName);
            m_grpCompanyInformation.Controls.Add(tkbResize);
            m_grpCompanyInformation.Location = new Point(16, 38);
            m_grpCompanyInformation.Name = "m_grpCompanyInformation";
            m_grpCompanyInformation.Size = new Size(502, 602);
            m_grpCompanyInformation.TabIndex = 25;
            m_grpCompanyInformation.Text = "Company Information";
            // 
            // txtCompanyNewAddress2
            // 
            txtCompanyNewAddress2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewAddress2.Location = new Point(121, 161);
            txtCompanyNewAddress2.Name = "txtCompanyNewAddress2";
            txtCompanyNewAddress2.Size = new Size(365, 20);
            txtCompanyNewAddress2.TabIndex = 21;
            // 
            // lblCompanyNewAddress2
            // 
            lblCompanyNewAddress2.Location = new Point(25, 164);
            lblCompanyNewAddress2.Name = "lblCompanyNewAddress2";
            lblCompanyNewAddress2.Size = new Size(43, 13);
            lblCompanyNewAddress2.TabIndex = 61;
            lblCompanyNewAddress2.Text = "Address 2:";
            // 
            // txtCompanyNewAddress1
            // 
            txtCompanyNewAddress1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewAddress1.Location = new Point(121, 135);
            txtCompanyNewAddress1.Name = "txtCompanyNewAddress1";
            txtCompanyNewAddress1.Size = new Size(365, 20);
            txtCompanyNewAddress1.TabIndex = 20;
            // 
            // lblCompanyNewAddress1
            // 
            lblCompanyNewAddress1.Location = new Point(25, 138);
            lblCompanyNewAddress1.Name = "lblCompanyNewAddress1";
            lblCompanyNewAddress1.Size = new Size(43, 13);
            lblCompanyNewAddress1.TabIndex = 59;
            lblCompanyNewAddress1.Text = "Address 1:";
            // 
            // txtCompanyNewRemark
            // 
            txtCompanyNewRemark.Location = new Point(121, 362);
            txtCompanyNewRemark.Name = "txtCompanyNewRemark";
            txtCompanyNewRemark.Size = new Size(365, 62);
            txtCompanyNewRemark.TabIndex = 29;
            // 
            // lblCompanyNewRemark
            // 
            lblCompanyNewRemark.Appearance.Options.UseTextOptions = true;
            lblCompanyNewRemark.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewRemark.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewRemark.Location = new Point(25, 364);
            lblCompanyNewRemark.Margin = new Padding(0);
            lblCompanyNewRemark.Name = "lblCompanyNewRemark";
            lblCompanyNewRemark.Size = new Size(50, 13);
            lblCompanyNewRemark.TabIndex = 57;
            lblCompanyNewRemark.Text = "Remark:";
            // 
            // txtCompanyNewContactPerson
            // 
            txtCompanyNewContactPerson.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewContactPerson.EditValue = "";
            txtCompanyNewContactPerson.Location = new Point(121, 312);
            txtCompanyNewContactPerson.Margin = new Padding(0);
            txtCompanyNewContactPerson.Name = "txtCompanyNewContactPerson";
            txtCompanyNewContactPerson.Size = new Size(365, 20);
            txtCompanyNewContactPerson.TabIndex = 27;
            // 
            // txtCompanyNewCompanyHomepage
            // 
            txtCompanyNewCompanyHomepage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewCompanyHomepage.EditValue = "";
            txtCompanyNewCompanyHomepage.Location = new Point(121, 337);
            txtCompanyNewCompanyHomepage.Margin = new Padding(0);
            txtCompanyNewCompanyHomepage.Name = "txtCompanyNewCompanyHomepage";
            txtCompanyNewCompanyHomepage.Size = new Size(365, 20);
            txtCompanyNewCompanyHomepage.TabIndex = 28;
            // 
            // txtCompanyNewTaxId
            // 
            txtCompanyNewTaxId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewTaxId.EditValue = "";
            txtCompanyNewTaxId.Location = new Point(121, 287);
            txtCompanyNewTaxId.Margin = new Padding(0);
            txtCompanyNewTaxId.Name = "txtCompanyNewTaxId";
            txtCompanyNewTaxId.Size = new Size(365, 20);
            txtCompanyNewTaxId.TabIndex = 26;
            // 
            // txtCompanyNewFax
            // 
            txtCompanyNewFax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewFax.Location = new Point(121, 84);
            txtCompanyNewFax.Name = "txtCompanyNewFax";
            txtCompanyNewFax.Size = new Size(365, 20);
            txtCompanyNewFax.TabIndex = 18;
            // 
            // txtCompanyNewCountry
            // 
            txtCompanyNewCountry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewCountry.Location = new Point(121, 262);
            txtCompanyNewCountry.Name = "txtCompanyNewCountry";
            txtCompanyNewCountry.Size = new Size(365, 20);
            txtCompanyNewCountry.TabIndex = 25;
            // 
            // txtCompanyNewEmail
            // 
            txtCompanyNewEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewEmail.Location = new Point(121, 109);
            txtCompanyNewEmail.Name = "txtCompanyNewEmail";
            txtCompanyNewEmail.Size = new Size(365, 20);
            txtCompanyNewEmail.TabIndex = 19;
            // 
            // txtCompanyNewZipcode
            // 
            txtCompanyNewZipcode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewZipcode.Location = new Point(121, 237);
            txtCompanyNewZipcode.Name = "txtCompanyNewZipcode";
            txtCompanyNewZipcode.Size = new Size(365, 20);
            txtCompanyNewZipcode.TabIndex = 24;
            // 
            // txtCompanyNewCity
            // 
            txtCompanyNewCity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewCity.Location = new Point(121, 187);
            txtCompanyNewCity.Name = "txtCompanyNewCity";
            txtCompanyNewCity.Size = new Size(365, 20);
            txtCompanyNewCity.TabIndex = 22;
            // 
            // txtCompanyNewState
            // 
            txtCompanyNewState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewState.Location = new Point(121, 212);
            txtCompanyNewState.Name = "txtCompanyNewState";
            txtCompanyNewState.Size = new Size(365, 20);
            txtCompanyNewState.TabIndex = 23;
            // 
            // txtCompanyNewPhone
            // 
            txtCompanyNewPhone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewPhone.EditValue = "";
            txtCompanyNewPhone.Location = new Point(121, 59);
            txtCompanyNewPhone.Margin = new Padding(0);
            txtCompanyNewPhone.Name = "txtCompanyNewPhone";
            txtCompanyNewPhone.Size = new Size(365, 20);
            txtCompanyNewPhone.TabIndex = 17;
            // 
            // txtCompanyNewName
            // 
            txtCompanyNewName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompanyNewName.EditValue = "";
            txtCompanyNewName.Location = new Point(121, 34);
            txtCompanyNewName.Margin = new Padding(0);
            txtCompanyNewName.Name = "txtCompanyNewName";
            txtCompanyNewName.Size = new Size(365, 20);
            txtCompanyNewName.TabIndex = 16;
            // 
            // lblCompanyNewContactPerson
            // 
            lblCompanyNewContactPerson.Appearance.Options.UseTextOptions = true;
            lblCompanyNewContactPerson.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewContactPerson.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewContactPerson.Location = new Point(25, 315);
            lblCompanyNewContactPerson.Margin = new Padding(0);
            lblCompanyNewContactPerson.Name = "lblCompanyNewContactPerson";
            lblCompanyNewContactPerson.Size = new Size(18, 13);
            lblCompanyNewContactPerson.TabIndex = 55;
            lblCompanyNewContactPerson.Text = "Contact:";
            // 
            // btnClear
            // 
            btnClear.Location = new Point(292, 459);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(75, 23);
            btnClear.TabIndex = 31;
            btnClear.Text = "Clear";
            // 
            // picLogo
            // 
            picLogo.Cursor = Cursors.Default;
            picLogo.Location = new Point(121, 430);
            picLogo.Name = "picLogo";
            picLogo.Properties.AllowScrollViaMouseDrag = true;
            picLogo.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.False;
            picLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            picLogo.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            picLogo.Properties.ZoomingOperationMode = ZoomingOperationMode.MouseWheel;
            picLogo.Size = new Size(165, 120);
            picLogo.TabIndex = 48;
            // 
            // btnUploadImage
            // 
            btnUploadImage.Location = new Point(292, 430);
            btnUploadImage.Name = "btnUploadImage";
            btnUploadImage.Size = new Size(75, 23);
            btnUploadImage.TabIndex = 30;
            btnUploadImage.Text = "Upload";
            // 
            // lblCompanyNewLogo
            // 
            lblCompanyNewLogo.Appearance.Options.UseTextOptions = true;
            lblCompanyNewLogo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewLogo.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewLogo.Location = new Point(25, 430);
            lblCompanyNewLogo.Margin = new Padding(0);
            lblCompanyNewLogo.Name = "lblCompanyNewLogo";
            lblCompanyNewLogo.Size = new Size(27, 13);
            lblCompanyNewLogo.TabIndex = 47;
            lblCompanyNewLogo.Text = "Logo:";
            // 
            // lblCompanyNewHomepage
            // 
            lblCompanyNewHomepage.Appearance.Options.UseTextOptions = true;
            lblCompanyNewHomepage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewHomepage.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewHomepage.Location = new Point(25, 340);
            lblCompanyNewHomepage.Margin = new Padding(0);
            lblCompanyNewHomepage.Name = "lblCompanyNewHomepage";
            lblCompanyNewHomepage.Size = new Size(43, 13);
            lblCompanyNewHomepage.TabIndex = 43;
            lblCompanyNewHomepage.Text = "Website:";
            // 
            // lblCompanyNewTaxId
            // 
            lblCompanyNewTaxId.Appearance.Options.UseTextOptions = true;
            lblCompanyNewTaxId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewTaxId.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewTaxId.Location = new Point(25, 290);
            lblCompanyNewTaxId.Margin = new Padding(0);
            lblCompanyNewTaxId.Name = "lblCompanyNewTaxId";
            lblCompanyNewTaxId.Size = new Size(70, 13);
            lblCompanyNewTaxId.TabIndex = 41;
            lblCompanyNewTaxId.Text = "Tax ID:";
            // 
            // lblCompanyNewFax
            // 
            lblCompanyNewFax.Location = new Point(25, 87);
            lblCompanyNewFax.Name = "lblCompanyNewFax";
            lblCompanyNewFax.Size = new Size(43, 13);
            lblCompanyNewFax.TabIndex = 29;
            lblCompanyNewFax.Text = "Fax:";
            // 
            // lblCompanyNewEmail
            // 
            lblCompanyNewEmail.Location = new Point(25, 112);
            lblCompanyNewEmail.Name = "lblCompanyNewEmail";
            lblCompanyNewEmail.Size = new Size(43, 13);
            lblCompanyNewEmail.TabIndex = 31;
            lblCompanyNewEmail.Text = "E-Mail:";
            // 
            // lblCompanyNewCountry
            // 
            lblCompanyNewCountry.Location = new Point(25, 265);
            lblCompanyNewCountry.Name = "lblCompanyNewCountry";
            lblCompanyNewCountry.Size = new Size(43, 13);
            lblCompanyNewCountry.TabIndex = 39;
            lblCompanyNewCountry.Text = "Country:";
            // 
            // lblCompanyNewCity
            // 
            lblCompanyNewCity.Location = new Point(25, 190);
            lblCompanyNewCity.Name = "lblCompanyNewCity";
            lblCompanyNewCity.Size = new Size(23, 13);
            lblCompanyNewCity.TabIndex = 33;
            lblCompanyNewCity.Text = "City:";
            // 
            // lblCompanyNewZipcode
            // 
            lblCompanyNewZipcode.Location = new Point(25, 240);
            lblCompanyNewZipcode.Name = "lblCompanyNewZipcode";
            lblCompanyNewZipcode.Size = new Size(20, 13);
            lblCompanyNewZipcode.TabIndex = 37;
            lblCompanyNewZipcode.Text = "Zip:";
            // 
            // lblCompanyNewState
            // 
            lblCompanyNewState.Location = new Point(25, 215);
            lblCompanyNewState.Name = "lblCompanyNewState";
            lblCompanyNewState.Size = new Size(30, 13);
            lblCompanyNewState.TabIndex = 35;
            lblCompanyNewState.Text = "State:";
            // 
            // lblCompanyNewPhone
            // 
            lblCompanyNewPhone.Appearance.Options.UseTextOptions = true;
            lblCompanyNewPhone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewPhone.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewPhone.Location = new Point(25, 62);
            lblCompanyNewPhone.Margin = new Padding(0);
            lblCompanyNewPhone.Name = "lblCompanyNewPhone";
            lblCompanyNewPhone.Size = new Size(85, 13);
            lblCompanyNewPhone.TabIndex = 17;
            lblCompanyNewPhone.Text = "Phone:";
            // 
            // lblCompanyNewName
            // 
            lblCompanyNewName.Appearance.Options.UseTextOptions = true;
            lblCompanyNewName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblCompanyNewName.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lblCompanyNewName.Location = new Point(25, 37);
            lblCompanyNewName.Margin = new Padding(0);
            lblCompanyNewName.Name = "lblCompanyNewName";
            lblCompanyNewName.Size = new Size(79, 13);
            lblCompanyNewName.TabIndex = 15;
            lblCompanyNewName.Text = "Company Name:";
            // 
            // tkbResize
            // 
            tkbResize.EditValue = 1;
            tkbResize.Location = new Point(121, 556);
            tkbResize.Name = "tkbResize";
            tkbResize.Properties.LabelAppearance.Options.UseTextOptions = true;
            tkbResize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tkbResize.Properties.Maximum = 300;
            tkbResize.Properties.Minimum = 1;
            tkbResize.Properties.ShowValueToolTip = true;
            tkbResize.Properties.TickStyle = TickStyle.None;
            tkbResize.Size = new Size(246, 45);
            tkbResize.TabIndex = 54;
            tkbResize.Value = 1;
            // 
            // dlgOpenImg
            // 
            dlgOpenImg.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All Files|*.*";
            dlgOpenImg.Title = "Select Image";
            // 
            // CtrlInvoiceCompanyInformation
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoScrollMinSize = new Size(420, 0);
            Controls.Add(m_grpCompanyInformation);
            Controls.Add(txtHidden);
            Name = "CtrlInvoiceCompanyInformation";
            Size = new Size(534, 654);
            Controls.SetChildIndex(m_lblTitle, 0);
            Controls.SetChildIndex(m_pnlTitleLine, 0);
            Controls.SetChildIndex(m_picTitle, 0);
            Controls.SetChildIndex(txtHidden, 0);
            Controls.SetChildIndex(m_grpCompanyInformation, 0);
            ((ISupportInitialize)m_picTitle).EndInit();
            ((ISupportInitialize)m_pnlTitleLine).EndInit();
            ((ISupportInitialize)txtHidden.Properties).EndInit();
            ((ISupportInitialize)m_grpCompanyInformation).EndInit();
            m_grpCompanyInformation.ResumeLayout(false);
            m_grpCompanyInformation.PerformLayout();
            ((ISupportInitialize)txtCompanyNewAddress2.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewAddress1.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewRemark.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewContactPerson.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewCompanyHomepage.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewTaxId.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewFax.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewCountry.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewEmail.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewZipcode.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewCity.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewState.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewPhone.Properties).EndInit();
            ((ISupportInitialize)txtCompanyNewName.Properties).EndInit();
            ((ISupportInitialize)picLogo.Properties).EndInit();
            ((ISupportInitialize)tkbResize.Properties).EndInit();
            ((ISupportInitialize)tkbResize).EndInit();
            ((ISupportInitialize)bsiInvoiceCompay).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
