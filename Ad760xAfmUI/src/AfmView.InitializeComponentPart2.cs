/*
 * Sets up each analysis tab's charts, panels, controls and event handlers.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System;

namespace Ad760x.Afm.UI
{
    partial class AfmView
    {
        /// <summary>
        /// Each series binds to its chart's area and legend by name, so those names must match.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series30 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series31 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series32 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series33 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series34 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series35 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series36 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series37 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series38 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend9 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series39 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            // 
            // inputSignalAChart
            // 
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Black;
            series1.Name = "Ground";
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Magenta;
            series2.Name = "Vx± Diff.";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Blue;
            series3.Name = "Vx+";
            series3.YValuesPerPoint = 2;
            series4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Blue;
            series4.Name = "Vx-";
            series5.BorderWidth = 2;
            series5.ChartArea = "ChartArea";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Red;
            series5.Name = "Lower Diff. Limit";
            series6.BorderWidth = 2;
            series6.ChartArea = "ChartArea";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Red;
            series6.Name = "Upper Diff. Limit";
            series7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series7.BorderWidth = 2;
            series7.ChartArea = "ChartArea";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.Red;
            series7.Name = "Lower Abs. Limit";
            series8.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series8.BorderWidth = 2;
            series8.ChartArea = "ChartArea";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Color = System.Drawing.Color.Red;
            series8.Name = "Upper Abs. Limit";
            this.inputSignalAChart.Series.Add(series1);
            this.inputSignalAChart.Series.Add(series2);
            this.inputSignalAChart.Series.Add(series3);
            this.inputSignalAChart.Series.Add(series4);
            this.inputSignalAChart.Series.Add(series5);
            this.inputSignalAChart.Series.Add(series6);
            this.inputSignalAChart.Series.Add(series7);
            this.inputSignalAChart.Series.Add(series8);
            this.inputSignalAChart.Size = new System.Drawing.Size(439, 358);
            this.inputSignalAChart.TabIndex = 2;
            this.inputSignalAChart.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title1.Name = "Title1";
            title1.Text = "Config A Input Signal";
            this.inputSignalAChart.Titles.Add(title1);
            // 
            // freqResponseTabPage
            // 
            this.freqResponseTabPage.Controls.Add(this.freqResponseChart);
            this.freqResponseTabPage.Location = new System.Drawing.Point(4, 24);
            this.freqResponseTabPage.Name = "freqResponseTabPage";
            this.freqResponseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.freqResponseTabPage.Size = new System.Drawing.Size(899, 372);
            this.freqResponseTabPage.TabIndex = 0;
            this.freqResponseTabPage.Text = "Frequency Response";
            this.freqResponseTabPage.UseVisualStyleBackColor = true;
            // 
            // freqResponseChart
            // 
            chartArea2.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea2.AxisX.MinorGrid.Enabled = true;
            chartArea2.AxisX.MinorGrid.Interval = 1D;
            chartArea2.AxisX.MinorGrid.IntervalType = DateTimeIntervalType.Number;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisX.Title = "Frequency [Hz]";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea2.AxisY.Title = "Gain [dB]";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea2.Name = "ChartArea";
            this.freqResponseChart.ChartAreas.Add(chartArea2);
            this.freqResponseChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.AutoFitMinFontSize = 9;
            legend1.BorderColor = System.Drawing.Color.Transparent;
            legend1.Docking = Docking.Top;
            legend1.LegendStyle = LegendStyle.Row;
            legend1.MaximumAutoSize = 7F;
            legend1.Name = "Legend1";
            this.freqResponseChart.Legends.Add(legend1);
            this.freqResponseChart.Location = new System.Drawing.Point(3, 3);
            this.freqResponseChart.Name = "freqResponseChart";
            series9.BorderWidth = 2;
            series9.ChartArea = "ChartArea";
            series9.ChartType = SeriesChartType.Spline;
            series9.Color = System.Drawing.Color.Red;
            series9.Legend = "Legend1";
            series9.Name = "Config A";
            series10.BorderWidth = 2;
            series10.ChartArea = "ChartArea";
            series10.ChartType = SeriesChartType.Spline;
            series10.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            series10.Legend = "Legend1";
            series10.Name = "Config B";
            this.freqResponseChart.Series.Add(series9);
            this.freqResponseChart.Series.Add(series10);
            this.freqResponseChart.Size = new System.Drawing.Size(893, 366);
            this.freqResponseChart.TabIndex = 0;
            this.freqResponseChart.Text = "chart1";
            this.freqResponseChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.freqResponseChart_MouseMove);
            // 
            // phaseDelayTabPage
            // 
            this.phaseDelayTabPage.Controls.Add(this.phaseResponseChart);
            this.phaseDelayTabPage.Location = new System.Drawing.Point(4, 24);
            this.phaseDelayTabPage.Name = "phaseDelayTabPage";
            this.phaseDelayTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.phaseDelayTabPage.Size = new System.Drawing.Size(899, 372);
            this.phaseDelayTabPage.TabIndex = 1;
            this.phaseDelayTabPage.Text = "Phase Delay";
            this.phaseDelayTabPage.UseVisualStyleBackColor = true;
            // 
            // phaseResponseChart
            // 
            chartArea3.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea3.AxisX.MinorGrid.Enabled = true;
            chartArea3.AxisX.MinorGrid.Interval = 1D;
            chartArea3.AxisX.MinorGrid.IntervalType = DateTimeIntervalType.Number;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea3.AxisX.Title = "Frequency [Hz]";
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea3.AxisY.Title = "Phase Delay [us]";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea3.Name = "ChartArea";
            this.phaseResponseChart.ChartAreas.Add(chartArea3);
            this.phaseResponseChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.AutoFitMinFontSize = 9;
            legend2.BorderColor = System.Drawing.Color.Transparent;
            legend2.Docking = Docking.Top;
            legend2.LegendStyle = LegendStyle.Row;
            legend2.MaximumAutoSize = 7F;
            legend2.Name = "Legend1";
            this.phaseResponseChart.Legends.Add(legend2);
            this.phaseResponseChart.Location = new System.Drawing.Point(3, 3);
            this.phaseResponseChart.Name = "phaseResponseChart";
            series11.BorderWidth = 2;
            series11.ChartArea = "ChartArea";
            series11.ChartType = SeriesChartType.Spline;
            series11.Color = System.Drawing.Color.Red;
            series11.Legend = "Legend1";
            series11.Name = "Config A";
            series12.BorderWidth = 2;
            series12.ChartArea = "ChartArea";
            series12.ChartType = SeriesChartType.Spline;
            series12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            series12.Legend = "Legend1";
            series12.Name = "Config B";
            this.phaseResponseChart.Series.Add(series11);
            this.phaseResponseChart.Series.Add(series12);
            this.phaseResponseChart.Size = new System.Drawing.Size(893, 366);
            this.phaseResponseChart.TabIndex = 1;
            this.phaseResponseChart.Text = "chart1";
            this.phaseResponseChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.phaseResponseChart_MouseMove);
            // 
            // timeDomainTabPage
            // 
            this.timeDomainTabPage.Controls.Add(this.numberOfFramesTimeDomainComboBox);
            this.timeDomainTabPage.Controls.Add(this.numberOfFramesTimeDomainLabel);
            this.timeDomainTabPage.Controls.Add(this.timeDomainTableLayoutPanel);
            this.timeDomainTabPage.Location = new System.Drawing.Point(4, 24);
            this.timeDomainTabPage.Name = "timeDomainTabPage";
            this.timeDomainTabPage.Size = new System.Drawing.Size(899, 372);
            this.timeDomainTabPage.TabIndex = 2;
            this.timeDomainTabPage.Text = "Time Domain";
            this.timeDomainTabPage.UseVisualStyleBackColor = true;
            // 
            // numberOfFramesTimeDomainComboBox
            // 
            this.numberOfFramesTimeDomainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesTimeDomainComboBox.FormattingEnabled = true;
            this.numberOfFramesTimeDomainComboBox.Location = new System.Drawing.Point(151, 6);
            this.numberOfFramesTimeDomainComboBox.Name = "numberOfFramesTimeDomainComboBox";
            this.numberOfFramesTimeDomainComboBox.Size = new System.Drawing.Size(67, 23);
            this.numberOfFramesTimeDomainComboBox.TabIndex = 2;
            this.numberOfFramesTimeDomainComboBox.SelectedIndexChanged += new System.EventHandler(this.numberOfFramesTimeDomainComboBox_SelectedIndexChanged);
            // 
            // numberOfFramesTimeDomainLabel
            // 
            this.numberOfFramesTimeDomainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.numberOfFramesTimeDomainLabel.Location = new System.Drawing.Point(-7, 9);
            this.numberOfFramesTimeDomainLabel.Name = "numberOfFramesTimeDomainLabel";
            this.numberOfFramesTimeDomainLabel.Size = new System.Drawing.Size(152, 18);
            this.numberOfFramesTimeDomainLabel.TabIndex = 23;
            this.numberOfFramesTimeDomainLabel.Text = "No. of Convst Frames";
            this.numberOfFramesTimeDomainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timeDomainTableLayoutPanel
            // 
            this.timeDomainTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.timeDomainTableLayoutPanel.ColumnCount = 1;
            this.timeDomainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timeDomainTableLayoutPanel.Controls.Add(this.timeDomainChartB, 0, 1);
            this.timeDomainTableLayoutPanel.Controls.Add(this.timeDomainChartA, 0, 0);
            this.timeDomainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeDomainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.timeDomainTableLayoutPanel.Name = "timeDomainTableLayoutPanel";
            this.timeDomainTableLayoutPanel.RowCount = 2;
            this.timeDomainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.timeDomainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.timeDomainTableLayoutPanel.Size = new System.Drawing.Size(899, 372);
            this.timeDomainTableLayoutPanel.TabIndex = 24;
            // 
            // timeDomainChartB
            // 
            chartArea4.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea4.AxisX.Title = "Time[us]";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea4.AxisY.Title = "Voltage [V]";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea4.Name = "ChartArea";
            this.timeDomainChartB.ChartAreas.Add(chartArea4);
            this.timeDomainChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Alignment = System.Drawing.StringAlignment.Center;
            legend3.Docking = Docking.Bottom;
            legend3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend3.IsTextAutoFit = false;
            legend3.LegendStyle = LegendStyle.Row;
            legend3.MaximumAutoSize = 10F;
            legend3.Name = "Legend1";
            this.timeDomainChartB.Legends.Add(legend3);
            this.timeDomainChartB.Location = new System.Drawing.Point(4, 171);
            this.timeDomainChartB.Name = "timeDomainChartB";
            series13.BorderWidth = 2;
            series13.ChartArea = "ChartArea";
            series13.ChartType = SeriesChartType.Spline;
            series13.Color = System.Drawing.Color.Fuchsia;
            series13.Legend = "Legend1";
            series13.Name = "Input Signal";
            series14.BorderWidth = 2;
            series14.ChartArea = "ChartArea";
            series14.ChartType = SeriesChartType.Spline;
            series14.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series14.Legend = "Legend1";
            series14.Name = "PGA Output";
            series15.ChartArea = "ChartArea";
            series15.ChartType = SeriesChartType.Point;
            series15.Legend = "Legend1";
            series15.MarkerColor = System.Drawing.Color.Red;
            series15.MarkerSize = 6;
            series15.MarkerStyle = MarkerStyle.Circle;
            series15.Name = "Sampled Points";
            series16.ChartArea = "ChartArea";
            series16.ChartType = SeriesChartType.FastPoint;
            series16.Legend = "Legend1";
            series16.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series16.MarkerSize = 9;
            series16.MarkerStyle = MarkerStyle.Diamond;
            series16.Name = "Digital Output";
            this.timeDomainChartB.Series.Add(series13);
            this.timeDomainChartB.Series.Add(series14);
            this.timeDomainChartB.Series.Add(series15);
            this.timeDomainChartB.Series.Add(series16);
            this.timeDomainChartB.Size = new System.Drawing.Size(891, 197);
            this.timeDomainChartB.TabIndex = 1;
            this.timeDomainChartB.Text = "chart1";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title2.Name = "configBTitle";
            title2.Text = "Config B";
            this.timeDomainChartB.Titles.Add(title2);
            this.timeDomainChartB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.timeDomainChartB_MouseMove);
            // 
            // timeDomainChartA
            // 
            chartArea5.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea5.AxisX.Title = "Time [us]";
            chartArea5.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea5.AxisY.Title = "Voltage [V]";
            chartArea5.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea5.Name = "ChartArea";
            this.timeDomainChartA.ChartAreas.Add(chartArea5);
            this.timeDomainChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.Alignment = System.Drawing.StringAlignment.Center;
            legend4.Docking = Docking.Top;
            legend4.Enabled = false;
            legend4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend4.IsTextAutoFit = false;
            legend4.LegendStyle = LegendStyle.Row;
            legend4.MaximumAutoSize = 10F;
            legend4.Name = "Legend1";
            this.timeDomainChartA.Legends.Add(legend4);
            this.timeDomainChartA.Location = new System.Drawing.Point(4, 4);
            this.timeDomainChartA.Name = "timeDomainChartA";
            series17.BorderWidth = 2;
            series17.ChartArea = "ChartArea";
            series17.ChartType = SeriesChartType.Spline;
            series17.Color = System.Drawing.Color.Fuchsia;
            series17.Legend = "Legend1";
            series17.Name = "Input Signal";
            series18.BorderWidth = 2;
            series18.ChartArea = "ChartArea";
            series18.ChartType = SeriesChartType.Spline;
            series18.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series18.Legend = "Legend1";
            series18.Name = "PGA Output";
            series19.ChartArea = "ChartArea";
            series19.ChartType = SeriesChartType.Point;
            series19.Legend = "Legend1";
            series19.MarkerColor = System.Drawing.Color.Red;
            series19.MarkerSize = 6;
            series19.MarkerStyle = MarkerStyle.Circle;
            series19.Name = "Sampled Points";
            series20.ChartArea = "ChartArea";
            series20.ChartType = SeriesChartType.FastPoint;
            series20.Legend = "Legend1";
            series20.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series20.MarkerSize = 9;
            series20.MarkerStyle = MarkerStyle.Diamond;
            series20.Name = "Digital Output";
            this.timeDomainChartA.Series.Add(series17);
            this.timeDomainChartA.Series.Add(series18);
            this.timeDomainChartA.Series.Add(series19);
            this.timeDomainChartA.Series.Add(series20);
            this.timeDomainChartA.Size = new System.Drawing.Size(891, 160);
            this.timeDomainChartA.TabIndex = 0;
            this.timeDomainChartA.Text = "chart1";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title3.Name = "configATitle";
            title3.Text = "Config A";
            this.timeDomainChartA.Titles.Add(title3);
            this.timeDomainChartA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.timeDomainChartA_MouseMove);
            // 
            // stepResponseTabPage
            // 
            this.stepResponseTabPage.Controls.Add(this.sameAxisStepResponseCheckBox);
            this.stepResponseTabPage.Controls.Add(this.numberOfFramesStepResponseComboBox);
            this.stepResponseTabPage.Controls.Add(this.numberOfFramesStepResponseLabel);
            this.stepResponseTabPage.Controls.Add(this.stepResponseTableLayoutPanel);
            this.stepResponseTabPage.Location = new System.Drawing.Point(4, 24);
            this.stepResponseTabPage.Name = "stepResponseTabPage";
            this.stepResponseTabPage.Size = new System.Drawing.Size(899, 372);
            this.stepResponseTabPage.TabIndex = 7;
            this.stepResponseTabPage.Text = "Step Response";
            this.stepResponseTabPage.UseVisualStyleBackColor = true;
            // 
            // sameAxisStepResponseCheckBox
            // 
            this.sameAxisStepResponseCheckBox.AutoSize = true;
            this.sameAxisStepResponseCheckBox.Checked = true;
            this.sameAxisStepResponseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sameAxisStepResponseCheckBox.Location = new System.Drawing.Point(243, 10);
            this.sameAxisStepResponseCheckBox.Name = "sameAxisStepResponseCheckBox";
            this.sameAxisStepResponseCheckBox.Size = new System.Drawing.Size(96, 19);
            this.sameAxisStepResponseCheckBox.TabIndex = 28;
            this.sameAxisStepResponseCheckBox.Text = "Same X-Axis";
            this.sameAxisStepResponseCheckBox.UseVisualStyleBackColor = true;
            this.sameAxisStepResponseCheckBox.CheckedChanged += new System.EventHandler(this.sameAxisStepResponseCheckBox_CheckedChanged_1);
            // 
            // numberOfFramesStepResponseComboBox
            // 
            this.numberOfFramesStepResponseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesStepResponseComboBox.FormattingEnabled = true;
            this.numberOfFramesStepResponseComboBox.Location = new System.Drawing.Point(151, 6);
            this.numberOfFramesStepResponseComboBox.Name = "numberOfFramesStepResponseComboBox";
            this.numberOfFramesStepResponseComboBox.Size = new System.Drawing.Size(68, 23);
            this.numberOfFramesStepResponseComboBox.TabIndex = 26;
            this.numberOfFramesStepResponseComboBox.SelectedIndexChanged += new System.EventHandler(this.numberOfFramesStepResponseComboBox_SelectedIndexChanged);
            // 
            // numberOfFramesStepResponseLabel
            // 
            this.numberOfFramesStepResponseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.numberOfFramesStepResponseLabel.Location = new System.Drawing.Point(-7, 9);
            this.numberOfFramesStepResponseLabel.Name = "numberOfFramesStepResponseLabel";
            this.numberOfFramesStepResponseLabel.Size = new System.Drawing.Size(152, 18);
            this.numberOfFramesStepResponseLabel.TabIndex = 27;
            this.numberOfFramesStepResponseLabel.Text = "No. of Convst Frames";
            this.numberOfFramesStepResponseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stepResponseTableLayoutPanel
            // 
            this.stepResponseTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.stepResponseTableLayoutPanel.ColumnCount = 1;
            this.stepResponseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.stepResponseTableLayoutPanel.Controls.Add(this.stepResponseChartB, 0, 1);
            this.stepResponseTableLayoutPanel.Controls.Add(this.stepResponseChartA, 0, 0);
            this.stepResponseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepResponseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.stepResponseTableLayoutPanel.Name = "stepResponseTableLayoutPanel";
            this.stepResponseTableLayoutPanel.RowCount = 2;
            this.stepResponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.stepResponseTableLayoutPanel.Size = new System.Drawing.Size(899, 372);
            this.stepResponseTableLayoutPanel.TabIndex = 25;
            // 
            // stepResponseChartB
            // 
            chartArea6.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea6.AxisX.Title = "Time[us]";
            chartArea6.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea6.AxisY.Title = "Voltage [V]";
            chartArea6.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea6.Name = "ChartArea";
            this.stepResponseChartB.ChartAreas.Add(chartArea6);
            this.stepResponseChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.Alignment = System.Drawing.StringAlignment.Center;
            legend5.Docking = Docking.Bottom;
            legend5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend5.IsTextAutoFit = false;
            legend5.LegendStyle = LegendStyle.Row;
            legend5.MaximumAutoSize = 10F;
            legend5.Name = "Legend1";
            this.stepResponseChartB.Legends.Add(legend5);
            this.stepResponseChartB.Location = new System.Drawing.Point(4, 171);
            this.stepResponseChartB.Name = "stepResponseChartB";
            series21.BorderWidth = 2;
            series21.ChartArea = "ChartArea";
            series21.ChartType = SeriesChartType.Line;
            series21.Color = System.Drawing.Color.Fuchsia;
            series21.Legend = "Legend1";
            series21.Name = "Input Signal";
            series22.BorderWidth = 2;
            series22.ChartArea = "ChartArea";
            series22.ChartType = SeriesChartType.Spline;
            series22.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series22.Legend = "Legend1";
            series22.Name = "PGA Output";
            series23.ChartArea = "ChartArea";
            series23.ChartType = SeriesChartType.Point;
            series23.Legend = "Legend1";
            series23.MarkerColor = System.Drawing.Color.Red;
            series23.MarkerSize = 6;
            series23.MarkerStyle = MarkerStyle.Circle;
            series23.Name = "Sampled Points";
            series24.ChartArea = "ChartArea";
            series24.ChartType = SeriesChartType.FastPoint;
            series24.Legend = "Legend1";
            series24.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series24.MarkerSize = 9;
            series24.MarkerStyle = MarkerStyle.Diamond;
            series24.Name = "Digital Output";
            this.stepResponseChartB.Series.Add(series21);
            this.stepResponseChartB.Series.Add(series22);
            this.stepResponseChartB.Series.Add(series23);
            this.stepResponseChartB.Series.Add(series24);
            this.stepResponseChartB.Size = new System.Drawing.Size(891, 197);
            this.stepResponseChartB.TabIndex = 1;
            this.stepResponseChartB.Text = "chart1";
            title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title4.Name = "configBTitle";
            title4.Text = "Config B";
            this.stepResponseChartB.Titles.Add(title4);
            this.stepResponseChartB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stepResponseChartB_MouseMove);
            // 
            // stepResponseChartA
            // 
            chartArea7.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea7.AxisX.Title = "Time [us]";
            chartArea7.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea7.AxisY.Title = "Voltage [V]";
            chartArea7.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea7.Name = "ChartArea";
            this.stepResponseChartA.ChartAreas.Add(chartArea7);
            this.stepResponseChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend6.Alignment = System.Drawing.StringAlignment.Center;
            legend6.Docking = Docking.Top;
            legend6.Enabled = false;
            legend6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend6.IsTextAutoFit = false;
            legend6.LegendStyle = LegendStyle.Row;
            legend6.MaximumAutoSize = 10F;
            legend6.Name = "Legend1";
            this.stepResponseChartA.Legends.Add(legend6);
            this.stepResponseChartA.Location = new System.Drawing.Point(4, 4);
            this.stepResponseChartA.Name = "stepResponseChartA";
            series25.BorderWidth = 2;
            series25.ChartArea = "ChartArea";
            series25.ChartType = SeriesChartType.Line;
            series25.Color = System.Drawing.Color.Fuchsia;
            series25.Legend = "Legend1";
            series25.Name = "Input Signal";
            series26.BorderWidth = 2;
            series26.ChartArea = "ChartArea";
            series26.ChartType = SeriesChartType.Spline;
            series26.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series26.Legend = "Legend1";
            series26.Name = "PGA Output";
            series27.ChartArea = "ChartArea";
            series27.ChartType = SeriesChartType.Point;
            series27.Legend = "Legend1";
            series27.MarkerColor = System.Drawing.Color.Red;
            series27.MarkerSize = 6;
            series27.MarkerStyle = MarkerStyle.Circle;
            series27.Name = "Sampled Points";
            series28.ChartArea = "ChartArea";
            series28.ChartType = SeriesChartType.FastPoint;
            series28.Legend = "Legend1";
            series28.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series28.MarkerSize = 9;
            series28.MarkerStyle = MarkerStyle.Diamond;
            series28.Name = "Digital Output";
            this.stepResponseChartA.Series.Add(series25);
            this.stepResponseChartA.Series.Add(series26);
            this.stepResponseChartA.Series.Add(series27);
            this.stepResponseChartA.Series.Add(series28);
            this.stepResponseChartA.Size = new System.Drawing.Size(891, 160);
            this.stepResponseChartA.TabIndex = 0;
            this.stepResponseChartA.Text = "chart1";
            title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title5.Name = "configATitle";
            title5.Text = "Config A";
            this.stepResponseChartA.Titles.Add(title5);
            this.stepResponseChartA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stepResponseChartA_MouseMove);
            // 
            // timingDiagramTabPage
            // 
            this.timingDiagramTabPage.Controls.Add(this.numberOfFramesTimingDiagramComboBox);
            this.timingDiagramTabPage.Controls.Add(this.timingDiagramNumberOfFramesLabel);
            this.timingDiagramTabPage.Controls.Add(this.timingDiagramTableLayoutPanel);
            this.timingDiagramTabPage.Location = new System.Drawing.Point(4, 24);
            this.timingDiagramTabPage.Name = "timingDiagramTabPage";
            this.timingDiagramTabPage.Size = new System.Drawing.Size(899, 372);
            this.timingDiagramTabPage.TabIndex = 3;
            this.timingDiagramTabPage.Text = "Timing Diagram";
            this.timingDiagramTabPage.UseVisualStyleBackColor = true;
            // 
            // numberOfFramesTimingDiagramComboBox
            // 
            this.numberOfFramesTimingDiagramComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesTimingDiagramComboBox.FormattingEnabled = true;
            this.numberOfFramesTimingDiagramComboBox.Location = new System.Drawing.Point(160, 6);
            this.numberOfFramesTimingDiagramComboBox.Name = "numberOfFramesTimingDiagramComboBox";
            this.numberOfFramesTimingDiagramComboBox.Size = new System.Drawing.Size(67, 23);
            this.numberOfFramesTimingDiagramComboBox.TabIndex = 27;
            this.numberOfFramesTimingDiagramComboBox.SelectedIndexChanged += new System.EventHandler(this.timingDiagramNumberOfFramesComboBox_SelectedIndexChanged);
            // 
            // timingDiagramNumberOfFramesLabel
            // 
            this.timingDiagramNumberOfFramesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.timingDiagramNumberOfFramesLabel.Location = new System.Drawing.Point(28, 9);
            this.timingDiagramNumberOfFramesLabel.Name = "timingDiagramNumberOfFramesLabel";
            this.timingDiagramNumberOfFramesLabel.Size = new System.Drawing.Size(126, 18);
            this.timingDiagramNumberOfFramesLabel.TabIndex = 26;
            this.timingDiagramNumberOfFramesLabel.Text = "No. of Convst Frames";
            this.timingDiagramNumberOfFramesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timingDiagramTableLayoutPanel
            // 
            this.timingDiagramTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.timingDiagramTableLayoutPanel.ColumnCount = 1;
            this.timingDiagramTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timingDiagramTableLayoutPanel.Controls.Add(this.timingDiagramBChart, 0, 1);
            this.timingDiagramTableLayoutPanel.Controls.Add(this.timingDiagramAChart, 0, 0);
            this.timingDiagramTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timingDiagramTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.timingDiagramTableLayoutPanel.Name = "timingDiagramTableLayoutPanel";
            this.timingDiagramTableLayoutPanel.RowCount = 2;
            this.timingDiagramTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.timingDiagramTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.timingDiagramTableLayoutPanel.Size = new System.Drawing.Size(899, 372);
            this.timingDiagramTableLayoutPanel.TabIndex = 25;
            // 
            // timingDiagramBChart
            // 
            chartArea8.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea8.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea8.AxisX.Title = "Time [us]";
            chartArea8.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea8.AxisY.LabelStyle.Enabled = false;
            chartArea8.AxisY.LineDashStyle = ChartDashStyle.NotSet;
            chartArea8.AxisY.MajorGrid.Enabled = false;
            chartArea8.AxisY.MajorTickMark.Enabled = false;
            chartArea8.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea8.Name = "ChartArea";
            this.timingDiagramBChart.ChartAreas.Add(chartArea8);
            this.timingDiagramBChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend7.Alignment = System.Drawing.StringAlignment.Center;
            legend7.Docking = Docking.Top;
            legend7.Enabled = false;
            legend7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend7.IsTextAutoFit = false;
            legend7.LegendStyle = LegendStyle.Row;
            legend7.MaximumAutoSize = 10F;
            legend7.Name = "Legend1";
            this.timingDiagramBChart.Legends.Add(legend7);
            this.timingDiagramBChart.Location = new System.Drawing.Point(4, 189);
            this.timingDiagramBChart.Name = "timingDiagramBChart";
            series29.BorderWidth = 2;
            series29.ChartArea = "ChartArea";
            series29.ChartType = SeriesChartType.StepLine;
            series29.Color = System.Drawing.Color.Black;
            series29.Legend = "Legend1";
            series29.Name = "Convst";
            series30.BorderWidth = 2;
            series30.ChartArea = "ChartArea";
            series30.ChartType = SeriesChartType.StepLine;
            series30.Color = System.Drawing.Color.Purple;
            series30.Legend = "Legend1";
            series30.Name = "IntConvst";
            series31.BorderWidth = 2;
            series31.ChartArea = "ChartArea";
            series31.ChartType = SeriesChartType.StepLine;
            series31.Color = System.Drawing.Color.Green;
            series31.Legend = "Legend1";
            series31.MarkerColor = System.Drawing.Color.Transparent;
            series31.MarkerSize = 6;
            series31.MarkerStyle = MarkerStyle.Circle;
            series31.Name = "Busy";
            series32.BorderWidth = 2;
            series32.ChartArea = "ChartArea";
            series32.ChartType = SeriesChartType.StepLine;
            series32.Color = System.Drawing.Color.Blue;
            series32.Legend = "Legend1";
            series32.MarkerColor = System.Drawing.Color.Transparent;
            series32.MarkerSize = 9;
            series32.MarkerStyle = MarkerStyle.Diamond;
            series32.Name = "Data1";
            series33.BorderWidth = 2;
            series33.ChartArea = "ChartArea";
            series33.ChartType = SeriesChartType.StepLine;
            series33.Color = System.Drawing.Color.Red;
            series33.Legend = "Legend1";
            series33.Name = "Data2";
            this.timingDiagramBChart.Series.Add(series29);
            this.timingDiagramBChart.Series.Add(series30);
            this.timingDiagramBChart.Series.Add(series31);
            this.timingDiagramBChart.Series.Add(series32);
            this.timingDiagramBChart.Series.Add(series33);
            this.timingDiagramBChart.Size = new System.Drawing.Size(891, 179);
            this.timingDiagramBChart.TabIndex = 1;
            this.timingDiagramBChart.Text = "chart1";
            title6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title6.Name = "configBTitle";
            title6.Text = "Config B";
            this.timingDiagramBChart.Titles.Add(title6);
            // 
            // timingDiagramAChart
            // 
            chartArea9.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea9.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea9.AxisX.Title = "Time [us]";
            chartArea9.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea9.AxisY.LabelStyle.Enabled = false;
            chartArea9.AxisY.LineDashStyle = ChartDashStyle.NotSet;
            chartArea9.AxisY.MajorGrid.Enabled = false;
            chartArea9.AxisY.MajorTickMark.Enabled = false;
            chartArea9.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea9.Name = "ChartArea";
            this.timingDiagramAChart.ChartAreas.Add(chartArea9);
            this.timingDiagramAChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend8.Alignment = System.Drawing.StringAlignment.Center;
            legend8.Docking = Docking.Top;
            legend8.Enabled = false;
            legend8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend8.IsTextAutoFit = false;
            legend8.LegendStyle = LegendStyle.Row;
            legend8.MaximumAutoSize = 10F;
            legend8.Name = "Legend1";
            this.timingDiagramAChart.Legends.Add(legend8);
            this.timingDiagramAChart.Location = new System.Drawing.Point(4, 4);
            this.timingDiagramAChart.Name = "timingDiagramAChart";
            series34.BorderWidth = 2;
            series34.ChartArea = "ChartArea";
            series34.ChartType = SeriesChartType.StepLine;
            series34.Color = System.Drawing.Color.Black;
            series34.Legend = "Legend1";
            series34.Name = "Convst";
            series35.BorderWidth = 2;
            series35.ChartArea = "ChartArea";
            series35.ChartType = SeriesChartType.StepLine;
            series35.Color = System.Drawing.Color.Purple;
            series35.Legend = "Legend1";
            series35.Name = "IntConvst";
            series36.BorderWidth = 2;
            series36.ChartArea = "ChartArea";
            series36.ChartType = SeriesChartType.StepLine;
            series36.Color = System.Drawing.Color.Green;
            series36.Legend = "Legend1";
            series36.MarkerColor = System.Drawing.Color.Transparent;
            series36.MarkerSize = 6;
            series36.MarkerStyle = MarkerStyle.Circle;
            series36.Name = "Busy";
            series37.BorderWidth = 2;
            series37.ChartArea = "ChartArea";
            series37.ChartType = SeriesChartType.StepLine;
            series37.Color = System.Drawing.Color.Blue;
            series37.Legend = "Legend1";
            series37.MarkerColor = System.Drawing.Color.Transparent;
            series37.MarkerSize = 9;
            series37.MarkerStyle = MarkerStyle.Diamond;
            series37.Name = "Data1";
            series38.BorderWidth = 2;
            series38.ChartArea = "ChartArea";
            series38.ChartType = SeriesChartType.StepLine;
            series38.Color = System.Drawing.Color.Red;
            series38.Legend = "Legend1";
            series38.Name = "Data2";
            this.timingDiagramAChart.Series.Add(series34);
            this.timingDiagramAChart.Series.Add(series35);
            this.timingDiagramAChart.Series.Add(series36);
            this.timingDiagramAChart.Series.Add(series37);
            this.timingDiagramAChart.Series.Add(series38);
            this.timingDiagramAChart.Size = new System.Drawing.Size(891, 178);
            this.timingDiagramAChart.TabIndex = 0;
            this.timingDiagramAChart.Text = "chart1";
            title7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title7.Name = "configATitle";
            title7.Text = "Config A";
            this.timingDiagramAChart.Titles.Add(title7);
            // 
            // histogramTabPage
            // 
            this.histogramTabPage.Controls.Add(this.sameAxisHistogramCheckBox);
            this.histogramTabPage.Controls.Add(this.histogramChartsTableLayoutPanel);
            this.histogramTabPage.Location = new System.Drawing.Point(4, 24);
            this.histogramTabPage.Name = "histogramTabPage";
            this.histogramTabPage.Size = new System.Drawing.Size(899, 372);
            this.histogramTabPage.TabIndex = 4;
            this.histogramTabPage.Text = "DC Histogram";
            this.histogramTabPage.UseVisualStyleBackColor = true;
            // 
            // sameAxisHistogramCheckBox
            // 
            this.sameAxisHistogramCheckBox.AutoSize = true;
            this.sameAxisHistogramCheckBox.Location = new System.Drawing.Point(11, 7);
            this.sameAxisHistogramCheckBox.Name = "sameAxisHistogramCheckBox";
            this.sameAxisHistogramCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sameAxisHistogramCheckBox.Size = new System.Drawing.Size(96, 19);
            this.sameAxisHistogramCheckBox.TabIndex = 29;
            this.sameAxisHistogramCheckBox.Text = "Same X-Axis";
            this.sameAxisHistogramCheckBox.UseVisualStyleBackColor = true;
            this.sameAxisHistogramCheckBox.CheckedChanged += new System.EventHandler(this.sameAxisHistogramCheckBox_CheckedChanged);
            // 
            // histogramChartsTableLayoutPanel
            // 
            this.histogramChartsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.histogramChartsTableLayoutPanel.ColumnCount = 1;
            this.histogramChartsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.histogramChartsTableLayoutPanel.Controls.Add(this.histogramATableLayoutPanel, 0, 0);
            this.histogramChartsTableLayoutPanel.Controls.Add(this.histogramBTableLayoutPanel, 0, 1);
            this.histogramChartsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramChartsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.histogramChartsTableLayoutPanel.Name = "histogramChartsTableLayoutPanel";
            this.histogramChartsTableLayoutPanel.RowCount = 2;
            this.histogramChartsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.histogramChartsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.histogramChartsTableLayoutPanel.Size = new System.Drawing.Size(899, 372);
            this.histogramChartsTableLayoutPanel.TabIndex = 26;
            // 
            // histogramATableLayoutPanel
            // 
            this.histogramATableLayoutPanel.ColumnCount = 2;
            this.histogramATableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.histogramATableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.histogramATableLayoutPanel.Controls.Add(this.histogramChartA, 0, 0);
            this.histogramATableLayoutPanel.Controls.Add(this.histogramSetupAGroupBox, 1, 0);
            this.histogramATableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramATableLayoutPanel.Location = new System.Drawing.Point(4, 4);
            this.histogramATableLayoutPanel.Name = "histogramATableLayoutPanel";
            this.histogramATableLayoutPanel.RowCount = 1;
            this.histogramATableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.histogramATableLayoutPanel.Size = new System.Drawing.Size(891, 178);
            this.histogramATableLayoutPanel.TabIndex = 2;
            // 
            // histogramChartA
            // 
            chartArea10.AxisX.LabelStyle.Format = "### ##0";
            chartArea10.AxisX.Title = "Output Code [LSB]";
            chartArea10.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea10.AxisY.Title = "No. of Occurrences [-]";
            chartArea10.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea10.Name = "ChartArea";
            this.histogramChartA.ChartAreas.Add(chartArea10);
            this.histogramChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend9.Alignment = System.Drawing.StringAlignment.Center;
            legend9.Docking = Docking.Top;
            legend9.Enabled = false;
            legend9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            legend9.IsTextAutoFit = false;
            legend9.LegendStyle = LegendStyle.Row;
            legend9.MaximumAutoSize = 10F;
            legend9.Name = "Legend1";
            this.histogramChartA.Legends.Add(legend9);
            this.histogramChartA.Location = new System.Drawing.Point(3, 3);
            this.histogramChartA.Name = "histogramChartA";
            series39.ChartArea = "ChartArea";
            series39.Legend = "Legend1";
            series39.Name = "Codes";
            this.histogramChartA.Series.Add(series39);
            this.histogramChartA.Size = new System.Drawing.Size(685, 172);
            this.histogramChartA.TabIndex = 1;
            this.histogramChartA.Text = "chart1";
            title8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title8.Name = "configATitle";
            title8.Text = "Config A";
            this.histogramChartA.Titles.Add(title8);
            // 
            // histogramSetupAGroupBox
            // 
            this.histogramSetupAGroupBox.Controls.Add(this.histogramDcInputUnitALabel);
            this.histogramSetupAGroupBox.Controls.Add(this.histogramDcInputATextBox);
            this.histogramSetupAGroupBox.Controls.Add(this.histogramDcInputALabel);
            this.histogramSetupAGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramSetupAGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramSetupAGroupBox.Location = new System.Drawing.Point(694, 3);
            this.histogramSetupAGroupBox.Name = "histogramSetupAGroupBox";
            this.histogramSetupAGroupBox.Size = new System.Drawing.Size(194, 172);
            this.histogramSetupAGroupBox.TabIndex = 2;
            this.histogramSetupAGroupBox.TabStop = false;
            this.histogramSetupAGroupBox.Text = "Config A Setup";
            // 
            // histogramDcInputUnitALabel
            // 
            this.histogramDcInputUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.histogramDcInputUnitALabel.Location = new System.Drawing.Point(169, 25);
            this.histogramDcInputUnitALabel.Name = "histogramDcInputUnitALabel";
            this.histogramDcInputUnitALabel.Size = new System.Drawing.Size(27, 24);
            this.histogramDcInputUnitALabel.TabIndex = 27;
            this.histogramDcInputUnitALabel.Text = "V";
            this.histogramDcInputUnitALabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramDcInputATextBox
            // 
            this.histogramDcInputATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.histogramDcInputATextBox.Location = new System.Drawing.Point(114, 25);
            this.histogramDcInputATextBox.Name = "histogramDcInputATextBox";
            this.histogramDcInputATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramDcInputATextBox.Size = new System.Drawing.Size(49, 21);
            this.histogramDcInputATextBox.TabIndex = 1;
            this.histogramDcInputATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.histogramDcInputATextBox.TextChanged += new System.EventHandler(this.histogramDcInputATextBox_TextChanged);
            // 
            // histogramDcInputALabel
            // 
            this.histogramDcInputALabel.AutoSize = true;
            this.histogramDcInputALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.histogramDcInputALabel.Location = new System.Drawing.Point(7, 28);
            this.histogramDcInputALabel.Name = "histogramDcInputALabel";
            this.histogramDcInputALabel.Size = new System.Drawing.Size(80, 15);
            this.histogramDcInputALabel.TabIndex = 0;
            this.histogramDcInputALabel.Text = "Diff. DC Level";
            // 
            // histogramBTableLayoutPanel
            // 
            this.histogramBTableLayoutPanel.ColumnCount = 2;
            this.histogramBTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.histogramBTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.histogramBTableLayoutPanel.Controls.Add(this.histogramSetupBGroupBox, 1, 0);
        }
    }
}
