/*
 * Lays out the configuration tab pages and begins the results tabs, placing A and B fields side by
 * side for each setting.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace Ad760x.Afm.UI
{	
	/// <summary>	
	/// Display the ad7606 AD Front End Model GUI.
	/// </summary>
	public partial class AfmView : Form
	{

		/// <summary>
		/// Labels get no handlers, while each input configured here subscribes to a change event.
		/// </summary>
		void InitializeComponentPart6()
		{
			this.generalConfigTabPage.Controls.Add(this.inputFreqBTextBox);
			this.generalConfigTabPage.Controls.Add(this.inputFreqATextBox);
			this.generalConfigTabPage.Controls.Add(this.inputFreqLabel);
			this.generalConfigTabPage.Controls.Add(this.modeLabel);
			this.generalConfigTabPage.Controls.Add(this.modeAComboBox);
			this.generalConfigTabPage.Controls.Add(this.modeBComboBox);
			this.generalConfigTabPage.Controls.Add(this.inputRangeLabel);
			this.generalConfigTabPage.Controls.Add(this.inputRangeAComboBox);
			this.generalConfigTabPage.Controls.Add(this.inputRangeBComboBox);
			this.generalConfigTabPage.Controls.Add(this.samplingFreqBTextBox);
			this.generalConfigTabPage.Controls.Add(this.samplingFreqATextBox);
			this.generalConfigTabPage.Controls.Add(this.samplingFreqLabel);
			this.generalConfigTabPage.Controls.Add(this.inputSignalAcLevelBTextBox);
			this.generalConfigTabPage.Controls.Add(this.inputSignalAcLevelATextBox);
			this.generalConfigTabPage.Controls.Add(this.inputSignalAcLevelLabel);
			this.generalConfigTabPage.Location = new System.Drawing.Point(4, 24);
			this.generalConfigTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.generalConfigTabPage.Name = "generalConfigTabPage";
			this.generalConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.generalConfigTabPage.Size = new System.Drawing.Size(428, 231);
			this.generalConfigTabPage.TabIndex = 0;
			this.generalConfigTabPage.Text = "General";
			this.generalConfigTabPage.UseVisualStyleBackColor = true;
			// 
			// ainPlusDcLevelUnitLabel
			// 
			this.ainPlusDcLevelUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ainPlusDcLevelUnitLabel.Location = new System.Drawing.Point(381, 75);
			this.ainPlusDcLevelUnitLabel.Name = "ainPlusDcLevelUnitLabel";
			this.ainPlusDcLevelUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.ainPlusDcLevelUnitLabel.TabIndex = 26;
			this.ainPlusDcLevelUnitLabel.Text = "V";
			this.ainPlusDcLevelUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ainCommonModeBTextBox
			// 
			this.ainCommonModeBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ainCommonModeBTextBox.Location = new System.Drawing.Point(284, 74);
			this.ainCommonModeBTextBox.Name = "ainCommonModeBTextBox";
			this.ainCommonModeBTextBox.Size = new System.Drawing.Size(94, 21);
			this.ainCommonModeBTextBox.TabIndex = 5;
			this.ainCommonModeBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ainCommonModeBTextBox.TextChanged += new System.EventHandler(this.ainCommonModeBTextBox_TextChanged);
			// 
			// ainCommonModeATextBox
			// 
			this.ainCommonModeATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ainCommonModeATextBox.Location = new System.Drawing.Point(166, 74);
			this.ainCommonModeATextBox.Name = "ainCommonModeATextBox";
			this.ainCommonModeATextBox.Size = new System.Drawing.Size(94, 21);
			this.ainCommonModeATextBox.TabIndex = 4;
			this.ainCommonModeATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ainCommonModeATextBox.TextChanged += new System.EventHandler(this.ainCommonModeATextBox_TextChanged);
			// 
			// ainCommonModeLabel
			// 
			this.ainCommonModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ainCommonModeLabel.Location = new System.Drawing.Point(-2, 78);
			this.ainCommonModeLabel.Name = "ainCommonModeLabel";
			this.ainCommonModeLabel.Size = new System.Drawing.Size(150, 18);
			this.ainCommonModeLabel.TabIndex = 23;
			this.ainCommonModeLabel.Text = "Input DC Common Mode";
			this.ainCommonModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// inputFreqUnitLabel
			// 
			this.inputFreqUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputFreqUnitLabel.Location = new System.Drawing.Point(381, 135);
			this.inputFreqUnitLabel.Name = "inputFreqUnitLabel";
			this.inputFreqUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.inputFreqUnitLabel.TabIndex = 22;
			this.inputFreqUnitLabel.Text = "Hz";
			this.inputFreqUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// samplingFreqUnitLabel
			// 
			this.samplingFreqUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.samplingFreqUnitLabel.Location = new System.Drawing.Point(381, 165);
			this.samplingFreqUnitLabel.Name = "samplingFreqUnitLabel";
			this.samplingFreqUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.samplingFreqUnitLabel.TabIndex = 21;
			this.samplingFreqUnitLabel.Text = "kS/s";
			this.samplingFreqUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inputSignalLevelUnitLabel
			// 
			this.inputSignalLevelUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputSignalLevelUnitLabel.Location = new System.Drawing.Point(381, 105);
			this.inputSignalLevelUnitLabel.Name = "inputSignalLevelUnitLabel";
			this.inputSignalLevelUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.inputSignalLevelUnitLabel.TabIndex = 20;
			this.inputSignalLevelUnitLabel.Text = "V";
			this.inputSignalLevelUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inputRangeUnitLabel
			// 
			this.inputRangeUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputRangeUnitLabel.Location = new System.Drawing.Point(381, 43);
			this.inputRangeUnitLabel.Name = "inputRangeUnitLabel";
			this.inputRangeUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.inputRangeUnitLabel.TabIndex = 19;
			this.inputRangeUnitLabel.Text = "V";
			this.inputRangeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// oversamplingRatioLabel
			// 
			this.oversamplingRatioLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingRatioLabel.Location = new System.Drawing.Point(-2, 198);
			this.oversamplingRatioLabel.Name = "oversamplingRatioLabel";
			this.oversamplingRatioLabel.Size = new System.Drawing.Size(150, 18);
			this.oversamplingRatioLabel.TabIndex = 18;
			this.oversamplingRatioLabel.Text = "Oversampling Ratio";
			this.oversamplingRatioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// oversamplingRatioAComboBox
			// 
			this.oversamplingRatioAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.oversamplingRatioAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingRatioAComboBox.FormattingEnabled = true;
			this.oversamplingRatioAComboBox.Location = new System.Drawing.Point(166, 194);
			this.oversamplingRatioAComboBox.Name = "oversamplingRatioAComboBox";
			this.oversamplingRatioAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.oversamplingRatioAComboBox.Size = new System.Drawing.Size(94, 23);
			this.oversamplingRatioAComboBox.TabIndex = 12;
			this.oversamplingRatioAComboBox.SelectedIndexChanged += new System.EventHandler(this.oversamplingRatioAComboBox_SelectedIndexChanged);
			// 
			// oversamplingRatioBComboBox
			// 
			this.oversamplingRatioBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.oversamplingRatioBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingRatioBComboBox.FormattingEnabled = true;
			this.oversamplingRatioBComboBox.Items.AddRange(new object[] {
			"+- 10V SE"});
			this.oversamplingRatioBComboBox.Location = new System.Drawing.Point(284, 194);
			this.oversamplingRatioBComboBox.Name = "oversamplingRatioBComboBox";
			this.oversamplingRatioBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.oversamplingRatioBComboBox.Size = new System.Drawing.Size(94, 23);
			this.oversamplingRatioBComboBox.TabIndex = 13;
			this.oversamplingRatioBComboBox.SelectedIndexChanged += new System.EventHandler(this.oversamplingRatioBComboBox_SelectedIndexChanged);
			// 
			// inputFreqBTextBox
			// 
			this.inputFreqBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputFreqBTextBox.Location = new System.Drawing.Point(284, 134);
			this.inputFreqBTextBox.Name = "inputFreqBTextBox";
			this.inputFreqBTextBox.Size = new System.Drawing.Size(94, 21);
			this.inputFreqBTextBox.TabIndex = 9;
			this.inputFreqBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.inputFreqBTextBox.TextChanged += new System.EventHandler(this.inputFreqBTextBox_TextChanged);
			// 
			// inputFreqATextBox
			// 
			this.inputFreqATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputFreqATextBox.Location = new System.Drawing.Point(166, 134);
			this.inputFreqATextBox.Name = "inputFreqATextBox";
			this.inputFreqATextBox.Size = new System.Drawing.Size(94, 21);
			this.inputFreqATextBox.TabIndex = 8;
			this.inputFreqATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.inputFreqATextBox.TextChanged += new System.EventHandler(this.inputFreqATextBox_TextChanged);
			// 
			// inputFreqLabel
			// 
			this.inputFreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputFreqLabel.Location = new System.Drawing.Point(-2, 137);
			this.inputFreqLabel.Name = "inputFreqLabel";
			this.inputFreqLabel.Size = new System.Drawing.Size(150, 18);
			this.inputFreqLabel.TabIndex = 13;
			this.inputFreqLabel.Text = "Input Frequency (Fin)";
			this.inputFreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// modeLabel
			// 
			this.modeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modeLabel.Location = new System.Drawing.Point(-2, 14);
			this.modeLabel.Name = "modeLabel";
			this.modeLabel.Size = new System.Drawing.Size(150, 18);
			this.modeLabel.TabIndex = 12;
			this.modeLabel.Text = "Mode";
			this.modeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// modeAComboBox
			// 
			this.modeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modeAComboBox.FormattingEnabled = true;
			this.modeAComboBox.Location = new System.Drawing.Point(166, 10);
			this.modeAComboBox.Name = "modeAComboBox";
			this.modeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.modeAComboBox.Size = new System.Drawing.Size(94, 23);
			this.modeAComboBox.TabIndex = 0;
			this.modeAComboBox.SelectedIndexChanged += new System.EventHandler(this.modeAComboBox_SelectedIndexChanged);
			// 
			// modeBComboBox
			// 
			this.modeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.modeBComboBox.FormattingEnabled = true;
			this.modeBComboBox.Items.AddRange(new object[] {
			"+- 10V SE"});
			this.modeBComboBox.Location = new System.Drawing.Point(284, 11);
			this.modeBComboBox.Name = "modeBComboBox";
			this.modeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.modeBComboBox.Size = new System.Drawing.Size(94, 23);
			this.modeBComboBox.TabIndex = 1;
			this.modeBComboBox.SelectedIndexChanged += new System.EventHandler(this.modeBComboBox_SelectedIndexChanged);
			// 
			// inputRangeLabel
			// 
			this.inputRangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputRangeLabel.Location = new System.Drawing.Point(-2, 46);
			this.inputRangeLabel.Name = "inputRangeLabel";
			this.inputRangeLabel.Size = new System.Drawing.Size(150, 18);
			this.inputRangeLabel.TabIndex = 9;
			this.inputRangeLabel.Text = "Input Voltage Range";
			this.inputRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// inputRangeAComboBox
			// 
			this.inputRangeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputRangeAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputRangeAComboBox.FormattingEnabled = true;
			this.inputRangeAComboBox.Location = new System.Drawing.Point(166, 42);
			this.inputRangeAComboBox.Name = "inputRangeAComboBox";
			this.inputRangeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.inputRangeAComboBox.Size = new System.Drawing.Size(94, 23);
			this.inputRangeAComboBox.TabIndex = 2;
			this.inputRangeAComboBox.SelectedIndexChanged += new System.EventHandler(this.inputRangeAComboBox_SelectedIndexChanged);
			// 
			// inputRangeBComboBox
			// 
			this.inputRangeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputRangeBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputRangeBComboBox.FormattingEnabled = true;
			this.inputRangeBComboBox.Items.AddRange(new object[] {
			"+- 10V SE"});
			this.inputRangeBComboBox.Location = new System.Drawing.Point(284, 42);
			this.inputRangeBComboBox.Name = "inputRangeBComboBox";
			this.inputRangeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.inputRangeBComboBox.Size = new System.Drawing.Size(94, 23);
			this.inputRangeBComboBox.TabIndex = 3;
			this.inputRangeBComboBox.SelectedIndexChanged += new System.EventHandler(this.inputRangeBComboBox_SelectedIndexChanged);
			// 
			// samplingFreqBTextBox
			// 
			this.samplingFreqBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.samplingFreqBTextBox.Location = new System.Drawing.Point(284, 164);
			this.samplingFreqBTextBox.Name = "samplingFreqBTextBox";
			this.samplingFreqBTextBox.Size = new System.Drawing.Size(94, 21);
			this.samplingFreqBTextBox.TabIndex = 11;
			this.samplingFreqBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.samplingFreqBTextBox.TextChanged += new System.EventHandler(this.samplingFreqBTextBox_TextChanged);
			// 
			// samplingFreqATextBox
			// 
			this.samplingFreqATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.samplingFreqATextBox.Location = new System.Drawing.Point(166, 164);
			this.samplingFreqATextBox.Name = "samplingFreqATextBox";
			this.samplingFreqATextBox.Size = new System.Drawing.Size(94, 21);
			this.samplingFreqATextBox.TabIndex = 10;
			this.samplingFreqATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.samplingFreqATextBox.TextChanged += new System.EventHandler(this.samplingFreqATextBox_TextChanged);
			// 
			// samplingFreqLabel
			// 
			this.samplingFreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.samplingFreqLabel.Location = new System.Drawing.Point(-2, 168);
			this.samplingFreqLabel.Name = "samplingFreqLabel";
			this.samplingFreqLabel.Size = new System.Drawing.Size(150, 18);
			this.samplingFreqLabel.TabIndex = 4;
			this.samplingFreqLabel.Text = "Sampling Frequency (Fs)";
			this.samplingFreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// inputSignalAcLevelBTextBox
			// 
			this.inputSignalAcLevelBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputSignalAcLevelBTextBox.Location = new System.Drawing.Point(284, 104);
			this.inputSignalAcLevelBTextBox.Name = "inputSignalAcLevelBTextBox";
			this.inputSignalAcLevelBTextBox.Size = new System.Drawing.Size(94, 21);
			this.inputSignalAcLevelBTextBox.TabIndex = 7;
			this.inputSignalAcLevelBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.inputSignalAcLevelBTextBox.TextChanged += new System.EventHandler(this.inputSignalLevelBTextBox_TextChanged);
			// 
			// inputSignalAcLevelATextBox
			// 
			this.inputSignalAcLevelATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputSignalAcLevelATextBox.Location = new System.Drawing.Point(166, 104);
			this.inputSignalAcLevelATextBox.Name = "inputSignalAcLevelATextBox";
			this.inputSignalAcLevelATextBox.Size = new System.Drawing.Size(94, 21);
			this.inputSignalAcLevelATextBox.TabIndex = 6;
			this.inputSignalAcLevelATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.inputSignalAcLevelATextBox.TextChanged += new System.EventHandler(this.inputSignalLevelATextBox_TextChanged);
			// 
			// inputSignalAcLevelLabel
			// 
			this.inputSignalAcLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inputSignalAcLevelLabel.Location = new System.Drawing.Point(-2, 108);
			this.inputSignalAcLevelLabel.Name = "inputSignalAcLevelLabel";
			this.inputSignalAcLevelLabel.Size = new System.Drawing.Size(150, 18);
			this.inputSignalAcLevelLabel.TabIndex = 1;
			this.inputSignalAcLevelLabel.Text = "Input Pk to Pk Amplitude";
			this.inputSignalAcLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// externalRCTabPage
			// 
			this.externalRCTabPage.Controls.Add(this.capacitorC2UnitLabel);
			this.externalRCTabPage.Controls.Add(this.resistorR2UnitLabel);
			this.externalRCTabPage.Controls.Add(this.capacitorC1UnitLabel);
			this.externalRCTabPage.Controls.Add(this.resistorR1UnitLabel);
			this.externalRCTabPage.Controls.Add(this.pulldownResistorUnitLabel);
			this.externalRCTabPage.Controls.Add(this.capacitorC2BTextBox);
			this.externalRCTabPage.Controls.Add(this.capacitorC2ATextBox);
			this.externalRCTabPage.Controls.Add(this.pulldownResistorBTextBox);
			this.externalRCTabPage.Controls.Add(this.pulldownResistorATextBox);
			this.externalRCTabPage.Controls.Add(this.capacitorC2Label);
			this.externalRCTabPage.Controls.Add(this.resistorR2BTextBox);
			this.externalRCTabPage.Controls.Add(this.resistorR2ATextBox);
			this.externalRCTabPage.Controls.Add(this.resistorR2Label);
			this.externalRCTabPage.Controls.Add(this.pulldownResistorLabel);
			this.externalRCTabPage.Controls.Add(this.rcFilterOrderLabel);
			this.externalRCTabPage.Controls.Add(this.rcFilterOrderAComboBox);
			this.externalRCTabPage.Controls.Add(this.rcFilterOrderBComboBox);
			this.externalRCTabPage.Controls.Add(this.capacitorC1BTextBox);
			this.externalRCTabPage.Controls.Add(this.capacitorC1ATextBox);
			this.externalRCTabPage.Controls.Add(this.capacitorC1Label);
			this.externalRCTabPage.Controls.Add(this.resistorR1BTextBox);
			this.externalRCTabPage.Controls.Add(this.resistorR1ATextBox);
			this.externalRCTabPage.Controls.Add(this.resistorR1Label);
			this.externalRCTabPage.Location = new System.Drawing.Point(4, 24);
			this.externalRCTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.externalRCTabPage.Name = "externalRCTabPage";
			this.externalRCTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.externalRCTabPage.Size = new System.Drawing.Size(428, 231);
			this.externalRCTabPage.TabIndex = 1;
			this.externalRCTabPage.Text = "External RC Filter";
			this.externalRCTabPage.UseVisualStyleBackColor = true;
			// 
			// capacitorC2UnitLabel
			// 
			this.capacitorC2UnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC2UnitLabel.Location = new System.Drawing.Point(381, 165);
			this.capacitorC2UnitLabel.Name = "capacitorC2UnitLabel";
			this.capacitorC2UnitLabel.Size = new System.Drawing.Size(30, 24);
			this.capacitorC2UnitLabel.TabIndex = 45;
			this.capacitorC2UnitLabel.Text = "nF";
			this.capacitorC2UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// resistorR2UnitLabel
			// 
			this.resistorR2UnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR2UnitLabel.Location = new System.Drawing.Point(381, 134);
			this.resistorR2UnitLabel.Name = "resistorR2UnitLabel";
			this.resistorR2UnitLabel.Size = new System.Drawing.Size(30, 24);
			this.resistorR2UnitLabel.TabIndex = 44;
			this.resistorR2UnitLabel.Text = "kΩ";
			this.resistorR2UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// capacitorC1UnitLabel
			// 
			this.capacitorC1UnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC1UnitLabel.Location = new System.Drawing.Point(381, 104);
			this.capacitorC1UnitLabel.Name = "capacitorC1UnitLabel";
			this.capacitorC1UnitLabel.Size = new System.Drawing.Size(30, 24);
			this.capacitorC1UnitLabel.TabIndex = 43;
			this.capacitorC1UnitLabel.Text = "nF";
			this.capacitorC1UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// resistorR1UnitLabel
			// 
			this.resistorR1UnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR1UnitLabel.Location = new System.Drawing.Point(381, 74);
			this.resistorR1UnitLabel.Name = "resistorR1UnitLabel";
			this.resistorR1UnitLabel.Size = new System.Drawing.Size(30, 24);
			this.resistorR1UnitLabel.TabIndex = 42;
			this.resistorR1UnitLabel.Text = "kΩ";
			this.resistorR1UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pulldownResistorUnitLabel
			// 
			this.pulldownResistorUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulldownResistorUnitLabel.Location = new System.Drawing.Point(381, 11);
			this.pulldownResistorUnitLabel.Name = "pulldownResistorUnitLabel";
			this.pulldownResistorUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.pulldownResistorUnitLabel.TabIndex = 41;
			this.pulldownResistorUnitLabel.Text = "kΩ";
			this.pulldownResistorUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// capacitorC2BTextBox
			// 
			this.capacitorC2BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC2BTextBox.Location = new System.Drawing.Point(284, 165);
			this.capacitorC2BTextBox.Name = "capacitorC2BTextBox";
			this.capacitorC2BTextBox.Size = new System.Drawing.Size(92, 21);
			this.capacitorC2BTextBox.TabIndex = 12;
			this.capacitorC2BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.capacitorC2BTextBox.TextChanged += new System.EventHandler(this.capacitorC2BTextBox_TextChanged);
			// 
			// capacitorC2ATextBox
			// 
			this.capacitorC2ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC2ATextBox.Location = new System.Drawing.Point(166, 165);
			this.capacitorC2ATextBox.Name = "capacitorC2ATextBox";
			this.capacitorC2ATextBox.Size = new System.Drawing.Size(92, 21);
			this.capacitorC2ATextBox.TabIndex = 11;
			this.capacitorC2ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.capacitorC2ATextBox.TextChanged += new System.EventHandler(this.capacitorC2ATextBox_TextChanged);
			// 
			// pulldownResistorBTextBox
			// 
			this.pulldownResistorBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulldownResistorBTextBox.Location = new System.Drawing.Point(284, 11);
			this.pulldownResistorBTextBox.Name = "pulldownResistorBTextBox";
			this.pulldownResistorBTextBox.Size = new System.Drawing.Size(92, 21);
			this.pulldownResistorBTextBox.TabIndex = 2;
			this.pulldownResistorBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pulldownResistorBTextBox.TextChanged += new System.EventHandler(this.pulldownResistorBTextBox_TextChanged);
			// 
			// pulldownResistorATextBox
			// 
			this.pulldownResistorATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulldownResistorATextBox.Location = new System.Drawing.Point(166, 11);
			this.pulldownResistorATextBox.Name = "pulldownResistorATextBox";
			this.pulldownResistorATextBox.Size = new System.Drawing.Size(92, 21);
			this.pulldownResistorATextBox.TabIndex = 1;
			this.pulldownResistorATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pulldownResistorATextBox.TextChanged += new System.EventHandler(this.pulldownResistorATextBox_TextChanged);
			// 
			// capacitorC2Label
			// 
			this.capacitorC2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC2Label.Location = new System.Drawing.Point(-2, 168);
			this.capacitorC2Label.Name = "capacitorC2Label";
			this.capacitorC2Label.Size = new System.Drawing.Size(150, 18);
			this.capacitorC2Label.TabIndex = 36;
			this.capacitorC2Label.Text = "Capacitor C2";
			this.capacitorC2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// resistorR2BTextBox
			// 
			this.resistorR2BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR2BTextBox.Location = new System.Drawing.Point(284, 134);
			this.resistorR2BTextBox.Name = "resistorR2BTextBox";
			this.resistorR2BTextBox.Size = new System.Drawing.Size(92, 21);
			this.resistorR2BTextBox.TabIndex = 10;
			this.resistorR2BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.resistorR2BTextBox.TextChanged += new System.EventHandler(this.resistorR2BTextBox_TextChanged);
			// 
			// resistorR2ATextBox
			// 
			this.resistorR2ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR2ATextBox.Location = new System.Drawing.Point(166, 134);
			this.resistorR2ATextBox.Name = "resistorR2ATextBox";
			this.resistorR2ATextBox.Size = new System.Drawing.Size(92, 21);
			this.resistorR2ATextBox.TabIndex = 9;
			this.resistorR2ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.resistorR2ATextBox.TextChanged += new System.EventHandler(this.resistorR2ATextBox_TextChanged);
			// 
			// resistorR2Label
			// 
			this.resistorR2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR2Label.Location = new System.Drawing.Point(-2, 138);
			this.resistorR2Label.Name = "resistorR2Label";
			this.resistorR2Label.Size = new System.Drawing.Size(150, 18);
			this.resistorR2Label.TabIndex = 31;
			this.resistorR2Label.Text = "Resistor R2";
			this.resistorR2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pulldownResistorLabel
			// 
			this.pulldownResistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulldownResistorLabel.Location = new System.Drawing.Point(-2, 14);
			this.pulldownResistorLabel.Name = "pulldownResistorLabel";
			this.pulldownResistorLabel.Size = new System.Drawing.Size(150, 18);
			this.pulldownResistorLabel.TabIndex = 30;
			this.pulldownResistorLabel.Text = "Pull Down Resistor RPD";
			this.pulldownResistorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rcFilterOrderLabel
			// 
			this.rcFilterOrderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rcFilterOrderLabel.Location = new System.Drawing.Point(-2, 46);
			this.rcFilterOrderLabel.Name = "rcFilterOrderLabel";
			this.rcFilterOrderLabel.Size = new System.Drawing.Size(150, 18);
			this.rcFilterOrderLabel.TabIndex = 27;
			this.rcFilterOrderLabel.Text = "RC Filter Order";
			this.rcFilterOrderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rcFilterOrderAComboBox
			// 
			this.rcFilterOrderAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rcFilterOrderAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rcFilterOrderAComboBox.FormattingEnabled = true;
			this.rcFilterOrderAComboBox.Location = new System.Drawing.Point(166, 42);
			this.rcFilterOrderAComboBox.Name = "rcFilterOrderAComboBox";
			this.rcFilterOrderAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.rcFilterOrderAComboBox.Size = new System.Drawing.Size(92, 23);
			this.rcFilterOrderAComboBox.TabIndex = 3;
			this.rcFilterOrderAComboBox.SelectedIndexChanged += new System.EventHandler(this.rcFilterOrderAComboBox_SelectedIndexChanged);
			// 
			// rcFilterOrderBComboBox
			// 
			this.rcFilterOrderBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rcFilterOrderBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rcFilterOrderBComboBox.FormattingEnabled = true;
			this.rcFilterOrderBComboBox.Items.AddRange(new object[] {
			"+- 10V SE"});
			this.rcFilterOrderBComboBox.Location = new System.Drawing.Point(284, 42);
			this.rcFilterOrderBComboBox.Name = "rcFilterOrderBComboBox";
			this.rcFilterOrderBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.rcFilterOrderBComboBox.Size = new System.Drawing.Size(92, 23);
			this.rcFilterOrderBComboBox.TabIndex = 4;
			this.rcFilterOrderBComboBox.SelectedIndexChanged += new System.EventHandler(this.rcFilterOrderBComboBox_SelectedIndexChanged);
			// 
			// capacitorC1BTextBox
			// 
			this.capacitorC1BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC1BTextBox.Location = new System.Drawing.Point(284, 104);
			this.capacitorC1BTextBox.Name = "capacitorC1BTextBox";
			this.capacitorC1BTextBox.Size = new System.Drawing.Size(92, 21);
			this.capacitorC1BTextBox.TabIndex = 8;
			this.capacitorC1BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.capacitorC1BTextBox.TextChanged += new System.EventHandler(this.capacitorC1BTextBox_TextChanged);
			// 
			// capacitorC1ATextBox
			// 
			this.capacitorC1ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC1ATextBox.Location = new System.Drawing.Point(166, 104);
			this.capacitorC1ATextBox.Name = "capacitorC1ATextBox";
			this.capacitorC1ATextBox.Size = new System.Drawing.Size(92, 21);
			this.capacitorC1ATextBox.TabIndex = 7;
			this.capacitorC1ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.capacitorC1ATextBox.TextChanged += new System.EventHandler(this.capacitorC1ATextBox_TextChanged);
			// 
			// capacitorC1Label
			// 
			this.capacitorC1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capacitorC1Label.Location = new System.Drawing.Point(-2, 108);
			this.capacitorC1Label.Name = "capacitorC1Label";
			this.capacitorC1Label.Size = new System.Drawing.Size(150, 18);
			this.capacitorC1Label.TabIndex = 22;
			this.capacitorC1Label.Text = "Capacitor C1";
			this.capacitorC1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// resistorR1BTextBox
			// 
			this.resistorR1BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR1BTextBox.Location = new System.Drawing.Point(284, 74);
			this.resistorR1BTextBox.Name = "resistorR1BTextBox";
			this.resistorR1BTextBox.Size = new System.Drawing.Size(92, 21);
			this.resistorR1BTextBox.TabIndex = 6;
			this.resistorR1BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.resistorR1BTextBox.TextChanged += new System.EventHandler(this.resistorR1BTextBox_TextChanged);
			// 
			// resistorR1ATextBox
			// 
			this.resistorR1ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR1ATextBox.Location = new System.Drawing.Point(166, 74);
			this.resistorR1ATextBox.Name = "resistorR1ATextBox";
			this.resistorR1ATextBox.Size = new System.Drawing.Size(92, 21);
			this.resistorR1ATextBox.TabIndex = 5;
			this.resistorR1ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.resistorR1ATextBox.TextChanged += new System.EventHandler(this.resistorR1ATextBox_TextChanged);
			// 
			// resistorR1Label
			// 
			this.resistorR1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resistorR1Label.Location = new System.Drawing.Point(-2, 78);
			this.resistorR1Label.Name = "resistorR1Label";
			this.resistorR1Label.Size = new System.Drawing.Size(150, 18);
			this.resistorR1Label.TabIndex = 19;
			this.resistorR1Label.Text = "Resistor R1";
			this.resistorR1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// originalSoftwareModeTabPage
			// 
			this.originalSoftwareModeTabPage.Controls.Add(this.bandwidthModeBComboBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.externalClockUnitLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.bandwidthModeAComboBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.osPaddingUnitLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.label1);
			this.originalSoftwareModeTabPage.Controls.Add(this.offsetErrorValueUnitLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.phaseDelayValueUnitLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.phaseDelayValueBTextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.phaseDelayValueATextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.gainErrorCalAComboBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.gainErrorCalBComboBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.externalClockCheckBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.offsetErrorValueCheckBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.phaseDelayValueCheckBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.autostandbyModeAComboBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.autostandbyModeBComboBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.externalClockBTextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.externalClockATextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.externalClockLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.autostandbyModeLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.gainErrorCalLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.phaseDelayValueLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.osPaddingBTextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.osPaddingATextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.osPaddingLabel);
			this.originalSoftwareModeTabPage.Controls.Add(this.offsetErrorValueBTextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.offsetErrorValueATextBox);
			this.originalSoftwareModeTabPage.Controls.Add(this.offsetErrorValueLabel);
			this.originalSoftwareModeTabPage.Location = new System.Drawing.Point(4, 24);
			this.originalSoftwareModeTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.originalSoftwareModeTabPage.Name = "originalSoftwareModeTabPage";
			this.originalSoftwareModeTabPage.Size = new System.Drawing.Size(428, 231);
			this.originalSoftwareModeTabPage.TabIndex = 2;
			this.originalSoftwareModeTabPage.Text = "Software Mode";
			this.originalSoftwareModeTabPage.UseVisualStyleBackColor = true;
			// 
			// bandwidthModeBComboBox
			// 
			this.bandwidthModeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.bandwidthModeBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bandwidthModeBComboBox.FormattingEnabled = true;
			this.bandwidthModeBComboBox.Location = new System.Drawing.Point(290, 194);
			this.bandwidthModeBComboBox.Name = "bandwidthModeBComboBox";
			this.bandwidthModeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.bandwidthModeBComboBox.Size = new System.Drawing.Size(94, 23);
			this.bandwidthModeBComboBox.TabIndex = 57;
			this.bandwidthModeBComboBox.SelectedIndexChanged += new System.EventHandler(this.bandwidthModeBComboBox_SelectedIndexChanged);
			// 
			// externalClockUnitLabel
			// 
			this.externalClockUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.externalClockUnitLabel.Location = new System.Drawing.Point(387, 165);
			this.externalClockUnitLabel.Name = "externalClockUnitLabel";
			this.externalClockUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.externalClockUnitLabel.TabIndex = 54;
			this.externalClockUnitLabel.Text = "kHz";
			this.externalClockUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bandwidthModeAComboBox
			// 
			this.bandwidthModeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.bandwidthModeAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bandwidthModeAComboBox.FormattingEnabled = true;
			this.bandwidthModeAComboBox.Location = new System.Drawing.Point(172, 194);
			this.bandwidthModeAComboBox.Name = "bandwidthModeAComboBox";
			this.bandwidthModeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.bandwidthModeAComboBox.Size = new System.Drawing.Size(94, 23);
			this.bandwidthModeAComboBox.TabIndex = 55;
			this.bandwidthModeAComboBox.SelectedIndexChanged += new System.EventHandler(this.bandwidthModeAComboBox_SelectedIndexChanged);
			// 
			// osPaddingUnitLabel
			// 
			this.osPaddingUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.osPaddingUnitLabel.Location = new System.Drawing.Point(387, 105);
			this.osPaddingUnitLabel.Name = "osPaddingUnitLabel";
			this.osPaddingUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.osPaddingUnitLabel.TabIndex = 52;
			this.osPaddingUnitLabel.Text = "dec";
			this.osPaddingUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(5, 195);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 18);
			this.label1.TabIndex = 56;
			this.label1.Text = "Bandwidth Mode";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// offsetErrorValueUnitLabel
			// 
			this.offsetErrorValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorValueUnitLabel.Location = new System.Drawing.Point(387, 74);
			this.offsetErrorValueUnitLabel.Name = "offsetErrorValueUnitLabel";
			this.offsetErrorValueUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.offsetErrorValueUnitLabel.TabIndex = 51;
			this.offsetErrorValueUnitLabel.Text = "mV";
			this.offsetErrorValueUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// phaseDelayValueUnitLabel
			// 
			this.phaseDelayValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayValueUnitLabel.Location = new System.Drawing.Point(387, 42);
			this.phaseDelayValueUnitLabel.Name = "phaseDelayValueUnitLabel";
			this.phaseDelayValueUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.phaseDelayValueUnitLabel.TabIndex = 50;
			this.phaseDelayValueUnitLabel.Text = "us";
			this.phaseDelayValueUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// phaseDelayValueBTextBox
			// 
			this.phaseDelayValueBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayValueBTextBox.Location = new System.Drawing.Point(290, 44);
			this.phaseDelayValueBTextBox.Name = "phaseDelayValueBTextBox";
			this.phaseDelayValueBTextBox.Size = new System.Drawing.Size(94, 21);
			this.phaseDelayValueBTextBox.TabIndex = 5;
			this.phaseDelayValueBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.phaseDelayValueBTextBox.TextChanged += new System.EventHandler(this.phaseDelayValueBTextBox_TextChanged);
			// 
			// phaseDelayValueATextBox
			// 
			this.phaseDelayValueATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayValueATextBox.Location = new System.Drawing.Point(172, 44);
			this.phaseDelayValueATextBox.Name = "phaseDelayValueATextBox";
			this.phaseDelayValueATextBox.Size = new System.Drawing.Size(94, 21);
			this.phaseDelayValueATextBox.TabIndex = 4;
			this.phaseDelayValueATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.phaseDelayValueATextBox.TextChanged += new System.EventHandler(this.phaseDelayValueATextBox_TextChanged);
			// 
			// gainErrorCalAComboBox
			// 
			this.gainErrorCalAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.gainErrorCalAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorCalAComboBox.FormattingEnabled = true;
			this.gainErrorCalAComboBox.Location = new System.Drawing.Point(172, 13);
			this.gainErrorCalAComboBox.Name = "gainErrorCalAComboBox";
			this.gainErrorCalAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gainErrorCalAComboBox.Size = new System.Drawing.Size(94, 23);
			this.gainErrorCalAComboBox.TabIndex = 1;
			this.gainErrorCalAComboBox.SelectedIndexChanged += new System.EventHandler(this.gainErrorCalAComboBox_SelectedIndexChanged);
			// 
			// gainErrorCalBComboBox
			// 
			this.gainErrorCalBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.gainErrorCalBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorCalBComboBox.FormattingEnabled = true;
			this.gainErrorCalBComboBox.Items.AddRange(new object[] {
			"+- 10V SE"});
			this.gainErrorCalBComboBox.Location = new System.Drawing.Point(290, 13);
			this.gainErrorCalBComboBox.Name = "gainErrorCalBComboBox";
			this.gainErrorCalBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gainErrorCalBComboBox.Size = new System.Drawing.Size(94, 23);
			this.gainErrorCalBComboBox.TabIndex = 2;
			this.gainErrorCalBComboBox.SelectedIndexChanged += new System.EventHandler(this.gainErrorCalBComboBox_SelectedIndexChanged);
			// 
			// externalClockCheckBox
			// 
			this.externalClockCheckBox.AutoSize = true;
			this.externalClockCheckBox.Location = new System.Drawing.Point(140, 172);
			this.externalClockCheckBox.Name = "externalClockCheckBox";
			this.externalClockCheckBox.Size = new System.Drawing.Size(15, 14);
			this.externalClockCheckBox.TabIndex = 13;
			this.externalClockCheckBox.UseVisualStyleBackColor = true;
			this.externalClockCheckBox.CheckedChanged += new System.EventHandler(this.externalClockCheckBox_CheckedChanged);
			// 
			// offsetErrorValueCheckBox
			// 
			this.offsetErrorValueCheckBox.AutoSize = true;
			this.offsetErrorValueCheckBox.Location = new System.Drawing.Point(140, 81);
			this.offsetErrorValueCheckBox.Name = "offsetErrorValueCheckBox";
			this.offsetErrorValueCheckBox.Size = new System.Drawing.Size(15, 14);
			this.offsetErrorValueCheckBox.TabIndex = 6;
			this.offsetErrorValueCheckBox.UseVisualStyleBackColor = true;
			this.offsetErrorValueCheckBox.CheckedChanged += new System.EventHandler(this.offsetErrorValueCheckBox_CheckedChanged);
			// 
			// phaseDelayValueCheckBox
			// 
			this.phaseDelayValueCheckBox.AutoSize = true;
			this.phaseDelayValueCheckBox.Location = new System.Drawing.Point(140, 48);
			this.phaseDelayValueCheckBox.Name = "phaseDelayValueCheckBox";
			this.phaseDelayValueCheckBox.Size = new System.Drawing.Size(15, 14);
			this.phaseDelayValueCheckBox.TabIndex = 3;
			this.phaseDelayValueCheckBox.UseVisualStyleBackColor = true;
			this.phaseDelayValueCheckBox.CheckedChanged += new System.EventHandler(this.phaseDelayValueCheckBox_CheckedChanged);
			// 
			// autostandbyModeAComboBox
			// 
			this.autostandbyModeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.autostandbyModeAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.autostandbyModeAComboBox.FormattingEnabled = true;
			this.autostandbyModeAComboBox.Location = new System.Drawing.Point(172, 136);
			this.autostandbyModeAComboBox.Name = "autostandbyModeAComboBox";
			this.autostandbyModeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.autostandbyModeAComboBox.Size = new System.Drawing.Size(94, 23);
			this.autostandbyModeAComboBox.TabIndex = 11;
			this.autostandbyModeAComboBox.SelectedIndexChanged += new System.EventHandler(this.autostandbyModeAComboBox_SelectedIndexChanged);
			// 
			// autostandbyModeBComboBox
			// 
			this.autostandbyModeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.autostandbyModeBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.autostandbyModeBComboBox.FormattingEnabled = true;
			this.autostandbyModeBComboBox.Items.AddRange(new object[] {
			"+- 10V SE"});
			this.autostandbyModeBComboBox.Location = new System.Drawing.Point(290, 136);
			this.autostandbyModeBComboBox.Name = "autostandbyModeBComboBox";
			this.autostandbyModeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.autostandbyModeBComboBox.Size = new System.Drawing.Size(94, 23);
			this.autostandbyModeBComboBox.TabIndex = 12;
			this.autostandbyModeBComboBox.SelectedIndexChanged += new System.EventHandler(this.autostandbyModeBComboBox_SelectedIndexChanged);
			// 
			// externalClockBTextBox
			// 
			this.externalClockBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.externalClockBTextBox.Location = new System.Drawing.Point(290, 167);
			this.externalClockBTextBox.Name = "externalClockBTextBox";
			this.externalClockBTextBox.Size = new System.Drawing.Size(94, 21);
			this.externalClockBTextBox.TabIndex = 15;
			this.externalClockBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.externalClockBTextBox.TextChanged += new System.EventHandler(this.externalClockBTextBox_TextChanged);
			// 
			// externalClockATextBox
			// 
			this.externalClockATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.externalClockATextBox.Location = new System.Drawing.Point(172, 167);
			this.externalClockATextBox.Name = "externalClockATextBox";
			this.externalClockATextBox.Size = new System.Drawing.Size(94, 21);
			this.externalClockATextBox.TabIndex = 14;
			this.externalClockATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.externalClockATextBox.TextChanged += new System.EventHandler(this.externalClockATextBox_TextChanged);
			// 
			// externalClockLabel
			// 
			this.externalClockLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.externalClockLabel.Location = new System.Drawing.Point(-20, 168);
			this.externalClockLabel.Name = "externalClockLabel";
			this.externalClockLabel.Size = new System.Drawing.Size(150, 18);
			this.externalClockLabel.TabIndex = 36;
			this.externalClockLabel.Text = "External Clock";
			this.externalClockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// autostandbyModeLabel
			// 
			this.autostandbyModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.autostandbyModeLabel.Location = new System.Drawing.Point(5, 138);
			this.autostandbyModeLabel.Name = "autostandbyModeLabel";
			this.autostandbyModeLabel.Size = new System.Drawing.Size(150, 18);
			this.autostandbyModeLabel.TabIndex = 31;
			this.autostandbyModeLabel.Text = "Autostandby Mode";
			this.autostandbyModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gainErrorCalLabel
			// 
			this.gainErrorCalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorCalLabel.Location = new System.Drawing.Point(5, 16);
			this.gainErrorCalLabel.Name = "gainErrorCalLabel";
			this.gainErrorCalLabel.Size = new System.Drawing.Size(150, 18);
			this.gainErrorCalLabel.TabIndex = 30;
			this.gainErrorCalLabel.Text = "Gain Error Calibration";
			this.gainErrorCalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// phaseDelayValueLabel
			// 
			this.phaseDelayValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayValueLabel.Location = new System.Drawing.Point(-20, 45);
			this.phaseDelayValueLabel.Name = "phaseDelayValueLabel";
			this.phaseDelayValueLabel.Size = new System.Drawing.Size(150, 18);
			this.phaseDelayValueLabel.TabIndex = 27;
			this.phaseDelayValueLabel.Text = "Phase Delay Value";
			this.phaseDelayValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// osPaddingBTextBox
			// 
			this.osPaddingBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.osPaddingBTextBox.Location = new System.Drawing.Point(290, 106);
			this.osPaddingBTextBox.Name = "osPaddingBTextBox";
			this.osPaddingBTextBox.Size = new System.Drawing.Size(94, 21);
			this.osPaddingBTextBox.TabIndex = 10;
			this.osPaddingBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.osPaddingBTextBox.TextChanged += new System.EventHandler(this.osPaddingBTextBox_TextChanged);
			// 
			// osPaddingATextBox
			// 
			this.osPaddingATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.osPaddingATextBox.Location = new System.Drawing.Point(172, 106);
			this.osPaddingATextBox.Name = "osPaddingATextBox";
			this.osPaddingATextBox.Size = new System.Drawing.Size(94, 21);
			this.osPaddingATextBox.TabIndex = 9;
			this.osPaddingATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.osPaddingATextBox.TextChanged += new System.EventHandler(this.osPaddingATextBox_TextChanged);
			// 
			// osPaddingLabel
			// 
			this.osPaddingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.osPaddingLabel.Location = new System.Drawing.Point(5, 108);
			this.osPaddingLabel.Name = "osPaddingLabel";
			this.osPaddingLabel.Size = new System.Drawing.Size(150, 18);
			this.osPaddingLabel.TabIndex = 22;
			this.osPaddingLabel.Text = "OS Padding Register";
			this.osPaddingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// offsetErrorValueBTextBox
			// 
			this.offsetErrorValueBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorValueBTextBox.Location = new System.Drawing.Point(290, 76);
			this.offsetErrorValueBTextBox.Name = "offsetErrorValueBTextBox";
			this.offsetErrorValueBTextBox.Size = new System.Drawing.Size(94, 21);
			this.offsetErrorValueBTextBox.TabIndex = 8;
			this.offsetErrorValueBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.offsetErrorValueBTextBox.TextChanged += new System.EventHandler(this.offsetErrorValueBTextBox_TextChanged);
			// 
			// offsetErrorValueATextBox
			// 
			this.offsetErrorValueATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorValueATextBox.Location = new System.Drawing.Point(172, 76);
			this.offsetErrorValueATextBox.Name = "offsetErrorValueATextBox";
			this.offsetErrorValueATextBox.Size = new System.Drawing.Size(94, 21);
			this.offsetErrorValueATextBox.TabIndex = 7;
			this.offsetErrorValueATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.offsetErrorValueATextBox.TextChanged += new System.EventHandler(this.offsetErrorValueATextBox_TextChanged);
			// 
			// offsetErrorValueLabel
			// 
			this.offsetErrorValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorValueLabel.Location = new System.Drawing.Point(-20, 77);
			this.offsetErrorValueLabel.Name = "offsetErrorValueLabel";
			this.offsetErrorValueLabel.Size = new System.Drawing.Size(150, 18);
			this.offsetErrorValueLabel.TabIndex = 19;
			this.offsetErrorValueLabel.Text = "Offset Error Value";
			this.offsetErrorValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// resultsGroupBox
			// 
			this.resultsGroupBox.Controls.Add(this.resultsTabControl);
			this.resultsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resultsGroupBox.Location = new System.Drawing.Point(4, 335);
			this.resultsGroupBox.Name = "resultsGroupBox";
			this.resultsGroupBox.Size = new System.Drawing.Size(442, 294);
			this.resultsGroupBox.TabIndex = 2;
			this.resultsGroupBox.TabStop = false;
			this.resultsGroupBox.Text = "Results";
			// 
			// resultsTabControl
			// 
			this.resultsTabControl.Controls.Add(this.generalResultsTabPage);
			this.resultsTabControl.Controls.Add(this.antiAliasingTabPage);
			this.resultsTabControl.Controls.Add(this.originalSoftwareModeResultsTabPage);
			this.resultsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultsTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resultsTabControl.Location = new System.Drawing.Point(3, 19);
			this.resultsTabControl.Margin = new System.Windows.Forms.Padding(0);
			this.resultsTabControl.Multiline = true;
			this.resultsTabControl.Name = "resultsTabControl";
			this.resultsTabControl.Padding = new System.Drawing.Point(0, 0);
			this.resultsTabControl.SelectedIndex = 0;
			this.resultsTabControl.Size = new System.Drawing.Size(436, 272);
			this.resultsTabControl.TabIndex = 8;
			// 
			// generalResultsTabPage
			// 
			this.generalResultsTabPage.Controls.Add(this.settlingTimeUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.bandwidthUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.gainErrorResultUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.iddUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.phaseDelayUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.conversionTimeUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.snrUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.resolutionUnitLabel);
			this.generalResultsTabPage.Controls.Add(this.settlingTimeBTextBox);
			this.generalResultsTabPage.Controls.Add(this.settlingTimeATextBox);
			this.generalResultsTabPage.Controls.Add(this.bandwidthLabel);
		}
	}
}
