namespace FendeNex
{
    partial class FormMain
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemPort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxPort = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemApply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDark = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelBuildDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxHeater = new System.Windows.Forms.GroupBox();
            this.labelHeaterPower = new System.Windows.Forms.Label();
            this.textBoxHeaterPower = new System.Windows.Forms.TextBox();
            this.pictureBoxHeaterPowerHelp = new System.Windows.Forms.PictureBox();
            this.labelHeaterVolume = new System.Windows.Forms.Label();
            this.textBoxHeaterVolume = new System.Windows.Forms.TextBox();
            this.pictureBoxHeaterVolumeHelp = new System.Windows.Forms.PictureBox();
            this.labelHeaterHeight = new System.Windows.Forms.Label();
            this.textBoxHeaterHeight = new System.Windows.Forms.TextBox();
            this.pictureBoxHeaterHeightHelp = new System.Windows.Forms.PictureBox();
            this.labelTemperatureHysteresis = new System.Windows.Forms.Label();
            this.textBoxTemperatureHysteresis = new System.Windows.Forms.TextBox();
            this.pictureBoxTemperatureHysteresisHelp = new System.Windows.Forms.PictureBox();
            this.groupBoxSensors = new System.Windows.Forms.GroupBox();
            this.checkBoxSensor1 = new System.Windows.Forms.CheckBox();
            this.labelSensor1Height = new System.Windows.Forms.Label();
            this.textBoxSensor1Height = new System.Windows.Forms.TextBox();
            this.pictureBoxSensor1Help = new System.Windows.Forms.PictureBox();
            this.checkBoxSensor2 = new System.Windows.Forms.CheckBox();
            this.labelSensor2Height = new System.Windows.Forms.Label();
            this.textBoxSensor2Height = new System.Windows.Forms.TextBox();
            this.checkBoxSensor3 = new System.Windows.Forms.CheckBox();
            this.labelSensor3Height = new System.Windows.Forms.Label();
            this.textBoxSensor3Height = new System.Windows.Forms.TextBox();
            this.groupBoxProtections = new System.Windows.Forms.GroupBox();
            this.checkBoxFreezeProtection = new System.Windows.Forms.CheckBox();
            this.pictureBoxFreezeProtectionHelp = new System.Windows.Forms.PictureBox();
            this.labelFreezeProtectionTemperature = new System.Windows.Forms.Label();
            this.textBoxFreezeProtectionTemperature = new System.Windows.Forms.TextBox();
            this.checkBoxNoWaterProtection = new System.Windows.Forms.CheckBox();
            this.pictureBoxNoWaterProtectionHelp = new System.Windows.Forms.PictureBox();
            this.groupBoxAntibacterialMode = new System.Windows.Forms.GroupBox();
            this.checkBoxAntibacterialMode = new System.Windows.Forms.CheckBox();
            this.pictureBoxAntibacterialModeHelp = new System.Windows.Forms.PictureBox();
            this.labelAntibacterialModeTemperature = new System.Windows.Forms.Label();
            this.textBoxAntibacterialModeTemperature = new System.Windows.Forms.TextBox();
            this.pictureBoxAntibacterialModeTemperatureHelp = new System.Windows.Forms.PictureBox();
            this.labelAntibacterialModePeriod = new System.Windows.Forms.Label();
            this.textBoxAntibacterialModePeriod = new System.Windows.Forms.TextBox();
            this.pictureBoxAntibacterialModePeriodHelp = new System.Windows.Forms.PictureBox();
            this.labelAntibacterialModeHoldTime = new System.Windows.Forms.Label();
            this.textBoxAntibacterialModeHoldTime = new System.Windows.Forms.TextBox();
            this.pictureBoxAntibacterialModeHoldTimeHelp = new System.Windows.Forms.PictureBox();
            this.groupBoxManualMode = new System.Windows.Forms.GroupBox();
            this.labelManualModeMinimumTemperature = new System.Windows.Forms.Label();
            this.textBoxManualModeMinimumTemperature = new System.Windows.Forms.TextBox();
            this.pictureBoxManualModeMinimumTemperatureHelp = new System.Windows.Forms.PictureBox();
            this.labelManualModeMaximumTemperature = new System.Windows.Forms.Label();
            this.textBoxManualModeMaximumTemperature = new System.Windows.Forms.TextBox();
            this.pictureBoxManualModeMaximumTemperatureHelp = new System.Windows.Forms.PictureBox();
            this.textBoxConsole = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBoxHeater.SuspendLayout();
            this.groupBoxSensors.SuspendLayout();
            this.groupBoxProtections.SuspendLayout();
            this.groupBoxAntibacterialMode.SuspendLayout();
            this.groupBoxManualMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemPort, this.toolStripMenuItemSettings, this.toolStripMenuItemTheme });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(756, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolStripMenuItemPort
            // 
            this.toolStripMenuItemPort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripComboBoxPort, this.toolStripMenuItemConnect });
            this.toolStripMenuItemPort.Name = "toolStripMenuItemPort";
            this.toolStripMenuItemPort.Text = "Порт";
            this.toolStripMenuItemPort.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemPort_DropDownOpening);
            // 
            // toolStripComboBoxPort
            // 
            this.toolStripComboBoxPort.Name = "toolStripComboBoxPort";
            this.toolStripComboBoxPort.Size = new System.Drawing.Size(160, 23);
            // 
            // toolStripMenuItemConnect
            // 
            this.toolStripMenuItemConnect.Name = "toolStripMenuItemConnect";
            this.toolStripMenuItemConnect.Click += new System.EventHandler(this.ToolStripMenuItemConnect_Click);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemRead, this.toolStripMenuItemApply });
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            this.toolStripMenuItemSettings.Text = "Настройки";
            // 
            // toolStripMenuItemRead
            // 
            this.toolStripMenuItemRead.Name = "toolStripMenuItemRead";
            this.toolStripMenuItemRead.Text = "Прочитане";
            this.toolStripMenuItemRead.Click += new System.EventHandler(this.ToolStripMenuItemRead_Click);
            // 
            // toolStripMenuItemApply
            // 
            this.toolStripMenuItemApply.Name = "toolStripMenuItemApply";
            this.toolStripMenuItemApply.Text = "Запис";
            this.toolStripMenuItemApply.Click += new System.EventHandler(this.ToolStripMenuItemApply_Click);
            // 
            // toolStripMenuItemTheme
            // 
            this.toolStripMenuItemTheme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemLight, this.toolStripMenuItemDark });
            this.toolStripMenuItemTheme.Name = "toolStripMenuItemTheme";
            this.toolStripMenuItemTheme.Text = "Тема";
            // 
            // toolStripMenuItemLight
            // 
            this.toolStripMenuItemLight.Name = "toolStripMenuItemLight";
            this.toolStripMenuItemLight.Text = "Светла";
            this.toolStripMenuItemLight.Click += new System.EventHandler(this.ToolStripMenuItemLight_Click);
            // 
            // toolStripMenuItemDark
            // 
            this.toolStripMenuItemDark.Name = "toolStripMenuItemDark";
            this.toolStripMenuItemDark.Text = "Тъмна";
            this.toolStripMenuItemDark.Click += new System.EventHandler(this.ToolStripMenuItemDark_Click);
            this.groupBoxHeater.Controls.Add(this.labelHeaterPower);
            this.groupBoxHeater.Controls.Add(this.textBoxHeaterPower);
            this.groupBoxHeater.Controls.Add(this.pictureBoxHeaterPowerHelp);
            this.groupBoxHeater.Controls.Add(this.labelHeaterVolume);
            this.groupBoxHeater.Controls.Add(this.textBoxHeaterVolume);
            this.groupBoxHeater.Controls.Add(this.pictureBoxHeaterVolumeHelp);
            this.groupBoxHeater.Controls.Add(this.labelHeaterHeight);
            this.groupBoxHeater.Controls.Add(this.textBoxHeaterHeight);
            this.groupBoxHeater.Controls.Add(this.pictureBoxHeaterHeightHelp);
            this.groupBoxHeater.Controls.Add(this.labelTemperatureHysteresis);
            this.groupBoxHeater.Controls.Add(this.textBoxTemperatureHysteresis);
            this.groupBoxHeater.Controls.Add(this.pictureBoxTemperatureHysteresisHelp);
            this.groupBoxHeater.Location = new System.Drawing.Point(12, 32);
            this.groupBoxHeater.Name = "groupBoxHeater";
            this.groupBoxHeater.Size = new System.Drawing.Size(360, 140);
            this.groupBoxHeater.TabIndex = 1;
            this.groupBoxHeater.TabStop = false;
            this.groupBoxHeater.Text = "Нагревател";
            this.groupBoxSensors.Controls.Add(this.checkBoxSensor1);
            this.groupBoxSensors.Controls.Add(this.labelSensor1Height);
            this.groupBoxSensors.Controls.Add(this.textBoxSensor1Height);
            this.groupBoxSensors.Controls.Add(this.pictureBoxSensor1Help);
            this.groupBoxSensors.Controls.Add(this.checkBoxSensor2);
            this.groupBoxSensors.Controls.Add(this.labelSensor2Height);
            this.groupBoxSensors.Controls.Add(this.textBoxSensor2Height);
            this.groupBoxSensors.Controls.Add(this.checkBoxSensor3);
            this.groupBoxSensors.Controls.Add(this.labelSensor3Height);
            this.groupBoxSensors.Controls.Add(this.textBoxSensor3Height);
            this.groupBoxSensors.Location = new System.Drawing.Point(12, 184);
            this.groupBoxSensors.Name = "groupBoxSensors";
            this.groupBoxSensors.Size = new System.Drawing.Size(360, 112);
            this.groupBoxSensors.TabIndex = 2;
            this.groupBoxSensors.TabStop = false;
            this.groupBoxSensors.Text = "Сензори";
            this.groupBoxProtections.Controls.Add(this.checkBoxFreezeProtection);
            this.groupBoxProtections.Controls.Add(this.pictureBoxFreezeProtectionHelp);
            this.groupBoxProtections.Controls.Add(this.labelFreezeProtectionTemperature);
            this.groupBoxProtections.Controls.Add(this.textBoxFreezeProtectionTemperature);
            this.groupBoxProtections.Controls.Add(this.checkBoxNoWaterProtection);
            this.groupBoxProtections.Controls.Add(this.pictureBoxNoWaterProtectionHelp);
            this.groupBoxProtections.Location = new System.Drawing.Point(384, 280);
            this.groupBoxProtections.Name = "groupBoxProtections";
            this.groupBoxProtections.Size = new System.Drawing.Size(360, 112);
            this.groupBoxProtections.TabIndex = 3;
            this.groupBoxProtections.TabStop = false;
            this.groupBoxProtections.Text = "Защити";
            this.groupBoxAntibacterialMode.Controls.Add(this.checkBoxAntibacterialMode);
            this.groupBoxAntibacterialMode.Controls.Add(this.pictureBoxAntibacterialModeHelp);
            this.groupBoxAntibacterialMode.Controls.Add(this.labelAntibacterialModeTemperature);
            this.groupBoxAntibacterialMode.Controls.Add(this.textBoxAntibacterialModeTemperature);
            this.groupBoxAntibacterialMode.Controls.Add(this.pictureBoxAntibacterialModeTemperatureHelp);
            this.groupBoxAntibacterialMode.Controls.Add(this.labelAntibacterialModePeriod);
            this.groupBoxAntibacterialMode.Controls.Add(this.textBoxAntibacterialModePeriod);
            this.groupBoxAntibacterialMode.Controls.Add(this.pictureBoxAntibacterialModePeriodHelp);
            this.groupBoxAntibacterialMode.Controls.Add(this.labelAntibacterialModeHoldTime);
            this.groupBoxAntibacterialMode.Controls.Add(this.textBoxAntibacterialModeHoldTime);
            this.groupBoxAntibacterialMode.Controls.Add(this.pictureBoxAntibacterialModeHoldTimeHelp);
            this.groupBoxAntibacterialMode.Location = new System.Drawing.Point(384, 32);
            this.groupBoxAntibacterialMode.Name = "groupBoxAntibacterialMode";
            this.groupBoxAntibacterialMode.Size = new System.Drawing.Size(360, 140);
            this.groupBoxAntibacterialMode.TabIndex = 4;
            this.groupBoxAntibacterialMode.TabStop = false;
            this.groupBoxAntibacterialMode.Text = "Режим дезинфекция";
            this.groupBoxManualMode.Controls.Add(this.labelManualModeMinimumTemperature);
            this.groupBoxManualMode.Controls.Add(this.textBoxManualModeMinimumTemperature);
            this.groupBoxManualMode.Controls.Add(this.pictureBoxManualModeMinimumTemperatureHelp);
            this.groupBoxManualMode.Controls.Add(this.labelManualModeMaximumTemperature);
            this.groupBoxManualMode.Controls.Add(this.textBoxManualModeMaximumTemperature);
            this.groupBoxManualMode.Controls.Add(this.pictureBoxManualModeMaximumTemperatureHelp);
            this.groupBoxManualMode.Location = new System.Drawing.Point(384, 184);
            this.groupBoxManualMode.Name = "groupBoxManualMode";
            this.groupBoxManualMode.Size = new System.Drawing.Size(360, 84);
            this.groupBoxManualMode.TabIndex = 5;
            this.groupBoxManualMode.TabStop = false;
            this.groupBoxManualMode.Text = "Ръчен режим";
            // 
            // labelHeaterPower
            // 
            this.labelHeaterPower.AutoSize = true;
            this.labelHeaterPower.Location = new System.Drawing.Point(10, 25);
            this.labelHeaterPower.Name = "labelHeaterPower";
            this.labelHeaterPower.Size = new System.Drawing.Size(180, 13);
            this.labelHeaterPower.TabIndex = 0;
            this.labelHeaterPower.Text = "Мощност";
            // 
            // textBoxHeaterPower
            // 
            this.textBoxHeaterPower.Location = new System.Drawing.Point(200, 22);
            this.textBoxHeaterPower.Name = "textBoxHeaterPower";
            this.textBoxHeaterPower.Size = new System.Drawing.Size(100, 20);
            this.textBoxHeaterPower.TabIndex = 1;
            // 
            // pictureBoxHeaterPowerHelp
            // 
            this.pictureBoxHeaterPowerHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxHeaterPowerHelp.Location = new System.Drawing.Point(310, 27);
            this.pictureBoxHeaterPowerHelp.Name = "pictureBoxHeaterPowerHelp";
            this.pictureBoxHeaterPowerHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxHeaterPowerHelp.TabIndex = 2;
            this.pictureBoxHeaterPowerHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxHeaterPowerHelp, global::FendeNex.Properties.Resources.StringHeaterPowerTooltip);
            // 
            // labelHeaterVolume
            // 
            this.labelHeaterVolume.AutoSize = true;
            this.labelHeaterVolume.Location = new System.Drawing.Point(10, 53);
            this.labelHeaterVolume.Name = "labelHeaterVolume";
            this.labelHeaterVolume.Size = new System.Drawing.Size(180, 13);
            this.labelHeaterVolume.TabIndex = 3;
            this.labelHeaterVolume.Text = "Обем";
            // 
            // textBoxHeaterVolume
            // 
            this.textBoxHeaterVolume.Location = new System.Drawing.Point(200, 50);
            this.textBoxHeaterVolume.Name = "textBoxHeaterVolume";
            this.textBoxHeaterVolume.Size = new System.Drawing.Size(100, 20);
            this.textBoxHeaterVolume.TabIndex = 4;
            // 
            // pictureBoxHeaterVolumeHelp
            // 
            this.pictureBoxHeaterVolumeHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxHeaterVolumeHelp.Location = new System.Drawing.Point(310, 55);
            this.pictureBoxHeaterVolumeHelp.Name = "pictureBoxHeaterVolumeHelp";
            this.pictureBoxHeaterVolumeHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxHeaterVolumeHelp.TabIndex = 5;
            this.pictureBoxHeaterVolumeHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxHeaterVolumeHelp, global::FendeNex.Properties.Resources.StringHeaterVolumeTooltip);
            // 
            // labelHeaterHeight
            // 
            this.labelHeaterHeight.AutoSize = true;
            this.labelHeaterHeight.Location = new System.Drawing.Point(10, 81);
            this.labelHeaterHeight.Name = "labelHeaterHeight";
            this.labelHeaterHeight.Size = new System.Drawing.Size(180, 13);
            this.labelHeaterHeight.TabIndex = 6;
            this.labelHeaterHeight.Text = "Височина";
            // 
            // textBoxHeaterHeight
            // 
            this.textBoxHeaterHeight.Location = new System.Drawing.Point(200, 78);
            this.textBoxHeaterHeight.Name = "textBoxHeaterHeight";
            this.textBoxHeaterHeight.Size = new System.Drawing.Size(100, 20);
            this.textBoxHeaterHeight.TabIndex = 7;
            // 
            // pictureBoxHeaterHeightHelp
            // 
            this.pictureBoxHeaterHeightHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxHeaterHeightHelp.Location = new System.Drawing.Point(310, 83);
            this.pictureBoxHeaterHeightHelp.Name = "pictureBoxHeaterHeightHelp";
            this.pictureBoxHeaterHeightHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxHeaterHeightHelp.TabIndex = 8;
            this.pictureBoxHeaterHeightHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxHeaterHeightHelp, global::FendeNex.Properties.Resources.StringHeaterHeightTooltip);
            // 
            // labelTemperatureHysteresis
            // 
            this.labelTemperatureHysteresis.AutoSize = true;
            this.labelTemperatureHysteresis.Location = new System.Drawing.Point(10, 109);
            this.labelTemperatureHysteresis.Name = "labelTemperatureHysteresis";
            this.labelTemperatureHysteresis.Size = new System.Drawing.Size(180, 13);
            this.labelTemperatureHysteresis.TabIndex = 9;
            this.labelTemperatureHysteresis.Text = "Температурен хистерезис";
            // 
            // textBoxTemperatureHysteresis
            // 
            this.textBoxTemperatureHysteresis.Location = new System.Drawing.Point(200, 106);
            this.textBoxTemperatureHysteresis.Name = "textBoxTemperatureHysteresis";
            this.textBoxTemperatureHysteresis.Size = new System.Drawing.Size(100, 20);
            this.textBoxTemperatureHysteresis.TabIndex = 10;
            // 
            // pictureBoxTemperatureHysteresisHelp
            // 
            this.pictureBoxTemperatureHysteresisHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxTemperatureHysteresisHelp.Location = new System.Drawing.Point(310, 111);
            this.pictureBoxTemperatureHysteresisHelp.Name = "pictureBoxTemperatureHysteresisHelp";
            this.pictureBoxTemperatureHysteresisHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxTemperatureHysteresisHelp.TabIndex = 11;
            this.pictureBoxTemperatureHysteresisHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxTemperatureHysteresisHelp, global::FendeNex.Properties.Resources.StringTemperatureHysteresisTooltip);
            // 
            // checkBoxSensor1
            // 
            this.checkBoxSensor1.AutoSize = true;
            this.checkBoxSensor1.UseVisualStyleBackColor = true;
            this.checkBoxSensor1.Location = new System.Drawing.Point(10, 22);
            this.checkBoxSensor1.Name = "checkBoxSensor1";
            this.checkBoxSensor1.Size = new System.Drawing.Size(80, 20);
            this.checkBoxSensor1.TabIndex = 12;
            this.checkBoxSensor1.Text = "Сензор 1";
            // 
            // labelSensor1Height
            // 
            this.labelSensor1Height.AutoSize = true;
            this.labelSensor1Height.Location = new System.Drawing.Point(100, 25);
            this.labelSensor1Height.Name = "labelSensor1Height";
            this.labelSensor1Height.Size = new System.Drawing.Size(60, 13);
            this.labelSensor1Height.TabIndex = 13;
            this.labelSensor1Height.Text = "Височина";
            // 
            // textBoxSensor1Height
            // 
            this.textBoxSensor1Height.Location = new System.Drawing.Point(200, 22);
            this.textBoxSensor1Height.Name = "textBoxSensor1Height";
            this.textBoxSensor1Height.Size = new System.Drawing.Size(100, 20);
            this.textBoxSensor1Height.TabIndex = 14;
            // 
            // pictureBoxSensor1Help
            // 
            this.pictureBoxSensor1Help.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxSensor1Help.Location = new System.Drawing.Point(310, 27);
            this.pictureBoxSensor1Help.Name = "pictureBoxSensor1Help";
            this.pictureBoxSensor1Help.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxSensor1Help.TabIndex = 15;
            this.pictureBoxSensor1Help.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxSensor1Help, global::FendeNex.Properties.Resources.StringSensorsTooltip);
            // 
            // checkBoxSensor2
            // 
            this.checkBoxSensor2.AutoSize = true;
            this.checkBoxSensor2.UseVisualStyleBackColor = true;
            this.checkBoxSensor2.Location = new System.Drawing.Point(10, 50);
            this.checkBoxSensor2.Name = "checkBoxSensor2";
            this.checkBoxSensor2.Size = new System.Drawing.Size(80, 20);
            this.checkBoxSensor2.TabIndex = 16;
            this.checkBoxSensor2.Text = "Сензор 2";
            // 
            // labelSensor2Height
            // 
            this.labelSensor2Height.AutoSize = true;
            this.labelSensor2Height.Location = new System.Drawing.Point(100, 53);
            this.labelSensor2Height.Name = "labelSensor2Height";
            this.labelSensor2Height.Size = new System.Drawing.Size(60, 13);
            this.labelSensor2Height.TabIndex = 17;
            this.labelSensor2Height.Text = "Височина";
            // 
            // textBoxSensor2Height
            // 
            this.textBoxSensor2Height.Location = new System.Drawing.Point(200, 50);
            this.textBoxSensor2Height.Name = "textBoxSensor2Height";
            this.textBoxSensor2Height.Size = new System.Drawing.Size(100, 20);
            this.textBoxSensor2Height.TabIndex = 18;
            // 
            // checkBoxSensor3
            // 
            this.checkBoxSensor3.AutoSize = true;
            this.checkBoxSensor3.UseVisualStyleBackColor = true;
            this.checkBoxSensor3.Location = new System.Drawing.Point(10, 78);
            this.checkBoxSensor3.Name = "checkBoxSensor3";
            this.checkBoxSensor3.Size = new System.Drawing.Size(80, 20);
            this.checkBoxSensor3.TabIndex = 19;
            this.checkBoxSensor3.Text = "Сензор 3";
            // 
            // labelSensor3Height
            // 
            this.labelSensor3Height.AutoSize = true;
            this.labelSensor3Height.Location = new System.Drawing.Point(100, 81);
            this.labelSensor3Height.Name = "labelSensor3Height";
            this.labelSensor3Height.Size = new System.Drawing.Size(60, 13);
            this.labelSensor3Height.TabIndex = 20;
            this.labelSensor3Height.Text = "Височина";
            // 
            // textBoxSensor3Height
            // 
            this.textBoxSensor3Height.Location = new System.Drawing.Point(200, 78);
            this.textBoxSensor3Height.Name = "textBoxSensor3Height";
            this.textBoxSensor3Height.Size = new System.Drawing.Size(100, 20);
            this.textBoxSensor3Height.TabIndex = 21;
            // 
            // checkBoxFreezeProtection
            // 
            this.checkBoxFreezeProtection.AutoSize = true;
            this.checkBoxFreezeProtection.UseVisualStyleBackColor = true;
            this.checkBoxFreezeProtection.Location = new System.Drawing.Point(10, 22);
            this.checkBoxFreezeProtection.Name = "checkBoxFreezeProtection";
            this.checkBoxFreezeProtection.Size = new System.Drawing.Size(240, 20);
            this.checkBoxFreezeProtection.TabIndex = 22;
            this.checkBoxFreezeProtection.Text = "Защита от замръзване";
            // 
            // pictureBoxFreezeProtectionHelp
            // 
            this.pictureBoxFreezeProtectionHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxFreezeProtectionHelp.Location = new System.Drawing.Point(310, 27);
            this.pictureBoxFreezeProtectionHelp.Name = "pictureBoxFreezeProtectionHelp";
            this.pictureBoxFreezeProtectionHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxFreezeProtectionHelp.TabIndex = 23;
            this.pictureBoxFreezeProtectionHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxFreezeProtectionHelp, global::FendeNex.Properties.Resources.StringAntiFreezeModeTooltip);
            // 
            // labelFreezeProtectionTemperature
            // 
            this.labelFreezeProtectionTemperature.AutoSize = true;
            this.labelFreezeProtectionTemperature.Location = new System.Drawing.Point(10, 53);
            this.labelFreezeProtectionTemperature.Name = "labelFreezeProtectionTemperature";
            this.labelFreezeProtectionTemperature.Size = new System.Drawing.Size(180, 13);
            this.labelFreezeProtectionTemperature.TabIndex = 24;
            this.labelFreezeProtectionTemperature.Text = "Температура на защитата";
            // 
            // textBoxFreezeProtectionTemperature
            // 
            this.textBoxFreezeProtectionTemperature.Location = new System.Drawing.Point(200, 50);
            this.textBoxFreezeProtectionTemperature.Name = "textBoxFreezeProtectionTemperature";
            this.textBoxFreezeProtectionTemperature.Size = new System.Drawing.Size(100, 20);
            this.textBoxFreezeProtectionTemperature.TabIndex = 25;
            // 
            // checkBoxNoWaterProtection
            // 
            this.checkBoxNoWaterProtection.AutoSize = true;
            this.checkBoxNoWaterProtection.UseVisualStyleBackColor = true;
            this.checkBoxNoWaterProtection.Location = new System.Drawing.Point(10, 78);
            this.checkBoxNoWaterProtection.Name = "checkBoxNoWaterProtection";
            this.checkBoxNoWaterProtection.Size = new System.Drawing.Size(240, 20);
            this.checkBoxNoWaterProtection.TabIndex = 26;
            this.checkBoxNoWaterProtection.Text = "Защита от работа без вода";
            // 
            // pictureBoxNoWaterProtectionHelp
            // 
            this.pictureBoxNoWaterProtectionHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxNoWaterProtectionHelp.Location = new System.Drawing.Point(310, 83);
            this.pictureBoxNoWaterProtectionHelp.Name = "pictureBoxNoWaterProtectionHelp";
            this.pictureBoxNoWaterProtectionHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxNoWaterProtectionHelp.TabIndex = 27;
            this.pictureBoxNoWaterProtectionHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxNoWaterProtectionHelp, global::FendeNex.Properties.Resources.StringNoWaterProtectionTooltip);
            // 
            // checkBoxAntibacterialMode
            // 
            this.checkBoxAntibacterialMode.AutoSize = true;
            this.checkBoxAntibacterialMode.UseVisualStyleBackColor = true;
            this.checkBoxAntibacterialMode.Location = new System.Drawing.Point(10, 22);
            this.checkBoxAntibacterialMode.Name = "checkBoxAntibacterialMode";
            this.checkBoxAntibacterialMode.Size = new System.Drawing.Size(240, 20);
            this.checkBoxAntibacterialMode.TabIndex = 28;
            this.checkBoxAntibacterialMode.Text = "Включен";
            // 
            // pictureBoxAntibacterialModeHelp
            // 
            this.pictureBoxAntibacterialModeHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxAntibacterialModeHelp.Location = new System.Drawing.Point(310, 27);
            this.pictureBoxAntibacterialModeHelp.Name = "pictureBoxAntibacterialModeHelp";
            this.pictureBoxAntibacterialModeHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxAntibacterialModeHelp.TabIndex = 29;
            this.pictureBoxAntibacterialModeHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxAntibacterialModeHelp, global::FendeNex.Properties.Resources.StringAntibacterialModeEnableTooltip);
            // 
            // labelAntibacterialModeTemperature
            // 
            this.labelAntibacterialModeTemperature.AutoSize = true;
            this.labelAntibacterialModeTemperature.Location = new System.Drawing.Point(10, 53);
            this.labelAntibacterialModeTemperature.Name = "labelAntibacterialModeTemperature";
            this.labelAntibacterialModeTemperature.Size = new System.Drawing.Size(180, 13);
            this.labelAntibacterialModeTemperature.TabIndex = 30;
            this.labelAntibacterialModeTemperature.Text = "Температура";
            // 
            // textBoxAntibacterialModeTemperature
            // 
            this.textBoxAntibacterialModeTemperature.Location = new System.Drawing.Point(200, 50);
            this.textBoxAntibacterialModeTemperature.Name = "textBoxAntibacterialModeTemperature";
            this.textBoxAntibacterialModeTemperature.Size = new System.Drawing.Size(100, 20);
            this.textBoxAntibacterialModeTemperature.TabIndex = 31;
            // 
            // pictureBoxAntibacterialModeTemperatureHelp
            // 
            this.pictureBoxAntibacterialModeTemperatureHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxAntibacterialModeTemperatureHelp.Location = new System.Drawing.Point(310, 55);
            this.pictureBoxAntibacterialModeTemperatureHelp.Name = "pictureBoxAntibacterialModeTemperatureHelp";
            this.pictureBoxAntibacterialModeTemperatureHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxAntibacterialModeTemperatureHelp.TabIndex = 32;
            this.pictureBoxAntibacterialModeTemperatureHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxAntibacterialModeTemperatureHelp, global::FendeNex.Properties.Resources.StringAntibacterialModeTemperatureTooltip);
            // 
            // labelAntibacterialModePeriod
            // 
            this.labelAntibacterialModePeriod.AutoSize = true;
            this.labelAntibacterialModePeriod.Location = new System.Drawing.Point(10, 81);
            this.labelAntibacterialModePeriod.Name = "labelAntibacterialModePeriod";
            this.labelAntibacterialModePeriod.Size = new System.Drawing.Size(180, 13);
            this.labelAntibacterialModePeriod.TabIndex = 33;
            this.labelAntibacterialModePeriod.Text = "Период";
            // 
            // textBoxAntibacterialModePeriod
            // 
            this.textBoxAntibacterialModePeriod.Location = new System.Drawing.Point(200, 78);
            this.textBoxAntibacterialModePeriod.Name = "textBoxAntibacterialModePeriod";
            this.textBoxAntibacterialModePeriod.Size = new System.Drawing.Size(100, 20);
            this.textBoxAntibacterialModePeriod.TabIndex = 34;
            // 
            // pictureBoxAntibacterialModePeriodHelp
            // 
            this.pictureBoxAntibacterialModePeriodHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxAntibacterialModePeriodHelp.Location = new System.Drawing.Point(310, 83);
            this.pictureBoxAntibacterialModePeriodHelp.Name = "pictureBoxAntibacterialModePeriodHelp";
            this.pictureBoxAntibacterialModePeriodHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxAntibacterialModePeriodHelp.TabIndex = 35;
            this.pictureBoxAntibacterialModePeriodHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxAntibacterialModePeriodHelp, global::FendeNex.Properties.Resources.StringAntibacterialModePeriodTooltip);
            // 
            // labelAntibacterialModeHoldTime
            // 
            this.labelAntibacterialModeHoldTime.AutoSize = true;
            this.labelAntibacterialModeHoldTime.Location = new System.Drawing.Point(10, 109);
            this.labelAntibacterialModeHoldTime.Name = "labelAntibacterialModeHoldTime";
            this.labelAntibacterialModeHoldTime.Size = new System.Drawing.Size(180, 13);
            this.labelAntibacterialModeHoldTime.TabIndex = 36;
            this.labelAntibacterialModeHoldTime.Text = "Време на задържане";
            // 
            // textBoxAntibacterialModeHoldTime
            // 
            this.textBoxAntibacterialModeHoldTime.Location = new System.Drawing.Point(200, 106);
            this.textBoxAntibacterialModeHoldTime.Name = "textBoxAntibacterialModeHoldTime";
            this.textBoxAntibacterialModeHoldTime.Size = new System.Drawing.Size(100, 20);
            this.textBoxAntibacterialModeHoldTime.TabIndex = 37;
            // 
            // pictureBoxAntibacterialModeHoldTimeHelp
            // 
            this.pictureBoxAntibacterialModeHoldTimeHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxAntibacterialModeHoldTimeHelp.Location = new System.Drawing.Point(310, 111);
            this.pictureBoxAntibacterialModeHoldTimeHelp.Name = "pictureBoxAntibacterialModeHoldTimeHelp";
            this.pictureBoxAntibacterialModeHoldTimeHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxAntibacterialModeHoldTimeHelp.TabIndex = 38;
            this.pictureBoxAntibacterialModeHoldTimeHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxAntibacterialModeHoldTimeHelp, global::FendeNex.Properties.Resources.StringAntibacterialModeHoldTimeTooltip);
            // 
            // labelManualModeMinimumTemperature
            // 
            this.labelManualModeMinimumTemperature.AutoSize = true;
            this.labelManualModeMinimumTemperature.Location = new System.Drawing.Point(10, 25);
            this.labelManualModeMinimumTemperature.Name = "labelManualModeMinimumTemperature";
            this.labelManualModeMinimumTemperature.Size = new System.Drawing.Size(180, 13);
            this.labelManualModeMinimumTemperature.TabIndex = 39;
            this.labelManualModeMinimumTemperature.Text = "Минимална температура";
            // 
            // textBoxManualModeMinimumTemperature
            // 
            this.textBoxManualModeMinimumTemperature.Location = new System.Drawing.Point(200, 22);
            this.textBoxManualModeMinimumTemperature.Name = "textBoxManualModeMinimumTemperature";
            this.textBoxManualModeMinimumTemperature.Size = new System.Drawing.Size(100, 20);
            this.textBoxManualModeMinimumTemperature.TabIndex = 40;
            // 
            // pictureBoxManualModeMinimumTemperatureHelp
            // 
            this.pictureBoxManualModeMinimumTemperatureHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxManualModeMinimumTemperatureHelp.Location = new System.Drawing.Point(310, 27);
            this.pictureBoxManualModeMinimumTemperatureHelp.Name = "pictureBoxManualModeMinimumTemperatureHelp";
            this.pictureBoxManualModeMinimumTemperatureHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxManualModeMinimumTemperatureHelp.TabIndex = 41;
            this.pictureBoxManualModeMinimumTemperatureHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxManualModeMinimumTemperatureHelp, global::FendeNex.Properties.Resources.StringManualModeMinimalTemperatureTooltip);
            // 
            // labelManualModeMaximumTemperature
            // 
            this.labelManualModeMaximumTemperature.AutoSize = true;
            this.labelManualModeMaximumTemperature.Location = new System.Drawing.Point(10, 53);
            this.labelManualModeMaximumTemperature.Name = "labelManualModeMaximumTemperature";
            this.labelManualModeMaximumTemperature.Size = new System.Drawing.Size(180, 13);
            this.labelManualModeMaximumTemperature.TabIndex = 42;
            this.labelManualModeMaximumTemperature.Text = "Максимална температура";
            // 
            // textBoxManualModeMaximumTemperature
            // 
            this.textBoxManualModeMaximumTemperature.Location = new System.Drawing.Point(200, 50);
            this.textBoxManualModeMaximumTemperature.Name = "textBoxManualModeMaximumTemperature";
            this.textBoxManualModeMaximumTemperature.Size = new System.Drawing.Size(100, 20);
            this.textBoxManualModeMaximumTemperature.TabIndex = 43;
            // 
            // pictureBoxManualModeMaximumTemperatureHelp
            // 
            this.pictureBoxManualModeMaximumTemperatureHelp.Image = global::FendeNex.Properties.Resources.question_mark_10x10;
            this.pictureBoxManualModeMaximumTemperatureHelp.Location = new System.Drawing.Point(310, 55);
            this.pictureBoxManualModeMaximumTemperatureHelp.Name = "pictureBoxManualModeMaximumTemperatureHelp";
            this.pictureBoxManualModeMaximumTemperatureHelp.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxManualModeMaximumTemperatureHelp.TabIndex = 44;
            this.pictureBoxManualModeMaximumTemperatureHelp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxManualModeMaximumTemperatureHelp, global::FendeNex.Properties.Resources.StringManualModeМaximalTemperatureTooltip);
            // 
            // textBoxConsole
            // 
            this.textBoxConsole.Multiline = true;
            this.textBoxConsole.ReadOnly = true;
            this.textBoxConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxConsole.Location = new System.Drawing.Point(12, 404);
            this.textBoxConsole.Name = "textBoxConsole";
            this.textBoxConsole.Size = new System.Drawing.Size(732, 160);
            this.textBoxConsole.TabIndex = 6;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabelConnection, this.toolStripStatusLabelBuildDate });
            this.statusStrip.Location = new System.Drawing.Point(0, 576);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(756, 22);
            this.statusStrip.TabIndex = 7;
            // 
            // toolStripStatusLabelConnection
            // 
            this.toolStripStatusLabelConnection.Name = "toolStripStatusLabelConnection";
            this.toolStripStatusLabelConnection.Spring = true;
            this.toolStripStatusLabelConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelBuildDate
            // 
            this.toolStripStatusLabelBuildDate.Name = "toolStripStatusLabelBuildDate";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 598);
            this.Controls.Add(this.groupBoxHeater);
            this.Controls.Add(this.groupBoxSensors);
            this.Controls.Add(this.groupBoxProtections);
            this.Controls.Add(this.groupBoxAntibacterialMode);
            this.Controls.Add(this.groupBoxManualMode);
            this.Controls.Add(this.textBoxConsole);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::FendeNex.Properties.Resources.favicon;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxHeater.ResumeLayout(false);
            this.groupBoxHeater.PerformLayout();
            this.groupBoxSensors.ResumeLayout(false);
            this.groupBoxSensors.PerformLayout();
            this.groupBoxProtections.ResumeLayout(false);
            this.groupBoxProtections.PerformLayout();
            this.groupBoxAntibacterialMode.ResumeLayout(false);
            this.groupBoxAntibacterialMode.PerformLayout();
            this.groupBoxManualMode.ResumeLayout(false);
            this.groupBoxManualMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPort;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPort;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemConnect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemApply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLight;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDark;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelBuildDate;
        private System.Windows.Forms.GroupBox groupBoxHeater;
        private System.Windows.Forms.Label labelHeaterPower;
        private System.Windows.Forms.TextBox textBoxHeaterPower;
        private System.Windows.Forms.PictureBox pictureBoxHeaterPowerHelp;
        private System.Windows.Forms.Label labelHeaterVolume;
        private System.Windows.Forms.TextBox textBoxHeaterVolume;
        private System.Windows.Forms.PictureBox pictureBoxHeaterVolumeHelp;
        private System.Windows.Forms.Label labelHeaterHeight;
        private System.Windows.Forms.TextBox textBoxHeaterHeight;
        private System.Windows.Forms.PictureBox pictureBoxHeaterHeightHelp;
        private System.Windows.Forms.Label labelTemperatureHysteresis;
        private System.Windows.Forms.TextBox textBoxTemperatureHysteresis;
        private System.Windows.Forms.PictureBox pictureBoxTemperatureHysteresisHelp;
        private System.Windows.Forms.GroupBox groupBoxSensors;
        private System.Windows.Forms.CheckBox checkBoxSensor1;
        private System.Windows.Forms.Label labelSensor1Height;
        private System.Windows.Forms.TextBox textBoxSensor1Height;
        private System.Windows.Forms.PictureBox pictureBoxSensor1Help;
        private System.Windows.Forms.CheckBox checkBoxSensor2;
        private System.Windows.Forms.Label labelSensor2Height;
        private System.Windows.Forms.TextBox textBoxSensor2Height;
        private System.Windows.Forms.CheckBox checkBoxSensor3;
        private System.Windows.Forms.Label labelSensor3Height;
        private System.Windows.Forms.TextBox textBoxSensor3Height;
        private System.Windows.Forms.GroupBox groupBoxProtections;
        private System.Windows.Forms.CheckBox checkBoxFreezeProtection;
        private System.Windows.Forms.PictureBox pictureBoxFreezeProtectionHelp;
        private System.Windows.Forms.Label labelFreezeProtectionTemperature;
        private System.Windows.Forms.TextBox textBoxFreezeProtectionTemperature;
        private System.Windows.Forms.CheckBox checkBoxNoWaterProtection;
        private System.Windows.Forms.PictureBox pictureBoxNoWaterProtectionHelp;
        private System.Windows.Forms.GroupBox groupBoxAntibacterialMode;
        private System.Windows.Forms.CheckBox checkBoxAntibacterialMode;
        private System.Windows.Forms.PictureBox pictureBoxAntibacterialModeHelp;
        private System.Windows.Forms.Label labelAntibacterialModeTemperature;
        private System.Windows.Forms.TextBox textBoxAntibacterialModeTemperature;
        private System.Windows.Forms.PictureBox pictureBoxAntibacterialModeTemperatureHelp;
        private System.Windows.Forms.Label labelAntibacterialModePeriod;
        private System.Windows.Forms.TextBox textBoxAntibacterialModePeriod;
        private System.Windows.Forms.PictureBox pictureBoxAntibacterialModePeriodHelp;
        private System.Windows.Forms.Label labelAntibacterialModeHoldTime;
        private System.Windows.Forms.TextBox textBoxAntibacterialModeHoldTime;
        private System.Windows.Forms.PictureBox pictureBoxAntibacterialModeHoldTimeHelp;
        private System.Windows.Forms.GroupBox groupBoxManualMode;
        private System.Windows.Forms.Label labelManualModeMinimumTemperature;
        private System.Windows.Forms.TextBox textBoxManualModeMinimumTemperature;
        private System.Windows.Forms.PictureBox pictureBoxManualModeMinimumTemperatureHelp;
        private System.Windows.Forms.Label labelManualModeMaximumTemperature;
        private System.Windows.Forms.TextBox textBoxManualModeMaximumTemperature;
        private System.Windows.Forms.PictureBox pictureBoxManualModeMaximumTemperatureHelp;
        private System.Windows.Forms.TextBox textBoxConsole;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
