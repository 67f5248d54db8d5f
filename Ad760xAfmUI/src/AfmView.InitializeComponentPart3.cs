/*
 * Sets the layout, charts and change handlers for the Config B histogram, the Open Detect tab and
 * the CRC tab.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form
    {
        private void InitializeComponentPart3()
        {
            //Required for Windows Form Designer support
            this.histogramBTableLayoutPanel.Controls.Add(this.histogramChartB, 0, 0);
            this.histogramBTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramBTableLayoutPanel.Location = new System.Drawing.Point(4, 189);
            this.histogramBTableLayoutPanel.Name = "histogramBTableLayoutPanel";
            this.histogramBTableLayoutPanel.RowCount = 1;
            this.histogramBTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.histogramBTableLayoutPanel.Size = new System.Drawing.Size(891, 179);
            this.histogramBTableLayoutPanel.TabIndex = 3;
            // 
            // histogramSetupBGroupBox
            // 
            this.histogramSetupBGroupBox.Controls.Add(this.histogramDcInputUnitBLabel);
            this.histogramSetupBGroupBox.Controls.Add(this.histogramDcInputBTextBox);
            this.histogramSetupBGroupBox.Controls.Add(this.histogramDcInputBLabel);
            this.histogramSetupBGroupBox.Dock = DockStyle.Fill;
            this.histogramSetupBGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.histogramSetupBGroupBox.Location = new Point(694, 3);
            this.histogramSetupBGroupBox.Name = "histogramSetupBGroupBox";
            this.histogramSetupBGroupBox.Size = new Size(194, 173);
            this.histogramSetupBGroupBox.TabIndex = 3;
            this.histogramSetupBGroupBox.TabStop = false;
            this.histogramSetupBGroupBox.Text = "Config B Setup";
            this.histogramDcInputUnitBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.histogramDcInputUnitBLabel.Location = new Point(169, 25);
            this.histogramDcInputUnitBLabel.Name = "histogramDcInputUnitBLabel";
            this.histogramDcInputUnitBLabel.Size = new Size(27, 24);
            this.histogramDcInputUnitBLabel.TabIndex = 27;
            this.histogramDcInputUnitBLabel.Text = "V";
            this.histogramDcInputUnitBLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.histogramDcInputBTextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.histogramDcInputBTextBox.Location = new Point(114, 25);
            this.histogramDcInputBTextBox.Name = "histogramDcInputBTextBox";
            this.histogramDcInputBTextBox.RightToLeft = RightToLeft.No;
            this.histogramDcInputBTextBox.Size = new Size(49, 21);
            this.histogramDcInputBTextBox.TabIndex = 1;
            this.histogramDcInputBTextBox.TextAlign = HorizontalAlignment.Right;
            this.histogramDcInputBTextBox.TextChanged += new System.EventHandler(this.histogramDcInputBTextBox_TextChanged);
            this.histogramDcInputBLabel.AutoSize = true;
            this.histogramDcInputBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.histogramDcInputBLabel.Location = new Point(7, 28);
            this.histogramDcInputBLabel.Name = "histogramDcInputBLabel";
            this.histogramDcInputBLabel.Size = new Size(80, 15);
            this.histogramDcInputBLabel.TabIndex = 0;
            this.histogramDcInputBLabel.Text = "Diff. DC Level";
            // 
            // histogramChartB
            // 
            ChartArea a0 = new ChartArea
            {
                AxisX =
                {
                    LabelStyle = {Format = "### ##0"},
                    Title = "Output Code [LSB]",
                    TitleFont = new Font("Microsoft Sans Serif", 10.2F)
                },

                AxisY =
                {
                    Title = "No. of Occurrences [-]",
                    TitleFont = new Font("Microsoft Sans Serif", 10.2F)
                },

                Name = "ChartArea"
            };

            Legend l0 = new Legend
            {
                Alignment = StringAlignment.Center,
                Docking = Docking.Bottom,
                Enabled = false,
                Font = new Font("Microsoft Sans Serif", 9.0F),
                IsTextAutoFit = false,
                LegendStyle = LegendStyle.Row,
                MaximumAutoSize = 10F,
                Name = "Legend1"
            };

            Series s0 = new Series
            {
                ChartArea = "ChartArea",
                Legend = "Legend1",
                Name = "Codes"
            };

            this.histogramChartB.ChartAreas.Add(a0);
            this.histogramChartB.Dock = DockStyle.Fill;
            this.histogramChartB.Legends.Add(l0);
            this.histogramChartB.Location = new Point(3, 3);
            this.histogramChartB.Name = "histogramChartB";
            this.histogramChartB.Series.Add(s0);
            this.histogramChartB.Size = new Size(685, 173);
            this.histogramChartB.TabIndex = 2;
            this.histogramChartB.Text = "chart1";
            // 
            // configBTitle
            // 
            Title t0 = new Title
            {
                Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold),
                Name = "configBTitle",
                Text = "Config B"
            };
            this.histogramChartB.Titles.Add(t0);
            // 
            // openDetectTabPage
            // 
            this.openDetectTabPage.Controls.Add(this.openDetectZoomCheckBox);
            this.openDetectTabPage.Controls.Add(this.openDetectTableLayoutPanel);
            this.openDetectTabPage.Location = new Point(4, 24);
            this.openDetectTabPage.Name = "openDetectTabPage";
            this.openDetectTabPage.Size = new Size(899, 372);
            this.openDetectTabPage.TabIndex = 6;
            this.openDetectTabPage.Text = "Open Detect";
            this.openDetectTabPage.UseVisualStyleBackColor = true;
            // 
            // openDetectZoomCheckBox
            // 
            this.openDetectZoomCheckBox.AutoSize = true;
            this.openDetectZoomCheckBox.Location = new Point(11, 7);
            this.openDetectZoomCheckBox.Name = "openDetectZoomCheckBox";
            this.openDetectZoomCheckBox.RightToLeft = RightToLeft.Yes;
            this.openDetectZoomCheckBox.Size = new Size(94, 19);
            this.openDetectZoomCheckBox.TabIndex = 30;
            this.openDetectZoomCheckBox.Text = "Zoom Y-Axis";
            this.openDetectZoomCheckBox.UseVisualStyleBackColor = true;
            this.openDetectZoomCheckBox.CheckedChanged += new System.EventHandler(this.openDetectZoomCheckBox_CheckedChanged);
            // 
            // openDetectTableLayoutPanel
            // 
            this.openDetectTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.openDetectTableLayoutPanel.ColumnCount = 1;
            this.openDetectTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.openDetectTableLayoutPanel.Controls.Add(this.openDetectATableLayoutPanel, 0, 0);
            this.openDetectTableLayoutPanel.Controls.Add(this.openDetectBTableLayoutPanel, 0, 1);
            this.openDetectTableLayoutPanel.Dock = DockStyle.Fill;
            this.openDetectTableLayoutPanel.Location = new Point(0, 0);
            this.openDetectTableLayoutPanel.Name = "openDetectTableLayoutPanel";
            this.openDetectTableLayoutPanel.RowCount = 2;
            this.openDetectTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.openDetectTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.openDetectTableLayoutPanel.Size = new Size(899, 372);
            this.openDetectTableLayoutPanel.TabIndex = 0;
            // 
            // openDetectATableLayoutPanel
            // 
            this.openDetectATableLayoutPanel.ColumnCount = 2;
            this.openDetectATableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectATableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 235F));
            this.openDetectATableLayoutPanel.Controls.Add(this.openDetectAChart, 0, 0);
            this.openDetectATableLayoutPanel.Controls.Add(this.openDetectControlsATableLayoutPanel, 1, 0);
            this.openDetectATableLayoutPanel.Dock = DockStyle.Fill;
            this.openDetectATableLayoutPanel.Location = new Point(1, 1);
            this.openDetectATableLayoutPanel.Margin = new Padding(0);
            this.openDetectATableLayoutPanel.Name = "openDetectATableLayoutPanel";
            this.openDetectATableLayoutPanel.RowCount = 1;
            this.openDetectATableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.openDetectATableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.openDetectATableLayoutPanel.Size = new Size(897, 184);
            this.openDetectATableLayoutPanel.TabIndex = 0;
            // 
            // chart control
            //

            ChartArea a1 = new ChartArea
            {
                AxisX =
                {
                    MajorGrid = {LineColor = Color.DarkGray},
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                AxisY =
                {
                    MajorGrid = {LineColor = Color.DarkGray},
                    Title = "Voltage [V]",
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                Name = "ChartAreaAnalog"
            };
            ChartArea a2 = new ChartArea
            {
                AxisX =
                {
                    LabelStyle = {Format = "### ### ### ##0.#"},
                    MajorGrid = {LineColor = Color.Gainsboro},
                    Title = "Time [us]",
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                AxisY =
                {
                    LabelStyle = {Enabled = false},
                    MajorGrid =
                    {
                        Enabled = false,
                        LineColor = Color.Gainsboro
                    },

                    MajorTickMark = {Enabled = false},
                    Title = "Digital",
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                Name = "ChartAreaDigital"
            };

            Legend l = new Legend
            {
                Enabled = false,
                Name = "Legend1"
            };

            Series s1 = new Series
            {
                BorderWidth = 2,
                ChartArea = "ChartAreaAnalog",
                ChartType = SeriesChartType.Line,
                Color = Color.Fuchsia,
                Legend = "Legend1",
                Name = "Input Voltage"
            };

            Series s2 = new Series
            {
                BorderWidth = 2,
                ChartArea = "ChartAreaDigital",
                ChartType = SeriesChartType.StepLine,
                Color = Color.Blue,
                Legend = "Legend1",
                Name = "Detect"
            };
            Series s3 = new Series
            {
                BorderWidth = 2,
                ChartArea = "ChartAreaDigital",
                ChartType = SeriesChartType.StepLine,
                Color = Color.Black,
                Legend = "Legend1",
                Name = "Convst"
            };

            Title t1 = new Title
            {
                Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold), Name = "Config A", Text = "Config A"
            };

            this.openDetectAChart.ChartAreas.Add(a1);
            this.openDetectAChart.ChartAreas.Add(a2);
            this.openDetectAChart.Dock = DockStyle.Fill;
            this.openDetectAChart.Legends.Add(l);
            this.openDetectAChart.Location = new Point(3, 3);
            this.openDetectAChart.Name = "openDetectAChart";
            this.openDetectAChart.Series.Add(s1);
            this.openDetectAChart.Series.Add(s2);
            this.openDetectAChart.Series.Add(s3);
            this.openDetectAChart.Size = new Size(656, 178);
            this.openDetectAChart.TabIndex = 0;
            this.openDetectAChart.Text = "chart1";
            this.openDetectAChart.Titles.Add(t1);
            //
            // openDetectControlsATableLayoutPanel
            // 
            this.openDetectControlsATableLayoutPanel.ColumnCount = 1;
            this.openDetectControlsATableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectControlsATableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.openDetectControlsATableLayoutPanel.Controls.Add(this.openDetectConfigAGroupBox, 0, 0);
            this.openDetectControlsATableLayoutPanel.Controls.Add(this.openDetectResultAGroupBox, 0, 1);
            this.openDetectControlsATableLayoutPanel.Dock = DockStyle.Fill;
            this.openDetectControlsATableLayoutPanel.Location = new Point(662, 0);
            this.openDetectControlsATableLayoutPanel.Margin = new Padding(0);
            this.openDetectControlsATableLayoutPanel.Name = "openDetectControlsATableLayoutPanel";
            this.openDetectControlsATableLayoutPanel.RowCount = 2;
            this.openDetectControlsATableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.openDetectControlsATableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.openDetectControlsATableLayoutPanel.Size = new Size(235, 184);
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
            this.openDetectConfigAGroupBox.Dock = DockStyle.Fill;
            this.openDetectConfigAGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.openDetectConfigAGroupBox.Location = new Point(3, 3);
            this.openDetectConfigAGroupBox.Name = "openDetectConfigAGroupBox";
            this.openDetectConfigAGroupBox.Size = new Size(229, 86);
            this.openDetectConfigAGroupBox.TabIndex = 0;
            this.openDetectConfigAGroupBox.TabStop = false;
            this.openDetectConfigAGroupBox.Text = "Config A Setup";
            // 
            // openDetectRegisterUnitALabel
            // 
            this.openDetectRegisterUnitALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectRegisterUnitALabel.Location = new Point(199, 52);
            this.openDetectRegisterUnitALabel.Name = "openDetectRegisterUnitALabel";
            this.openDetectRegisterUnitALabel.Size = new Size(28, 18);
            this.openDetectRegisterUnitALabel.TabIndex = 5;
            this.openDetectRegisterUnitALabel.Text = "dec";
            // 
            // openDetectVoltageWhenOpenUnitALabel
            // 
            this.openDetectVoltageWhenOpenUnitALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectVoltageWhenOpenUnitALabel.Location = new Point(199, 22);
            this.openDetectVoltageWhenOpenUnitALabel.Name = "openDetectVoltageWhenOpenUnitALabel";
            this.openDetectVoltageWhenOpenUnitALabel.Size = new Size(28, 18);
            this.openDetectVoltageWhenOpenUnitALabel.TabIndex = 4;
            this.openDetectVoltageWhenOpenUnitALabel.Text = "V";
            // 
            // openDetectRegisterATextBox
            // 
            this.openDetectRegisterATextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectRegisterATextBox.Location = new Point(150, 49);
            this.openDetectRegisterATextBox.Name = "openDetectRegisterATextBox";
            this.openDetectRegisterATextBox.Size = new Size(45, 21);
            this.openDetectRegisterATextBox.TabIndex = 3;
            this.openDetectRegisterATextBox.TextAlign = HorizontalAlignment.Right;
            this.openDetectRegisterATextBox.TextChanged += new System.EventHandler(this.openDetectRegisterATextBox_TextChanged);
            // 
            // openDetectVoltageWhenOpenATextBox
            // 
            this.openDetectVoltageWhenOpenATextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectVoltageWhenOpenATextBox.Location = new Point(150, 19);
            this.openDetectVoltageWhenOpenATextBox.Name = "openDetectVoltageWhenOpenATextBox";
            this.openDetectVoltageWhenOpenATextBox.Size = new Size(45, 21);
            this.openDetectVoltageWhenOpenATextBox.TabIndex = 2;
            this.openDetectVoltageWhenOpenATextBox.TextAlign = HorizontalAlignment.Right;
            this.openDetectVoltageWhenOpenATextBox.TextChanged += new System.EventHandler(this.openDetectVoltageWhenOpenATextBox_TextChanged);
            // 
            // openDetectRegisterALabel
            // 
            this.openDetectRegisterALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectRegisterALabel.Location = new Point(-8, 52);
            this.openDetectRegisterALabel.Name = "openDetectRegisterALabel";
            this.openDetectRegisterALabel.RightToLeft = RightToLeft.Yes;
            this.openDetectRegisterALabel.Size = new Size(139, 18);
            this.openDetectRegisterALabel.TabIndex = 1;
            this.openDetectRegisterALabel.Text = "Open Detect Register";
            // 
            // openDetectVoltageWhenOpenALabel
            // 
            this.openDetectVoltageWhenOpenALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectVoltageWhenOpenALabel.Location = new Point(-8, 22);
            this.openDetectVoltageWhenOpenALabel.Name = "openDetectVoltageWhenOpenALabel";
            this.openDetectVoltageWhenOpenALabel.RightToLeft = RightToLeft.Yes;
            this.openDetectVoltageWhenOpenALabel.Size = new Size(139, 18);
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
            this.openDetectResultAGroupBox.Dock = DockStyle.Fill;
            this.openDetectResultAGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.openDetectResultAGroupBox.Location = new Point(3, 95);
            this.openDetectResultAGroupBox.Name = "openDetectResultAGroupBox";
            this.openDetectResultAGroupBox.Size = new Size(229, 86);
            this.openDetectResultAGroupBox.TabIndex = 1;
            this.openDetectResultAGroupBox.TabStop = false;
            this.openDetectResultAGroupBox.Text = "Config A Results";
            // 
            // openDetectTimeToErrorUnitALabel
            // 
            this.openDetectTimeToErrorUnitALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectTimeToErrorUnitALabel.Location = new Point(199, 24);
            this.openDetectTimeToErrorUnitALabel.Name = "openDetectTimeToErrorUnitALabel";
            this.openDetectTimeToErrorUnitALabel.Size = new Size(28, 18);
            this.openDetectTimeToErrorUnitALabel.TabIndex = 10;
            this.openDetectTimeToErrorUnitALabel.Text = "ms";
            // 
            // openDetectNumberOfConversionsATextBox
            // 
            this.openDetectNumberOfConversionsATextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectNumberOfConversionsATextBox.Location = new Point(150, 51);
            this.openDetectNumberOfConversionsATextBox.Name = "openDetectNumberOfConversionsATextBox";
            this.openDetectNumberOfConversionsATextBox.ReadOnly = true;
            this.openDetectNumberOfConversionsATextBox.Size = new Size(45, 21);
            this.openDetectNumberOfConversionsATextBox.TabIndex = 9;
            this.openDetectNumberOfConversionsATextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // openDetectTimeToErrorATextBox
            // 
            this.openDetectTimeToErrorATextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectTimeToErrorATextBox.Location = new Point(150, 21);
            this.openDetectTimeToErrorATextBox.Name = "openDetectTimeToErrorATextBox";
            this.openDetectTimeToErrorATextBox.ReadOnly = true;
            this.openDetectTimeToErrorATextBox.Size = new Size(45, 21);
            this.openDetectTimeToErrorATextBox.TabIndex = 8;
            this.openDetectTimeToErrorATextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // openDetectNumberOfConversionsALabel
            // 
            this.openDetectNumberOfConversionsALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectNumberOfConversionsALabel.Location = new Point(-8, 54);
            this.openDetectNumberOfConversionsALabel.Name = "openDetectNumberOfConversionsALabel";
            this.openDetectNumberOfConversionsALabel.RightToLeft = RightToLeft.Yes;
            this.openDetectNumberOfConversionsALabel.Size = new Size(139, 18);
            this.openDetectNumberOfConversionsALabel.TabIndex = 7;
            this.openDetectNumberOfConversionsALabel.Text = "No. of Conversions";
            // 
            // openDetectTimeToErrorALabel
            // 
            this.openDetectTimeToErrorALabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectTimeToErrorALabel.Location = new Point(-8, 24);
            this.openDetectTimeToErrorALabel.Name = "openDetectTimeToErrorALabel";
            this.openDetectTimeToErrorALabel.RightToLeft = RightToLeft.Yes;
            this.openDetectTimeToErrorALabel.Size = new Size(139, 18);
            this.openDetectTimeToErrorALabel.TabIndex = 6;
            this.openDetectTimeToErrorALabel.Text = "Time to Error";
            // 
            // openDetectBTableLayoutPanel
            // 
            this.openDetectBTableLayoutPanel.ColumnCount = 2;
            this.openDetectBTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectBTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 235F));
            this.openDetectBTableLayoutPanel.Controls.Add(this.openDetectBChart, 0, 0);
            this.openDetectBTableLayoutPanel.Controls.Add(this.openDetectControlsBTableLayoutPanel, 1, 0);
            this.openDetectBTableLayoutPanel.Dock = DockStyle.Fill;
            this.openDetectBTableLayoutPanel.Location = new Point(1, 186);
            this.openDetectBTableLayoutPanel.Margin = new Padding(0);
            this.openDetectBTableLayoutPanel.Name = "openDetectBTableLayoutPanel";
            this.openDetectBTableLayoutPanel.RowCount = 1;
            this.openDetectBTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.openDetectBTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.openDetectBTableLayoutPanel.Size = new Size(897, 185);
            this.openDetectBTableLayoutPanel.TabIndex = 1;
            // 
            // chart control
            //

            ChartArea a3 = new ChartArea
            {
                AxisX =
                {
                    MajorGrid = {LineColor = Color.DarkGray},
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                AxisY =
                {
                    MajorGrid = {LineColor = Color.DarkGray},
                    Title = "Voltage [V]",
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                Name = "ChartAreaAnalog"
            };
            ChartArea a4 = new ChartArea
            {
                AxisX =
                {
                    LabelStyle = {Format = "### ### ### ##0.#"},
                    MajorGrid = {LineColor = Color.Gainsboro},
                    Title = "Time [us]",
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                AxisY =
                {
                    LabelStyle = {Enabled = false},
                    MajorGrid =
                    {
                        Enabled = false,
                        LineColor = Color.Gainsboro
                    },

                    MajorTickMark = {Enabled = false},
                    Title = "Digital",
                    TitleFont = new Font("Microsoft Sans Serif", 9.0F)
                },

                Name = "ChartAreaDigital"
            };
            Legend l2 = new Legend
            {
                Enabled = false,
                Name = "Legend1"
            };

            Series s4 = new Series
            {
                BorderWidth = 2,
                ChartArea = "ChartAreaAnalog",
                ChartType = SeriesChartType.Line,
                Color = Color.Fuchsia,
                Legend = "Legend1",
                Name = "Input Voltage"
            };

            Series s5 = new Series
            {
                BorderWidth = 2,
                ChartArea = "ChartAreaDigital",
                ChartType = SeriesChartType.StepLine,
                Color = Color.Blue,
                Legend = "Legend1",
                Name = "Detect"
            };
            Series s6 = new Series
            {
                BorderWidth = 2,
                ChartArea = "ChartAreaDigital",
                ChartType = SeriesChartType.StepLine,
                Color = Color.Black,
                Legend = "Legend1",
                Name = "Convst"
            };
            Title t2 = new Title
            {
                Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold), Name = "Config B", Text = "Config B"
            };

            this.openDetectBChart.ChartAreas.Add(a3);
            this.openDetectBChart.ChartAreas.Add(a4);
            this.openDetectBChart.Dock = DockStyle.Fill;
            this.openDetectBChart.Legends.Add(l2);
            this.openDetectBChart.Location = new Point(3, 3);
            this.openDetectBChart.Name = "openDetectBChart";
            this.openDetectBChart.Series.Add(s4);
            this.openDetectBChart.Series.Add(s5);
            this.openDetectBChart.Series.Add(s6);
            this.openDetectBChart.Size = new Size(656, 179);
            this.openDetectBChart.TabIndex = 0;
            this.openDetectBChart.Text = "chart2";
            this.openDetectBChart.Titles.Add(t2);
            //
            // openDetectControlsBTableLayoutPanel
            // 
            this.openDetectControlsBTableLayoutPanel.ColumnCount = 1;
            this.openDetectControlsBTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectControlsBTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.openDetectControlsBTableLayoutPanel.Controls.Add(this.openDetectConfigBGroupBox, 0, 0);
            this.openDetectControlsBTableLayoutPanel.Controls.Add(this.openDetectResultBGroupBox, 0, 1);
            this.openDetectControlsBTableLayoutPanel.Dock = DockStyle.Fill;
            this.openDetectControlsBTableLayoutPanel.Location = new Point(662, 0);
            this.openDetectControlsBTableLayoutPanel.Margin = new Padding(0);
            this.openDetectControlsBTableLayoutPanel.Name = "openDetectControlsBTableLayoutPanel";
            this.openDetectControlsBTableLayoutPanel.RowCount = 2;
            this.openDetectControlsBTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.openDetectControlsBTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.openDetectControlsBTableLayoutPanel.Size = new Size(235, 185);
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
            this.openDetectConfigBGroupBox.Dock = DockStyle.Fill;
            this.openDetectConfigBGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.openDetectConfigBGroupBox.Location = new Point(3, 3);
            this.openDetectConfigBGroupBox.Name = "openDetectConfigBGroupBox";
            this.openDetectConfigBGroupBox.Size = new Size(229, 86);
            this.openDetectConfigBGroupBox.TabIndex = 0;
            this.openDetectConfigBGroupBox.TabStop = false;
            this.openDetectConfigBGroupBox.Text = "Config B Setup";
            // 
            // openDetectRegisterUnitBLabel
            // 
            this.openDetectRegisterUnitBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectRegisterUnitBLabel.Location = new Point(199, 54);
            this.openDetectRegisterUnitBLabel.Name = "openDetectRegisterUnitBLabel";
            this.openDetectRegisterUnitBLabel.Size = new Size(28, 18);
            this.openDetectRegisterUnitBLabel.TabIndex = 11;
            this.openDetectRegisterUnitBLabel.Text = "dec";
            // 
            // openDetectVoltageWhenOpenUnitBLabel
            // 
            this.openDetectVoltageWhenOpenUnitBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectVoltageWhenOpenUnitBLabel.Location = new Point(199, 24);
            this.openDetectVoltageWhenOpenUnitBLabel.Name = "openDetectVoltageWhenOpenUnitBLabel";
            this.openDetectVoltageWhenOpenUnitBLabel.Size = new Size(28, 18);
            this.openDetectVoltageWhenOpenUnitBLabel.TabIndex = 10;
            this.openDetectVoltageWhenOpenUnitBLabel.Text = "V";
            // 
            // openDetectRegisterBTextBox
            // 
            this.openDetectRegisterBTextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectRegisterBTextBox.Location = new Point(150, 51);
            this.openDetectRegisterBTextBox.Name = "openDetectRegisterBTextBox";
            this.openDetectRegisterBTextBox.Size = new Size(45, 21);
            this.openDetectRegisterBTextBox.TabIndex = 9;
            this.openDetectRegisterBTextBox.TextAlign = HorizontalAlignment.Right;
            this.openDetectRegisterBTextBox.TextChanged += new System.EventHandler(this.openDetectRegisterBTextBox_TextChanged);
            // 
            // openDetectVoltageWhenOpenBTextBox
            // 
            this.openDetectVoltageWhenOpenBTextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectVoltageWhenOpenBTextBox.Location = new Point(150, 21);
            this.openDetectVoltageWhenOpenBTextBox.Name = "openDetectVoltageWhenOpenBTextBox";
            this.openDetectVoltageWhenOpenBTextBox.Size = new Size(45, 21);
            this.openDetectVoltageWhenOpenBTextBox.TabIndex = 8;
            this.openDetectVoltageWhenOpenBTextBox.TextAlign = HorizontalAlignment.Right;
            this.openDetectVoltageWhenOpenBTextBox.TextChanged += new System.EventHandler(this.openDetectVoltageWhenOpenBTextBox_TextChanged);
            // 
            // openDetectRegisterBLabel
            // 
            this.openDetectRegisterBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectRegisterBLabel.Location = new Point(-8, 54);
            this.openDetectRegisterBLabel.Name = "openDetectRegisterBLabel";
            this.openDetectRegisterBLabel.RightToLeft = RightToLeft.Yes;
            this.openDetectRegisterBLabel.Size = new Size(139, 18);
            this.openDetectRegisterBLabel.TabIndex = 7;
            this.openDetectRegisterBLabel.Text = "Open Detect Register";
            // 
            // openDetectVoltageWhenOpenBLabel
            // 
            this.openDetectVoltageWhenOpenBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectVoltageWhenOpenBLabel.Location = new Point(-8, 24);
            this.openDetectVoltageWhenOpenBLabel.Name = "openDetectVoltageWhenOpenBLabel";
            this.openDetectVoltageWhenOpenBLabel.RightToLeft = RightToLeft.Yes;
            this.openDetectVoltageWhenOpenBLabel.Size = new Size(139, 18);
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
            this.openDetectResultBGroupBox.Dock = DockStyle.Fill;
            this.openDetectResultBGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.openDetectResultBGroupBox.Location = new Point(3, 95);
            this.openDetectResultBGroupBox.Name = "openDetectResultBGroupBox";
            this.openDetectResultBGroupBox.Size = new Size(229, 87);
            this.openDetectResultBGroupBox.TabIndex = 1;
            this.openDetectResultBGroupBox.TabStop = false;
            this.openDetectResultBGroupBox.Text = "Config B Results";
            // 
            // openDetectTimeToErrorUnitBLabel
            // 
            this.openDetectTimeToErrorUnitBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectTimeToErrorUnitBLabel.Location = new Point(199, 20);
            this.openDetectTimeToErrorUnitBLabel.Name = "openDetectTimeToErrorUnitBLabel";
            this.openDetectTimeToErrorUnitBLabel.Size = new Size(28, 18);
            this.openDetectTimeToErrorUnitBLabel.TabIndex = 15;
            this.openDetectTimeToErrorUnitBLabel.Text = "ms";
            // 
            // openDetectNumberOfConversionsBTextBox
            // 
            this.openDetectNumberOfConversionsBTextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectNumberOfConversionsBTextBox.Location = new Point(150, 47);
            this.openDetectNumberOfConversionsBTextBox.Name = "openDetectNumberOfConversionsBTextBox";
            this.openDetectNumberOfConversionsBTextBox.ReadOnly = true;
            this.openDetectNumberOfConversionsBTextBox.Size = new Size(45, 21);
            this.openDetectNumberOfConversionsBTextBox.TabIndex = 14;
            this.openDetectNumberOfConversionsBTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // openDetectTimeToErrorBTextBox
            // 
            this.openDetectTimeToErrorBTextBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectTimeToErrorBTextBox.Location = new Point(150, 17);
            this.openDetectTimeToErrorBTextBox.Name = "openDetectTimeToErrorBTextBox";
            this.openDetectTimeToErrorBTextBox.ReadOnly = true;
            this.openDetectTimeToErrorBTextBox.Size = new Size(45, 21);
            this.openDetectTimeToErrorBTextBox.TabIndex = 13;
            this.openDetectTimeToErrorBTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // openDetectNumberOfConversionsBLabel
            // 
            this.openDetectNumberOfConversionsBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectNumberOfConversionsBLabel.Location = new Point(-8, 50);
            this.openDetectNumberOfConversionsBLabel.Name = "openDetectNumberOfConversionsBLabel";
            this.openDetectNumberOfConversionsBLabel.RightToLeft = RightToLeft.Yes;
            this.openDetectNumberOfConversionsBLabel.Size = new Size(139, 18);
            this.openDetectNumberOfConversionsBLabel.TabIndex = 12;
            this.openDetectNumberOfConversionsBLabel.Text = "No. of Conversions";
            // 
            // openDetectTimeToErrorBLabel
            // 
            this.openDetectTimeToErrorBLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.openDetectTimeToErrorBLabel.Location = new Point(-8, 20);
            this.openDetectTimeToErrorBLabel.Name = "openDetectTimeToErrorBLabel";
            this.openDetectTimeToErrorBLabel.RightToLeft = RightToLeft.Yes;
            this.openDetectTimeToErrorBLabel.Size = new Size(139, 18);
            this.openDetectTimeToErrorBLabel.TabIndex = 11;
            this.openDetectTimeToErrorBLabel.Text = "Time to Error";
            // 
            // crcTabPage
            // 
            this.crcTabPage.AutoScroll = true;
            this.crcTabPage.AutoScrollMinSize = new Size(850, 666);
            this.crcTabPage.Controls.Add(this.crcTableLayoutPanel);
            this.crcTabPage.Location = new Point(4, 24);
            this.crcTabPage.Name = "crcTabPage";
            this.crcTabPage.Size = new Size(899, 372);
            this.crcTabPage.TabIndex = 5;
            this.crcTabPage.Text = "CRC";
            this.crcTabPage.UseVisualStyleBackColor = true;
            // 
            // crcTableLayoutPanel
            // 
            this.crcTableLayoutPanel.ColumnCount = 1;
            this.crcTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.crcTableLayoutPanel.Controls.Add(this.crcTitleLabel, 0, 0);
            this.crcTableLayoutPanel.Controls.Add(this.crcInterfaceGroupBox, 0, 2);
            this.crcTableLayoutPanel.Controls.Add(this.crcReadingAdcGroupBox, 0, 3);
            this.crcTableLayoutPanel.Controls.Add(this.crcRegisterDataGroupBox, 0, 4);
            this.crcTableLayoutPanel.Controls.Add(this.crcPartGroupBox, 0, 1);
            this.crcTableLayoutPanel.Dock = DockStyle.Fill;
            this.crcTableLayoutPanel.Location = new Point(0, 0);
            this.crcTableLayoutPanel.MinimumSize = new Size(700, 666);
            this.crcTableLayoutPanel.Name = "crcTableLayoutPanel";
            this.crcTableLayoutPanel.RowCount = 6;
            this.crcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.crcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.crcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.crcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 335F));
            this.crcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.crcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.crcTableLayoutPanel.Size = new Size(882, 666);
            this.crcTableLayoutPanel.TabIndex = 0;
            // 
            // crcTitleLabel
            // 
            this.crcTitleLabel.AutoSize = true;
            this.crcTitleLabel.Dock = DockStyle.Top;
            this.crcTitleLabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.crcTitleLabel.Location = new Point(3, 0);
            this.crcTitleLabel.Name = "crcTitleLabel";
            this.crcTitleLabel.Size = new Size(876, 30);
            this.crcTitleLabel.TabIndex = 0;
            this.crcTitleLabel.Text = "Cyclic Redundancy Check \r\n(AD7606B/C Software Mode Feature)";
            this.crcTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // crcInterfaceGroupBox
            // 
            this.crcInterfaceGroupBox.Controls.Add(this.crcSerialRadioButton);
            this.crcInterfaceGroupBox.Controls.Add(this.crcParallelRadioButton);
            this.crcInterfaceGroupBox.Dock = DockStyle.Fill;
            this.crcInterfaceGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.crcInterfaceGroupBox.Location = new Point(3, 93);
            this.crcInterfaceGroupBox.Name = "crcInterfaceGroupBox";
            this.crcInterfaceGroupBox.Size = new Size(876, 44);
            this.crcInterfaceGroupBox.TabIndex = 1;
            this.crcInterfaceGroupBox.TabStop = false;
            this.crcInterfaceGroupBox.Text = "Interface";
            // 
            // crcSerialRadioButton
            // 
            this.crcSerialRadioButton.AutoSize = true;
            this.crcSerialRadioButton.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.crcSerialRadioButton.Location = new Point(85, 19);
            this.crcSerialRadioButton.Name = "crcSerialRadioButton";
            this.crcSerialRadioButton.RightToLeft = RightToLeft.Yes;
            this.crcSerialRadioButton.Size = new Size(57, 19);
            this.crcSerialRadioButton.TabIndex = 1;
            this.crcSerialRadioButton.TabStop = true;
            this.crcSerialRadioButton.Text = "Serial";
            this.crcSerialRadioButton.UseVisualStyleBackColor = true;
            this.crcSerialRadioButton.CheckedChanged += new System.EventHandler(this.crcInterfaceRadioButtons_CheckedChanged);
            // 
            // crcParallelRadioButton
            // 
            this.crcParallelRadioButton.AutoSize = true;
            this.crcParallelRadioButton.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            this.crcParallelRadioButton.Location = new Point(5, 19);
            this.crcParallelRadioButton.Name = "crcParallelRadioButton";
            this.crcParallelRadioButton.RightToLeft = RightToLeft.Yes;
            this.crcParallelRadioButton.Size = new Size(67, 19);
            this.crcParallelRadioButton.TabIndex = 0;
            this.crcParallelRadioButton.TabStop = true;
            this.crcParallelRadioButton.Text = "Parallel";
            this.crcParallelRadioButton.UseVisualStyleBackColor = true;
            this.crcParallelRadioButton.CheckedChanged += new System.EventHandler(this.crcInterfaceRadioButtons_CheckedChanged);
            // 
            // crcReadingAdcGroupBox
            // 
            this.crcReadingAdcGroupBox.Controls.Add(this.crcReadingAdcTableLayoutPanel);
            this.crcReadingAdcGroupBox.Dock = DockStyle.Fill;
            this.crcReadingAdcGroupBox.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            this.crcReadingAdcGroupBox.Location = new Point(3, 143);
            this.crcReadingAdcGroupBox.Name = "crcReadingAdcGroupBox";
            this.crcReadingAdcGroupBox.Size = new Size(876, 329);
            this.crcReadingAdcGroupBox.TabIndex = 2;
            this.crcReadingAdcGroupBox.TabStop = false;
            this.crcReadingAdcGroupBox.Text = "Reading ADC Data";
            // 
            // crcReadingAdcTableLayoutPanel
            // 
            this.crcReadingAdcTableLayoutPanel.ColumnCount = 1;
            this.crcReadingAdcTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc8SdosGroupBox, 0, 7);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcParallelSdoGroupBox, 0, 6);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc1SdosGroupBox, 0, 5);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc2SdosGroupBox, 0, 4);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc4SdosGroupBox, 0, 3);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcNumberOfDoutLinesGroupBox, 0, 0);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcStatusAppendGroupBox, 0, 1);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcInterfaceCheckGroupBox, 0, 2);
            this.crcReadingAdcTableLayoutPanel.Dock = DockStyle.Fill;
            this.crcReadingAdcTableLayoutPanel.Location = new Point(3, 17);
            this.crcReadingAdcTableLayoutPanel.Name = "crcReadingAdcTableLayoutPanel";
            this.crcReadingAdcTableLayoutPanel.RowCount = 8;
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 105F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.crcReadingAdcTableLayoutPanel.Size = new Size(870, 309);
            this.crcReadingAdcTableLayoutPanel.TabIndex = 0;
            // 
            // crc8SdosGroupBox
            // 
            this.crc8SdosGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.crc8SdosGroupBox.Dock = DockStyle.Fill;
            this.crc8SdosGroupBox.Location = new Point(3, 578);
            this.crc8SdosGroupBox.Name = "crc8SdosGroupBox";
            this.crc8SdosGroupBox.Size = new Size(864, 1);
            this.crc8SdosGroupBox.TabIndex = 9;
            this.crc8SdosGroupBox.TabStop = false;
            this.crc8SdosGroupBox.Text = "CRC for 8 SDOs";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.crc8SdosResultGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.crc8SdosDataGroupBox, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(858, 0);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // crc8SdosResultGroupBox
            // 
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsHLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultHTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultHLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsGLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultGTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultGLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsFLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultFTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultFLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsELabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultETextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultELabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsDLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultDTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultDLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsCLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultCTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultCLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsBLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultBTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultBLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitALabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultATextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultALabel);
            this.crc8SdosResultGroupBox.Dock = DockStyle.Fill;
            this.crc8SdosResultGroupBox.Location = new Point(711, 3);
            this.crc8SdosResultGroupBox.Name = "crc8SdosResultGroupBox";
            this.crc8SdosResultGroupBox.Size = new Size(144, 1);
            this.crc8SdosResultGroupBox.TabIndex = 1;
            this.crc8SdosResultGroupBox.TabStop = false;
            this.crc8SdosResultGroupBox.Text = "Result";
            //
            // crc8SdoResultUnitsHLabel
            // 
            this.crc8SdoResultUnitsHLabel.AutoSize = true;
            this.crc8SdoResultUnitsHLabel.Font =
                new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultUnitsHLabel.Location = new System.Drawing.Point(98, 209);
            this.crc8SdoResultUnitsHLabel.Name = "crc8SdoResultUnitsHLabel";
            this.crc8SdoResultUnitsHLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsHLabel.TabIndex = 39;
            this.crc8SdoResultUnitsHLabel.Text = "hex";
            // 
            // crc8SdoResultHTextBox
            // 
            this.crc8SdoResultHTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultHTextBox.Location = new System.Drawing.Point(46, 206);
            this.crc8SdoResultHTextBox.Name = "crc8SdoResultHTextBox";
            this.crc8SdoResultHTextBox.ReadOnly = true;
            this.crc8SdoResultHTextBox.Size = new System.Drawing.Size(50, 21);
            this.crc8SdoResultHTextBox.TabIndex = 38;
            this.crc8SdoResultHTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // crc8SdoResultHLabel
            // 
            this.crc8SdoResultHLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultHLabel.Location = new System.Drawing.Point(-6, 209);
            this.crc8SdoResultHLabel.Name = "crc8SdoResultHLabel";
            this.crc8SdoResultHLabel.RightToLeft = RightToLeft.No;
            this.crc8SdoResultHLabel.Size = new System.Drawing.Size(50, 18);
            this.crc8SdoResultHLabel.TabIndex = 37;
            this.crc8SdoResultHLabel.Text = "CRC";
            this.crc8SdoResultHLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsGLabel
            // 
            this.crc8SdoResultUnitsGLabel.AutoSize = true;
            this.crc8SdoResultUnitsGLabel.Font =
                new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultUnitsGLabel.Location = new System.Drawing.Point(98, 180);
            this.crc8SdoResultUnitsGLabel.Name = "crc8SdoResultUnitsGLabel";
            this.crc8SdoResultUnitsGLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsGLabel.TabIndex = 36;
            this.crc8SdoResultUnitsGLabel.Text = "hex";
            // 
            // crc8SdoResultGTextBox
            // 
            this.crc8SdoResultGTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultGTextBox.Location = new System.Drawing.Point(46, 179);
            this.crc8SdoResultGTextBox.Name = "crc8SdoResultGTextBox";
            this.crc8SdoResultGTextBox.ReadOnly = true;
            this.crc8SdoResultGTextBox.Size = new System.Drawing.Size(50, 21);
            this.crc8SdoResultGTextBox.TabIndex = 35;
            this.crc8SdoResultGTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // crc8SdoResultGLabel
            // 
            this.crc8SdoResultGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultGLabel.Location = new System.Drawing.Point(-6, 181);
            this.crc8SdoResultGLabel.Name = "crc8SdoResultGLabel";
            this.crc8SdoResultGLabel.RightToLeft = RightToLeft.No;
            this.crc8SdoResultGLabel.Size = new System.Drawing.Size(50, 18);
            this.crc8SdoResultGLabel.TabIndex = 34;
            this.crc8SdoResultGLabel.Text = "CRC";
            this.crc8SdoResultGLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsFLabel
            // 
            this.crc8SdoResultUnitsFLabel.AutoSize = true;
            this.crc8SdoResultUnitsFLabel.Font =
                new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultUnitsFLabel.Location = new System.Drawing.Point(98, 153);
            this.crc8SdoResultUnitsFLabel.Name = "crc8SdoResultUnitsFLabel";
            this.crc8SdoResultUnitsFLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsFLabel.TabIndex = 33;
            this.crc8SdoResultUnitsFLabel.Text = "hex";
            // 
            // crc8SdoResultFTextBox
            // 
            this.crc8SdoResultFTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            this.crc8SdoResultFTextBox.Location = new System.Drawing.Point(46, 152);
            this.crc8SdoResultFTextBox.Name = "crc8SdoResultFTextBox";
            this.crc8SdoResultFTextBox.ReadOnly = true;
            this.crc8SdoResultFTextBox.Size = new System.Drawing.Size(50, 21);
            this.crc8SdoResultFTextBox.TabIndex = 32;
            this.crc8SdoResultFTextBox.TextAlign = HorizontalAlignment.Right;
        }
    }
}
