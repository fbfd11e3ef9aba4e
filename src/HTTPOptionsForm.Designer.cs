using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalveLia
{
    partial class HTTPOptionsForm : BaseForm<HTTPOptionsController>
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method. Do not use the Code Editor to modify 
        /// the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTTPOptionsForm));
            this.connectionSettings = new RalveLia.ConnectionSettings();
            this.connectionProxySettings = new RalveLia.ConnectionSettings();
            this.groupBoxProxyServerConfiguration = new System.Windows.Forms.GroupBox();
            this.tabPageCommunication = new System.Windows.Forms.TabPage();
            this.groupBoxProxySeverConfiguration = new System.Windows.Forms.GroupBox();
            this.labelProxyPort = new System.Windows.Forms.Label();
            this.checkBoxUseProxyServerAC = new System.Windows.Forms.CheckBox();
            this.textBoxProxyPort = new System.Windows.Forms.TextBox();
            this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
            this.labelProxyAddress = new System.Windows.Forms.Label();
            this.labelProxySettings = new System.Windows.Forms.Label();
            this.comboBoxProxySettings = new System.Windows.Forms.ComboBox();
            this.groupBoxCommunicationTimeout = new System.Windows.Forms.GroupBox();
            this.labelMinTimeout = new System.Windows.Forms.Label();
            this.labelMaxTimeOut = new System.Windows.Forms.Label();
            this.textBoxTimeOut = new System.Windows.Forms.TextBox();
            this.trackBarTimeout = new System.Windows.Forms.TrackBar();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.checkBoxUsePlatformAuthentication = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageWsdlConfiguration = new System.Windows.Forms.TabPage();
            this.groupBoxRequestConfiguration = new System.Windows.Forms.GroupBox();
            this.buttonConfigureRequest = new System.Windows.Forms.Button();
            this.checkBoxUseSameConfigurationForRequest = new System.Windows.Forms.CheckBox();
            this.groupBoxWsdlConfiguration = new System.Windows.Forms.GroupBox();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.buttonConfigurationRequest = new System.Windows.Forms.Button();
            this.labelCertificatePassword = new System.Windows.Forms.Label();
            this.buttonBrowseKey = new System.Windows.Forms.Button();
            this.CertificateKey = new System.Windows.Forms.Label();
            this.buttonBrowseFile = new System.Windows.Forms.Button();
            this.labelCertificateFile = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabPageCommunication.SuspendLayout();
            this.groupBoxProxySeverConfiguration.SuspendLayout();
            this.groupBoxCommunicationTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeout)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageWsdlConfiguration.SuspendLayout();
            this.groupBoxRequestConfiguration.SuspendLayout();
            this.groupBoxWsdlConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // connectionSettings
            // 
            this.connectionSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.connectionSettings.Enabled = false;
            this.connectionSettings.Location = new System.Drawing.Point(6, 41);
            this.connectionSettings.Name = "connectionSettings";
            this.connectionSettings.Size = new System.Drawing.Size(310, 118);
            this.connectionSettings.TabIndex = 1;
            this.connectionSettings.EventChangeConfiguration += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // connectionProxySettings
            // 
            this.connectionProxySettings.Enabled = false;
            this.connectionProxySettings.Location = new System.Drawing.Point(9, 134);
            this.connectionProxySettings.Name = "connectionProxySettings";
            this.connectionProxySettings.Size = new System.Drawing.Size(303, 118);
            this.connectionProxySettings.TabIndex = 6;
            this.connectionProxySettings.EventChangeConfiguration += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // groupBoxProxyServerConfiguration
            // 
            this.groupBoxProxyServerConfiguration.Location = new System.Drawing.Point(0, 0);
            this.groupBoxProxyServerConfiguration.Name = "groupBoxProxyServerConfiguration";
            this.groupBoxProxyServerConfiguration.Size = new System.Drawing.Size(200, 100);
            this.groupBoxProxyServerConfiguration.TabIndex = 0;
            this.groupBoxProxyServerConfiguration.TabStop = false;
            // 
            // tabPageCommunication
            // 
            this.tabPageCommunication.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCommunication.Controls.Add(this.groupBoxProxySeverConfiguration);
            this.tabPageCommunication.Controls.Add(this.groupBoxCommunicationTimeout);
            this.tabPageCommunication.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPageCommunication.ImageIndex = 0;
            this.tabPageCommunication.Location = new System.Drawing.Point(4, 23);
            this.tabPageCommunication.Name = "tabPageCommunication";
            this.tabPageCommunication.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommunication.Size = new System.Drawing.Size(403, 355);
            this.tabPageCommunication.TabIndex = 2;
            this.tabPageCommunication.Text = global::RalveLia.Resources.Strings.txtCommunication;
            // 
            // groupBoxProxySeverConfiguration
            // 
            this.groupBoxProxySeverConfiguration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBoxProxySeverConfiguration.Controls.Add(this.labelProxyPort);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.checkBoxUseProxyServerAC);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.textBoxProxyPort);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.textBoxProxyAddress);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.labelProxyAddress);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.labelProxySettings);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.comboBoxProxySettings);
            this.groupBoxProxySeverConfiguration.Controls.Add(this.connectionProxySettings);
            this.groupBoxProxySeverConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxProxySeverConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxProxySeverConfiguration.Location = new System.Drawing.Point(6, 84);
            this.groupBoxProxySeverConfiguration.Name = "groupBoxProxySeverConfiguration";
            this.groupBoxProxySeverConfiguration.Size = new System.Drawing.Size(391, 265);
            this.groupBoxProxySeverConfiguration.TabIndex = 8;
            this.groupBoxProxySeverConfiguration.TabStop = false;
            this.groupBoxProxySeverConfiguration.Tag = "Communication.groupBoxProxyServerConfiguration";
            this.groupBoxProxySeverConfiguration.Text = "Proxy Server Configuration";
            // 
            // labelProxyPort
            // 
            this.labelProxyPort.AutoSize = true;
            this.labelProxyPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelProxyPort.Location = new System.Drawing.Point(6, 75);
            this.labelProxyPort.Name = "labelProxyPort";
            this.labelProxyPort.Size = new System.Drawing.Size(58, 13);
            this.labelProxyPort.TabIndex = 20;
            this.labelProxyPort.Text = "Proxy Port:";
            // 
            // checkBoxUseProxyServerAC
            // 
            this.checkBoxUseProxyServerAC.AutoSize = true;
            this.checkBoxUseProxyServerAC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUseProxyServerAC.Location = new System.Drawing.Point(9, 110);
            this.checkBoxUseProxyServerAC.Name = "checkBoxUseProxyServerAC";
            this.checkBoxUseProxyServerAC.Size = new System.Drawing.Size(243, 18);
            this.checkBoxUseProxyServerAC.TabIndex = 5;
            this.checkBoxUseProxyServerAC.Text = global::RalveLia.Resources.Strings.txtUseProxyServerAuthenticationCredentials;
            this.checkBoxUseProxyServerAC.UseVisualStyleBackColor = true;
            this.checkBoxUseProxyServerAC.CheckedChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // textBoxProxyPort
            // 
            this.textBoxProxyPort.Enabled = false;
            this.textBoxProxyPort.Location = new System.Drawing.Point(122, 72);
            this.textBoxProxyPort.MaxLength = 1024;
            this.textBoxProxyPort.Name = "textBoxProxyPort";
            this.textBoxProxyPort.Size = new System.Drawing.Size(187, 20);
            this.textBoxProxyPort.TabIndex = 4;
            this.textBoxProxyPort.TextChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // textBoxProxyAddress
            // 
            this.textBoxProxyAddress.Enabled = false;
            this.textBoxProxyAddress.Location = new System.Drawing.Point(122, 46);
            this.textBoxProxyAddress.MaxLength = 1024;
            this.textBoxProxyAddress.Name = "textBoxProxyAddress";
            this.textBoxProxyAddress.Size = new System.Drawing.Size(187, 20);
            this.textBoxProxyAddress.TabIndex = 3;
            this.textBoxProxyAddress.TextChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // labelProxyAddress
            // 
            this.labelProxyAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelProxyAddress.Location = new System.Drawing.Point(6, 49);
            this.labelProxyAddress.Name = "labelProxyAddress";
            this.labelProxyAddress.Size = new System.Drawing.Size(81, 16);
            this.labelProxyAddress.TabIndex = 2;
            this.labelProxyAddress.Tag = "Communication.labelProxyIPAddress";
            this.labelProxyAddress.Text = "Proxy Address:";
            // 
            // labelProxySettings
            // 
            this.labelProxySettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelProxySettings.Location = new System.Drawing.Point(6, 22);
            this.labelProxySettings.Name = "labelProxySettings";
            this.labelProxySettings.Size = new System.Drawing.Size(77, 16);
            this.labelProxySettings.TabIndex = 1;
            this.labelProxySettings.Tag = "Communication.labelProxySettings";
            this.labelProxySettings.Text = "Proxy Settings:";
            // 
            // comboBoxProxySettings
            // 
            this.comboBoxProxySettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProxySettings.Location = new System.Drawing.Point(122, 19);
            this.comboBoxProxySettings.Name = "comboBoxProxySettings";
            this.comboBoxProxySettings.Size = new System.Drawing.Size(256, 21);
            this.comboBoxProxySettings.TabIndex = 0;
            this.comboBoxProxySettings.SelectedIndexChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // groupBoxCommunicationTimeout
            // 
            this.groupBoxCommunicationTimeout.Controls.Add(this.labelMinTimeout);
            this.groupBoxCommunicationTimeout.Controls.Add(this.labelMaxTimeOut);
            this.groupBoxCommunicationTimeout.Controls.Add(this.textBoxTimeOut);
            this.groupBoxCommunicationTimeout.Controls.Add(this.trackBarTimeout);
            this.groupBoxCommunicationTimeout.Controls.Add(this.labelTimeout);
            this.groupBoxCommunicationTimeout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxCommunicationTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxCommunicationTimeout.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCommunicationTimeout.Name = "groupBoxCommunicationTimeout";
            this.groupBoxCommunicationTimeout.Size = new System.Drawing.Size(391, 72);
            this.groupBoxCommunicationTimeout.TabIndex = 7;
            this.groupBoxCommunicationTimeout.TabStop = false;
            this.groupBoxCommunicationTimeout.Tag = "Communication.groupBoxCommunicationTimeout";
            this.groupBoxCommunicationTimeout.Text = "Communication Timeout";
            // 
            // labelMinTimeout
            // 
            this.labelMinTimeout.AutoSize = true;
            this.labelMinTimeout.Location = new System.Drawing.Point(158, 31);
            this.labelMinTimeout.Name = "labelMinTimeout";
            this.labelMinTimeout.Size = new System.Drawing.Size(13, 13);
            this.labelMinTimeout.TabIndex = 8;
            this.labelMinTimeout.Text = "1";
            // 
            // labelMaxTimeOut
            // 
            this.labelMaxTimeOut.AutoSize = true;
            this.labelMaxTimeOut.Location = new System.Drawing.Point(355, 31);
            this.labelMaxTimeOut.Name = "labelMaxTimeOut";
            this.labelMaxTimeOut.Size = new System.Drawing.Size(25, 13);
            this.labelMaxTimeOut.TabIndex = 7;
            this.labelMaxTimeOut.Text = "180";
            // 
            // textBoxTimeOut
            // 
            this.textBoxTimeOut.Location = new System.Drawing.Point(89, 28);
            this.textBoxTimeOut.MaxLength = 3;
            this.textBoxTimeOut.Name = "textBoxTimeOut";
            this.textBoxTimeOut.Size = new System.Drawing.Size(53, 20);
            this.textBoxTimeOut.TabIndex = 0;
            this.textBoxTimeOut.Text = "15";
            this.textBoxTimeOut.Leave += new System.EventHandler(this.TextBoxTimeOut_Leave);
            this.textBoxTimeOut.TextChanged += new System.EventHandler(this.TextBoxTimeOut_TextChanged);
            // 
            // trackBarTimeout
            // 
            this.trackBarTimeout.Location = new System.Drawing.Point(177, 19);
            this.trackBarTimeout.Maximum = 180;
            this.trackBarTimeout.Minimum = 1;
            this.trackBarTimeout.Name = "trackBarTimeout";
            this.trackBarTimeout.Size = new System.Drawing.Size(172, 45);
            this.trackBarTimeout.TabIndex = 1;
            this.trackBarTimeout.TickFrequency = 10;
            this.trackBarTimeout.Value = ((int)(global::RalveLia.Settings.Default.CommunicationTimeout));
            this.trackBarTimeout.ValueChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // labelTimeout
            // 
            this.labelTimeout.Location = new System.Drawing.Point(6, 31);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(77, 15);
            this.labelTimeout.TabIndex = 2;
            this.labelTimeout.Tag = "Communication.labelTimeout";
            this.labelTimeout.Text = "Timeout:";
            // 
            // checkBoxUsePlatformAuthentication
            // 
            this.checkBoxUsePlatformAuthentication.AutoSize = true;
            this.checkBoxUsePlatformAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUsePlatformAuthentication.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUsePlatformAuthentication.Name = "checkBoxUsePlatformAuthentication";
            this.checkBoxUsePlatformAuthentication.Size = new System.Drawing.Size(163, 18);
            this.checkBoxUsePlatformAuthentication.TabIndex = 0;
            this.checkBoxUsePlatformAuthentication.Text = global::RalveLia.Resources.Strings.txtUsePlatformAuthentication;
            this.checkBoxUsePlatformAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxUsePlatformAuthentication.CheckedChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageWsdlConfiguration);
            this.tabControl.Controls.Add(this.tabPageCommunication);
            this.tabControl.ImageList = this.imageListTabs;
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(411, 382);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageWsdlConfiguration
            // 
            this.tabPageWsdlConfiguration.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageWsdlConfiguration.Controls.Add(this.groupBoxRequestConfiguration);
            this.tabPageWsdlConfiguration.Controls.Add(this.groupBoxWsdlConfiguration);
            this.tabPageWsdlConfiguration.ImageIndex = 1;
            this.tabPageWsdlConfiguration.Location = new System.Drawing.Point(4, 23);
            this.tabPageWsdlConfiguration.Name = "tabPageWsdlConfiguration";
            this.tabPageWsdlConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWsdlConfiguration.Size = new System.Drawing.Size(403, 355);
            this.tabPageWsdlConfiguration.TabIndex = 3;
            this.tabPageWsdlConfiguration.Text = global::RalveLia.Resources.Strings.txtWSDLConfiguration;
            // 
            // groupBoxRequestConfiguration
            // 
            this.groupBoxRequestConfiguration.Controls.Add(this.buttonConfigureRequest);
            this.groupBoxRequestConfiguration.Controls.Add(this.checkBoxUseSameConfigurationForRequest);
            this.groupBoxRequestConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxRequestConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxRequestConfiguration.Location = new System.Drawing.Point(6, 181);
            this.groupBoxRequestConfiguration.Name = "groupBoxRequestConfiguration";
            this.groupBoxRequestConfiguration.Size = new System.Drawing.Size(391, 170);
            this.groupBoxRequestConfiguration.TabIndex = 2;
            this.groupBoxRequestConfiguration.TabStop = false;
            this.groupBoxRequestConfiguration.Text = "Request Configuration";
            // 
            // buttonConfigureRequest
            // 
            this.buttonConfigureRequest.BackColor = System.Drawing.Color.Transparent;
            this.buttonConfigureRequest.Enabled = false;
            this.buttonConfigureRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonConfigureRequest.Location = new System.Drawing.Point(234, 16);
            this.buttonConfigureRequest.Name = "buttonConfigureRequest";
            this.buttonConfigureRequest.Size = new System.Drawing.Size(138, 23);
            this.buttonConfigureRequest.TabIndex = 3;
            this.buttonConfigureRequest.Text = global::RalveLia.Resources.Strings.txtConfigureRequest;
            this.buttonConfigureRequest.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseSameConfigurationForRequest
            // 
            this.checkBoxUseSameConfigurationForRequest.AutoSize = true;
            this.checkBoxUseSameConfigurationForRequest.Checked = true;
            this.checkBoxUseSameConfigurationForRequest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseSameConfigurationForRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUseSameConfigurationForRequest.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUseSameConfigurationForRequest.Name = "checkBoxUseSameConfigurationForRequest";
            this.checkBoxUseSameConfigurationForRequest.Size = new System.Drawing.Size(222, 18);
            this.checkBoxUseSameConfigurationForRequest.TabIndex = 2;
            this.checkBoxUseSameConfigurationForRequest.Text = global::RalveLia.Resources.Strings.txtUseTheSameConfiguration;
            this.checkBoxUseSameConfigurationForRequest.UseVisualStyleBackColor = true;
            this.checkBoxUseSameConfigurationForRequest.CheckedChanged += new System.EventHandler(this.ConfigurationDefaultChange);
            // 
            // groupBoxWsdlConfiguration
            // 
            this.groupBoxWsdlConfiguration.Controls.Add(this.checkBoxUsePlatformAuthentication);
            this.groupBoxWsdlConfiguration.Controls.Add(this.connectionSettings);
            this.groupBoxWsdlConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxWsdlConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxWsdlConfiguration.Location = new System.Drawing.Point(6, 6);
            this.groupBoxWsdlConfiguration.Name = "groupBoxWsdlConfiguration";
            this.groupBoxWsdlConfiguration.Size = new System.Drawing.Size(391, 169);
            this.groupBoxWsdlConfiguration.TabIndex = 1;
            this.groupBoxWsdlConfiguration.TabStop = false;
            this.groupBoxWsdlConfiguration.Text = "WSDL Configuration";
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabs.Images.SetKeyName(0, "Configuration_communication.png");
            this.imageListTabs.Images.SetKeyName(1, "customTest.ico");
            // 
            // buttonConfigurationRequest
            // 
            this.buttonConfigurationRequest.Enabled = false;
            this.buttonConfigurationRequest.Location = new System.Drawing.Point(239, 15);
            this.buttonConfigurationRequest.Name = "buttonConfigurationRequest";
            this.buttonConfigurationRequest.Size = new System.Drawing.Size(138, 23);
            this.buttonConfigurationRequest.TabIndex = 39;
            this.buttonConfigurationRequest.Text = global::RalveLia.Resources.Strings.txtConfigureRequest;
            this.buttonConfigurationRequest.UseVisualStyleBackColor = true;
            // 
            // labelCertificatePassword
            // 
            this.labelCertificatePassword.AutoSize = true;
            this.labelCertificatePassword.Enabled = false;
            this.labelCertificatePassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCertificatePassword.Location = new System.Drawing.Point(33, 231);
            this.labelCertificatePassword.Name = "labelCertificatePassword";
            this.labelCertificatePassword.Size = new System.Drawing.Size(106, 13);
            this.labelCertificatePassword.TabIndex = 18;
            this.labelCertificatePassword.Text = global::RalveLia.Resources.Strings.txtCertificatePassword;
            // 
            // buttonBrowseKey
            // 
            this.buttonBrowseKey.Enabled = false;
            this.buttonBrowseKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBrowseKey.Location = new System.Drawing.Point(346, 202);
            this.buttonBrowseKey.Name = "buttonBrowseKey";
            this.buttonBrowseKey.Size = new System.Drawing.Size(24, 20);
            this.buttonBrowseKey.TabIndex = 15;
            this.buttonBrowseKey.Tag = "Global.buttonEllipsis";
            this.buttonBrowseKey.Text = global::RalveLia.Resources.Strings.txt3D;
            // 
            // CertificateKey
            // 
            this.CertificateKey.AutoSize = true;
            this.CertificateKey.Enabled = false;
            this.CertificateKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CertificateKey.Location = new System.Drawing.Point(33, 206);
            this.CertificateKey.Name = "CertificateKey";
            this.CertificateKey.Size = new System.Drawing.Size(78, 13);
            this.CertificateKey.TabIndex = 16;
            this.CertificateKey.Text = global::RalveLia.Resources.Strings.txtCertificateKey;
            // 
            // buttonBrowseFile
            // 
            this.buttonBrowseFile.Enabled = false;
            this.buttonBrowseFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBrowseFile.Location = new System.Drawing.Point(346, 176);
            this.buttonBrowseFile.Name = "buttonBrowseFile";
            this.buttonBrowseFile.Size = new System.Drawing.Size(24, 20);
            this.buttonBrowseFile.TabIndex = 13;
            this.buttonBrowseFile.Tag = "Global.buttonEllipsis";
            this.buttonBrowseFile.Text = global::RalveLia.Resources.Strings.txt3D;
            // 
            // labelCertificateFile
            // 
            this.labelCertificateFile.AutoSize = true;
            this.labelCertificateFile.Enabled = false;
            this.labelCertificateFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCertificateFile.Location = new System.Drawing.Point(33, 180);
            this.labelCertificateFile.Name = "labelCertificateFile";
            this.labelCertificateFile.Size = new System.Drawing.Size(76, 13);
            this.labelCertificateFile.TabIndex = 12;
            this.labelCertificateFile.Text = global::RalveLia.Resources.Strings.txtCertificateFile;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(13, 400);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Text = global::RalveLia.Resources.Strings.txtHelp;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(182, 400);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = global::RalveLia.Resources.Strings.txtOK;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(263, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = global::RalveLia.Resources.Strings.txtCancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(344, 400);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 7;
            this.buttonApply.Text = global::RalveLia.Resources.Strings.txtApply;
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // HTTPOptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(433, 431);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 500);
            this.MinimizeBox = false;
            this.Name = "HTTPOptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.tabPageCommunication.ResumeLayout(false);
            this.groupBoxProxySeverConfiguration.ResumeLayout(false);
            this.groupBoxProxySeverConfiguration.PerformLayout();
            this.groupBoxCommunicationTimeout.ResumeLayout(false);
            this.groupBoxCommunicationTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeout)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageWsdlConfiguration.ResumeLayout(false);
            this.groupBoxRequestConfiguration.ResumeLayout(false);
            this.groupBoxRequestConfiguration.PerformLayout();
            this.groupBoxWsdlConfiguration.ResumeLayout(false);
            this.groupBoxWsdlConfiguration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxProxyServerConfiguration;
        private TabPage tabPageCommunication;
        private GroupBox groupBoxProxySeverConfiguration;
        private Label labelProxyAddress;
        private Label labelProxySettings;
        private GroupBox groupBoxCommunicationTimeout;
        private Label labelTimeout;
        internal TabControl tabControl;
        private Button buttonConfigurationRequest;
        private ImageList imageListTabs;
        private Label labelCertificatePassword;
        private Button buttonBrowseKey;
        private Label CertificateKey;
        private Button buttonBrowseFile;
        private Label labelCertificateFile;
        internal TextBox textBoxProxyAddress;
        internal ComboBox comboBoxProxySettings;
        internal TrackBar trackBarTimeout;
        internal CheckBox checkBoxUseProxyServerAC;
        internal TextBox textBoxProxyPort;
        internal TextBox textBoxTimeOut;
        private TabPage tabPageWsdlConfiguration;
        private GroupBox groupBoxWsdlConfiguration;
        internal CheckBox checkBoxUsePlatformAuthentication;
        private GroupBox groupBoxRequestConfiguration;
        internal CheckBox checkBoxUseSameConfigurationForRequest;
        internal Button buttonConfigureRequest;
        private Button buttonHelp;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Label labelMinTimeout;
        private Label labelMaxTimeOut;
        private System.Windows.Forms.Label labelProxyPort;
        internal ConnectionSettings connectionSettings;
        internal ConnectionSettings connectionProxySettings;
    }
}
