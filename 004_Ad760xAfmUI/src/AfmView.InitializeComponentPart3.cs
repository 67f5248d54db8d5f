using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// This class provides the view for the Afm Family.
    /// </summary>
    public partial class AfmView : Form, Ad760x.Afm.CommonInterfaces.IAfmView
    {
        private void InitializeComponentPart3()
        {
            ChartArea chartArea1 = new ChartArea();
            ChartArea chartArea2 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Title title1 = new Title();
            ChartArea chartArea3 = new ChartArea();
            ChartArea chartArea4 = new ChartArea();
            Legend legend2 = new Legend();
            Series series4 = new Series();
            Series series5 = new Series();
            Series series6 = new Series();
            Title title2 = new Title();

            this.openDetectATableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.openDetectATableLayoutPanel.Size = new System.Drawing.Size(822, 186);
            this.openDetectATableLayoutPanel.TabIndex = 0;
            // 
            // openDetectAChart
            // 
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea1.AxisY.Title = "Voltage [V]";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.Name = "ChartAreaAnalog";
            chartArea2.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea2.AxisX.Title = "Time [us]";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.LabelStyle.Enabled = false;
            chartArea2.AxisY.MajorGrid.Enabled = false;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea2.AxisY.MajorTickMark.Enabled = false;
            chartArea2.AxisY.Title = "Digital";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.Name = "ChartAreaDigital";
            this.openDetectAChart.ChartAreas.Add(chartArea1);
            this.openDetectAChart.ChartAreas.Add(chartArea2);
            this.openDetectAChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.openDetectAChart.Legends.Add(legend1);
            this.openDetectAChart.Location = new System.Drawing.Point(3, 3);
            this.openDetectAChart.Name = "openDetectAChart";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartAreaAnalog";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Fuchsia;
            series1.Legend = "Legend1";
            series1.Name = "Input Voltage";
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartAreaDigital";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series2.Color = System.Drawing.Color.Blue;
            series2.Legend = "Legend1";
            series2.Name = "Detect";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartAreaDigital";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series3.Color = System.Drawing.Color.Black;
            series3.Legend = "Legend1";
            series3.Name = "Convst";
            this.openDetectAChart.Series.Add(series1);
            this.openDetectAChart.Series.Add(series2);
            this.openDetectAChart.Series.Add(series3);
            this.openDetectAChart.Size = new System.Drawing.Size(581, 180);
            this.openDetectAChart.TabIndex = 0;
            this.openDetectAChart.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Config A";
            title1.Text = "Config A";
            this.openDetectAChart.Titles.Add(title1);
            // 
            // openDetectControlsATableLayoutPanel
            // 
            this.openDetectControlsATableLayoutPanel.ColumnCount = 1;
            this.openDetectControlsATableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.openDetectControlsATableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.openDetectControlsATableLayoutPanel.Controls.Add(this.openDetectConfigAGroupBox, 0, 0);
            this.openDetectControlsATableLayoutPanel.Controls.Add(this.openDetectResultAGroupBox, 0, 1);
            this.openDetectControlsATableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectControlsATableLayoutPanel.Location = new System.Drawing.Point(587, 0);
            this.openDetectControlsATableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.openDetectControlsATableLayoutPanel.Name = "openDetectControlsATableLayoutPanel";
            this.openDetectControlsATableLayoutPanel.RowCount = 2;
            this.openDetectControlsATableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.openDetectControlsATableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.openDetectControlsATableLayoutPanel.Size = new System.Drawing.Size(235, 186);
            this.openDetectControlsATableLayoutPanel.TabIndex = 1;
            // 
            // openDetectConfigAGroupBox
            // 
            this.openDetectConfigAGroupBox.Controls.Add(this.openDetectRegisterUnitALabel);
            this.openDetectConfigAGroupBox.Controls.Add(this.openDetectVoltageWhenOpenUnitALabel);
            this.openDetectConfigAGroupBox.Controls.Add(this.openDetectRegisterATextBox);
            this.openDetectConfigAGroupBox.Controls.Add(this.openDetectVoltageWhenOpenATextBox);
            this.openDetectConfigAGroupBox.Controls.Add(this.openDetectRegisterALabel);
            this.openDetectConfigAGroupBox.Controls.Add(this.openDetectVoltageWhenOpenALabel);
            this.openDetectConfigAGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectConfigAGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectConfigAGroupBox.Location = new System.Drawing.Point(3, 3);
            this.openDetectConfigAGroupBox.Name = "openDetectConfigAGroupBox";
            this.openDetectConfigAGroupBox.Size = new System.Drawing.Size(229, 87);
            this.openDetectConfigAGroupBox.TabIndex = 0;
            this.openDetectConfigAGroupBox.TabStop = false;
            this.openDetectConfigAGroupBox.Text = "Config A Setup";
            // 
            // openDetectRegisterUnitALabel
            // 
            this.openDetectRegisterUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectRegisterUnitALabel.Location = new System.Drawing.Point(199, 52);
            this.openDetectRegisterUnitALabel.Name = "openDetectRegisterUnitALabel";
            this.openDetectRegisterUnitALabel.Size = new System.Drawing.Size(28, 18);
            this.openDetectRegisterUnitALabel.TabIndex = 5;
            this.openDetectRegisterUnitALabel.Text = "dec";
            // 
            // openDetectVoltageWhenOpenUnitALabel
            // 
            this.openDetectVoltageWhenOpenUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectVoltageWhenOpenUnitALabel.Location = new System.Drawing.Point(199, 22);
            this.openDetectVoltageWhenOpenUnitALabel.Name = "openDetectVoltageWhenOpenUnitALabel";
            this.openDetectVoltageWhenOpenUnitALabel.Size = new System.Drawing.Size(28, 18);
            this.openDetectVoltageWhenOpenUnitALabel.TabIndex = 4;
            this.openDetectVoltageWhenOpenUnitALabel.Text = "V";
            // 
            // openDetectRegisterATextBox
            // 
            this.openDetectRegisterATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectRegisterATextBox.Location = new System.Drawing.Point(150, 49);
            this.openDetectRegisterATextBox.Name = "openDetectRegisterATextBox";
            this.openDetectRegisterATextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectRegisterATextBox.TabIndex = 3;
            this.openDetectRegisterATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.openDetectRegisterATextBox.TextChanged += new System.EventHandler(this.openDetectRegisterATextBox_TextChanged);
            // 
            // openDetectVoltageWhenOpenATextBox
            // 
            this.openDetectVoltageWhenOpenATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectVoltageWhenOpenATextBox.Location = new System.Drawing.Point(150, 19);
            this.openDetectVoltageWhenOpenATextBox.Name = "openDetectVoltageWhenOpenATextBox";
            this.openDetectVoltageWhenOpenATextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectVoltageWhenOpenATextBox.TabIndex = 2;
            this.openDetectVoltageWhenOpenATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.openDetectVoltageWhenOpenATextBox.TextChanged += new System.EventHandler(this.openDetectVoltageWhenOpenATextBox_TextChanged);
            // 
            // openDetectRegisterALabel
            // 
            this.openDetectRegisterALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectRegisterALabel.Location = new System.Drawing.Point(-8, 52);
            this.openDetectRegisterALabel.Name = "openDetectRegisterALabel";
            this.openDetectRegisterALabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectRegisterALabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectRegisterALabel.TabIndex = 1;
            this.openDetectRegisterALabel.Text = "Open Detect Register";
            // 
            // openDetectVoltageWhenOpenALabel
            // 
            this.openDetectVoltageWhenOpenALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectVoltageWhenOpenALabel.Location = new System.Drawing.Point(-8, 22);
            this.openDetectVoltageWhenOpenALabel.Name = "openDetectVoltageWhenOpenALabel";
            this.openDetectVoltageWhenOpenALabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectVoltageWhenOpenALabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectVoltageWhenOpenALabel.TabIndex = 0;
            this.openDetectVoltageWhenOpenALabel.Text = "Voltage when open";
            // 
            // openDetectResultAGroupBox
            // 
            this.openDetectResultAGroupBox.Controls.Add(this.openDetectTimeToErrorUnitALabel);
            this.openDetectResultAGroupBox.Controls.Add(this.openDetectNumberOfConversionsATextBox);
            this.openDetectResultAGroupBox.Controls.Add(this.openDetectTimeToErrorATextBox);
            this.openDetectResultAGroupBox.Controls.Add(this.openDetectNumberOfConversionsALabel);
            this.openDetectResultAGroupBox.Controls.Add(this.openDetectTimeToErrorALabel);
            this.openDetectResultAGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectResultAGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectResultAGroupBox.Location = new System.Drawing.Point(3, 96);
            this.openDetectResultAGroupBox.Name = "openDetectResultAGroupBox";
            this.openDetectResultAGroupBox.Size = new System.Drawing.Size(229, 87);
            this.openDetectResultAGroupBox.TabIndex = 1;
            this.openDetectResultAGroupBox.TabStop = false;
            this.openDetectResultAGroupBox.Text = "Config A Results";
            // 
            // openDetectTimeToErrorUnitALabel
            // 
            this.openDetectTimeToErrorUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectTimeToErrorUnitALabel.Location = new System.Drawing.Point(199, 24);
            this.openDetectTimeToErrorUnitALabel.Name = "openDetectTimeToErrorUnitALabel";
            this.openDetectTimeToErrorUnitALabel.Size = new System.Drawing.Size(28, 18);
            this.openDetectTimeToErrorUnitALabel.TabIndex = 10;
            this.openDetectTimeToErrorUnitALabel.Text = "ms";
            // 
            // openDetectNumberOfConversionsATextBox
            // 
            this.openDetectNumberOfConversionsATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectNumberOfConversionsATextBox.Location = new System.Drawing.Point(150, 51);
            this.openDetectNumberOfConversionsATextBox.Name = "openDetectNumberOfConversionsATextBox";
            this.openDetectNumberOfConversionsATextBox.ReadOnly = true;
            this.openDetectNumberOfConversionsATextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectNumberOfConversionsATextBox.TabIndex = 9;
            this.openDetectNumberOfConversionsATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // openDetectTimeToErrorATextBox
            // 
            this.openDetectTimeToErrorATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectTimeToErrorATextBox.Location = new System.Drawing.Point(150, 21);
            this.openDetectTimeToErrorATextBox.Name = "openDetectTimeToErrorATextBox";
            this.openDetectTimeToErrorATextBox.ReadOnly = true;
            this.openDetectTimeToErrorATextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectTimeToErrorATextBox.TabIndex = 8;
            this.openDetectTimeToErrorATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // openDetectNumberOfConversionsALabel
            // 
            this.openDetectNumberOfConversionsALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectNumberOfConversionsALabel.Location = new System.Drawing.Point(-8, 54);
            this.openDetectNumberOfConversionsALabel.Name = "openDetectNumberOfConversionsALabel";
            this.openDetectNumberOfConversionsALabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectNumberOfConversionsALabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectNumberOfConversionsALabel.TabIndex = 7;
            this.openDetectNumberOfConversionsALabel.Text = "No. of Conversions";
            // 
            // openDetectTimeToErrorALabel
            // 
            this.openDetectTimeToErrorALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectTimeToErrorALabel.Location = new System.Drawing.Point(-8, 24);
            this.openDetectTimeToErrorALabel.Name = "openDetectTimeToErrorALabel";
            this.openDetectTimeToErrorALabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectTimeToErrorALabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectTimeToErrorALabel.TabIndex = 6;
            this.openDetectTimeToErrorALabel.Text = "Time to Error";
            // 
            // openDetectBTableLayoutPanel
            // 
            this.openDetectBTableLayoutPanel.ColumnCount = 2;
            this.openDetectBTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.openDetectBTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.openDetectBTableLayoutPanel.Controls.Add(this.openDetectBChart, 0, 0);
            this.openDetectBTableLayoutPanel.Controls.Add(this.openDetectControlsBTableLayoutPanel, 1, 0);
            this.openDetectBTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectBTableLayoutPanel.Location = new System.Drawing.Point(1, 188);
            this.openDetectBTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.openDetectBTableLayoutPanel.Name = "openDetectBTableLayoutPanel";
            this.openDetectBTableLayoutPanel.RowCount = 1;
            this.openDetectBTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.openDetectBTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.openDetectBTableLayoutPanel.Size = new System.Drawing.Size(822, 187);
            this.openDetectBTableLayoutPanel.TabIndex = 1;
            // 
            // openDetectBChart
            // 
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.AxisY.Title = "Voltage [V]";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.Name = "ChartAreaAnalog";
            chartArea4.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea4.AxisX.Title = "Time [us]";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY.LabelStyle.Enabled = false;
            chartArea4.AxisY.MajorGrid.Enabled = false;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea4.AxisY.MajorTickMark.Enabled = false;
            chartArea4.AxisY.Title = "Digital";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.Name = "ChartAreaDigital";
            this.openDetectBChart.ChartAreas.Add(chartArea3);
            this.openDetectBChart.ChartAreas.Add(chartArea4);
            this.openDetectBChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Enabled = false;
            legend2.Name = "Legend1";
            this.openDetectBChart.Legends.Add(legend2);
            this.openDetectBChart.Location = new System.Drawing.Point(3, 3);
            this.openDetectBChart.Name = "openDetectBChart";
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartAreaAnalog";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Fuchsia;
            series4.Legend = "Legend1";
            series4.Name = "Input Voltage";
            series5.BorderWidth = 2;
            series5.ChartArea = "ChartAreaDigital";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series5.Color = System.Drawing.Color.Blue;
            series5.Legend = "Legend1";
            series5.Name = "Detect";
            series6.BorderWidth = 2;
            series6.ChartArea = "ChartAreaDigital";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series6.Color = System.Drawing.Color.Black;
            series6.Legend = "Legend1";
            series6.Name = "Convst";
            this.openDetectBChart.Series.Add(series4);
            this.openDetectBChart.Series.Add(series5);
            this.openDetectBChart.Series.Add(series6);
            this.openDetectBChart.Size = new System.Drawing.Size(581, 181);
            this.openDetectBChart.TabIndex = 0;
            this.openDetectBChart.Text = "chart2";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "Config B";
            title2.Text = "Config B";
            this.openDetectBChart.Titles.Add(title2);
            // 
            // openDetectControlsBTableLayoutPanel
            // 
            this.openDetectControlsBTableLayoutPanel.ColumnCount = 1;
            this.openDetectControlsBTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.openDetectControlsBTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.openDetectControlsBTableLayoutPanel.Controls.Add(this.openDetectConfigBGroupBox, 0, 0);
            this.openDetectControlsBTableLayoutPanel.Controls.Add(this.openDetectResultBGroupBox, 0, 1);
            this.openDetectControlsBTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectControlsBTableLayoutPanel.Location = new System.Drawing.Point(587, 0);
            this.openDetectControlsBTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.openDetectControlsBTableLayoutPanel.Name = "openDetectControlsBTableLayoutPanel";
            this.openDetectControlsBTableLayoutPanel.RowCount = 2;
            this.openDetectControlsBTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.openDetectControlsBTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.openDetectControlsBTableLayoutPanel.Size = new System.Drawing.Size(235, 187);
            this.openDetectControlsBTableLayoutPanel.TabIndex = 1;
            // 
            // openDetectConfigBGroupBox
            // 
            this.openDetectConfigBGroupBox.Controls.Add(this.openDetectRegisterUnitBLabel);
            this.openDetectConfigBGroupBox.Controls.Add(this.openDetectVoltageWhenOpenUnitBLabel);
            this.openDetectConfigBGroupBox.Controls.Add(this.openDetectRegisterBTextBox);
            this.openDetectConfigBGroupBox.Controls.Add(this.openDetectVoltageWhenOpenBTextBox);
            this.openDetectConfigBGroupBox.Controls.Add(this.openDetectRegisterBLabel);
            this.openDetectConfigBGroupBox.Controls.Add(this.openDetectVoltageWhenOpenBLabel);
            this.openDetectConfigBGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectConfigBGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectConfigBGroupBox.Location = new System.Drawing.Point(3, 3);
            this.openDetectConfigBGroupBox.Name = "openDetectConfigBGroupBox";
            this.openDetectConfigBGroupBox.Size = new System.Drawing.Size(229, 87);
            this.openDetectConfigBGroupBox.TabIndex = 0;
            this.openDetectConfigBGroupBox.TabStop = false;
            this.openDetectConfigBGroupBox.Text = "Config B Setup";
            // 
            // openDetectRegisterUnitBLabel
            // 
            this.openDetectRegisterUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectRegisterUnitBLabel.Location = new System.Drawing.Point(199, 54);
            this.openDetectRegisterUnitBLabel.Name = "openDetectRegisterUnitBLabel";
            this.openDetectRegisterUnitBLabel.Size = new System.Drawing.Size(28, 18);
            this.openDetectRegisterUnitBLabel.TabIndex = 11;
            this.openDetectRegisterUnitBLabel.Text = "dec";
            // 
            // openDetectVoltageWhenOpenUnitBLabel
            // 
            this.openDetectVoltageWhenOpenUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectVoltageWhenOpenUnitBLabel.Location = new System.Drawing.Point(199, 24);
            this.openDetectVoltageWhenOpenUnitBLabel.Name = "openDetectVoltageWhenOpenUnitBLabel";
            this.openDetectVoltageWhenOpenUnitBLabel.Size = new System.Drawing.Size(28, 18);
            this.openDetectVoltageWhenOpenUnitBLabel.TabIndex = 10;
            this.openDetectVoltageWhenOpenUnitBLabel.Text = "V";
            // 
            // openDetectRegisterBTextBox
            // 
            this.openDetectRegisterBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectRegisterBTextBox.Location = new System.Drawing.Point(150, 51);
            this.openDetectRegisterBTextBox.Name = "openDetectRegisterBTextBox";
            this.openDetectRegisterBTextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectRegisterBTextBox.TabIndex = 9;
            this.openDetectRegisterBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.openDetectRegisterBTextBox.TextChanged += new System.EventHandler(this.openDetectRegisterBTextBox_TextChanged);
            // 
            // openDetectVoltageWhenOpenBTextBox
            // 
            this.openDetectVoltageWhenOpenBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectVoltageWhenOpenBTextBox.Location = new System.Drawing.Point(150, 21);
            this.openDetectVoltageWhenOpenBTextBox.Name = "openDetectVoltageWhenOpenBTextBox";
            this.openDetectVoltageWhenOpenBTextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectVoltageWhenOpenBTextBox.TabIndex = 8;
            this.openDetectVoltageWhenOpenBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.openDetectVoltageWhenOpenBTextBox.TextChanged += new System.EventHandler(this.openDetectVoltageWhenOpenBTextBox_TextChanged);
            // 
            // openDetectRegisterBLabel
            // 
            this.openDetectRegisterBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectRegisterBLabel.Location = new System.Drawing.Point(-8, 54);
            this.openDetectRegisterBLabel.Name = "openDetectRegisterBLabel";
            this.openDetectRegisterBLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectRegisterBLabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectRegisterBLabel.TabIndex = 7;
            this.openDetectRegisterBLabel.Text = "Open Detect Register";
            // 
            // openDetectVoltageWhenOpenBLabel
            // 
            this.openDetectVoltageWhenOpenBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectVoltageWhenOpenBLabel.Location = new System.Drawing.Point(-8, 24);
            this.openDetectVoltageWhenOpenBLabel.Name = "openDetectVoltageWhenOpenBLabel";
            this.openDetectVoltageWhenOpenBLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectVoltageWhenOpenBLabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectVoltageWhenOpenBLabel.TabIndex = 6;
            this.openDetectVoltageWhenOpenBLabel.Text = "Voltage when open";
            // 
            // openDetectResultBGroupBox
            // 
            this.openDetectResultBGroupBox.Controls.Add(this.openDetectTimeToErrorUnitBLabel);
            this.openDetectResultBGroupBox.Controls.Add(this.openDetectNumberOfConversionsBTextBox);
            this.openDetectResultBGroupBox.Controls.Add(this.openDetectTimeToErrorBTextBox);
            this.openDetectResultBGroupBox.Controls.Add(this.openDetectNumberOfConversionsBLabel);
            this.openDetectResultBGroupBox.Controls.Add(this.openDetectTimeToErrorBLabel);
            this.openDetectResultBGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectResultBGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectResultBGroupBox.Location = new System.Drawing.Point(3, 96);
            this.openDetectResultBGroupBox.Name = "openDetectResultBGroupBox";
            this.openDetectResultBGroupBox.Size = new System.Drawing.Size(229, 88);
            this.openDetectResultBGroupBox.TabIndex = 1;
            this.openDetectResultBGroupBox.TabStop = false;
            this.openDetectResultBGroupBox.Text = "Config B Results";
            // 
            // openDetectTimeToErrorUnitBLabel
            // 
            this.openDetectTimeToErrorUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectTimeToErrorUnitBLabel.Location = new System.Drawing.Point(199, 20);
            this.openDetectTimeToErrorUnitBLabel.Name = "openDetectTimeToErrorUnitBLabel";
            this.openDetectTimeToErrorUnitBLabel.Size = new System.Drawing.Size(28, 18);
            this.openDetectTimeToErrorUnitBLabel.TabIndex = 15;
            this.openDetectTimeToErrorUnitBLabel.Text = "ms";
            // 
            // openDetectNumberOfConversionsBTextBox
            // 
            this.openDetectNumberOfConversionsBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectNumberOfConversionsBTextBox.Location = new System.Drawing.Point(150, 47);
            this.openDetectNumberOfConversionsBTextBox.Name = "openDetectNumberOfConversionsBTextBox";
            this.openDetectNumberOfConversionsBTextBox.ReadOnly = true;
            this.openDetectNumberOfConversionsBTextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectNumberOfConversionsBTextBox.TabIndex = 14;
            this.openDetectNumberOfConversionsBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // openDetectTimeToErrorBTextBox
            // 
            this.openDetectTimeToErrorBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectTimeToErrorBTextBox.Location = new System.Drawing.Point(150, 17);
            this.openDetectTimeToErrorBTextBox.Name = "openDetectTimeToErrorBTextBox";
            this.openDetectTimeToErrorBTextBox.ReadOnly = true;
            this.openDetectTimeToErrorBTextBox.Size = new System.Drawing.Size(45, 24);
            this.openDetectTimeToErrorBTextBox.TabIndex = 13;
            this.openDetectTimeToErrorBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // openDetectNumberOfConversionsBLabel
            // 
            this.openDetectNumberOfConversionsBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectNumberOfConversionsBLabel.Location = new System.Drawing.Point(-8, 50);
            this.openDetectNumberOfConversionsBLabel.Name = "openDetectNumberOfConversionsBLabel";
            this.openDetectNumberOfConversionsBLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectNumberOfConversionsBLabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectNumberOfConversionsBLabel.TabIndex = 12;
            this.openDetectNumberOfConversionsBLabel.Text = "No. of Conversions";
            // 
            // openDetectTimeToErrorBLabel
            // 
            this.openDetectTimeToErrorBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openDetectTimeToErrorBLabel.Location = new System.Drawing.Point(-8, 20);
            this.openDetectTimeToErrorBLabel.Name = "openDetectTimeToErrorBLabel";
            this.openDetectTimeToErrorBLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectTimeToErrorBLabel.Size = new System.Drawing.Size(139, 18);
            this.openDetectTimeToErrorBLabel.TabIndex = 11;
            this.openDetectTimeToErrorBLabel.Text = "Time to Error";
            // 
            // crcTabPage
            // 
            this.crcTabPage.Controls.Add(this.crcTableLayoutPanel);
            this.crcTabPage.Location = new System.Drawing.Point(4, 27);
            this.crcTabPage.Name = "crcTabPage";
            this.crcTabPage.Size = new System.Drawing.Size(824, 376);
            this.crcTabPage.TabIndex = 5;
            this.crcTabPage.Text = "CRC";
            this.crcTabPage.UseVisualStyleBackColor = true;
            // 
            // crcTableLayoutPanel
            // 
            this.crcTableLayoutPanel.AutoScroll = true;
            this.crcTableLayoutPanel.AutoScrollMinSize = new System.Drawing.Size(700, 200);
            this.crcTableLayoutPanel.ColumnCount = 1;
            this.crcTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcTableLayoutPanel.Controls.Add(this.crcTitleLabel, 0, 0);
            this.crcTableLayoutPanel.Controls.Add(this.crcInterfaceGroupBox, 0, 1);
            this.crcTableLayoutPanel.Controls.Add(this.crcReadingAdcGroupBox, 0, 2);
            this.crcTableLayoutPanel.Controls.Add(this.crcRegisterDataGroupBox, 0, 3);
            this.crcTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.crcTableLayoutPanel.Name = "crcTableLayoutPanel";
            this.crcTableLayoutPanel.RowCount = 5;
            this.crcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.crcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 335F));
            this.crcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.crcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.crcTableLayoutPanel.Size = new System.Drawing.Size(824, 376);
            this.crcTableLayoutPanel.TabIndex = 0;
            // 
            // crcTitleLabel
            // 
            this.crcTitleLabel.AutoSize = true;
            this.crcTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.crcTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcTitleLabel.Location = new System.Drawing.Point(3, 0);
            this.crcTitleLabel.Name = "crcTitleLabel";
            this.crcTitleLabel.Size = new System.Drawing.Size(818, 36);
            this.crcTitleLabel.TabIndex = 0;
            this.crcTitleLabel.Text = "Cyclic Redundancy Check \r\n(AD7606B Software Mode Feature)";
            this.crcTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crcInterfaceGroupBox
            // 
            this.crcInterfaceGroupBox.Controls.Add(this.crcSerialRadioButton);
            this.crcInterfaceGroupBox.Controls.Add(this.crcParallelRadioButton);
            this.crcInterfaceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcInterfaceGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcInterfaceGroupBox.Location = new System.Drawing.Point(3, 43);
            this.crcInterfaceGroupBox.Name = "crcInterfaceGroupBox";
            this.crcInterfaceGroupBox.Size = new System.Drawing.Size(818, 44);
            this.crcInterfaceGroupBox.TabIndex = 1;
            this.crcInterfaceGroupBox.TabStop = false;
            this.crcInterfaceGroupBox.Text = "Interface";
            // 
            // crcSerialRadioButton
            // 
            this.crcSerialRadioButton.AutoSize = true;
            this.crcSerialRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSerialRadioButton.Location = new System.Drawing.Point(85, 19);
            this.crcSerialRadioButton.Name = "crcSerialRadioButton";
            this.crcSerialRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crcSerialRadioButton.Size = new System.Drawing.Size(66, 22);
            this.crcSerialRadioButton.TabIndex = 1;
            this.crcSerialRadioButton.TabStop = true;
            this.crcSerialRadioButton.Text = "Serial";
            this.crcSerialRadioButton.UseVisualStyleBackColor = true;
            this.crcSerialRadioButton.CheckedChanged += new System.EventHandler(this.crcInterfaceRadioButtons_CheckedChanged);
            // 
            // crcParallelRadioButton
            // 
            this.crcParallelRadioButton.AutoSize = true;
            this.crcParallelRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelRadioButton.Location = new System.Drawing.Point(5, 19);
            this.crcParallelRadioButton.Name = "crcParallelRadioButton";
            this.crcParallelRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crcParallelRadioButton.Size = new System.Drawing.Size(77, 22);
            this.crcParallelRadioButton.TabIndex = 0;
            this.crcParallelRadioButton.TabStop = true;
            this.crcParallelRadioButton.Text = "Parallel";
            this.crcParallelRadioButton.UseVisualStyleBackColor = true;
            this.crcParallelRadioButton.CheckedChanged += new System.EventHandler(this.crcInterfaceRadioButtons_CheckedChanged);
            // 
            // crcReadingAdcGroupBox
            // 
            this.crcReadingAdcGroupBox.Controls.Add(this.crcReadingAdcTableLayoutPanel);
            this.crcReadingAdcGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcReadingAdcGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcReadingAdcGroupBox.Location = new System.Drawing.Point(3, 93);
            this.crcReadingAdcGroupBox.Name = "crcReadingAdcGroupBox";
            this.crcReadingAdcGroupBox.Size = new System.Drawing.Size(818, 329);
            this.crcReadingAdcGroupBox.TabIndex = 2;
            this.crcReadingAdcGroupBox.TabStop = false;
            this.crcReadingAdcGroupBox.Text = "Reading ADC Data";
            // 
            // crcReadingAdcTableLayoutPanel
            // 
            this.crcReadingAdcTableLayoutPanel.ColumnCount = 1;
            this.crcReadingAdcTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcParallelSdoGroupBox, 0, 6);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc1SdosGroupBox, 0, 5);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc2SdosGroupBox, 0, 4);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc4SdosGroupBox, 0, 3);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcNumberOfDoutLinesGroupBox, 0, 0);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcStatusAppendGroupBox, 0, 1);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcInterfaceCheckGroupBox, 0, 2);
            this.crcReadingAdcTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcReadingAdcTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.crcReadingAdcTableLayoutPanel.Name = "crcReadingAdcTableLayoutPanel";
            this.crcReadingAdcTableLayoutPanel.RowCount = 8;
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.crcReadingAdcTableLayoutPanel.Size = new System.Drawing.Size(812, 306);
            this.crcReadingAdcTableLayoutPanel.TabIndex = 0;
            // 
            // crcParallelSdoGroupBox
            // 
            this.crcParallelSdoGroupBox.Controls.Add(this.crcParallelTableLayoutPanel);
            this.crcParallelSdoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelSdoGroupBox.Location = new System.Drawing.Point(3, 498);
            this.crcParallelSdoGroupBox.Name = "crcParallelSdoGroupBox";
            this.crcParallelSdoGroupBox.Size = new System.Drawing.Size(806, 74);
            this.crcParallelSdoGroupBox.TabIndex = 8;
            this.crcParallelSdoGroupBox.TabStop = false;
            this.crcParallelSdoGroupBox.Text = "CRC for DB[15:0]";
            // 
            // crcParallelTableLayoutPanel
            // 
            this.crcParallelTableLayoutPanel.ColumnCount = 2;
            this.crcParallelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcParallelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crcParallelTableLayoutPanel.Controls.Add(this.crcParallelResultGroupBox, 0, 0);
            this.crcParallelTableLayoutPanel.Controls.Add(this.crcParallelDataGroupBox, 0, 0);
            this.crcParallelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.crcParallelTableLayoutPanel.Name = "crcParallelTableLayoutPanel";
            this.crcParallelTableLayoutPanel.RowCount = 1;
            this.crcParallelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcParallelTableLayoutPanel.Size = new System.Drawing.Size(800, 51);
            this.crcParallelTableLayoutPanel.TabIndex = 1;
            // 
            // crcParallelResultGroupBox
            // 
            this.crcParallelResultGroupBox.Controls.Add(this.crcParallelCrcUnitLabel);
            this.crcParallelResultGroupBox.Controls.Add(this.crcParallelResultTextBox);
            this.crcParallelResultGroupBox.Controls.Add(this.crcParallelCrcLabel);
            this.crcParallelResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelResultGroupBox.Location = new System.Drawing.Point(653, 3);
            this.crcParallelResultGroupBox.Name = "crcParallelResultGroupBox";
            this.crcParallelResultGroupBox.Size = new System.Drawing.Size(144, 45);
            this.crcParallelResultGroupBox.TabIndex = 3;
            this.crcParallelResultGroupBox.TabStop = false;
            this.crcParallelResultGroupBox.Text = "Result";
            // 
            // crcParallelCrcUnitLabel
            // 
            this.crcParallelCrcUnitLabel.AutoSize = true;
            this.crcParallelCrcUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelCrcUnitLabel.Location = new System.Drawing.Point(98, 18);
            this.crcParallelCrcUnitLabel.Name = "crcParallelCrcUnitLabel";
            this.crcParallelCrcUnitLabel.Size = new System.Drawing.Size(31, 18);
            this.crcParallelCrcUnitLabel.TabIndex = 27;
            this.crcParallelCrcUnitLabel.Text = "hex";
            // 
            // crcParallelResultTextBox
            // 
            this.crcParallelResultTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelResultTextBox.Location = new System.Drawing.Point(46, 17);
            this.crcParallelResultTextBox.Name = "crcParallelResultTextBox";
            this.crcParallelResultTextBox.ReadOnly = true;
            this.crcParallelResultTextBox.Size = new System.Drawing.Size(50, 24);
            this.crcParallelResultTextBox.TabIndex = 26;
            this.crcParallelResultTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcParallelCrcLabel
            // 
            this.crcParallelCrcLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelCrcLabel.Location = new System.Drawing.Point(-6, 20);
            this.crcParallelCrcLabel.Name = "crcParallelCrcLabel";
            this.crcParallelCrcLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcParallelCrcLabel.Size = new System.Drawing.Size(50, 18);
            this.crcParallelCrcLabel.TabIndex = 25;
            this.crcParallelCrcLabel.Text = "CRC";
            this.crcParallelCrcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcParallelDataGroupBox
            // 
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo7TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo6TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo5TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo4TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo3TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo2TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdoUnitLabel);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo1TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo0TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdoLabel);
            this.crcParallelDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crcParallelDataGroupBox.Name = "crcParallelDataGroupBox";
            this.crcParallelDataGroupBox.Size = new System.Drawing.Size(644, 45);
            this.crcParallelDataGroupBox.TabIndex = 2;
            this.crcParallelDataGroupBox.TabStop = false;
            this.crcParallelDataGroupBox.Text = "Data";
            // 
            // crcParallelSdo7TextBox
            // 
            this.crcParallelSdo7TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo7TextBox.Location = new System.Drawing.Point(542, 17);
            this.crcParallelSdo7TextBox.Name = "crcParallelSdo7TextBox";
            this.crcParallelSdo7TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo7TextBox.TabIndex = 27;
            this.crcParallelSdo7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo7TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo8TextBox_TextChanged);
            // 
            // crcParallelSdo6TextBox
            // 
            this.crcParallelSdo6TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo6TextBox.Location = new System.Drawing.Point(476, 17);
            this.crcParallelSdo6TextBox.Name = "crcParallelSdo6TextBox";
            this.crcParallelSdo6TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo6TextBox.TabIndex = 26;
            this.crcParallelSdo6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo6TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo7TextBox_TextChanged);
            // 
            // crcParallelSdo5TextBox
            // 
            this.crcParallelSdo5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo5TextBox.Location = new System.Drawing.Point(410, 17);
            this.crcParallelSdo5TextBox.Name = "crcParallelSdo5TextBox";
            this.crcParallelSdo5TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo5TextBox.TabIndex = 25;
            this.crcParallelSdo5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo5TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo6TextBox_TextChanged);
            // 
            // crcParallelSdo4TextBox
            // 
            this.crcParallelSdo4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo4TextBox.Location = new System.Drawing.Point(344, 17);
            this.crcParallelSdo4TextBox.Name = "crcParallelSdo4TextBox";
            this.crcParallelSdo4TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo4TextBox.TabIndex = 24;
            this.crcParallelSdo4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo4TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo5TextBox_TextChanged);
            // 
            // crcParallelSdo3TextBox
            // 
            this.crcParallelSdo3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo3TextBox.Location = new System.Drawing.Point(278, 17);
            this.crcParallelSdo3TextBox.Name = "crcParallelSdo3TextBox";
            this.crcParallelSdo3TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo3TextBox.TabIndex = 23;
            this.crcParallelSdo3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo3TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo4TextBox_TextChanged);
            // 
            // crcParallelSdo2TextBox
            // 
            this.crcParallelSdo2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo2TextBox.Location = new System.Drawing.Point(212, 17);
            this.crcParallelSdo2TextBox.Name = "crcParallelSdo2TextBox";
            this.crcParallelSdo2TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo2TextBox.TabIndex = 22;
            this.crcParallelSdo2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo2TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo3TextBox_TextChanged);
            // 
            // crcParallelSdoUnitLabel
            // 
            this.crcParallelSdoUnitLabel.AutoSize = true;
            this.crcParallelSdoUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdoUnitLabel.Location = new System.Drawing.Point(608, 20);
            this.crcParallelSdoUnitLabel.Name = "crcParallelSdoUnitLabel";
            this.crcParallelSdoUnitLabel.Size = new System.Drawing.Size(31, 18);
            this.crcParallelSdoUnitLabel.TabIndex = 21;
            this.crcParallelSdoUnitLabel.Text = "hex";
            // 
            // crcParallelSdo1TextBox
            // 
            this.crcParallelSdo1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo1TextBox.Location = new System.Drawing.Point(146, 17);
            this.crcParallelSdo1TextBox.Name = "crcParallelSdo1TextBox";
            this.crcParallelSdo1TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo1TextBox.TabIndex = 20;
            this.crcParallelSdo1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo1TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo2TextBox_TextChanged);
            // 
            // crcParallelSdo0TextBox
            // 
            this.crcParallelSdo0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo0TextBox.Location = new System.Drawing.Point(80, 17);
            this.crcParallelSdo0TextBox.Name = "crcParallelSdo0TextBox";
            this.crcParallelSdo0TextBox.Size = new System.Drawing.Size(64, 24);
            this.crcParallelSdo0TextBox.TabIndex = 19;
            this.crcParallelSdo0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo0TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo1TextBox_TextChanged);
            // 
            // crcParallelSdoLabel
            // 
            this.crcParallelSdoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdoLabel.Location = new System.Drawing.Point(18, 20);
            this.crcParallelSdoLabel.Name = "crcParallelSdoLabel";
            this.crcParallelSdoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcParallelSdoLabel.Size = new System.Drawing.Size(60, 18);
            this.crcParallelSdoLabel.TabIndex = 18;
            this.crcParallelSdoLabel.Text = "DB[15:0]";
            this.crcParallelSdoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc1SdosGroupBox
            // 
            this.crc1SdosGroupBox.Controls.Add(this.crc1SdosTableLayoutPanel);
            this.crc1SdosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosGroupBox.Location = new System.Drawing.Point(3, 418);
            this.crc1SdosGroupBox.Name = "crc1SdosGroupBox";
            this.crc1SdosGroupBox.Size = new System.Drawing.Size(806, 74);
            this.crc1SdosGroupBox.TabIndex = 7;
            this.crc1SdosGroupBox.TabStop = false;
            this.crc1SdosGroupBox.Text = "CRC for 1 SDO";
            // 
            // crc1SdosTableLayoutPanel
            // 
            this.crc1SdosTableLayoutPanel.ColumnCount = 2;
            this.crc1SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc1SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crc1SdosTableLayoutPanel.Controls.Add(this.crc1SdosResultGroupBox, 0, 0);
            this.crc1SdosTableLayoutPanel.Controls.Add(this.crc1SdosDataGroupBox, 0, 0);
            this.crc1SdosTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.crc1SdosTableLayoutPanel.Name = "crc1SdosTableLayoutPanel";
            this.crc1SdosTableLayoutPanel.RowCount = 1;
            this.crc1SdosTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc1SdosTableLayoutPanel.Size = new System.Drawing.Size(800, 51);
            this.crc1SdosTableLayoutPanel.TabIndex = 1;
            // 
            // crc1SdosResultGroupBox
            // 
            this.crc1SdosResultGroupBox.Controls.Add(this.crc1SdoResultUnitALabel);
            this.crc1SdosResultGroupBox.Controls.Add(this.crc1SdoResultATextBox);
            this.crc1SdosResultGroupBox.Controls.Add(this.crc1SdoResultALabel);
            this.crc1SdosResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosResultGroupBox.Location = new System.Drawing.Point(653, 3);
            this.crc1SdosResultGroupBox.Name = "crc1SdosResultGroupBox";
            this.crc1SdosResultGroupBox.Size = new System.Drawing.Size(144, 45);
            this.crc1SdosResultGroupBox.TabIndex = 3;
            this.crc1SdosResultGroupBox.TabStop = false;
            this.crc1SdosResultGroupBox.Text = "Result";
            // 
            // crc1SdoResultUnitALabel
            // 
            this.crc1SdoResultUnitALabel.AutoSize = true;
            this.crc1SdoResultUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdoResultUnitALabel.Location = new System.Drawing.Point(98, 18);
            this.crc1SdoResultUnitALabel.Name = "crc1SdoResultUnitALabel";
            this.crc1SdoResultUnitALabel.Size = new System.Drawing.Size(31, 18);
            this.crc1SdoResultUnitALabel.TabIndex = 27;
            this.crc1SdoResultUnitALabel.Text = "hex";
            // 
            // crc1SdoResultATextBox
            // 
            this.crc1SdoResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdoResultATextBox.Location = new System.Drawing.Point(46, 17);
            this.crc1SdoResultATextBox.Name = "crc1SdoResultATextBox";
            this.crc1SdoResultATextBox.ReadOnly = true;
            this.crc1SdoResultATextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1SdoResultATextBox.TabIndex = 26;
            this.crc1SdoResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc1SdoResultALabel
            // 
            this.crc1SdoResultALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdoResultALabel.Location = new System.Drawing.Point(-6, 20);
            this.crc1SdoResultALabel.Name = "crc1SdoResultALabel";
            this.crc1SdoResultALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc1SdoResultALabel.Size = new System.Drawing.Size(50, 18);
            this.crc1SdoResultALabel.TabIndex = 25;
            this.crc1SdoResultALabel.Text = "CRC";
            this.crc1SdoResultALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc1SdosDataGroupBox
            // 
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA7TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA6TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA5TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA4TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA3TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA2TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1SdosDataUnitLabelA);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA1TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA0TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutALabel);
            this.crc1SdosDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crc1SdosDataGroupBox.Name = "crc1SdosDataGroupBox";
            this.crc1SdosDataGroupBox.Size = new System.Drawing.Size(644, 45);
            this.crc1SdosDataGroupBox.TabIndex = 2;
            this.crc1SdosDataGroupBox.TabStop = false;
            this.crc1SdosDataGroupBox.Text = "Data";
            // 
            // crc1DoutA7TextBox
            // 
            this.crc1DoutA7TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA7TextBox.Location = new System.Drawing.Point(442, 17);
            this.crc1DoutA7TextBox.Name = "crc1DoutA7TextBox";
            this.crc1DoutA7TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA7TextBox.TabIndex = 27;
            this.crc1DoutA7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA7TextBox.TextChanged += new System.EventHandler(this.crc1DoutA8TextBox_TextChanged);
            // 
            // crc1DoutA6TextBox
            // 
            this.crc1DoutA6TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA6TextBox.Location = new System.Drawing.Point(389, 17);
            this.crc1DoutA6TextBox.Name = "crc1DoutA6TextBox";
            this.crc1DoutA6TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA6TextBox.TabIndex = 26;
            this.crc1DoutA6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA6TextBox.TextChanged += new System.EventHandler(this.crc1DoutA7TextBox_TextChanged);
            // 
            // crc1DoutA5TextBox
            // 
            this.crc1DoutA5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA5TextBox.Location = new System.Drawing.Point(336, 17);
            this.crc1DoutA5TextBox.Name = "crc1DoutA5TextBox";
            this.crc1DoutA5TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA5TextBox.TabIndex = 25;
            this.crc1DoutA5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA5TextBox.TextChanged += new System.EventHandler(this.crc1DoutA6TextBox_TextChanged);
            // 
            // crc1DoutA4TextBox
            // 
            this.crc1DoutA4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
