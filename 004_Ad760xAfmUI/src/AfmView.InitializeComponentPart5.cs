using System;
using System.Drawing;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Designer Layout

        /// <summary>
        /// Lays out the left side panel, the run buttons and the configuration tab pages.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // left side panel
            evalModelLeftSideTLP.Dock = DockStyle.Fill;
            evalModelLeftSideTLP.Location = new Point(0, 0);
            evalModelLeftSideTLP.Margin = new Padding(0);
            evalModelLeftSideTLP.Name = "evalModelLeftSideTLP";
            evalModelLeftSideTLP.RowCount = 4;
            evalModelLeftSideTLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 330F));
            evalModelLeftSideTLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 300F));
            evalModelLeftSideTLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            evalModelLeftSideTLP.RowStyles.Add(new RowStyle());
            evalModelLeftSideTLP.Size = new Size(425, 668);
            evalModelLeftSideTLP.TabIndex = 0;

            // buttons
            buttonTableLayoutPanel.ColumnCount = 2;
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.Controls.Add(runModelButton, 0, 0);
            buttonTableLayoutPanel.Controls.Add(defaultSettingsButton, 1, 0);
            buttonTableLayoutPanel.Dock = DockStyle.Fill;
            buttonTableLayoutPanel.Location = new Point(4, 636);
            buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            buttonTableLayoutPanel.RowCount = 1;
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.Size = new Size(417, 44);
            buttonTableLayoutPanel.TabIndex = 0;

            runModelButton.Dock = DockStyle.Fill;
            runModelButton.Location = new Point(3, 3);
            runModelButton.Name = "runModelButton";
            runModelButton.Size = new Size(202, 38);
            runModelButton.TabIndex = 1;
            runModelButton.Text = "Run Model";
            runModelButton.UseVisualStyleBackColor = true;
            runModelButton.Click += new EventHandler(runModelButton_Click);

            defaultSettingsButton.Dock = DockStyle.Fill;
            defaultSettingsButton.Location = new Point(211, 3);
            defaultSettingsButton.Name = "defaultSettingsButton";
            defaultSettingsButton.Size = new Size(203, 38);
            defaultSettingsButton.TabIndex = 2;
            defaultSettingsButton.Text = "Default Settings";
            defaultSettingsButton.UseVisualStyleBackColor = true;
            defaultSettingsButton.Click += new EventHandler(defaultSettingsButton_Click);

            // configuration group
            configGroupBox.Controls.Add(configBLabel);
            configGroupBox.Controls.Add(configALabel);
            configGroupBox.Controls.Add(partAComboBox);
            configGroupBox.Controls.Add(partBComboBox);
            configGroupBox.Controls.Add(partLabel);
            configGroupBox.Controls.Add(configTabControl);
            configGroupBox.Dock = DockStyle.Fill;
            configGroupBox.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            configGroupBox.Location = new Point(4, 4);
            configGroupBox.Name = "configGroupBox";
            configGroupBox.Size = new Size(417, 324);
            configGroupBox.TabIndex = 1;
            configGroupBox.TabStop = false;
            configGroupBox.Text = "Configuration";

            configBLabel.AutoSize = true;
            configBLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            configBLabel.Location = new Point(304, 12);
            configBLabel.Name = "configBLabel";
            configBLabel.Size = new Size(73, 18);
            configBLabel.TabIndex = 5;
            configBLabel.Text = "Config B";

            configALabel.AutoSize = true;
            configALabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            configALabel.Location = new Point(186, 12);
            configALabel.Name = "configALabel";
            configALabel.Size = new Size(72, 18);
            configALabel.TabIndex = 4;
            configALabel.Text = "Config A";

            partAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            partAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            partAComboBox.FormattingEnabled = true;
            partAComboBox.Location = new Point(173, 33);
            partAComboBox.Name = "partAComboBox";
            partAComboBox.RightToLeft = RightToLeft.Yes;
            partAComboBox.Size = new Size(83, 26);
            partAComboBox.TabIndex = 5;
            partAComboBox.SelectedIndexChanged += new EventHandler(partAComboBox_SelectedIndexChanged);

            partBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            partBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            partBComboBox.FormattingEnabled = true;
            partBComboBox.Location = new Point(291, 33);
            partBComboBox.Name = "partBComboBox";
            partBComboBox.RightToLeft = RightToLeft.Yes;
            partBComboBox.Size = new Size(83, 26);
            partBComboBox.TabIndex = 6;
            partBComboBox.SelectedIndexChanged += new EventHandler(partBComboBox_SelectedIndexChanged);

            partLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            partLabel.Location = new Point(-1, 36);
            partLabel.Name = "partLabel";
            partLabel.Size = new Size(150, 18);
            partLabel.TabIndex = 1;
            partLabel.Text = "Part";
            partLabel.TextAlign = ContentAlignment.MiddleRight;

            // configuration tabs
            configTabControl.Controls.Add(generalConfigTabPage);
            configTabControl.Controls.Add(externalRCTabPage);
            configTabControl.Controls.Add(originalSoftwareModeTabPage);
            configTabControl.Dock = DockStyle.Bottom;
            configTabControl.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            configTabControl.Location = new Point(3, 62);
            configTabControl.Margin = new Padding(0);
            configTabControl.Name = "configTabControl";
            configTabControl.Padding = new Point(0, 0);
            configTabControl.SelectedIndex = 0;
            configTabControl.Size = new Size(411, 259);
            configTabControl.TabIndex = 7;

            // general tab
            generalConfigTabPage.Controls.Add(ainPlusDcLevelUnitLabel);
            generalConfigTabPage.Controls.Add(ainCommonModeBTextBox);
            generalConfigTabPage.Controls.Add(ainCommonModeATextBox);
            generalConfigTabPage.Controls.Add(ainCommonModeLabel);
            generalConfigTabPage.Controls.Add(inputFreqUnitLabel);
            generalConfigTabPage.Controls.Add(samplingFreqUnitLabel);
            generalConfigTabPage.Controls.Add(inputSignalLevelUnitLabel);
            generalConfigTabPage.Controls.Add(inputRangeUnitLabel);
            generalConfigTabPage.Controls.Add(oversamplingRatioLabel);
            generalConfigTabPage.Controls.Add(oversamplingRatioAComboBox);
            generalConfigTabPage.Controls.Add(oversamplingRatioBComboBox);
            generalConfigTabPage.Controls.Add(inputFreqBTextBox);
            generalConfigTabPage.Controls.Add(inputFreqATextBox);
            generalConfigTabPage.Controls.Add(inputFreqLabel);
            generalConfigTabPage.Controls.Add(modeLabel);
            generalConfigTabPage.Controls.Add(modeAComboBox);
            generalConfigTabPage.Controls.Add(modeBComboBox);
            generalConfigTabPage.Controls.Add(inputRangeLabel);
            generalConfigTabPage.Controls.Add(inputRangeAComboBox);
            generalConfigTabPage.Controls.Add(inputRangeBComboBox);
            generalConfigTabPage.Controls.Add(samplingFreqBTextBox);
            generalConfigTabPage.Controls.Add(samplingFreqATextBox);
            generalConfigTabPage.Controls.Add(samplingFreqLabel);
            generalConfigTabPage.Controls.Add(inputSignalAcLevelBTextBox);
            generalConfigTabPage.Controls.Add(inputSignalAcLevelATextBox);
            generalConfigTabPage.Controls.Add(inputSignalAcLevelLabel);
            generalConfigTabPage.Location = new Point(4, 27);
            generalConfigTabPage.Margin = new Padding(0);
            generalConfigTabPage.Name = "generalConfigTabPage";
            generalConfigTabPage.Padding = new Padding(3);
            generalConfigTabPage.Size = new Size(403, 228);
            generalConfigTabPage.TabIndex = 0;
            generalConfigTabPage.Text = "General";
            generalConfigTabPage.UseVisualStyleBackColor = true;

            ainPlusDcLevelUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ainPlusDcLevelUnitLabel.Location = new Point(370, 72);
            ainPlusDcLevelUnitLabel.Name = "ainPlusDcLevelUnitLabel";
            ainPlusDcLevelUnitLabel.Size = new Size(30, 24);
            ainPlusDcLevelUnitLabel.TabIndex = 26;
            ainPlusDcLevelUnitLabel.Text = "V";
            ainPlusDcLevelUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            ainCommonModeBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ainCommonModeBTextBox.Location = new Point(284, 74);
            ainCommonModeBTextBox.Name = "ainCommonModeBTextBox";
            ainCommonModeBTextBox.Size = new Size(83, 24);
            ainCommonModeBTextBox.TabIndex = 5;
            ainCommonModeBTextBox.TextAlign = HorizontalAlignment.Right;
            ainCommonModeBTextBox.TextChanged += new EventHandler(ainCommonModeBTextBox_TextChanged);

            ainCommonModeATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ainCommonModeATextBox.Location = new Point(166, 74);
            ainCommonModeATextBox.Name = "ainCommonModeATextBox";
            ainCommonModeATextBox.Size = new Size(83, 24);
            ainCommonModeATextBox.TabIndex = 4;
            ainCommonModeATextBox.TextAlign = HorizontalAlignment.Right;
            ainCommonModeATextBox.TextChanged += new EventHandler(ainCommonModeATextBox_TextChanged);

            ainCommonModeLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ainCommonModeLabel.Location = new Point(-2, 78);
            ainCommonModeLabel.Name = "ainCommonModeLabel";
            ainCommonModeLabel.Size = new Size(150, 18);
            ainCommonModeLabel.TabIndex = 23;
            ainCommonModeLabel.Text = "Input DC Common Mode";
            ainCommonModeLabel.TextAlign = ContentAlignment.MiddleRight;

            inputFreqUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputFreqUnitLabel.Location = new Point(370, 132);
            inputFreqUnitLabel.Name = "inputFreqUnitLabel";
            inputFreqUnitLabel.Size = new Size(30, 24);
            inputFreqUnitLabel.TabIndex = 22;
            inputFreqUnitLabel.Text = "Hz";
            inputFreqUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            samplingFreqUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            samplingFreqUnitLabel.Location = new Point(370, 162);
            samplingFreqUnitLabel.Name = "samplingFreqUnitLabel";
            samplingFreqUnitLabel.Size = new Size(30, 24);
            samplingFreqUnitLabel.TabIndex = 21;
            samplingFreqUnitLabel.Text = "kS/s";
            samplingFreqUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            inputSignalLevelUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputSignalLevelUnitLabel.Location = new Point(370, 102);
            inputSignalLevelUnitLabel.Name = "inputSignalLevelUnitLabel";
            inputSignalLevelUnitLabel.Size = new Size(30, 24);
            inputSignalLevelUnitLabel.TabIndex = 20;
            inputSignalLevelUnitLabel.Text = "V";
            inputSignalLevelUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            inputRangeUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputRangeUnitLabel.Location = new Point(370, 40);
            inputRangeUnitLabel.Name = "inputRangeUnitLabel";
            inputRangeUnitLabel.Size = new Size(30, 24);
            inputRangeUnitLabel.TabIndex = 19;
            inputRangeUnitLabel.Text = "V";
            inputRangeUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            oversamplingRatioLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oversamplingRatioLabel.Location = new Point(-2, 198);
            oversamplingRatioLabel.Name = "oversamplingRatioLabel";
            oversamplingRatioLabel.Size = new Size(150, 18);
            oversamplingRatioLabel.TabIndex = 18;
            oversamplingRatioLabel.Text = "Oversampling Ratio";
            oversamplingRatioLabel.TextAlign = ContentAlignment.MiddleRight;

            oversamplingRatioAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            oversamplingRatioAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oversamplingRatioAComboBox.FormattingEnabled = true;
            oversamplingRatioAComboBox.Location = new Point(166, 194);
            oversamplingRatioAComboBox.Name = "oversamplingRatioAComboBox";
            oversamplingRatioAComboBox.RightToLeft = RightToLeft.Yes;
            oversamplingRatioAComboBox.Size = new Size(83, 26);
            oversamplingRatioAComboBox.TabIndex = 12;
            oversamplingRatioAComboBox.SelectedIndexChanged += new EventHandler(oversamplingRatioAComboBox_SelectedIndexChanged);

            oversamplingRatioBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            oversamplingRatioBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            oversamplingRatioBComboBox.FormattingEnabled = true;
            oversamplingRatioBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            oversamplingRatioBComboBox.Location = new Point(284, 194);
            oversamplingRatioBComboBox.Name = "oversamplingRatioBComboBox";
            oversamplingRatioBComboBox.RightToLeft = RightToLeft.Yes;
            oversamplingRatioBComboBox.Size = new Size(83, 26);
            oversamplingRatioBComboBox.TabIndex = 13;
            oversamplingRatioBComboBox.SelectedIndexChanged += new EventHandler(oversamplingRatioBComboBox_SelectedIndexChanged);

            inputFreqBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputFreqBTextBox.Location = new Point(284, 134);
            inputFreqBTextBox.Name = "inputFreqBTextBox";
            inputFreqBTextBox.Size = new Size(83, 24);
            inputFreqBTextBox.TabIndex = 9;
            inputFreqBTextBox.TextAlign = HorizontalAlignment.Right;
            inputFreqBTextBox.TextChanged += new EventHandler(inputFreqBTextBox_TextChanged);

            inputFreqATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputFreqATextBox.Location = new Point(166, 134);
            inputFreqATextBox.Name = "inputFreqATextBox";
            inputFreqATextBox.Size = new Size(83, 24);
            inputFreqATextBox.TabIndex = 8;
            inputFreqATextBox.TextAlign = HorizontalAlignment.Right;
            inputFreqATextBox.TextChanged += new EventHandler(inputFreqATextBox_TextChanged);

            inputFreqLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputFreqLabel.Location = new Point(-2, 137);
            inputFreqLabel.Name = "inputFreqLabel";
            inputFreqLabel.Size = new Size(150, 18);
            inputFreqLabel.TabIndex = 13;
            inputFreqLabel.Text = "Input Frequency (Fin)";
            inputFreqLabel.TextAlign = ContentAlignment.MiddleRight;

            modeLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            modeLabel.Location = new Point(-2, 14);
            modeLabel.Name = "modeLabel";
            modeLabel.Size = new Size(150, 18);
            modeLabel.TabIndex = 12;
            modeLabel.Text = "Mode";
            modeLabel.TextAlign = ContentAlignment.MiddleRight;

            modeAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            modeAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            modeAComboBox.FormattingEnabled = true;
            modeAComboBox.Location = new Point(166, 10);
            modeAComboBox.Name = "modeAComboBox";
            modeAComboBox.RightToLeft = RightToLeft.Yes;
            modeAComboBox.Size = new Size(83, 26);
            modeAComboBox.TabIndex = 0;
            modeAComboBox.SelectedIndexChanged += new EventHandler(modeAComboBox_SelectedIndexChanged);

            modeBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            modeBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            modeBComboBox.FormattingEnabled = true;
            modeBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            modeBComboBox.Location = new Point(284, 11);
            modeBComboBox.Name = "modeBComboBox";
            modeBComboBox.RightToLeft = RightToLeft.Yes;
            modeBComboBox.Size = new Size(83, 26);
            modeBComboBox.TabIndex = 1;
            modeBComboBox.SelectedIndexChanged += new EventHandler(modeBComboBox_SelectedIndexChanged);

            inputRangeLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputRangeLabel.Location = new Point(-2, 46);
            inputRangeLabel.Name = "inputRangeLabel";
            inputRangeLabel.Size = new Size(150, 18);
            inputRangeLabel.TabIndex = 9;
            inputRangeLabel.Text = "Input Voltage Range";
            inputRangeLabel.TextAlign = ContentAlignment.MiddleRight;

            inputRangeAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            inputRangeAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputRangeAComboBox.FormattingEnabled = true;
            inputRangeAComboBox.Location = new Point(166, 42);
            inputRangeAComboBox.Name = "inputRangeAComboBox";
            inputRangeAComboBox.RightToLeft = RightToLeft.Yes;
            inputRangeAComboBox.Size = new Size(83, 26);
            inputRangeAComboBox.TabIndex = 2;
            inputRangeAComboBox.SelectedIndexChanged += new EventHandler(inputRangeAComboBox_SelectedIndexChanged);

            inputRangeBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            inputRangeBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputRangeBComboBox.FormattingEnabled = true;
            inputRangeBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            inputRangeBComboBox.Location = new Point(284, 42);
            inputRangeBComboBox.Name = "inputRangeBComboBox";
            inputRangeBComboBox.RightToLeft = RightToLeft.Yes;
            inputRangeBComboBox.Size = new Size(83, 26);
            inputRangeBComboBox.TabIndex = 3;
            inputRangeBComboBox.SelectedIndexChanged += new EventHandler(inputRangeBComboBox_SelectedIndexChanged);

            samplingFreqBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            samplingFreqBTextBox.Location = new Point(284, 164);
            samplingFreqBTextBox.Name = "samplingFreqBTextBox";
            samplingFreqBTextBox.Size = new Size(83, 24);
            samplingFreqBTextBox.TabIndex = 11;
            samplingFreqBTextBox.TextAlign = HorizontalAlignment.Right;
            samplingFreqBTextBox.TextChanged += new EventHandler(samplingFreqBTextBox_TextChanged);

            samplingFreqATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            samplingFreqATextBox.Location = new Point(166, 164);
            samplingFreqATextBox.Name = "samplingFreqATextBox";
            samplingFreqATextBox.Size = new Size(83, 24);
            samplingFreqATextBox.TabIndex = 10;
            samplingFreqATextBox.TextAlign = HorizontalAlignment.Right;
            samplingFreqATextBox.TextChanged += new EventHandler(samplingFreqATextBox_TextChanged);

            samplingFreqLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            samplingFreqLabel.Location = new Point(-2, 168);
            samplingFreqLabel.Name = "samplingFreqLabel";
            samplingFreqLabel.Size = new Size(150, 18);
            samplingFreqLabel.TabIndex = 4;
            samplingFreqLabel.Text = "Sampling Frequency (Fs)";
            samplingFreqLabel.TextAlign = ContentAlignment.MiddleRight;

            inputSignalAcLevelBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputSignalAcLevelBTextBox.Location = new Point(284, 104);
            inputSignalAcLevelBTextBox.Name = "inputSignalAcLevelBTextBox";
            inputSignalAcLevelBTextBox.Size = new Size(83, 24);
            inputSignalAcLevelBTextBox.TabIndex = 7;
            inputSignalAcLevelBTextBox.TextAlign = HorizontalAlignment.Right;
            inputSignalAcLevelBTextBox.TextChanged += new EventHandler(inputSignalLevelBTextBox_TextChanged);

            inputSignalAcLevelATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputSignalAcLevelATextBox.Location = new Point(166, 104);
            inputSignalAcLevelATextBox.Name = "inputSignalAcLevelATextBox";
            inputSignalAcLevelATextBox.Size = new Size(83, 24);
            inputSignalAcLevelATextBox.TabIndex = 6;
            inputSignalAcLevelATextBox.TextAlign = HorizontalAlignment.Right;
            inputSignalAcLevelATextBox.TextChanged += new EventHandler(inputSignalLevelATextBox_TextChanged);

            inputSignalAcLevelLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputSignalAcLevelLabel.Location = new Point(-2, 108);
            inputSignalAcLevelLabel.Name = "inputSignalAcLevelLabel";
            inputSignalAcLevelLabel.Size = new Size(150, 18);
            inputSignalAcLevelLabel.TabIndex = 1;
            inputSignalAcLevelLabel.Text = "Input Diff. Amplitude";
            inputSignalAcLevelLabel.TextAlign = ContentAlignment.MiddleRight;

            // external RC filter tab
            externalRCTabPage.Controls.Add(capacitorC2UnitLabel);
            externalRCTabPage.Controls.Add(resistorR2UnitLabel);
            externalRCTabPage.Controls.Add(capacitorC1UnitLabel);
            externalRCTabPage.Controls.Add(resistorR1UnitLabel);
            externalRCTabPage.Controls.Add(pulldownResistorUnitLabel);
            externalRCTabPage.Controls.Add(capacitorC2BTextBox);
            externalRCTabPage.Controls.Add(capacitorC2ATextBox);
            externalRCTabPage.Controls.Add(pulldownResistorBTextBox);
            externalRCTabPage.Controls.Add(pulldownResistorATextBox);
            externalRCTabPage.Controls.Add(capacitorC2Label);
            externalRCTabPage.Controls.Add(resistorR2BTextBox);
            externalRCTabPage.Controls.Add(resistorR2ATextBox);
            externalRCTabPage.Controls.Add(resistorR2Label);
            externalRCTabPage.Controls.Add(pulldownResistorLabel);
            externalRCTabPage.Controls.Add(rcFilterOrderLabel);
            externalRCTabPage.Controls.Add(rcFilterOrderAComboBox);
            externalRCTabPage.Controls.Add(rcFilterOrderBComboBox);
            externalRCTabPage.Controls.Add(capacitorC1BTextBox);
            externalRCTabPage.Controls.Add(capacitorC1ATextBox);
            externalRCTabPage.Controls.Add(capacitorC1Label);
            externalRCTabPage.Controls.Add(resistorR1BTextBox);
            externalRCTabPage.Controls.Add(resistorR1ATextBox);
            externalRCTabPage.Controls.Add(resistorR1Label);
            externalRCTabPage.Location = new Point(4, 27);
            externalRCTabPage.Margin = new Padding(0);
            externalRCTabPage.Name = "externalRCTabPage";
            externalRCTabPage.Padding = new Padding(3);
            externalRCTabPage.Size = new Size(403, 228);
            externalRCTabPage.TabIndex = 1;
            externalRCTabPage.Text = "External RC Filter";
            externalRCTabPage.UseVisualStyleBackColor = true;

            capacitorC2UnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC2UnitLabel.Location = new Point(370, 163);
            capacitorC2UnitLabel.Name = "capacitorC2UnitLabel";
            capacitorC2UnitLabel.Size = new Size(30, 24);
            capacitorC2UnitLabel.TabIndex = 45;
            capacitorC2UnitLabel.Text = "nF";
            capacitorC2UnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            resistorR2UnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR2UnitLabel.Location = new Point(370, 132);
            resistorR2UnitLabel.Name = "resistorR2UnitLabel";
            resistorR2UnitLabel.Size = new Size(30, 24);
            resistorR2UnitLabel.TabIndex = 44;
            resistorR2UnitLabel.Text = "kΩ";
            resistorR2UnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            capacitorC1UnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC1UnitLabel.Location = new Point(370, 102);
            capacitorC1UnitLabel.Name = "capacitorC1UnitLabel";
            capacitorC1UnitLabel.Size = new Size(30, 24);
            capacitorC1UnitLabel.TabIndex = 43;
            capacitorC1UnitLabel.Text = "nF";
            capacitorC1UnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            resistorR1UnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR1UnitLabel.Location = new Point(370, 72);
            resistorR1UnitLabel.Name = "resistorR1UnitLabel";
            resistorR1UnitLabel.Size = new Size(30, 24);
            resistorR1UnitLabel.TabIndex = 42;
            resistorR1UnitLabel.Text = "kΩ";
            resistorR1UnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            pulldownResistorUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pulldownResistorUnitLabel.Location = new Point(370, 9);
            pulldownResistorUnitLabel.Name = "pulldownResistorUnitLabel";
            pulldownResistorUnitLabel.Size = new Size(30, 24);
            pulldownResistorUnitLabel.TabIndex = 41;
            pulldownResistorUnitLabel.Text = "kΩ";
            pulldownResistorUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            capacitorC2BTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC2BTextBox.Location = new Point(284, 165);
            capacitorC2BTextBox.Name = "capacitorC2BTextBox";
            capacitorC2BTextBox.Size = new Size(83, 24);
            capacitorC2BTextBox.TabIndex = 12;
            capacitorC2BTextBox.TextAlign = HorizontalAlignment.Right;
            capacitorC2BTextBox.TextChanged += new EventHandler(capacitorC2BTextBox_TextChanged);

            capacitorC2ATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC2ATextBox.Location = new Point(166, 165);
            capacitorC2ATextBox.Name = "capacitorC2ATextBox";
            capacitorC2ATextBox.Size = new Size(83, 24);
            capacitorC2ATextBox.TabIndex = 11;
            capacitorC2ATextBox.TextAlign = HorizontalAlignment.Right;
            capacitorC2ATextBox.TextChanged += new EventHandler(capacitorC2ATextBox_TextChanged);

            pulldownResistorBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pulldownResistorBTextBox.Location = new Point(284, 11);
            pulldownResistorBTextBox.Name = "pulldownResistorBTextBox";
            pulldownResistorBTextBox.Size = new Size(83, 24);
            pulldownResistorBTextBox.TabIndex = 2;
            pulldownResistorBTextBox.TextAlign = HorizontalAlignment.Right;
            pulldownResistorBTextBox.TextChanged += new EventHandler(pulldownResistorBTextBox_TextChanged);

            pulldownResistorATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pulldownResistorATextBox.Location = new Point(166, 11);
            pulldownResistorATextBox.Name = "pulldownResistorATextBox";
            pulldownResistorATextBox.Size = new Size(83, 24);
            pulldownResistorATextBox.TabIndex = 1;
            pulldownResistorATextBox.TextAlign = HorizontalAlignment.Right;
            pulldownResistorATextBox.TextChanged += new EventHandler(pulldownResistorATextBox_TextChanged);

            capacitorC2Label.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC2Label.Location = new Point(-2, 168);
            capacitorC2Label.Name = "capacitorC2Label";
            capacitorC2Label.Size = new Size(150, 18);
            capacitorC2Label.TabIndex = 36;
            capacitorC2Label.Text = "Capacitor C2";
            capacitorC2Label.TextAlign = ContentAlignment.MiddleRight;

            resistorR2BTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR2BTextBox.Location = new Point(284, 134);
            resistorR2BTextBox.Name = "resistorR2BTextBox";
            resistorR2BTextBox.Size = new Size(83, 24);
            resistorR2BTextBox.TabIndex = 10;
            resistorR2BTextBox.TextAlign = HorizontalAlignment.Right;
            resistorR2BTextBox.TextChanged += new EventHandler(resistorR2BTextBox_TextChanged);

            resistorR2ATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR2ATextBox.Location = new Point(166, 134);
            resistorR2ATextBox.Name = "resistorR2ATextBox";
            resistorR2ATextBox.Size = new Size(83, 24);
            resistorR2ATextBox.TabIndex = 9;
            resistorR2ATextBox.TextAlign = HorizontalAlignment.Right;
            resistorR2ATextBox.TextChanged += new EventHandler(resistorR2ATextBox_TextChanged);

            resistorR2Label.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR2Label.Location = new Point(-2, 138);
            resistorR2Label.Name = "resistorR2Label";
            resistorR2Label.Size = new Size(150, 18);
            resistorR2Label.TabIndex = 31;
            resistorR2Label.Text = "Resistor R2";
            resistorR2Label.TextAlign = ContentAlignment.MiddleRight;

            pulldownResistorLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pulldownResistorLabel.Location = new Point(-2, 14);
            pulldownResistorLabel.Name = "pulldownResistorLabel";
            pulldownResistorLabel.Size = new Size(150, 18);
            pulldownResistorLabel.TabIndex = 30;
            pulldownResistorLabel.Text = "Pull Down Resistor RPD";
            pulldownResistorLabel.TextAlign = ContentAlignment.MiddleRight;

            rcFilterOrderLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rcFilterOrderLabel.Location = new Point(-2, 46);
            rcFilterOrderLabel.Name = "rcFilterOrderLabel";
            rcFilterOrderLabel.Size = new Size(150, 18);
            rcFilterOrderLabel.TabIndex = 27;
            rcFilterOrderLabel.Text = "RC Filter Order";
            rcFilterOrderLabel.TextAlign = ContentAlignment.MiddleRight;

            rcFilterOrderAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            rcFilterOrderAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rcFilterOrderAComboBox.FormattingEnabled = true;
            rcFilterOrderAComboBox.Location = new Point(166, 42);
            rcFilterOrderAComboBox.Name = "rcFilterOrderAComboBox";
            rcFilterOrderAComboBox.RightToLeft = RightToLeft.Yes;
            rcFilterOrderAComboBox.Size = new Size(83, 26);
            rcFilterOrderAComboBox.TabIndex = 3;
            rcFilterOrderAComboBox.SelectedIndexChanged += new EventHandler(rcFilterOrderAComboBox_SelectedIndexChanged);

            rcFilterOrderBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            rcFilterOrderBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rcFilterOrderBComboBox.FormattingEnabled = true;
            rcFilterOrderBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            rcFilterOrderBComboBox.Location = new Point(284, 42);
            rcFilterOrderBComboBox.Name = "rcFilterOrderBComboBox";
            rcFilterOrderBComboBox.RightToLeft = RightToLeft.Yes;
            rcFilterOrderBComboBox.Size = new Size(83, 26);
            rcFilterOrderBComboBox.TabIndex = 4;
            rcFilterOrderBComboBox.SelectedIndexChanged += new EventHandler(rcFilterOrderBComboBox_SelectedIndexChanged);

            capacitorC1BTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC1BTextBox.Location = new Point(284, 104);
            capacitorC1BTextBox.Name = "capacitorC1BTextBox";
            capacitorC1BTextBox.Size = new Size(83, 24);
            capacitorC1BTextBox.TabIndex = 8;
            capacitorC1BTextBox.TextAlign = HorizontalAlignment.Right;
            capacitorC1BTextBox.TextChanged += new EventHandler(capacitorC1BTextBox_TextChanged);

            capacitorC1ATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC1ATextBox.Location = new Point(166, 104);
            capacitorC1ATextBox.Name = "capacitorC1ATextBox";
            capacitorC1ATextBox.Size = new Size(83, 24);
            capacitorC1ATextBox.TabIndex = 7;
            capacitorC1ATextBox.TextAlign = HorizontalAlignment.Right;
            capacitorC1ATextBox.TextChanged += new EventHandler(capacitorC1ATextBox_TextChanged);

            capacitorC1Label.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            capacitorC1Label.Location = new Point(-2, 108);
            capacitorC1Label.Name = "capacitorC1Label";
            capacitorC1Label.Size = new Size(150, 18);
            capacitorC1Label.TabIndex = 22;
            capacitorC1Label.Text = "Capacitor C1";
            capacitorC1Label.TextAlign = ContentAlignment.MiddleRight;

            resistorR1BTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR1BTextBox.Location = new Point(284, 74);
            resistorR1BTextBox.Name = "resistorR1BTextBox";
            resistorR1BTextBox.Size = new Size(83, 24);
            resistorR1BTextBox.TabIndex = 6;
            resistorR1BTextBox.TextAlign = HorizontalAlignment.Right;
            resistorR1BTextBox.TextChanged += new EventHandler(resistorR1BTextBox_TextChanged);

            resistorR1ATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR1ATextBox.Location = new Point(166, 74);
            resistorR1ATextBox.Name = "resistorR1ATextBox";
            resistorR1ATextBox.Size = new Size(83, 24);
            resistorR1ATextBox.TabIndex = 5;
            resistorR1ATextBox.TextAlign = HorizontalAlignment.Right;
            resistorR1ATextBox.TextChanged += new EventHandler(resistorR1ATextBox_TextChanged);

            resistorR1Label.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            resistorR1Label.Location = new Point(-2, 78);
            resistorR1Label.Name = "resistorR1Label";
            resistorR1Label.Size = new Size(150, 18);
            resistorR1Label.TabIndex = 19;
            resistorR1Label.Text = "Resistor R1";
            resistorR1Label.TextAlign = ContentAlignment.MiddleRight;

            // software mode tab
            originalSoftwareModeTabPage.Controls.Add(externalClockUnitLabel);
            originalSoftwareModeTabPage.Controls.Add(osPaddingUnitLabel);
            originalSoftwareModeTabPage.Controls.Add(offsetErrorValueUnitLabel);
            originalSoftwareModeTabPage.Controls.Add(phaseDelayValueUnitLabel);
            originalSoftwareModeTabPage.Controls.Add(phaseDelayValueBTextBox);
            originalSoftwareModeTabPage.Controls.Add(phaseDelayValueATextBox);
            originalSoftwareModeTabPage.Controls.Add(gainErrorCalAComboBox);
            originalSoftwareModeTabPage.Controls.Add(gainErrorCalBComboBox);
            originalSoftwareModeTabPage.Controls.Add(externalClockCheckBox);
            originalSoftwareModeTabPage.Controls.Add(offsetErrorValueCheckBox);
            originalSoftwareModeTabPage.Controls.Add(phaseDelayValueCheckBox);
            originalSoftwareModeTabPage.Controls.Add(autostandbyModeAComboBox);
            originalSoftwareModeTabPage.Controls.Add(autostandbyModeBComboBox);
            originalSoftwareModeTabPage.Controls.Add(externalClockBTextBox);
            originalSoftwareModeTabPage.Controls.Add(externalClockATextBox);
            originalSoftwareModeTabPage.Controls.Add(externalClockLabel);
            originalSoftwareModeTabPage.Controls.Add(autostandbyModeLabel);
            originalSoftwareModeTabPage.Controls.Add(gainErrorCalLabel);
            originalSoftwareModeTabPage.Controls.Add(phaseDelayValueLabel);
            originalSoftwareModeTabPage.Controls.Add(osPaddingBTextBox);
            originalSoftwareModeTabPage.Controls.Add(osPaddingATextBox);
            originalSoftwareModeTabPage.Controls.Add(osPaddingLabel);
            originalSoftwareModeTabPage.Controls.Add(offsetErrorValueBTextBox);
            originalSoftwareModeTabPage.Controls.Add(offsetErrorValueATextBox);
            originalSoftwareModeTabPage.Controls.Add(offsetErrorValueLabel);
            originalSoftwareModeTabPage.Location = new Point(4, 27);
            originalSoftwareModeTabPage.Margin = new Padding(0);
            originalSoftwareModeTabPage.Name = "originalSoftwareModeTabPage";
            originalSoftwareModeTabPage.Size = new Size(403, 228);
            originalSoftwareModeTabPage.TabIndex = 2;
            originalSoftwareModeTabPage.Text = "Software Mode";
            originalSoftwareModeTabPage.UseVisualStyleBackColor = true;

            externalClockUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            externalClockUnitLabel.Location = new Point(370, 163);
            externalClockUnitLabel.Name = "externalClockUnitLabel";
            externalClockUnitLabel.Size = new Size(30, 24);
            externalClockUnitLabel.TabIndex = 54;
            externalClockUnitLabel.Text = "kHz";
            externalClockUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            osPaddingUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            osPaddingUnitLabel.Location = new Point(370, 103);
            osPaddingUnitLabel.Name = "osPaddingUnitLabel";
            osPaddingUnitLabel.Size = new Size(30, 24);
            osPaddingUnitLabel.TabIndex = 52;
            osPaddingUnitLabel.Text = "dec";
            osPaddingUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            offsetErrorValueUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            offsetErrorValueUnitLabel.Location = new Point(370, 72);
            offsetErrorValueUnitLabel.Name = "offsetErrorValueUnitLabel";
            offsetErrorValueUnitLabel.Size = new Size(30, 24);
            offsetErrorValueUnitLabel.TabIndex = 51;
            offsetErrorValueUnitLabel.Text = "mV";
            offsetErrorValueUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            phaseDelayValueUnitLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            phaseDelayValueUnitLabel.Location = new Point(370, 40);
            phaseDelayValueUnitLabel.Name = "phaseDelayValueUnitLabel";
            phaseDelayValueUnitLabel.Size = new Size(30, 24);
            phaseDelayValueUnitLabel.TabIndex = 50;
            phaseDelayValueUnitLabel.Text = "us";
            phaseDelayValueUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

            phaseDelayValueBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            phaseDelayValueBTextBox.Location = new Point(284, 42);
            phaseDelayValueBTextBox.Name = "phaseDelayValueBTextBox";
            phaseDelayValueBTextBox.Size = new Size(83, 24);
            phaseDelayValueBTextBox.TabIndex = 5;
            phaseDelayValueBTextBox.TextAlign = HorizontalAlignment.Right;
            phaseDelayValueBTextBox.TextChanged += new EventHandler(phaseDelayValueBTextBox_TextChanged);

            phaseDelayValueATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            phaseDelayValueATextBox.Location = new Point(166, 42);
            phaseDelayValueATextBox.Name = "phaseDelayValueATextBox";
            phaseDelayValueATextBox.Size = new Size(83, 24);
            phaseDelayValueATextBox.TabIndex = 4;
            phaseDelayValueATextBox.TextAlign = HorizontalAlignment.Right;
            phaseDelayValueATextBox.TextChanged += new EventHandler(phaseDelayValueATextBox_TextChanged);

            gainErrorCalAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            gainErrorCalAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gainErrorCalAComboBox.FormattingEnabled = true;
            gainErrorCalAComboBox.Location = new Point(166, 11);
            gainErrorCalAComboBox.Name = "gainErrorCalAComboBox";
            gainErrorCalAComboBox.RightToLeft = RightToLeft.Yes;
            gainErrorCalAComboBox.Size = new Size(83, 26);
            gainErrorCalAComboBox.TabIndex = 1;
            gainErrorCalAComboBox.SelectedIndexChanged += new EventHandler(gainErrorCalAComboBox_SelectedIndexChanged);

            gainErrorCalBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            gainErrorCalBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gainErrorCalBComboBox.FormattingEnabled = true;
            gainErrorCalBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            gainErrorCalBComboBox.Location = new Point(284, 11);
            gainErrorCalBComboBox.Name = "gainErrorCalBComboBox";
            gainErrorCalBComboBox.RightToLeft = RightToLeft.Yes;
            gainErrorCalBComboBox.Size = new Size(83, 26);
            gainErrorCalBComboBox.TabIndex = 2;
            gainErrorCalBComboBox.SelectedIndexChanged += new EventHandler(gainErrorCalBComboBox_SelectedIndexChanged);

            externalClockCheckBox.AutoSize = true;
            externalClockCheckBox.Location = new Point(130, 170);
            externalClockCheckBox.Name = "externalClockCheckBox";
            externalClockCheckBox.Size = new Size(18, 17);
            externalClockCheckBox.TabIndex = 13;
            externalClockCheckBox.UseVisualStyleBackColor = true;
            externalClockCheckBox.CheckedChanged += new EventHandler(externalClockCheckBox_CheckedChanged);

            offsetErrorValueCheckBox.AutoSize = true;
            offsetErrorValueCheckBox.Location = new Point(130, 79);
            offsetErrorValueCheckBox.Name = "offsetErrorValueCheckBox";
            offsetErrorValueCheckBox.Size = new Size(18, 17);
            offsetErrorValueCheckBox.TabIndex = 6;
            offsetErrorValueCheckBox.UseVisualStyleBackColor = true;
            offsetErrorValueCheckBox.CheckedChanged += new EventHandler(offsetErrorValueCheckBox_CheckedChanged);

            phaseDelayValueCheckBox.AutoSize = true;
            phaseDelayValueCheckBox.Location = new Point(130, 46);
            phaseDelayValueCheckBox.Name = "phaseDelayValueCheckBox";
            phaseDelayValueCheckBox.Size = new Size(18, 17);
            phaseDelayValueCheckBox.TabIndex = 3;
            phaseDelayValueCheckBox.UseVisualStyleBackColor = true;
            phaseDelayValueCheckBox.CheckedChanged += new EventHandler(phaseDelayValueCheckBox_CheckedChanged);

            autostandbyModeAComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            autostandbyModeAComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            autostandbyModeAComboBox.FormattingEnabled = true;
            autostandbyModeAComboBox.Location = new Point(166, 134);
            autostandbyModeAComboBox.Name = "autostandbyModeAComboBox";
            autostandbyModeAComboBox.RightToLeft = RightToLeft.Yes;
            autostandbyModeAComboBox.Size = new Size(83, 26);
            autostandbyModeAComboBox.TabIndex = 11;
            autostandbyModeAComboBox.SelectedIndexChanged += new EventHandler(autostandbyModeAComboBox_SelectedIndexChanged);

            autostandbyModeBComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            autostandbyModeBComboBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            autostandbyModeBComboBox.FormattingEnabled = true;
            autostandbyModeBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            autostandbyModeBComboBox.Location = new Point(284, 134);
            autostandbyModeBComboBox.Name = "autostandbyModeBComboBox";
            autostandbyModeBComboBox.RightToLeft = RightToLeft.Yes;
            autostandbyModeBComboBox.Size = new Size(83, 26);
            autostandbyModeBComboBox.TabIndex = 12;
            autostandbyModeBComboBox.SelectedIndexChanged += new EventHandler(autostandbyModeBComboBox_SelectedIndexChanged);

            externalClockBTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            externalClockBTextBox.Location = new Point(284, 165);
            externalClockBTextBox.Name = "externalClockBTextBox";
            externalClockBTextBox.Size = new Size(83, 24);
            externalClockBTextBox.TabIndex = 15;
            externalClockBTextBox.TextAlign = HorizontalAlignment.Right;
            externalClockBTextBox.TextChanged += new EventHandler(externalClockBTextBox_TextChanged);

            externalClockATextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            externalClockATextBox.Location = new Point(166, 165);
            externalClockATextBox.Name = "externalClockATextBox";
            externalClockATextBox.Size = new Size(83, 24);
            externalClockATextBox.TabIndex = 14;
            externalClockATextBox.TextAlign = HorizontalAlignment.Right;
            externalClockATextBox.TextChanged += new EventHandler(externalClockATextBox_TextChanged);

            externalClockLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            externalClockLabel.Location = new Point(-26, 168);
            externalClockLabel.Name = "externalClockLabel";
            externalClockLabel.Size = new Size(150, 18);
            externalClockLabel.TabIndex = 36;
            externalClockLabel.Text = "External Clock";
            externalClockLabel.TextAlign = ContentAlignment.MiddleRight;

            autostandbyModeLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            autostandbyModeLabel.Location = new Point(-2, 138);
            autostandbyModeLabel.Name = "autostandbyModeLabel";
            autostandbyModeLabel.Size = new Size(150, 18);
            autostandbyModeLabel.TabIndex = 31;
            autostandbyModeLabel.Text = "Autostandby Mode";
            autostandbyModeLabel.TextAlign = ContentAlignment.MiddleRight;

            gainErrorCalLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gainErrorCalLabel.Location = new Point(-2, 14);
            gainErrorCalLabel.Name = "gainErrorCalLabel";
            gainErrorCalLabel.Size = new Size(150, 18);
            gainErrorCalLabel.TabIndex = 30;
            gainErrorCalLabel.Text = "Gain Error Calibration";
            gainErrorCalLabel.TextAlign = ContentAlignment.MiddleRight;

            phaseDelayValueLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            phaseDelayValueLabel.Location = new Point(-26, 45);
            phaseDelayValueLabel.Name = "phaseDelayValueLabel";
            phaseDelayValueLabel.Size = new Size(150, 18);
            phaseDelayValueLabel.TabIndex = 27;
            phaseDelayValueLabel.Text = "Phase Delay Value";
            phaseDelayValueLabel.TextAlign = ContentAlignment.MiddleRight;
        }

        #endregion
    }
}
