using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf
{
    public partial class fSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab and button ImageKey values must match key names set on il16/il17.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSettings));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpAttachments = new System.Windows.Forms.TabPage();
            this.gbPDFOptimization = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblSmallerSize = new System.Windows.Forms.Label();
            this.lblLargerSize = new System.Windows.Forms.Label();
            this.optionPDFOptimizationSize = new System.Windows.Forms.RadioButton();
            this.optionPDFOptimizationQuality = new System.Windows.Forms.RadioButton();
            this.gbPageSetup = new System.Windows.Forms.GroupBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.optOrientationLandscape = new System.Windows.Forms.RadioButton();
            this.optOrientationPortrait = new System.Windows.Forms.RadioButton();
            this.cboPaperSize = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.chkOutputSubFolderEmailToo = new System.Windows.Forms.CheckBox();
            this.chkEmbedPasswordProtectedPdfs = new System.Windows.Forms.CheckBox();
            this.chkIncludeMarkup = new System.Windows.Forms.CheckBox();
            this.chkEmbedAttachmentsInOriginalFormat = new System.Windows.Forms.CheckBox();
            this.chkAddEmailBodyToIndividualPDFAttachment = new System.Windows.Forms.CheckBox();
            this.chkAddBookmark = new System.Windows.Forms.CheckBox();
            this.chkPDFACompliant = new System.Windows.Forms.CheckBox();
            this.chkDiscardEmailAddresses = new System.Windows.Forms.CheckBox();
            this.chkUseOriginalImageSize = new System.Windows.Forms.CheckBox();
            this.chkIgnorePassword = new System.Windows.Forms.CheckBox();
            this.chkOutputSubFolder = new System.Windows.Forms.CheckBox();
            this.chkExcludeZIP = new System.Windows.Forms.CheckBox();
            this.chkDiscardMessageHeaders = new System.Windows.Forms.CheckBox();
            this.chkIgnoreStylesInAttachment = new System.Windows.Forms.CheckBox();
            this.chkPDFGrayscale = new System.Windows.Forms.CheckBox();
            this.chkExcludeMSG = new System.Windows.Forms.CheckBox();
            this.chkEmailAtEnd = new System.Windows.Forms.CheckBox();
            this.chkExcludeEML = new System.Windows.Forms.CheckBox();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.tbFooterCaption = new System.Windows.Forms.TextBox();
            this.chkAddFooterCaption = new System.Windows.Forms.CheckBox();
            this.chkAddPageNumber = new System.Windows.Forms.CheckBox();
            this.gbPageNumber = new System.Windows.Forms.GroupBox();
            this.optLeft = new System.Windows.Forms.RadioButton();
            this.optRight = new System.Windows.Forms.RadioButton();
            this.optBottom = new System.Windows.Forms.RadioButton();
            this.optTop = new System.Windows.Forms.RadioButton();
            this.tpNaming = new System.Windows.Forms.TabPage();
            this.GroupBox15 = new System.Windows.Forms.GroupBox();
            this.lblDateFormatToUse = new System.Windows.Forms.Label();
            this.cboDateFormat = new System.Windows.Forms.ComboBox();
            this.GroupBox14 = new System.Windows.Forms.GroupBox();
            this.cboAttachment1 = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.cboSeparatorAttachment = new System.Windows.Forms.ComboBox();
            this.cboAttachment2 = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.cboSeparatorAttachment2 = new System.Windows.Forms.ComboBox();
            this.tbAttachmentName = new System.Windows.Forms.TextBox();
            this.GroupBox13 = new System.Windows.Forms.GroupBox();
            this.cboAppointment1 = new System.Windows.Forms.ComboBox();
            this.lblAppointment1 = new System.Windows.Forms.Label();
            this.lblSepAppointment1 = new System.Windows.Forms.Label();
            this.cboAppointment5 = new System.Windows.Forms.ComboBox();
            this.lblAppointment2 = new System.Windows.Forms.Label();
            this.cboSeparatorAppointment4 = new System.Windows.Forms.ComboBox();
            this.lblSepAppointment2 = new System.Windows.Forms.Label();
            this.lblAppointment5 = new System.Windows.Forms.Label();
            this.lblAppointment3 = new System.Windows.Forms.Label();
            this.lblSepAppointment4 = new System.Windows.Forms.Label();
            this.cboSeparatorAppointment = new System.Windows.Forms.ComboBox();
            this.cboAppointment4 = new System.Windows.Forms.ComboBox();
            this.cboAppointment2 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorAppointment3 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorAppointment2 = new System.Windows.Forms.ComboBox();
            this.lblAppointment4 = new System.Windows.Forms.Label();
            this.cboAppointment3 = new System.Windows.Forms.ComboBox();
            this.lblSepAppointment3 = new System.Windows.Forms.Label();
            this.lblForOutlookAppointmentItem = new System.Windows.Forms.Label();
            this.GroupBox12 = new System.Windows.Forms.GroupBox();
            this.cboTask1 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorTask = new System.Windows.Forms.ComboBox();
            this.cboTask5 = new System.Windows.Forms.ComboBox();
            this.cboTask2 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorTask4 = new System.Windows.Forms.ComboBox();
            this.lblTask1 = new System.Windows.Forms.Label();
            this.lblTask5 = new System.Windows.Forms.Label();
            this.lblSepTask1 = new System.Windows.Forms.Label();
            this.lblSepTask4 = new System.Windows.Forms.Label();
            this.lblTask2 = new System.Windows.Forms.Label();
            this.cboTask4 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorTask2 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorTask3 = new System.Windows.Forms.ComboBox();
            this.cboTask3 = new System.Windows.Forms.ComboBox();
            this.lblTask4 = new System.Windows.Forms.Label();
            this.lblSepTask2 = new System.Windows.Forms.Label();
            this.lblSepTask3 = new System.Windows.Forms.Label();
            this.lblTask3 = new System.Windows.Forms.Label();
            this.lblForOutlookTaskItem = new System.Windows.Forms.Label();
            this.GroupBox11 = new System.Windows.Forms.GroupBox();
            this.cboMail1 = new System.Windows.Forms.ComboBox();
            this.lblMail1 = new System.Windows.Forms.Label();
            this.lblSepMail1 = new System.Windows.Forms.Label();
            this.lblMail2 = new System.Windows.Forms.Label();
            this.lblSepMail2 = new System.Windows.Forms.Label();
            this.lblMail3 = new System.Windows.Forms.Label();
            this.cboSeparatorMail = new System.Windows.Forms.ComboBox();
            this.cboMail2 = new System.Windows.Forms.ComboBox();
            this.cboSeparatorMail2 = new System.Windows.Forms.ComboBox();
            this.cboMail3 = new System.Windows.Forms.ComboBox();
            this.lblSepMail3 = new System.Windows.Forms.Label();
            this.lblMail4 = new System.Windows.Forms.Label();
            this.cboSeparatorMail3 = new System.Windows.Forms.ComboBox();
            this.cboMail4 = new System.Windows.Forms.ComboBox();
            this.lblSepMail4 = new System.Windows.Forms.Label();
            this.lblMail5 = new System.Windows.Forms.Label();
            this.cboSeparatorMail4 = new System.Windows.Forms.ComboBox();
            this.cboMail5 = new System.Windows.Forms.ComboBox();
            this.lblForOutlookMailItem = new System.Windows.Forms.Label();
            this.tpExemptedExtensions = new System.Windows.Forms.TabPage();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.chkEmbedExemptedAttachmentsToPdf = new System.Windows.Forms.CheckBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.lblDontProcessFollowingAttachments = new System.Windows.Forms.Label();
            this.txtNewExtension = new System.Windows.Forms.TextBox();
            this.lblEnterDotNote = new System.Windows.Forms.Label();
            this.lbExtensions = new System.Windows.Forms.ListBox();
            this.cmdRemoveExtensions = new System.Windows.Forms.Button();
            this.cmdAddNewExtension = new System.Windows.Forms.Button();
            this.tpWatermark = new System.Windows.Forms.TabPage();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.cboTemplatesWatermark1 = new System.Windows.Forms.ComboBox();
            this.cbRemoveWatermark = new System.Windows.Forms.Button();
            this.il17 = new System.Windows.Forms.ImageList(this.components);
            this.cbNewWatermark = new System.Windows.Forms.Button();
            this.cbEditWatermark = new System.Windows.Forms.Button();
            this.lbTemplatesWatermark = new System.Windows.Forms.ListBox();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.cboTemplatesSecurity1 = new System.Windows.Forms.ComboBox();
            this.cbRemoveSecurity = new System.Windows.Forms.Button();
            this.cbNewSecurity = new System.Windows.Forms.Button();
            this.cbEditSecurity = new System.Windows.Forms.Button();
            this.lbTemplatesSecurity = new System.Windows.Forms.ListBox();
            this.il16 = new System.Windows.Forms.ImageList(this.components);
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.tpAttachments.SuspendLayout();
            this.gbPDFOptimization.SuspendLayout();
            this.gbPageSetup.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.gbHeader.SuspendLayout();
            this.gbPageNumber.SuspendLayout();
            this.tpNaming.SuspendLayout();
            this.GroupBox15.SuspendLayout();
            this.GroupBox14.SuspendLayout();
            this.GroupBox13.SuspendLayout();
            this.GroupBox12.SuspendLayout();
            this.GroupBox11.SuspendLayout();
            this.tpExemptedExtensions.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            this.tpWatermark.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpAttachments);
            this.tabMain.Controls.Add(this.tpNaming);
            this.tabMain.Controls.Add(this.tpExemptedExtensions);
            this.tabMain.Controls.Add(this.tpWatermark);
            this.tabMain.Controls.Add(this.tpSecurity);
            this.tabMain.ImageList = this.il16;
            this.tabMain.Location = new System.Drawing.Point(5, 6);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(822, 471);
            this.tabMain.TabIndex = 0;
            // 
            // tpAttachments
            // 
            this.tpAttachments.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpAttachments.Controls.Add(this.gbPDFOptimization);
            this.tpAttachments.Controls.Add(this.gbPageSetup);
            this.tpAttachments.Controls.Add(this.GroupBox4);
            this.tpAttachments.Controls.Add(this.gbHeader);
            this.tpAttachments.ImageKey = "attachments";
            this.tpAttachments.Location = new System.Drawing.Point(4, 23);
            this.tpAttachments.Name = "tpAttachments";
            this.tpAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tpAttachments.Size = new System.Drawing.Size(814, 444);
            this.tpAttachments.TabIndex = 0;
            this.tpAttachments.Text = "Attachments to PDF";
            // 
            // gbPDFOptimization
            // 
            this.gbPDFOptimization.Controls.Add(this.Label1);
            this.gbPDFOptimization.Controls.Add(this.lblSmallerSize);
            this.gbPDFOptimization.Controls.Add(this.lblLargerSize);
            this.gbPDFOptimization.Controls.Add(this.optionPDFOptimizationSize);
            this.gbPDFOptimization.Controls.Add(this.optionPDFOptimizationQuality);
            this.gbPDFOptimization.Location = new System.Drawing.Point(400, 272);
            this.gbPDFOptimization.Name = "gbPDFOptimization";
            this.gbPDFOptimization.Size = new System.Drawing.Size(403, 129);
            this.gbPDFOptimization.TabIndex = 3;
            this.gbPDFOptimization.TabStop = false;
            this.gbPDFOptimization.Text = "PDF Optimization";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(6, 1);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(391, 15);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "PDF Optimization";
            // 
            // lblSmallerSize
            // 
            this.lblSmallerSize.AutoSize = true;
            this.lblSmallerSize.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmallerSize.Location = new System.Drawing.Point(33, 100);
            this.lblSmallerSize.Name = "lblSmallerSize";
            this.lblSmallerSize.Size = new System.Drawing.Size(80, 13);
            this.lblSmallerSize.TabIndex = 4;
            this.lblSmallerSize.Text = "Smaller file Size";
            // 
            // lblLargerSize
            // 
            this.lblLargerSize.AutoSize = true;
            this.lblLargerSize.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLargerSize.Location = new System.Drawing.Point(30, 54);
            this.lblLargerSize.Name = "lblLargerSize";
            this.lblLargerSize.Size = new System.Drawing.Size(72, 13);
            this.lblLargerSize.TabIndex = 2;
            this.lblLargerSize.Text = "Large file size";
            // 
            // optionPDFOptimizationSize
            // 
            this.optionPDFOptimizationSize.AutoSize = true;
            this.optionPDFOptimizationSize.Location = new System.Drawing.Point(13, 80);
            this.optionPDFOptimizationSize.Name = "optionPDFOptimizationSize";
            this.optionPDFOptimizationSize.Size = new System.Drawing.Size(133, 17);
            this.optionPDFOptimizationSize.TabIndex = 3;
            this.optionPDFOptimizationSize.TabStop = true;
            this.optionPDFOptimizationSize.Text = "Optimize for Publishing";
            this.optionPDFOptimizationSize.UseVisualStyleBackColor = true;
            // 
            // optionPDFOptimizationQuality
            // 
            this.optionPDFOptimizationQuality.AutoSize = true;
            this.optionPDFOptimizationQuality.Location = new System.Drawing.Point(13, 34);
            this.optionPDFOptimizationQuality.Name = "optionPDFOptimizationQuality";
            this.optionPDFOptimizationQuality.Size = new System.Drawing.Size(120, 17);
            this.optionPDFOptimizationQuality.TabIndex = 1;
            this.optionPDFOptimizationQuality.TabStop = true;
            this.optionPDFOptimizationQuality.Text = "Optimize for Quality";
            this.optionPDFOptimizationQuality.UseVisualStyleBackColor = true;
            // 
            // gbPageSetup
            // 
            this.gbPageSetup.Controls.Add(this.Label21);
            this.gbPageSetup.Controls.Add(this.lblOrientation);
            this.gbPageSetup.Controls.Add(this.optOrientationLandscape);
            this.gbPageSetup.Controls.Add(this.optOrientationPortrait);
            this.gbPageSetup.Controls.Add(this.cboPaperSize);
            this.gbPageSetup.Controls.Add(this.lblPaperSize);
            this.gbPageSetup.Location = new System.Drawing.Point(400, 6);
            this.gbPageSetup.Name = "gbPageSetup";
            this.gbPageSetup.Size = new System.Drawing.Size(403, 76);
            this.gbPageSetup.TabIndex = 1;
            this.gbPageSetup.TabStop = false;
            this.gbPageSetup.Text = "Page Setup";
            // 
            // Label21
            // 
            this.Label21.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label21.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label21.Location = new System.Drawing.Point(6, 2);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(391, 15);
            this.Label21.TabIndex = 0;
            this.Label21.Text = "Page Setup";
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.Location = new System.Drawing.Point(11, 51);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(61, 13);
            this.lblOrientation.TabIndex = 3;
            this.lblOrientation.Text = "Orientation";
            // 
            // optOrientationLandscape
            // 
            this.optOrientationLandscape.AutoSize = true;
            this.optOrientationLandscape.Location = new System.Drawing.Point(236, 51);
            this.optOrientationLandscape.Name = "optOrientationLandscape";
            this.optOrientationLandscape.Size = new System.Drawing.Size(76, 17);
            this.optOrientationLandscape.TabIndex = 5;
            this.optOrientationLandscape.TabStop = true;
            this.optOrientationLandscape.Text = "Landscape";
            this.optOrientationLandscape.UseVisualStyleBackColor = true;
            // 
            // optOrientationPortrait
            // 
            this.optOrientationPortrait.AutoSize = true;
            this.optOrientationPortrait.Location = new System.Drawing.Point(117, 51);
            this.optOrientationPortrait.Name = "optOrientationPortrait";
            this.optOrientationPortrait.Size = new System.Drawing.Size(61, 17);
            this.optOrientationPortrait.TabIndex = 4;
            this.optOrientationPortrait.TabStop = true;
            this.optOrientationPortrait.Text = "Portrait";
            this.optOrientationPortrait.UseVisualStyleBackColor = true;
            // 
            // cboPaperSize
            // 
            this.cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperSize.FormattingEnabled = true;
            this.cboPaperSize.Location = new System.Drawing.Point(116, 20);
            this.cboPaperSize.Name = "cboPaperSize";
            this.cboPaperSize.Size = new System.Drawing.Size(263, 21);
            this.cboPaperSize.TabIndex = 2;
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(11, 20);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(57, 13);
            this.lblPaperSize.TabIndex = 1;
            this.lblPaperSize.Text = "Paper Size";
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.Label4);
            this.GroupBox4.Controls.Add(this.chkOutputSubFolderEmailToo);
            this.GroupBox4.Controls.Add(this.chkEmbedPasswordProtectedPdfs);
            this.GroupBox4.Controls.Add(this.chkIncludeMarkup);
            this.GroupBox4.Controls.Add(this.chkEmbedAttachmentsInOriginalFormat);
            this.GroupBox4.Controls.Add(this.chkAddEmailBodyToIndividualPDFAttachment);
            this.GroupBox4.Controls.Add(this.chkAddBookmark);
            this.GroupBox4.Controls.Add(this.chkPDFACompliant);
            this.GroupBox4.Controls.Add(this.chkDiscardEmailAddresses);
            this.GroupBox4.Controls.Add(this.chkUseOriginalImageSize);
            this.GroupBox4.Controls.Add(this.chkIgnorePassword);
            this.GroupBox4.Controls.Add(this.chkOutputSubFolder);
            this.GroupBox4.Controls.Add(this.chkExcludeZIP);
            this.GroupBox4.Controls.Add(this.chkDiscardMessageHeaders);
            this.GroupBox4.Controls.Add(this.chkIgnoreStylesInAttachment);
            this.GroupBox4.Controls.Add(this.chkPDFGrayscale);
            this.GroupBox4.Controls.Add(this.chkExcludeMSG);
            this.GroupBox4.Controls.Add(this.chkEmailAtEnd);
            this.GroupBox4.Controls.Add(this.chkExcludeEML);
            this.GroupBox4.Location = new System.Drawing.Point(9, 4);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(379, 434);
            this.GroupBox4.TabIndex = 0;
            this.GroupBox4.TabStop = false;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label4.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.Location = new System.Drawing.Point(6, -1);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(367, 15);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Output Options";
            // 
            // chkOutputSubFolderEmailToo
            // 
            this.chkOutputSubFolderEmailToo.AutoSize = true;
            this.chkOutputSubFolderEmailToo.Location = new System.Drawing.Point(33, 38);
            this.chkOutputSubFolderEmailToo.Name = "chkOutputSubFolderEmailToo";
            this.chkOutputSubFolderEmailToo.Size = new System.Drawing.Size(189, 17);
            this.chkOutputSubFolderEmailToo.TabIndex = 2;
            this.chkOutputSubFolderEmailToo.Text = "Place PDF file of email in subfolder";
            this.chkOutputSubFolderEmailToo.UseVisualStyleBackColor = true;
            // 
            // chkEmbedPasswordProtectedPdfs
            // 
            this.chkEmbedPasswordProtectedPdfs.AutoSize = true;
            this.chkEmbedPasswordProtectedPdfs.Location = new System.Drawing.Point(13, 404);
            this.chkEmbedPasswordProtectedPdfs.Name = "chkEmbedPasswordProtectedPdfs";
            this.chkEmbedPasswordProtectedPdfs.Size = new System.Drawing.Size(318, 17);
            this.chkEmbedPasswordProtectedPdfs.TabIndex = 18;
            this.chkEmbedPasswordProtectedPdfs.Text = "When Merging, embed password protected PDF attachments";
            this.chkEmbedPasswordProtectedPdfs.UseVisualStyleBackColor = true;
            // 
            // chkIncludeMarkup
            // 
            this.chkIncludeMarkup.AutoSize = true;
            this.chkIncludeMarkup.Location = new System.Drawing.Point(13, 245);
            this.chkIncludeMarkup.Name = "chkIncludeMarkup";
            this.chkIncludeMarkup.Size = new System.Drawing.Size(282, 17);
            this.chkIncludeMarkup.TabIndex = 11;
            this.chkIncludeMarkup.Text = "Export the Office documents with markup (if present)";
            this.chkIncludeMarkup.UseVisualStyleBackColor = true;
            // 
            // chkEmbedAttachmentsInOriginalFormat
            // 
            this.chkEmbedAttachmentsInOriginalFormat.AutoSize = true;
            this.chkEmbedAttachmentsInOriginalFormat.Location = new System.Drawing.Point(13, 360);
            this.chkEmbedAttachmentsInOriginalFormat.Name = "chkEmbedAttachmentsInOriginalFormat";
            this.chkEmbedAttachmentsInOriginalFormat.Size = new System.Drawing.Size(329, 17);
            this.chkEmbedAttachmentsInOriginalFormat.TabIndex = 16;
            this.chkEmbedAttachmentsInOriginalFormat.Text = "Embed Unsupported attachments in their original format to PDF";
            this.chkEmbedAttachmentsInOriginalFormat.UseVisualStyleBackColor = true;
            // 
            // chkAddEmailBodyToIndividualPDFAttachment
            // 
            this.chkAddEmailBodyToIndividualPDFAttachment.AutoSize = true;
            this.chkAddEmailBodyToIndividualPDFAttachment.Location = new System.Drawing.Point(13, 222);
            this.chkAddEmailBodyToIndividualPDFAttachment.Name = "chkAddEmailBodyToIndividualPDFAttachment";
            this.chkAddEmailBodyToIndividualPDFAttachment.Size = new System.Drawing.Size(281, 17);
            this.chkAddEmailBodyToIndividualPDFAttachment.TabIndex = 10;
            this.chkAddEmailBodyToIndividualPDFAttachment.Text = "Add Email message body to each PDF Attachment file";
            this.chkAddEmailBodyToIndividualPDFAttachment.UseVisualStyleBackColor = true;
            // 
            // chkAddBookmark
            // 
            this.chkAddBookmark.AutoSize = true;
            this.chkAddBookmark.Location = new System.Drawing.Point(13, 176);
            this.chkAddBookmark.Name = "chkAddBookmark";
            this.chkAddBookmark.Size = new System.Drawing.Size(198, 17);
            this.chkAddBookmark.TabIndex = 8;
            this.chkAddBookmark.Text = "Add Bookmarks && Table of Contents";
            this.chkAddBookmark.UseVisualStyleBackColor = true;
            // 
            // chkPDFACompliant
            // 
            this.chkPDFACompliant.AutoSize = true;
            this.chkPDFACompliant.Location = new System.Drawing.Point(13, 268);
            this.chkPDFACompliant.Name = "chkPDFACompliant";
            this.chkPDFACompliant.Size = new System.Drawing.Size(106, 17);
            this.chkPDFACompliant.TabIndex = 12;
            this.chkPDFACompliant.Text = "PDF/A Compliant";
            this.chkPDFACompliant.UseVisualStyleBackColor = true;
            // 
            // chkDiscardEmailAddresses
            // 
            this.chkDiscardEmailAddresses.AutoSize = true;
            this.chkDiscardEmailAddresses.Location = new System.Drawing.Point(13, 337);
            this.chkDiscardEmailAddresses.Name = "chkDiscardEmailAddresses";
            this.chkDiscardEmailAddresses.Size = new System.Drawing.Size(272, 17);
            this.chkDiscardEmailAddresses.TabIndex = 15;
            this.chkDiscardEmailAddresses.Text = "Discard Email Addresses in message headers in PDF";
            this.chkDiscardEmailAddresses.UseVisualStyleBackColor = true;
            // 
            // chkUseOriginalImageSize
            // 
            this.chkUseOriginalImageSize.Location = new System.Drawing.Point(13, 199);
            this.chkUseOriginalImageSize.Name = "chkUseOriginalImageSize";
            this.chkUseOriginalImageSize.Size = new System.Drawing.Size(295, 17);
            this.chkUseOriginalImageSize.TabIndex = 9;
            this.chkUseOriginalImageSize.Text = "Use Original Size for Images";
            this.chkUseOriginalImageSize.UseVisualStyleBackColor = true;
            // 
            // chkIgnorePassword
            // 
            this.chkIgnorePassword.Location = new System.Drawing.Point(13, 382);
            this.chkIgnorePassword.Name = "chkIgnorePassword";
            this.chkIgnorePassword.Size = new System.Drawing.Size(351, 17);
            this.chkIgnorePassword.TabIndex = 17;
            this.chkIgnorePassword.Text = "When Merging, ignore password protected PDF attachments";
            this.chkIgnorePassword.UseVisualStyleBackColor = true;
            // 
            // chkOutputSubFolder
            // 
            this.chkOutputSubFolder.AutoSize = true;
            this.chkOutputSubFolder.Location = new System.Drawing.Point(13, 20);
            this.chkOutputSubFolder.Name = "chkOutputSubFolder";
            this.chkOutputSubFolder.Size = new System.Drawing.Size(193, 17);
            this.chkOutputSubFolder.TabIndex = 1;
            this.chkOutputSubFolder.Text = "Output attachments to a subfolder";
            this.chkOutputSubFolder.UseVisualStyleBackColor = true;
            // 
            // chkExcludeZIP
            // 
            this.chkExcludeZIP.AutoSize = true;
            this.chkExcludeZIP.Location = new System.Drawing.Point(13, 61);
            this.chkExcludeZIP.Name = "chkExcludeZIP";
            this.chkExcludeZIP.Size = new System.Drawing.Size(161, 17);
            this.chkExcludeZIP.TabIndex = 3;
            this.chkExcludeZIP.Text = "Exclude Compressed Zip File";
            this.chkExcludeZIP.UseVisualStyleBackColor = true;
            // 
            // chkDiscardMessageHeaders
            // 
            this.chkDiscardMessageHeaders.AutoSize = true;
            this.chkDiscardMessageHeaders.Location = new System.Drawing.Point(13, 314);
            this.chkDiscardMessageHeaders.Name = "chkDiscardMessageHeaders";
            this.chkDiscardMessageHeaders.Size = new System.Drawing.Size(208, 17);
            this.chkDiscardMessageHeaders.TabIndex = 14;
            this.chkDiscardMessageHeaders.Text = "Discard Email message headers in PDF";
            this.chkDiscardMessageHeaders.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreStylesInAttachment
            // 
            this.chkIgnoreStylesInAttachment.AutoSize = true;
            this.chkIgnoreStylesInAttachment.Location = new System.Drawing.Point(13, 130);
            this.chkIgnoreStylesInAttachment.Name = "chkIgnoreStylesInAttachment";
            this.chkIgnoreStylesInAttachment.Size = new System.Drawing.Size(193, 17);
            this.chkIgnoreStylesInAttachment.TabIndex = 6;
            this.chkIgnoreStylesInAttachment.Text = "Ignore Styles in HTML attachments";
            this.chkIgnoreStylesInAttachment.UseVisualStyleBackColor = true;
            // 
            // chkPDFGrayscale
            // 
            this.chkPDFGrayscale.AutoSize = true;
            this.chkPDFGrayscale.Location = new System.Drawing.Point(13, 291);
            this.chkPDFGrayscale.Name = "chkPDFGrayscale";
            this.chkPDFGrayscale.Size = new System.Drawing.Size(174, 17);
            this.chkPDFGrayscale.TabIndex = 13;
            this.chkPDFGrayscale.Text = "Render PDF to Grayscale Color";
            this.chkPDFGrayscale.UseVisualStyleBackColor = true;
            // 
            // chkExcludeMSG
            // 
            this.chkExcludeMSG.AutoSize = true;
            this.chkExcludeMSG.Location = new System.Drawing.Point(13, 107);
            this.chkExcludeMSG.Name = "chkExcludeMSG";
            this.chkExcludeMSG.Size = new System.Drawing.Size(133, 17);
            this.chkExcludeMSG.TabIndex = 5;
            this.chkExcludeMSG.Text = "Exclude Email MSG File";
            this.chkExcludeMSG.UseVisualStyleBackColor = true;
            // 
            // chkEmailAtEnd
            // 
            this.chkEmailAtEnd.AutoSize = true;
            this.chkEmailAtEnd.Location = new System.Drawing.Point(13, 153);
            this.chkEmailAtEnd.Name = "chkEmailAtEnd";
            this.chkEmailAtEnd.Size = new System.Drawing.Size(141, 17);
            this.chkEmailAtEnd.TabIndex = 7;
            this.chkEmailAtEnd.Text = "Put the email at the end";
            this.chkEmailAtEnd.UseVisualStyleBackColor = true;
            // 
            // chkExcludeEML
            // 
            this.chkExcludeEML.AutoSize = true;
            this.chkExcludeEML.Location = new System.Drawing.Point(13, 84);
            this.chkExcludeEML.Name = "chkExcludeEML";
            this.chkExcludeEML.Size = new System.Drawing.Size(131, 17);
            this.chkExcludeEML.TabIndex = 4;
            this.chkExcludeEML.Text = "Exclude Email EML File";
            this.chkExcludeEML.UseVisualStyleBackColor = true;
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.Label20);
            this.gbHeader.Controls.Add(this.tbFooterCaption);
            this.gbHeader.Controls.Add(this.chkAddFooterCaption);
            this.gbHeader.Controls.Add(this.chkAddPageNumber);
            this.gbHeader.Controls.Add(this.gbPageNumber);
            this.gbHeader.Location = new System.Drawing.Point(400, 97);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(403, 160);
            this.gbHeader.TabIndex = 2;
            this.gbHeader.TabStop = false;
            this.gbHeader.Text = "Add PDF Header and Footer information";
            // 
            // Label20
            // 
            this.Label20.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label20.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(6, -1);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(391, 15);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Add PDF Header and Footer information";
            // 
            // tbFooterCaption
            // 
            this.tbFooterCaption.Location = new System.Drawing.Point(19, 132);
            this.tbFooterCaption.Name = "tbFooterCaption";
            this.tbFooterCaption.Size = new System.Drawing.Size(326, 21);
            this.tbFooterCaption.TabIndex = 4;
            // 
            // chkAddFooterCaption
            // 
            this.chkAddFooterCaption.AutoSize = true;
            this.chkAddFooterCaption.Location = new System.Drawing.Point(6, 113);
            this.chkAddFooterCaption.Name = "chkAddFooterCaption";
            this.chkAddFooterCaption.Size = new System.Drawing.Size(120, 17);
            this.chkAddFooterCaption.TabIndex = 3;
            this.chkAddFooterCaption.Text = "Add Footer Caption";
            this.chkAddFooterCaption.UseVisualStyleBackColor = true;
            // 
            // chkAddPageNumber
            // 
            this.chkAddPageNumber.AutoSize = true;
            this.chkAddPageNumber.Location = new System.Drawing.Point(6, 20);
            this.chkAddPageNumber.Name = "chkAddPageNumber";
            this.chkAddPageNumber.Size = new System.Drawing.Size(112, 17);
            this.chkAddPageNumber.TabIndex = 1;
            this.chkAddPageNumber.Text = "Add Page Number";
            this.chkAddPageNumber.UseVisualStyleBackColor = true;
            // 
            // gbPageNumber
            // 
            this.gbPageNumber.Controls.Add(this.optLeft);
            this.gbPageNumber.Controls.Add(this.optRight);
            this.gbPageNumber.Controls.Add(this.optBottom);
            this.gbPageNumber.Controls.Add(this.optTop);
            this.gbPageNumber.Location = new System.Drawing.Point(25, 32);
            this.gbPageNumber.Name = "gbPageNumber";
            this.gbPageNumber.Size = new System.Drawing.Size(320, 55);
            this.gbPageNumber.TabIndex = 2;
            this.gbPageNumber.TabStop = false;
            // 
            // optLeft
            // 
            this.optLeft.AutoSize = true;
            this.optLeft.Location = new System.Drawing.Point(6, 21);
            this.optLeft.Name = "optLeft";
            this.optLeft.Size = new System.Drawing.Size(44, 17);
            this.optLeft.TabIndex = 1;
            this.optLeft.TabStop = true;
            this.optLeft.Text = "Left";
            this.optLeft.UseVisualStyleBackColor = true;
            // 
            // optRight
            // 
            this.optRight.AutoSize = true;
            this.optRight.Location = new System.Drawing.Point(264, 21);
            this.optRight.Name = "optRight";
            this.optRight.Size = new System.Drawing.Size(50, 17);
            this.optRight.TabIndex = 2;
            this.optRight.TabStop = true;
            this.optRight.Text = "Right";
            this.optRight.UseVisualStyleBackColor = true;
            // 
            // optBottom
            // 
            this.optBottom.AutoSize = true;
            this.optBottom.Location = new System.Drawing.Point(142, 33);
            this.optBottom.Name = "optBottom";
            this.optBottom.Size = new System.Drawing.Size(59, 17);
            this.optBottom.TabIndex = 3;
            this.optBottom.TabStop = true;
            this.optBottom.Text = "Bottom";
            this.optBottom.UseVisualStyleBackColor = true;
            // 
            // optTop
            // 
            this.optTop.AutoSize = true;
            this.optTop.Location = new System.Drawing.Point(142, 10);
            this.optTop.Name = "optTop";
            this.optTop.Size = new System.Drawing.Size(43, 17);
            this.optTop.TabIndex = 0;
            this.optTop.TabStop = true;
            this.optTop.Text = "Top";
            this.optTop.UseVisualStyleBackColor = true;
            // 
            // tpNaming
            // 
            this.tpNaming.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpNaming.Controls.Add(this.GroupBox15);
            this.tpNaming.Controls.Add(this.GroupBox14);
            this.tpNaming.Controls.Add(this.GroupBox13);
            this.tpNaming.Controls.Add(this.GroupBox12);
            this.tpNaming.Controls.Add(this.GroupBox11);
            this.tpNaming.ImageKey = "naming";
            this.tpNaming.Location = new System.Drawing.Point(4, 23);
            this.tpNaming.Name = "tpNaming";
            this.tpNaming.Size = new System.Drawing.Size(814, 444);
            this.tpNaming.TabIndex = 2;
            this.tpNaming.Text = "Naming && Automation";
            // 
            // GroupBox15
            // 
            this.GroupBox15.Controls.Add(this.lblDateFormatToUse);
            this.GroupBox15.Controls.Add(this.cboDateFormat);
            this.GroupBox15.Location = new System.Drawing.Point(282, 286);
            this.GroupBox15.Name = "GroupBox15";
            this.GroupBox15.Size = new System.Drawing.Size(520, 49);
            this.GroupBox15.TabIndex = 4;
            this.GroupBox15.TabStop = false;
            this.GroupBox15.Text = "Date Format to use on output file";
            // 
            // lblDateFormatToUse
            // 
            this.lblDateFormatToUse.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblDateFormatToUse.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFormatToUse.Location = new System.Drawing.Point(6, -1);
            this.lblDateFormatToUse.Name = "lblDateFormatToUse";
            this.lblDateFormatToUse.Size = new System.Drawing.Size(508, 15);
            this.lblDateFormatToUse.TabIndex = 0;
            this.lblDateFormatToUse.Text = "Date Format to use on output file";
            // 
            // cboDateFormat
            // 
            this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormat.FormattingEnabled = true;
            this.cboDateFormat.Location = new System.Drawing.Point(9, 20);
            this.cboDateFormat.Name = "cboDateFormat";
            this.cboDateFormat.Size = new System.Drawing.Size(290, 21);
            this.cboDateFormat.TabIndex = 1;
            // 
            // GroupBox14
            // 
            this.GroupBox14.Controls.Add(this.cboAttachment1);
            this.GroupBox14.Controls.Add(this.Label5);
            this.GroupBox14.Controls.Add(this.cboSeparatorAttachment);
            this.GroupBox14.Controls.Add(this.cboAttachment2);
            this.GroupBox14.Controls.Add(this.Label2);
            this.GroupBox14.Controls.Add(this.Label7);
            this.GroupBox14.Controls.Add(this.Label6);
            this.GroupBox14.Controls.Add(this.Label3);
            this.GroupBox14.Controls.Add(this.cboSeparatorAttachment2);
            this.GroupBox14.Controls.Add(this.tbAttachmentName);
            this.GroupBox14.Location = new System.Drawing.Point(14, 286);
            this.GroupBox14.Name = "GroupBox14";
            this.GroupBox14.Size = new System.Drawing.Size(254, 152);
            this.GroupBox14.TabIndex = 3;
            this.GroupBox14.TabStop = false;
            this.GroupBox14.Text = "For Attachment Output";
            // 
            // cboAttachment1
            // 
            this.cboAttachment1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAttachment1.FormattingEnabled = true;
            this.cboAttachment1.Location = new System.Drawing.Point(88, 20);
            this.cboAttachment1.Name = "cboAttachment1";
            this.cboAttachment1.Size = new System.Drawing.Size(151, 21);
            this.cboAttachment1.TabIndex = 2;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(19, 46);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(55, 13);
            this.Label5.TabIndex = 3;
            this.Label5.Text = "Separator";
            // 
            // cboSeparatorAttachment
            // 
            this.cboSeparatorAttachment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorAttachment.FormattingEnabled = true;
            this.cboSeparatorAttachment.Location = new System.Drawing.Point(88, 45);
            this.cboSeparatorAttachment.Name = "cboSeparatorAttachment";
            this.cboSeparatorAttachment.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorAttachment.TabIndex = 4;
            // 
            // cboAttachment2
            // 
            this.cboAttachment2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAttachment2.FormattingEnabled = true;
            this.cboAttachment2.Location = new System.Drawing.Point(88, 70);
            this.cboAttachment2.Name = "cboAttachment2";
            this.cboAttachment2.Size = new System.Drawing.Size(151, 21);
            this.cboAttachment2.TabIndex = 6;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(6, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(242, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "For Attachment Output";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(6, 74);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(56, 13);
            this.Label7.TabIndex = 5;
            this.Label7.Text = "2nd prefix";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(19, 104);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(55, 13);
            this.Label6.TabIndex = 8;
            this.Label6.Text = "Separator";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 20);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(53, 13);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "1st prefix";
            // 
            // cboSeparatorAttachment2
            // 
            this.cboSeparatorAttachment2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorAttachment2.FormattingEnabled = true;
            this.cboSeparatorAttachment2.Location = new System.Drawing.Point(88, 95);
            this.cboSeparatorAttachment2.Name = "cboSeparatorAttachment2";
            this.cboSeparatorAttachment2.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorAttachment2.TabIndex = 7;
            // 
            // tbAttachmentName
            // 
            this.tbAttachmentName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tbAttachmentName.Enabled = false;
            this.tbAttachmentName.Location = new System.Drawing.Point(88, 122);
            this.tbAttachmentName.Name = "tbAttachmentName";
            this.tbAttachmentName.Size = new System.Drawing.Size(151, 21);
            this.tbAttachmentName.TabIndex = 9;
            this.tbAttachmentName.Text = "Attachment Name";
            // 
            // GroupBox13
            // 
            this.GroupBox13.Controls.Add(this.cboAppointment1);
            this.GroupBox13.Controls.Add(this.lblAppointment1);
            this.GroupBox13.Controls.Add(this.lblSepAppointment1);
            this.GroupBox13.Controls.Add(this.cboAppointment5);
            this.GroupBox13.Controls.Add(this.lblAppointment2);
            this.GroupBox13.Controls.Add(this.cboSeparatorAppointment4);
            this.GroupBox13.Controls.Add(this.lblSepAppointment2);
            this.GroupBox13.Controls.Add(this.lblAppointment5);
            this.GroupBox13.Controls.Add(this.lblAppointment3);
            this.GroupBox13.Controls.Add(this.lblSepAppointment4);
            this.GroupBox13.Controls.Add(this.cboSeparatorAppointment);
            this.GroupBox13.Controls.Add(this.cboAppointment4);
            this.GroupBox13.Controls.Add(this.cboAppointment2);
            this.GroupBox13.Controls.Add(this.cboSeparatorAppointment3);
            this.GroupBox13.Controls.Add(this.cboSeparatorAppointment2);
            this.GroupBox13.Controls.Add(this.lblAppointment4);
            this.GroupBox13.Controls.Add(this.cboAppointment3);
            this.GroupBox13.Controls.Add(this.lblSepAppointment3);
            this.GroupBox13.Controls.Add(this.lblForOutlookAppointmentItem);
            this.GroupBox13.Location = new System.Drawing.Point(548, 10);
            this.GroupBox13.Name = "GroupBox13";
            this.GroupBox13.Size = new System.Drawing.Size(254, 270);
            this.GroupBox13.TabIndex = 2;
            this.GroupBox13.TabStop = false;
            this.GroupBox13.Text = "For Outlook Appointment Item";
            // 
            // cboAppointment1
            // 
            this.cboAppointment1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAppointment1.FormattingEnabled = true;
            this.cboAppointment1.Location = new System.Drawing.Point(87, 24);
            this.cboAppointment1.Name = "cboAppointment1";
            this.cboAppointment1.Size = new System.Drawing.Size(151, 21);
            this.cboAppointment1.TabIndex = 2;
            // 
            // lblAppointment1
            // 
            this.lblAppointment1.AutoSize = true;
            this.lblAppointment1.Location = new System.Drawing.Point(13, 23);
            this.lblAppointment1.Name = "lblAppointment1";
            this.lblAppointment1.Size = new System.Drawing.Size(45, 13);
            this.lblAppointment1.TabIndex = 1;
            this.lblAppointment1.Text = "1st part";
            // 
            // lblSepAppointment1
            // 
            this.lblSepAppointment1.AutoSize = true;
            this.lblSepAppointment1.Location = new System.Drawing.Point(26, 55);
            this.lblSepAppointment1.Name = "lblSepAppointment1";
            this.lblSepAppointment1.Size = new System.Drawing.Size(55, 13);
            this.lblSepAppointment1.TabIndex = 3;
            this.lblSepAppointment1.Text = "Separator";
            // 
            // cboAppointment5
            // 
            this.cboAppointment5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAppointment5.FormattingEnabled = true;
            this.cboAppointment5.Location = new System.Drawing.Point(87, 241);
            this.cboAppointment5.Name = "cboAppointment5";
            this.cboAppointment5.Size = new System.Drawing.Size(151, 21);
            this.cboAppointment5.TabIndex = 18;
            // 
            // lblAppointment2
            // 
            this.lblAppointment2.AutoSize = true;
            this.lblAppointment2.Location = new System.Drawing.Point(10, 83);
            this.lblAppointment2.Name = "lblAppointment2";
            this.lblAppointment2.Size = new System.Drawing.Size(48, 13);
            this.lblAppointment2.TabIndex = 5;
            this.lblAppointment2.Text = "2nd part";
            // 
            // cboSeparatorAppointment4
            // 
            this.cboSeparatorAppointment4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorAppointment4.FormattingEnabled = true;
            this.cboSeparatorAppointment4.Location = new System.Drawing.Point(87, 214);
            this.cboSeparatorAppointment4.Name = "cboSeparatorAppointment4";
            this.cboSeparatorAppointment4.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorAppointment4.TabIndex = 16;
            // 
            // lblSepAppointment2
            // 
            this.lblSepAppointment2.AutoSize = true;
            this.lblSepAppointment2.Location = new System.Drawing.Point(26, 107);
            this.lblSepAppointment2.Name = "lblSepAppointment2";
            this.lblSepAppointment2.Size = new System.Drawing.Size(55, 13);
            this.lblSepAppointment2.TabIndex = 7;
            this.lblSepAppointment2.Text = "Separator";
            // 
            // lblAppointment5
            // 
            this.lblAppointment5.AutoSize = true;
            this.lblAppointment5.Location = new System.Drawing.Point(10, 240);
            this.lblAppointment5.Name = "lblAppointment5";
            this.lblAppointment5.Size = new System.Drawing.Size(46, 13);
            this.lblAppointment5.TabIndex = 17;
            this.lblAppointment5.Text = "5th part";
            // 
            // lblAppointment3
            // 
            this.lblAppointment3.AutoSize = true;
            this.lblAppointment3.Location = new System.Drawing.Point(10, 134);
            this.lblAppointment3.Name = "lblAppointment3";
            this.lblAppointment3.Size = new System.Drawing.Size(46, 13);
            this.lblAppointment3.TabIndex = 9;
            this.lblAppointment3.Text = "3rd part";
            // 
            // lblSepAppointment4
            // 
            this.lblSepAppointment4.AutoSize = true;
            this.lblSepAppointment4.Location = new System.Drawing.Point(26, 213);
            this.lblSepAppointment4.Name = "lblSepAppointment4";
            this.lblSepAppointment4.Size = new System.Drawing.Size(55, 13);
            this.lblSepAppointment4.TabIndex = 15;
            this.lblSepAppointment4.Text = "Separator";
            // 
            // cboSeparatorAppointment
            // 
            this.cboSeparatorAppointment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorAppointment.FormattingEnabled = true;
            this.cboSeparatorAppointment.Location = new System.Drawing.Point(87, 51);
            this.cboSeparatorAppointment.Name = "cboSeparatorAppointment";
            this.cboSeparatorAppointment.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorAppointment.TabIndex = 4;
            // 
            // cboAppointment4
            // 
            this.cboAppointment4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAppointment4.FormattingEnabled = true;
            this.cboAppointment4.Location = new System.Drawing.Point(87, 187);
            this.cboAppointment4.Name = "cboAppointment4";
            this.cboAppointment4.Size = new System.Drawing.Size(151, 21);
            this.cboAppointment4.TabIndex = 14;
            // 
            // cboAppointment2
            // 
            this.cboAppointment2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAppointment2.FormattingEnabled = true;
            this.cboAppointment2.Location = new System.Drawing.Point(87, 79);
            this.cboAppointment2.Name = "cboAppointment2";
            this.cboAppointment2.Size = new System.Drawing.Size(151, 21);
            this.cboAppointment2.TabIndex = 6;
            // 
            // cboSeparatorAppointment3
            // 
            this.cboSeparatorAppointment3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorAppointment3.FormattingEnabled = true;
            this.cboSeparatorAppointment3.Location = new System.Drawing.Point(87, 160);
            this.cboSeparatorAppointment3.Name = "cboSeparatorAppointment3";
            this.cboSeparatorAppointment3.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorAppointment3.TabIndex = 12;
            // 
            // cboSeparatorAppointment2
            // 
            this.cboSeparatorAppointment2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorAppointment2.FormattingEnabled = true;
            this.cboSeparatorAppointment2.Location = new System.Drawing.Point(87, 106);
            this.cboSeparatorAppointment2.Name = "cboSeparatorAppointment2";
            this.cboSeparatorAppointment2.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorAppointment2.TabIndex = 8;
            // 
            // lblAppointment4
            // 
            this.lblAppointment4.AutoSize = true;
            this.lblAppointment4.Location = new System.Drawing.Point(10, 186);
            this.lblAppointment4.Name = "lblAppointment4";
            this.lblAppointment4.Size = new System.Drawing.Size(46, 13);
            this.lblAppointment4.TabIndex = 13;
            this.lblAppointment4.Text = "4th part";
            // 
            // cboAppointment3
            // 
            this.cboAppointment3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAppointment3.FormattingEnabled = true;
            this.cboAppointment3.Location = new System.Drawing.Point(87, 133);
            this.cboAppointment3.Name = "cboAppointment3";
            this.cboAppointment3.Size = new System.Drawing.Size(151, 21);
            this.cboAppointment3.TabIndex = 10;
            // 
            // lblSepAppointment3
            // 
            this.lblSepAppointment3.AutoSize = true;
            this.lblSepAppointment3.Location = new System.Drawing.Point(26, 159);
            this.lblSepAppointment3.Name = "lblSepAppointment3";
            this.lblSepAppointment3.Size = new System.Drawing.Size(55, 13);
            this.lblSepAppointment3.TabIndex = 11;
            this.lblSepAppointment3.Text = "Separator";
            // 
            // lblForOutlookAppointmentItem
            // 
            this.lblForOutlookAppointmentItem.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblForOutlookAppointmentItem.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForOutlookAppointmentItem.Location = new System.Drawing.Point(6, 2);
            this.lblForOutlookAppointmentItem.Name = "lblForOutlookAppointmentItem";
            this.lblForOutlookAppointmentItem.Size = new System.Drawing.Size(242, 15);
            this.lblForOutlookAppointmentItem.TabIndex = 0;
            this.lblForOutlookAppointmentItem.Text = "For Outlook Appointment Item";
            // 
            // GroupBox12
            // 
            this.GroupBox12.Controls.Add(this.cboTask1);
            this.GroupBox12.Controls.Add(this.cboSeparatorTask);
            this.GroupBox12.Controls.Add(this.cboTask5);
            this.GroupBox12.Controls.Add(this.cboTask2);
            this.GroupBox12.Controls.Add(this.cboSeparatorTask4);
            this.GroupBox12.Controls.Add(this.lblTask1);
            this.GroupBox12.Controls.Add(this.lblTask5);
            this.GroupBox12.Controls.Add(this.lblSepTask1);
            this.GroupBox12.Controls.Add(this.lblSepTask4);
            this.GroupBox12.Controls.Add(this.lblTask2);
            this.GroupBox12.Controls.Add(this.cboTask4);
            this.GroupBox12.Controls.Add(this.cboSeparatorTask2);
            this.GroupBox12.Controls.Add(this.cboSeparatorTask3);
            this.GroupBox12.Controls.Add(this.cboTask3);
            this.GroupBox12.Controls.Add(this.lblTask4);
            this.GroupBox12.Controls.Add(this.lblSepTask2);
            this.GroupBox12.Controls.Add(this.lblSepTask3);
            this.GroupBox12.Controls.Add(this.lblTask3);
            this.GroupBox12.Controls.Add(this.lblForOutlookTaskItem);
            this.GroupBox12.Location = new System.Drawing.Point(282, 10);
            this.GroupBox12.Name = "GroupBox12";
            this.GroupBox12.Size = new System.Drawing.Size(254, 270);
            this.GroupBox12.TabIndex = 1;
            this.GroupBox12.TabStop = false;
            this.GroupBox12.Text = "For Outlook Task Item";
            // 
            // cboTask1
            // 
            this.cboTask1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTask1.FormattingEnabled = true;
            this.cboTask1.Location = new System.Drawing.Point(86, 20);
            this.cboTask1.Name = "cboTask1";
            this.cboTask1.Size = new System.Drawing.Size(151, 21);
            this.cboTask1.TabIndex = 2;
            // 
            // cboSeparatorTask
            // 
            this.cboSeparatorTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorTask.FormattingEnabled = true;
            this.cboSeparatorTask.Location = new System.Drawing.Point(86, 49);
            this.cboSeparatorTask.Name = "cboSeparatorTask";
            this.cboSeparatorTask.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorTask.TabIndex = 4;
            // 
            // cboTask5
            // 
            this.cboTask5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTask5.FormattingEnabled = true;
            this.cboTask5.Location = new System.Drawing.Point(86, 239);
            this.cboTask5.Name = "cboTask5";
            this.cboTask5.Size = new System.Drawing.Size(151, 21);
            this.cboTask5.TabIndex = 18;
            // 
            // cboTask2
            // 
            this.cboTask2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTask2.FormattingEnabled = true;
            this.cboTask2.Location = new System.Drawing.Point(86, 77);
            this.cboTask2.Name = "cboTask2";
            this.cboTask2.Size = new System.Drawing.Size(151, 21);
            this.cboTask2.TabIndex = 6;
            // 
            // cboSeparatorTask4
            // 
            this.cboSeparatorTask4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorTask4.FormattingEnabled = true;
            this.cboSeparatorTask4.Location = new System.Drawing.Point(86, 212);
            this.cboSeparatorTask4.Name = "cboSeparatorTask4";
            this.cboSeparatorTask4.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorTask4.TabIndex = 16;
            // 
            // lblTask1
            // 
            this.lblTask1.AutoSize = true;
            this.lblTask1.Location = new System.Drawing.Point(10, 23);
            this.lblTask1.Name = "lblTask1";
            this.lblTask1.Size = new System.Drawing.Size(45, 13);
            this.lblTask1.TabIndex = 1;
            this.lblTask1.Text = "1st part";
            // 
            // lblTask5
            // 
            this.lblTask5.AutoSize = true;
            this.lblTask5.Location = new System.Drawing.Point(7, 242);
            this.lblTask5.Name = "lblTask5";
            this.lblTask5.Size = new System.Drawing.Size(46, 13);
            this.lblTask5.TabIndex = 17;
            this.lblTask5.Text = "5th part";
            // 
            // lblSepTask1
            // 
            this.lblSepTask1.AutoSize = true;
            this.lblSepTask1.Location = new System.Drawing.Point(25, 52);
            this.lblSepTask1.Name = "lblSepTask1";
            this.lblSepTask1.Size = new System.Drawing.Size(55, 13);
            this.lblSepTask1.TabIndex = 3;
            this.lblSepTask1.Text = "Separator";
            // 
            // lblSepTask4
            // 
            this.lblSepTask4.AutoSize = true;
            this.lblSepTask4.Location = new System.Drawing.Point(25, 215);
            this.lblSepTask4.Name = "lblSepTask4";
            this.lblSepTask4.Size = new System.Drawing.Size(55, 13);
            this.lblSepTask4.TabIndex = 15;
            this.lblSepTask4.Text = "Separator";
            // 
            // lblTask2
            // 
            this.lblTask2.AutoSize = true;
            this.lblTask2.Location = new System.Drawing.Point(7, 80);
            this.lblTask2.Name = "lblTask2";
            this.lblTask2.Size = new System.Drawing.Size(48, 13);
            this.lblTask2.TabIndex = 5;
            this.lblTask2.Text = "2nd part";
            // 
            // cboTask4
            // 
            this.cboTask4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTask4.FormattingEnabled = true;
            this.cboTask4.Location = new System.Drawing.Point(86, 185);
            this.cboTask4.Name = "cboTask4";
            this.cboTask4.Size = new System.Drawing.Size(151, 21);
            this.cboTask4.TabIndex = 14;
            // 
            // cboSeparatorTask2
            // 
            this.cboSeparatorTask2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorTask2.FormattingEnabled = true;
            this.cboSeparatorTask2.Location = new System.Drawing.Point(86, 104);
            this.cboSeparatorTask2.Name = "cboSeparatorTask2";
            this.cboSeparatorTask2.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorTask2.TabIndex = 8;
            // 
            // cboSeparatorTask3
            // 
            this.cboSeparatorTask3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorTask3.FormattingEnabled = true;
            this.cboSeparatorTask3.Location = new System.Drawing.Point(86, 158);
            this.cboSeparatorTask3.Name = "cboSeparatorTask3";
            this.cboSeparatorTask3.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorTask3.TabIndex = 12;
            // 
            // cboTask3
            // 
            this.cboTask3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTask3.FormattingEnabled = true;
            this.cboTask3.Location = new System.Drawing.Point(86, 131);
            this.cboTask3.Name = "cboTask3";
            this.cboTask3.Size = new System.Drawing.Size(151, 21);
            this.cboTask3.TabIndex = 10;
            // 
            // lblTask4
            // 
            this.lblTask4.AutoSize = true;
            this.lblTask4.Location = new System.Drawing.Point(7, 188);
            this.lblTask4.Name = "lblTask4";
            this.lblTask4.Size = new System.Drawing.Size(46, 13);
            this.lblTask4.TabIndex = 13;
            this.lblTask4.Text = "4th part";
            // 
            // lblSepTask2
            // 
            this.lblSepTask2.AutoSize = true;
            this.lblSepTask2.Location = new System.Drawing.Point(25, 107);
            this.lblSepTask2.Name = "lblSepTask2";
            this.lblSepTask2.Size = new System.Drawing.Size(55, 13);
            this.lblSepTask2.TabIndex = 7;
            this.lblSepTask2.Text = "Separator";
            // 
            // lblSepTask3
            // 
            this.lblSepTask3.AutoSize = true;
            this.lblSepTask3.Location = new System.Drawing.Point(25, 161);
            this.lblSepTask3.Name = "lblSepTask3";
            this.lblSepTask3.Size = new System.Drawing.Size(55, 13);
            this.lblSepTask3.TabIndex = 11;
            this.lblSepTask3.Text = "Separator";
            // 
            // lblTask3
            // 
            this.lblTask3.AutoSize = true;
            this.lblTask3.Location = new System.Drawing.Point(7, 134);
            this.lblTask3.Name = "lblTask3";
            this.lblTask3.Size = new System.Drawing.Size(46, 13);
            this.lblTask3.TabIndex = 9;
            this.lblTask3.Text = "3rd part";
            // 
            // lblForOutlookTaskItem
            // 
            this.lblForOutlookTaskItem.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblForOutlookTaskItem.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForOutlookTaskItem.Location = new System.Drawing.Point(6, 0);
            this.lblForOutlookTaskItem.Name = "lblForOutlookTaskItem";
            this.lblForOutlookTaskItem.Size = new System.Drawing.Size(242, 15);
            this.lblForOutlookTaskItem.TabIndex = 0;
            this.lblForOutlookTaskItem.Text = "For Outlook Task Item";
            // 
            // GroupBox11
            // 
            this.GroupBox11.Controls.Add(this.cboMail1);
            this.GroupBox11.Controls.Add(this.lblMail1);
            this.GroupBox11.Controls.Add(this.lblSepMail1);
            this.GroupBox11.Controls.Add(this.lblMail2);
            this.GroupBox11.Controls.Add(this.lblSepMail2);
            this.GroupBox11.Controls.Add(this.lblMail3);
            this.GroupBox11.Controls.Add(this.cboSeparatorMail);
            this.GroupBox11.Controls.Add(this.cboMail2);
            this.GroupBox11.Controls.Add(this.cboSeparatorMail2);
            this.GroupBox11.Controls.Add(this.cboMail3);
            this.GroupBox11.Controls.Add(this.lblSepMail3);
            this.GroupBox11.Controls.Add(this.lblMail4);
            this.GroupBox11.Controls.Add(this.cboSeparatorMail3);
            this.GroupBox11.Controls.Add(this.cboMail4);
            this.GroupBox11.Controls.Add(this.lblSepMail4);
            this.GroupBox11.Controls.Add(this.lblMail5);
            this.GroupBox11.Controls.Add(this.cboSeparatorMail4);
            this.GroupBox11.Controls.Add(this.cboMail5);
            this.GroupBox11.Controls.Add(this.lblForOutlookMailItem);
            this.GroupBox11.Location = new System.Drawing.Point(14, 10);
            this.GroupBox11.Name = "GroupBox11";
            this.GroupBox11.Size = new System.Drawing.Size(254, 270);
            this.GroupBox11.TabIndex = 0;
            this.GroupBox11.TabStop = false;
            this.GroupBox11.Text = "For Outlook Mail Item";
            // 
            // cboMail1
            // 
            this.cboMail1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMail1.FormattingEnabled = true;
            this.cboMail1.Location = new System.Drawing.Point(88, 21);
            this.cboMail1.Name = "cboMail1";
            this.cboMail1.Size = new System.Drawing.Size(151, 21);
            this.cboMail1.TabIndex = 2;
            // 
            // lblMail1
            // 
            this.lblMail1.AutoSize = true;
            this.lblMail1.Location = new System.Drawing.Point(12, 24);
            this.lblMail1.Name = "lblMail1";
            this.lblMail1.Size = new System.Drawing.Size(45, 13);
            this.lblMail1.TabIndex = 1;
            this.lblMail1.Text = "1st part";
            // 
            // lblSepMail1
            // 
            this.lblSepMail1.AutoSize = true;
            this.lblSepMail1.Location = new System.Drawing.Point(27, 50);
            this.lblSepMail1.Name = "lblSepMail1";
            this.lblSepMail1.Size = new System.Drawing.Size(55, 13);
            this.lblSepMail1.TabIndex = 3;
            this.lblSepMail1.Text = "Separator";
            // 
            // lblMail2
            // 
            this.lblMail2.AutoSize = true;
            this.lblMail2.Location = new System.Drawing.Point(9, 82);
            this.lblMail2.Name = "lblMail2";
            this.lblMail2.Size = new System.Drawing.Size(48, 13);
            this.lblMail2.TabIndex = 5;
            this.lblMail2.Text = "2nd part";
            // 
            // lblSepMail2
            // 
            this.lblSepMail2.AutoSize = true;
            this.lblSepMail2.Location = new System.Drawing.Point(27, 106);
            this.lblSepMail2.Name = "lblSepMail2";
            this.lblSepMail2.Size = new System.Drawing.Size(55, 13);
            this.lblSepMail2.TabIndex = 7;
            this.lblSepMail2.Text = "Separator";
            // 
            // lblMail3
            // 
            this.lblMail3.AutoSize = true;
            this.lblMail3.Location = new System.Drawing.Point(9, 133);
            this.lblMail3.Name = "lblMail3";
            this.lblMail3.Size = new System.Drawing.Size(46, 13);
            this.lblMail3.TabIndex = 9;
            this.lblMail3.Text = "3rd part";
            // 
            // cboSeparatorMail
            // 
            this.cboSeparatorMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorMail.FormattingEnabled = true;
            this.cboSeparatorMail.Location = new System.Drawing.Point(88, 48);
            this.cboSeparatorMail.Name = "cboSeparatorMail";
            this.cboSeparatorMail.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorMail.TabIndex = 4;
            // 
            // cboMail2
            // 
            this.cboMail2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMail2.FormattingEnabled = true;
            this.cboMail2.Location = new System.Drawing.Point(88, 75);
            this.cboMail2.Name = "cboMail2";
            this.cboMail2.Size = new System.Drawing.Size(151, 21);
            this.cboMail2.TabIndex = 6;
            // 
            // cboSeparatorMail2
            // 
            this.cboSeparatorMail2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorMail2.FormattingEnabled = true;
            this.cboSeparatorMail2.Location = new System.Drawing.Point(88, 103);
            this.cboSeparatorMail2.Name = "cboSeparatorMail2";
            this.cboSeparatorMail2.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorMail2.TabIndex = 8;
            // 
            // cboMail3
            // 
            this.cboMail3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMail3.FormattingEnabled = true;
            this.cboMail3.Location = new System.Drawing.Point(88, 130);
            this.cboMail3.Name = "cboMail3";
            this.cboMail3.Size = new System.Drawing.Size(151, 21);
            this.cboMail3.TabIndex = 10;
            // 
            // lblSepMail3
            // 
            this.lblSepMail3.AutoSize = true;
            this.lblSepMail3.Location = new System.Drawing.Point(27, 162);
            this.lblSepMail3.Name = "lblSepMail3";
            this.lblSepMail3.Size = new System.Drawing.Size(55, 13);
            this.lblSepMail3.TabIndex = 11;
            this.lblSepMail3.Text = "Separator";
            // 
            // lblMail4
            // 
            this.lblMail4.AutoSize = true;
            this.lblMail4.Location = new System.Drawing.Point(9, 187);
            this.lblMail4.Name = "lblMail4";
            this.lblMail4.Size = new System.Drawing.Size(46, 13);
            this.lblMail4.TabIndex = 13;
            this.lblMail4.Text = "4th part";
            // 
            // cboSeparatorMail3
            // 
            this.cboSeparatorMail3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorMail3.FormattingEnabled = true;
            this.cboSeparatorMail3.Location = new System.Drawing.Point(88, 157);
            this.cboSeparatorMail3.Name = "cboSeparatorMail3";
            this.cboSeparatorMail3.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorMail3.TabIndex = 12;
            // 
            // cboMail4
            // 
            this.cboMail4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMail4.FormattingEnabled = true;
            this.cboMail4.Location = new System.Drawing.Point(88, 184);
            this.cboMail4.Name = "cboMail4";
            this.cboMail4.Size = new System.Drawing.Size(151, 21);
            this.cboMail4.TabIndex = 14;
            // 
            // lblSepMail4
            // 
            this.lblSepMail4.AutoSize = true;
            this.lblSepMail4.Location = new System.Drawing.Point(27, 214);
            this.lblSepMail4.Name = "lblSepMail4";
            this.lblSepMail4.Size = new System.Drawing.Size(55, 13);
            this.lblSepMail4.TabIndex = 15;
            this.lblSepMail4.Text = "Separator";
            // 
            // lblMail5
            // 
            this.lblMail5.AutoSize = true;
            this.lblMail5.Location = new System.Drawing.Point(9, 241);
            this.lblMail5.Name = "lblMail5";
            this.lblMail5.Size = new System.Drawing.Size(46, 13);
            this.lblMail5.TabIndex = 17;
            this.lblMail5.Text = "5th part";
            // 
            // cboSeparatorMail4
            // 
            this.cboSeparatorMail4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorMail4.FormattingEnabled = true;
            this.cboSeparatorMail4.Location = new System.Drawing.Point(88, 211);
            this.cboSeparatorMail4.Name = "cboSeparatorMail4";
            this.cboSeparatorMail4.Size = new System.Drawing.Size(113, 21);
            this.cboSeparatorMail4.TabIndex = 16;
            // 
            // cboMail5
            // 
            this.cboMail5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMail5.FormattingEnabled = true;
            this.cboMail5.Location = new System.Drawing.Point(88, 238);
            this.cboMail5.Name = "cboMail5";
            this.cboMail5.Size = new System.Drawing.Size(151, 21);
            this.cboMail5.TabIndex = 18;
            // 
            // lblForOutlookMailItem
            // 
            this.lblForOutlookMailItem.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblForOutlookMailItem.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForOutlookMailItem.Location = new System.Drawing.Point(6, 0);
            this.lblForOutlookMailItem.Name = "lblForOutlookMailItem";
            this.lblForOutlookMailItem.Size = new System.Drawing.Size(242, 15);
            this.lblForOutlookMailItem.TabIndex = 0;
            this.lblForOutlookMailItem.Text = "For Outlook Mail Item";
            // 
            // tpExemptedExtensions
            // 
            this.tpExemptedExtensions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpExemptedExtensions.Controls.Add(this.GroupBox6);
            this.tpExemptedExtensions.ImageKey = "exempted";
            this.tpExemptedExtensions.Location = new System.Drawing.Point(4, 23);
            this.tpExemptedExtensions.Name = "tpExemptedExtensions";
            this.tpExemptedExtensions.Padding = new System.Windows.Forms.Padding(3);
            this.tpExemptedExtensions.Size = new System.Drawing.Size(814, 444);
            this.tpExemptedExtensions.TabIndex = 7;
            this.tpExemptedExtensions.Text = "Exemptions";
            // 
            // GroupBox6
            // 
            this.GroupBox6.Controls.Add(this.chkEmbedExemptedAttachmentsToPdf);
            this.GroupBox6.Controls.Add(this.Label12);
            this.GroupBox6.Controls.Add(this.lblDontProcessFollowingAttachments);
            this.GroupBox6.Controls.Add(this.txtNewExtension);
            this.GroupBox6.Controls.Add(this.lblEnterDotNote);
            this.GroupBox6.Controls.Add(this.lbExtensions);
            this.GroupBox6.Controls.Add(this.cmdRemoveExtensions);
            this.GroupBox6.Controls.Add(this.cmdAddNewExtension);
            this.GroupBox6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox6.Location = new System.Drawing.Point(5, 6);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(803, 432);
            this.GroupBox6.TabIndex = 0;
            this.GroupBox6.TabStop = false;
            this.GroupBox6.Text = "When saving attachments to PDF in file system";
            // 
            // chkEmbedExemptedAttachmentsToPdf
            // 
            this.chkEmbedExemptedAttachmentsToPdf.AutoSize = true;
            this.chkEmbedExemptedAttachmentsToPdf.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEmbedExemptedAttachmentsToPdf.Location = new System.Drawing.Point(420, 178);
            this.chkEmbedExemptedAttachmentsToPdf.Name = "chkEmbedExemptedAttachmentsToPdf";
            this.chkEmbedExemptedAttachmentsToPdf.Size = new System.Drawing.Size(315, 17);
            this.chkEmbedExemptedAttachmentsToPdf.TabIndex = 7;
            this.chkEmbedExemptedAttachmentsToPdf.Text = "Embed exempted attachments in their original format to PDF";
            this.chkEmbedExemptedAttachmentsToPdf.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            this.Label12.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label12.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label12.Location = new System.Drawing.Point(8, 0);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(789, 15);
            this.Label12.TabIndex = 0;
            this.Label12.Text = "When saving attachments to PDF in file system";
            // 
            // lblDontProcessFollowingAttachments
            // 
            this.lblDontProcessFollowingAttachments.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDontProcessFollowingAttachments.Location = new System.Drawing.Point(6, 17);
            this.lblDontProcessFollowingAttachments.Name = "lblDontProcessFollowingAttachments";
            this.lblDontProcessFollowingAttachments.Size = new System.Drawing.Size(791, 16);
            this.lblDontProcessFollowingAttachments.TabIndex = 1;
            this.lblDontProcessFollowingAttachments.Text = "Don\'t process the following attachments having the following extensions";
            this.lblDontProcessFollowingAttachments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNewExtension
            // 
            this.txtNewExtension.Location = new System.Drawing.Point(6, 36);
            this.txtNewExtension.Name = "txtNewExtension";
            this.txtNewExtension.Size = new System.Drawing.Size(405, 21);
            this.txtNewExtension.TabIndex = 2;
            // 
            // lblEnterDotNote
            // 
            this.lblEnterDotNote.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterDotNote.Location = new System.Drawing.Point(417, 95);
            this.lblEnterDotNote.Name = "lblEnterDotNote";
            this.lblEnterDotNote.Size = new System.Drawing.Size(370, 23);
            this.lblEnterDotNote.TabIndex = 6;
            this.lblEnterDotNote.Text = "NOTE: Enter extension names without the dot (.) ";
            // 
            // lbExtensions
            // 
            this.lbExtensions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExtensions.FormattingEnabled = true;
            this.lbExtensions.Location = new System.Drawing.Point(6, 63);
            this.lbExtensions.Name = "lbExtensions";
            this.lbExtensions.Size = new System.Drawing.Size(405, 353);
            this.lbExtensions.Sorted = true;
            this.lbExtensions.TabIndex = 5;
            // 
            // cmdRemoveExtensions
            // 
            this.cmdRemoveExtensions.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRemoveExtensions.Location = new System.Drawing.Point(417, 62);
            this.cmdRemoveExtensions.Name = "cmdRemoveExtensions";
            this.cmdRemoveExtensions.Size = new System.Drawing.Size(121, 24);
            this.cmdRemoveExtensions.TabIndex = 4;
            this.cmdRemoveExtensions.Text = "Remove";
            this.cmdRemoveExtensions.UseVisualStyleBackColor = true;
            // 
            // cmdAddNewExtension
            // 
            this.cmdAddNewExtension.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddNewExtension.Location = new System.Drawing.Point(417, 36);
            this.cmdAddNewExtension.Name = "cmdAddNewExtension";
            this.cmdAddNewExtension.Size = new System.Drawing.Size(121, 24);
            this.cmdAddNewExtension.TabIndex = 3;
            this.cmdAddNewExtension.Text = "Add";
            this.cmdAddNewExtension.UseVisualStyleBackColor = true;
            // 
            // tpWatermark
            // 
            this.tpWatermark.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpWatermark.Controls.Add(this.Label16);
            this.tpWatermark.Controls.Add(this.Label15);
            this.tpWatermark.Controls.Add(this.cboTemplatesWatermark1);
            this.tpWatermark.Controls.Add(this.cbRemoveWatermark);
            this.tpWatermark.Controls.Add(this.cbNewWatermark);
            this.tpWatermark.Controls.Add(this.cbEditWatermark);
            this.tpWatermark.Controls.Add(this.lbTemplatesWatermark);
            this.tpWatermark.ImageKey = "watermark";
            this.tpWatermark.Location = new System.Drawing.Point(4, 23);
            this.tpWatermark.Name = "tpWatermark";
            this.tpWatermark.Padding = new System.Windows.Forms.Padding(3);
            this.tpWatermark.Size = new System.Drawing.Size(814, 444);
            this.tpWatermark.TabIndex = 8;
            this.tpWatermark.Text = "Watermark";
            // 
            // Label16
            // 
            this.Label16.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label16.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label16.Location = new System.Drawing.Point(6, 398);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(802, 15);
            this.Label16.TabIndex = 5;
            this.Label16.Text = "Default Watermark Profile";
            // 
            // Label15
            // 
            this.Label15.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label15.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label15.Location = new System.Drawing.Point(6, 6);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(802, 15);
            this.Label15.TabIndex = 0;
            this.Label15.Text = "Available Profiles";
            // 
            // cboTemplatesWatermark1
            // 
            this.cboTemplatesWatermark1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplatesWatermark1.FormattingEnabled = true;
            this.cboTemplatesWatermark1.Location = new System.Drawing.Point(6, 416);
            this.cboTemplatesWatermark1.Name = "cboTemplatesWatermark1";
            this.cboTemplatesWatermark1.Size = new System.Drawing.Size(405, 21);
            this.cboTemplatesWatermark1.TabIndex = 6;
            // 
            // cbRemoveWatermark
            // 
            this.cbRemoveWatermark.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbRemoveWatermark.ImageKey = "delete";
            this.cbRemoveWatermark.ImageList = this.il17;
            this.cbRemoveWatermark.Location = new System.Drawing.Point(417, 84);
            this.cbRemoveWatermark.Name = "cbRemoveWatermark";
            this.cbRemoveWatermark.Size = new System.Drawing.Size(96, 24);
            this.cbRemoveWatermark.TabIndex = 4;
            this.cbRemoveWatermark.Text = "Delete";
            this.cbRemoveWatermark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbRemoveWatermark.UseVisualStyleBackColor = true;
            // 
            // il17
            // 
            this.il17.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il17.ImageStream")));
            this.il17.TransparentColor = System.Drawing.Color.Transparent;
            this.il17.Images.SetKeyName(0, "save");
            this.il17.Images.SetKeyName(1, "new");
            this.il17.Images.SetKeyName(2, "delete");
            this.il17.Images.SetKeyName(3, "image");
            this.il17.Images.SetKeyName(4, "edit");
            // 
            // cbNewWatermark
            // 
            this.cbNewWatermark.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbNewWatermark.ImageKey = "new";
            this.cbNewWatermark.ImageList = this.il17;
            this.cbNewWatermark.Location = new System.Drawing.Point(417, 54);
            this.cbNewWatermark.Name = "cbNewWatermark";
            this.cbNewWatermark.Size = new System.Drawing.Size(96, 24);
            this.cbNewWatermark.TabIndex = 3;
            this.cbNewWatermark.Text = "New";
            this.cbNewWatermark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbNewWatermark.UseVisualStyleBackColor = true;
            // 
            // cbEditWatermark
            // 
            this.cbEditWatermark.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbEditWatermark.ImageKey = "edit";
            this.cbEditWatermark.ImageList = this.il17;
            this.cbEditWatermark.Location = new System.Drawing.Point(417, 24);
            this.cbEditWatermark.Name = "cbEditWatermark";
            this.cbEditWatermark.Size = new System.Drawing.Size(96, 24);
            this.cbEditWatermark.TabIndex = 2;
            this.cbEditWatermark.Text = "Edit";
            this.cbEditWatermark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbEditWatermark.UseVisualStyleBackColor = true;
            // 
            // lbTemplatesWatermark
            // 
            this.lbTemplatesWatermark.FormattingEnabled = true;
            this.lbTemplatesWatermark.Location = new System.Drawing.Point(6, 24);
            this.lbTemplatesWatermark.Name = "lbTemplatesWatermark";
            this.lbTemplatesWatermark.Size = new System.Drawing.Size(405, 355);
            this.lbTemplatesWatermark.TabIndex = 1;
            // 
            // tpSecurity
            // 
            this.tpSecurity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpSecurity.Controls.Add(this.Label17);
            this.tpSecurity.Controls.Add(this.Label14);
            this.tpSecurity.Controls.Add(this.cboTemplatesSecurity1);
            this.tpSecurity.Controls.Add(this.cbRemoveSecurity);
            this.tpSecurity.Controls.Add(this.cbNewSecurity);
            this.tpSecurity.Controls.Add(this.cbEditSecurity);
            this.tpSecurity.Controls.Add(this.lbTemplatesSecurity);
            this.tpSecurity.ImageKey = "security";
            this.tpSecurity.Location = new System.Drawing.Point(4, 23);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Size = new System.Drawing.Size(814, 444);
            this.tpSecurity.TabIndex = 9;
            this.tpSecurity.Text = "Security";
            // 
            // Label17
            // 
            this.Label17.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label17.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label17.Location = new System.Drawing.Point(6, 398);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(802, 15);
            this.Label17.TabIndex = 5;
            this.Label17.Text = "Default Security Profile";
            // 
            // Label14
            // 
            this.Label14.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Label14.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label14.Location = new System.Drawing.Point(6, 6);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(802, 15);
            this.Label14.TabIndex = 0;
            this.Label14.Text = "Available Profiles";
            // 
            // cboTemplatesSecurity1
            // 
            this.cboTemplatesSecurity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplatesSecurity1.FormattingEnabled = true;
            this.cboTemplatesSecurity1.Location = new System.Drawing.Point(6, 416);
            this.cboTemplatesSecurity1.Name = "cboTemplatesSecurity1";
            this.cboTemplatesSecurity1.Size = new System.Drawing.Size(405, 21);
            this.cboTemplatesSecurity1.TabIndex = 6;
            // 
            // cbRemoveSecurity
            // 
            this.cbRemoveSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbRemoveSecurity.ImageKey = "delete";
            this.cbRemoveSecurity.ImageList = this.il17;
            this.cbRemoveSecurity.Location = new System.Drawing.Point(417, 84);
            this.cbRemoveSecurity.Name = "cbRemoveSecurity";
            this.cbRemoveSecurity.Size = new System.Drawing.Size(96, 24);
            this.cbRemoveSecurity.TabIndex = 4;
            this.cbRemoveSecurity.Text = "Delete";
            this.cbRemoveSecurity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbRemoveSecurity.UseVisualStyleBackColor = true;
            // 
            // cbNewSecurity
            // 
            this.cbNewSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbNewSecurity.ImageKey = "new";
            this.cbNewSecurity.ImageList = this.il17;
            this.cbNewSecurity.Location = new System.Drawing.Point(417, 54);
            this.cbNewSecurity.Name = "cbNewSecurity";
            this.cbNewSecurity.Size = new System.Drawing.Size(96, 24);
            this.cbNewSecurity.TabIndex = 3;
            this.cbNewSecurity.Text = "New";
            this.cbNewSecurity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbNewSecurity.UseVisualStyleBackColor = true;
            // 
            // cbEditSecurity
            // 
            this.cbEditSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbEditSecurity.ImageKey = "edit";
            this.cbEditSecurity.ImageList = this.il17;
            this.cbEditSecurity.Location = new System.Drawing.Point(417, 24);
            this.cbEditSecurity.Name = "cbEditSecurity";
            this.cbEditSecurity.Size = new System.Drawing.Size(96, 24);
            this.cbEditSecurity.TabIndex = 2;
            this.cbEditSecurity.Text = "Edit";
            this.cbEditSecurity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbEditSecurity.UseVisualStyleBackColor = true;
            // 
            // lbTemplatesSecurity
            // 
            this.lbTemplatesSecurity.FormattingEnabled = true;
            this.lbTemplatesSecurity.Location = new System.Drawing.Point(6, 24);
            this.lbTemplatesSecurity.Name = "lbTemplatesSecurity";
            this.lbTemplatesSecurity.Size = new System.Drawing.Size(405, 355);
            this.lbTemplatesSecurity.TabIndex = 1;
            // 
            // il16
            // 
            this.il16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16.ImageStream")));
            this.il16.TransparentColor = System.Drawing.Color.Transparent;
            this.il16.Images.SetKeyName(0, "attachments");
            this.il16.Images.SetKeyName(1, "naming");
            this.il16.Images.SetKeyName(2, "automation");
            this.il16.Images.SetKeyName(3, "UI");
            this.il16.Images.SetKeyName(4, "exempted");
            this.il16.Images.SetKeyName(5, "security");
            this.il16.Images.SetKeyName(6, "watermark");
            this.il16.Images.SetKeyName(7, "Embed");
            // 
            // cmdSave
            // 
            this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave.Image")));
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSave.Location = new System.Drawing.Point(547, 489);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(132, 32);
            this.cmdSave.TabIndex = 1;
            this.cmdSave.Text = "&Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.UseVisualStyleBackColor = true;
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(685, 489);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(132, 32);
            this.cmdExit.TabIndex = 2;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            // 
            // fSettings
            // 
            this.AcceptButton = this.cmdSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 533);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Output Settings";
            this.tabMain.ResumeLayout(false);
            this.tpAttachments.ResumeLayout(false);
            this.gbPDFOptimization.ResumeLayout(false);
            this.gbPDFOptimization.PerformLayout();
            this.gbPageSetup.ResumeLayout(false);
            this.gbPageSetup.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.gbHeader.ResumeLayout(false);
            this.gbHeader.PerformLayout();
            this.gbPageNumber.ResumeLayout(false);
            this.gbPageNumber.PerformLayout();
            this.tpNaming.ResumeLayout(false);
            this.GroupBox15.ResumeLayout(false);
            this.GroupBox14.ResumeLayout(false);
            this.GroupBox14.PerformLayout();
            this.GroupBox13.ResumeLayout(false);
            this.GroupBox13.PerformLayout();
            this.GroupBox12.ResumeLayout(false);
            this.GroupBox12.PerformLayout();
            this.GroupBox11.ResumeLayout(false);
            this.GroupBox11.PerformLayout();
            this.tpExemptedExtensions.ResumeLayout(false);
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            this.tpWatermark.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
