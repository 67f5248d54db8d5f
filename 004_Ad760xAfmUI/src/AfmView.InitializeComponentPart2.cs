/*
 * Lays out the analysis tabs, each holding paired Config A and Config B charts with their series
 * and controls.
 */
#region Using

using Ad760x.Afm.CommonInterfaces;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

#endregion Using

namespace Ad760x.Afm.UI
{
    // AfmView partial
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Series bind to their chart area and legend by the names "ChartArea" and "Legend1", so
        /// renaming either breaks that binding.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Legend legend1 = new Legend();
            Legend legend2 = new Legend();
            Legend legend3 = new Legend();
            Legend legend4 = new Legend();
            Legend legend5 = new Legend();
            Legend legend7 = new Legend();
            Legend legend8 = new Legend();
            Legend legend9 = new Legend();
            Legend legend10 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            Series series6 = new Series();
            Series series7 = new Series();
            Series series8 = new Series();
            Series series9 = new Series();
            Series series10 = new Series();
            Series series11 = new Series();
            Series series12 = new Series();
            Series series13 = new Series();
            Series series14 = new Series();
            Series series15 = new Series();
            Series series16 = new Series();
            Series series17 = new Series();
            Series series18 = new Series();
            Series series19 = new Series();
            Series series20 = new Series();
            Series series21 = new Series();
            Series series22 = new Series();
            Series series23 = new Series();
            Series series24 = new Series();
            Series series25 = new Series();
            Series series26 = new Series();
            Series series27 = new Series();
            Series series28 = new Series();
            Series series29 = new Series();
            Series series30 = new Series();
            Title title1 = new Title();
            Title title2 = new Title();
            Title title4 = new Title();
            Title title5 = new Title();
            Title title8 = new Title();
            Title title9 = new Title();
            Title title10 = new Title();
            Title title12 = new Title();

            // phaseResponseChart
            ChartArea chartArea5 = new ChartArea();
            chartArea5.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea5.AxisX.MinorGrid.Enabled = true;
            chartArea5.AxisX.MinorGrid.Interval = 1;
            chartArea5.AxisX.MinorGrid.IntervalType = DateTimeIntervalType.Number;
            chartArea5.AxisX.MinorGrid.LineColor = Color.LightGray;
            chartArea5.AxisX.Title = "Frequency [Hz]";
            chartArea5.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 10.2F, 
                    System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisY.Title = "Phase Delay [us]";
            chartArea5.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 10.2F, 
                    System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.Name = "ChartArea";
            this.phaseResponseChart.ChartAreas.Add(chartArea5);
            this.phaseResponseChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.Alignment = System.Drawing.StringAlignment.Center;
            legend4.AutoFitMinFontSize = 9;
            legend4.BorderColor = System.Drawing.Color.Transparent;
            legend4.Docking =
                System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend4.LegendStyle =
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend4.MaximumAutoSize = 7F;
            legend4.Name = "Legend1";
            phaseResponseChart.Legends.Add(legend4);
            phaseResponseChart.Location = new System.Drawing.Point(3, 3);
            phaseResponseChart.Name = "phaseResponseChart";
            series8.BorderWidth = 2;
            series8.ChartArea = "ChartArea";
            series8.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series8.Color = Color.Red;
            series8.Legend = "Legend1";
            series8.Name = "Config A";
            series9.BorderWidth = 2;
            series9.ChartArea = "ChartArea";
            series9.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series9.Color = Color.FromArgb(0, 0, 192);
            series9.Legend = "Legend1";
            series9.Name = "Config B";
            this.phaseResponseChart.Series.Add(series8);
            this.phaseResponseChart.Series.Add(series9);
            this.phaseResponseChart.Size = new System.Drawing.Size(818, 370);
            this.phaseResponseChart.TabIndex = 1;
            this.phaseResponseChart.Text = "chart1";
            this.phaseResponseChart.MouseMove += new 
                MouseEventHandler(this.phaseResponseChart_MouseMove);

            // timeDomainTabPage
            this.timeDomainTabPage.Controls.Add(numberOfFramesTimeDomainComboBox);
            this.timeDomainTabPage.Controls.Add(numberOfFramesTimeDomainLabel);
            this.timeDomainTabPage.Controls.Add(this.timeDomainTableLayoutPanel);
            this.timeDomainTabPage.Location = new System.Drawing.Point(4, 27);
            this.timeDomainTabPage.Name = "timeDomainTabPage";
            this.timeDomainTabPage.Size = new System.Drawing.Size(824, 376);
            this.timeDomainTabPage.TabIndex = 2;
            this.timeDomainTabPage.Text = "Time Domain";
            this.timeDomainTabPage.UseVisualStyleBackColor = true;
            // numberOfFramesTimeDomainComboBox
            this.numberOfFramesTimeDomainComboBox.DropDownStyle =
                ComboBoxStyle.DropDownList;
            this.numberOfFramesTimeDomainComboBox.FormattingEnabled = true;
            this.numberOfFramesTimeDomainComboBox.Location =
                new System.Drawing.Point(160, 6);
            this.numberOfFramesTimeDomainComboBox.Name =
                "numberOfFramesTimeDomainComboBox";
            this.numberOfFramesTimeDomainComboBox.Size = new System.Drawing.Size(77, 26);
            this.numberOfFramesTimeDomainComboBox.TabIndex = 2;
            this.numberOfFramesTimeDomainComboBox.SelectedIndexChanged +=
                new EventHandler(this.numberOfFramesTimeDomainComboBox_SelectedIndexChanged);
            // numberOfFramesTimeDomainLabel
            this.numberOfFramesTimeDomainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfFramesTimeDomainLabel.Location = new System.Drawing.Point(2, 9);
            this.numberOfFramesTimeDomainLabel.Name = "numberOfFramesTimeDomainLabel";
            this.numberOfFramesTimeDomainLabel.Size = new System.Drawing.Size(152, 18);
            this.numberOfFramesTimeDomainLabel.TabIndex = 23;
            this.numberOfFramesTimeDomainLabel.Text = "No. of Convst Frames";
            this.numberOfFramesTimeDomainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // timeDomainTableLayoutPanel
            this.timeDomainTableLayoutPanel.CellBorderStyle =
                TableLayoutPanelCellBorderStyle.Single;
            this.timeDomainTableLayoutPanel.ColumnCount = 1;
            this.timeDomainTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.timeDomainTableLayoutPanel.Controls.Add(this.timeDomainChartB, 0, 1);
            this.timeDomainTableLayoutPanel.Controls.Add(this.timeDomainChartA, 0, 0);
            this.timeDomainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeDomainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.timeDomainTableLayoutPanel.Name = "timeDomainTableLayoutPanel";
            this.timeDomainTableLayoutPanel.RowCount = 2;
            this.timeDomainTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 45F));
            this.timeDomainTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 55F));
            this.timeDomainTableLayoutPanel.Size = new System.Drawing.Size(824, 376);
            this.timeDomainTableLayoutPanel.TabIndex = 24;
            // timeDomainChartB
            ChartArea chartArea2 = new ChartArea();
            chartArea2.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea2.AxisX.Title = "Time[us]";
            chartArea2.AxisX.TitleFont =
                new System.Drawing.Font(
                    "Microsoft Sans Serif", 10.2F, 
                        System.Drawing.FontStyle.Regular, 
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.Title = "Voltage [V]";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 10.2F, 
                    System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.Name = "ChartArea";
            this.timeDomainChartB.ChartAreas.Add(chartArea2);
            this.timeDomainChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.Docking =
                System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend2.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 9F, 
                    System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend2.IsTextAutoFit = false;
            legend2.LegendStyle =
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend2.MaximumAutoSize = 10F;
            legend2.Name = "Legend1";
            this.timeDomainChartB.Legends.Add(legend2);
            this.timeDomainChartB.Location = new System.Drawing.Point(4, 172);
            this.timeDomainChartB.Name = "timeDomainChartB";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea";
            series3.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Color = Color.Fuchsia;
            series3.Legend = "Legend1";
            series3.Name = "Input Signal";
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea";
            series4.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Color = Color.FromArgb(230, 110, 0);
            series4.Legend = "Legend1";
            series4.Name = "PGA Output";
            series5.ChartArea = "ChartArea";
            series5.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Legend = "Legend1";
            series5.MarkerColor = Color.Red;
            series5.MarkerSize = 6;
            series5.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series5.Name = "Sampled Points";
            series6.ChartArea = "ChartArea";
            series6.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series6.Legend = "Legend1";
            series6.MarkerColor = Color.FromArgb(0, 192, 0);
            series6.MarkerSize = 9;
            series6.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series6.Name = "Digital Output";
            this.timeDomainChartB.Series.Add(series3);
            this.timeDomainChartB.Series.Add(series4);
            this.timeDomainChartB.Series.Add(series5);
            this.timeDomainChartB.Series.Add(series6);
            this.timeDomainChartB.Size = new System.Drawing.Size(816, 200);
            this.timeDomainChartB.TabIndex = 1;
            this.timeDomainChartB.Text = "chart1";
            title2.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "configBTitle";
            title2.Text = "Config B";
            this.timeDomainChartB.Titles.Add(title2);
            this.timeDomainChartB.MouseMove += new
                MouseEventHandler(this.timeDomainChartB_MouseMove);
            // timeDomainChartA
            ChartArea chartArea1 = new ChartArea();
            chartArea1.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea1.AxisX.Title = "Time [us]";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.Title = "Voltage [V]";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.Name = "ChartArea";
            this.timeDomainChartA.ChartAreas.Add(chartArea1);
            this.timeDomainChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = 
                System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 9F,
                    System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.IsTextAutoFit = false;
            legend1.LegendStyle =
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.MaximumAutoSize = 10F;
            legend1.Name = "Legend1";
            this.timeDomainChartA.Legends.Add(legend1);
            this.timeDomainChartA.Location = new System.Drawing.Point(4, 4);
            this.timeDomainChartA.Name = "timeDomainChartA";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea";
            series1.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Color = Color.Fuchsia;
            series1.Legend = "Legend1";
            series1.Name = "Input Signal";
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea";
            series2.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Color = Color.FromArgb(230, 110, 0);
            series2.Legend = "Legend1";
            series2.Name = "PGA Output";
            series29.ChartArea = "ChartArea";
            series29.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series29.Legend = "Legend1";
            series29.MarkerColor = Color.Red;
            series29.MarkerSize = 6;
            series29.MarkerStyle =
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series29.Name = "Sampled Points";
            series30.ChartArea = "ChartArea";
            series30.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series30.Legend = "Legend1";
            series30.MarkerColor = Color.FromArgb(0, 192, 0);
            series30.MarkerSize = 9;
            series30.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series30.Name = "Digital Output";
            this.timeDomainChartA.Series.Add(series1);
            this.timeDomainChartA.Series.Add(series2);
            this.timeDomainChartA.Series.Add(series29);
            this.timeDomainChartA.Series.Add(series30);
            this.timeDomainChartA.Size = new System.Drawing.Size(816, 161);
            this.timeDomainChartA.TabIndex = 0;
            this.timeDomainChartA.Text = "chart1";
            title1.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "configATitle";
            title1.Text = "Config A";
            this.timeDomainChartA.Titles.Add(title1);
            this.timeDomainChartA.MouseMove += 
                new MouseEventHandler(this.timeDomainChartA_MouseMove);
            // stepResponseTabPage
            this.stepResponseTabPage.Controls.Add(numberOfFramesStepResponseComboBox);
            this.stepResponseTabPage.Controls.Add(numberOfFramesStepResponseLabel);
            this.stepResponseTabPage.Controls.Add(this.stepResponseTableLayoutPanel);
            this.stepResponseTabPage.Location = new System.Drawing.Point(4, 27);
            this.stepResponseTabPage.Name = "stepResponseTabPage";
            this.stepResponseTabPage.Size = new System.Drawing.Size(824, 376);
            this.stepResponseTabPage.TabIndex = 7;
            this.stepResponseTabPage.Text = "Step Response";
            this.stepResponseTabPage.UseVisualStyleBackColor = true;
            // numberOfFramesStepResponseComboBox
            this.numberOfFramesStepResponseComboBox.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesStepResponseComboBox.FormattingEnabled = true;
            this.numberOfFramesStepResponseComboBox.Location =
                new System.Drawing.Point(160, 6);
            this.numberOfFramesStepResponseComboBox.Name =
                "numberOfFramesStepResponseComboBox";
            this.numberOfFramesStepResponseComboBox.Size = new System.Drawing.Size(77, 26);
            this.numberOfFramesStepResponseComboBox.TabIndex = 26;
            this.numberOfFramesStepResponseComboBox.SelectedIndexChanged += new
                EventHandler(this.numberOfFramesStepResponseComboBox_SelectedIndexChanged);
            // numberOfFramesStepResponseLabel
            this.numberOfFramesStepResponseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfFramesStepResponseLabel.Location =
                new System.Drawing.Point(2, 9);
            this.numberOfFramesStepResponseLabel.Name = 
                "numberOfFramesStepResponseLabel";
            this.numberOfFramesStepResponseLabel.Size = new System.Drawing.Size(152, 18);
            this.numberOfFramesStepResponseLabel.TabIndex = 27;
            this.numberOfFramesStepResponseLabel.Text = "No. of Convst Frames";
            this.numberOfFramesStepResponseLabel.TextAlign = 
                System.Drawing.ContentAlignment.MiddleRight;
            // stepResponseTableLayoutPanel
            this.stepResponseTableLayoutPanel.CellBorderStyle = 
                System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.stepResponseTableLayoutPanel.ColumnCount = 1;
            this.stepResponseTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.stepResponseTableLayoutPanel.Controls.Add(this.stepResponseChartB, 0, 1);
            this.stepResponseTableLayoutPanel.Controls.Add(this.stepResponseChartA, 0, 0);
            this.stepResponseTableLayoutPanel.Dock =
                System.Windows.Forms.DockStyle.Fill;
            this.stepResponseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.stepResponseTableLayoutPanel.Name = "stepResponseTableLayoutPanel";
            this.stepResponseTableLayoutPanel.RowCount = 2;
            this.stepResponseTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 45F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 55F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Absolute, 20F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Absolute, 20F));
            this.stepResponseTableLayoutPanel.Size = new System.Drawing.Size(824, 376);
            this.stepResponseTableLayoutPanel.TabIndex = 25;
            // stepResponseChartB
            ChartArea chartArea3 = new ChartArea();
            chartArea3.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea3.AxisX.Title = "Time[us]";
            chartArea3.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.Title = "Voltage [V]";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.Name = "ChartArea";
            this.stepResponseChartB.ChartAreas.Add(chartArea3);
            this.stepResponseChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Alignment = System.Drawing.StringAlignment.Center;
            legend3.Docking = 
                System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend3.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend3.IsTextAutoFit = false;
            legend3.LegendStyle = 
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend3.MaximumAutoSize = 10F;
            legend3.Name = "Legend1";
            this.stepResponseChartB.Legends.Add(legend3);
            this.stepResponseChartB.Location = new System.Drawing.Point(4, 172);
            this.stepResponseChartB.Name = "stepResponseChartB";
            series7.BorderWidth = 2;
            series7.ChartArea = "ChartArea";
            series7.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = Color.Fuchsia;
            series7.Legend = "Legend1";
            series7.Name = "Input Signal";
            series10.BorderWidth = 2;
            series10.ChartArea = "ChartArea";
            series10.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series10.Color = Color.FromArgb(230, 110, 0);
            series10.Legend = "Legend1";
            series10.Name = "PGA Output";
            series11.ChartArea = "ChartArea";
            series11.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series11.Legend = "Legend1";
            series11.MarkerColor = Color.Red;
            series11.MarkerSize = 6;
            series11.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series11.Name = "Sampled Points";
            series12.ChartArea = "ChartArea";
            series12.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series12.Legend = "Legend1";
            series12.MarkerColor = Color.FromArgb(0, 192, 0);
            series12.MarkerSize = 9;
            series12.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series12.Name = "Digital Output";
            this.stepResponseChartB.Series.Add(series7);
            this.stepResponseChartB.Series.Add(series10);
            this.stepResponseChartB.Series.Add(series11);
            this.stepResponseChartB.Series.Add(series12);
            this.stepResponseChartB.Size = new System.Drawing.Size(816, 200);
            this.stepResponseChartB.TabIndex = 1;
            this.stepResponseChartB.Text = "chart1";
            title4.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.Name = "configBTitle";
            title4.Text = "Config B";
            this.stepResponseChartB.Titles.Add(title4);
            this.stepResponseChartB.MouseMove += 
                new MouseEventHandler(this.stepResponseChartB_MouseMove);
            // stepResponseChartA
            ChartArea chartArea4 = new ChartArea();
            chartArea4.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea4.AxisX.Title = "Time [us]";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY.Title = "Voltage [V]";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.Name = "ChartArea";
            this.stepResponseChartA.ChartAreas.Add(chartArea4);
            this.stepResponseChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.Alignment = System.Drawing.StringAlignment.Center;
            legend5.Docking =
                System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend5.Enabled = false;
            legend5.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 9F, 
                    System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend5.IsTextAutoFit = false;
            legend5.LegendStyle = 
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend5.MaximumAutoSize = 10F;
            legend5.Name = "Legend1";
            this.stepResponseChartA.Legends.Add(legend5);
            this.stepResponseChartA.Location = new System.Drawing.Point(4, 4);
            this.stepResponseChartA.Name = "stepResponseChartA";
            series13.BorderWidth = 2;
            series13.ChartArea = "ChartArea";
            series13.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.Color = Color.Fuchsia;
            series13.Legend = "Legend1";
            series13.Name = "Input Signal";
            series14.BorderWidth = 2;
            series14.ChartArea = "ChartArea";
            series14.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series14.Color = Color.FromArgb(230, 110, 0);
            series14.Legend = "Legend1";
            series14.Name = "PGA Output";
            series15.ChartArea = "ChartArea";
            series15.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series15.Legend = "Legend1";
            series15.MarkerColor = Color.Red;
            series15.MarkerSize = 6;
            series15.MarkerStyle =
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series15.Name = "Sampled Points";
            series16.ChartArea = "ChartArea";
            series16.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series16.Legend = "Legend1";
            series16.MarkerColor = Color.FromArgb(0, 192, 0);
            series16.MarkerSize = 9;
            series16.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series16.Name = "Digital Output";
            this.stepResponseChartA.Series.Add(series13);
            this.stepResponseChartA.Series.Add(series14);
            this.stepResponseChartA.Series.Add(series15);
            this.stepResponseChartA.Series.Add(series16);
            this.stepResponseChartA.Size = new System.Drawing.Size(816, 161);
            this.stepResponseChartA.TabIndex = 0;
            this.stepResponseChartA.Text = "chart1";
            title5.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 9F, 
                    System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title5.Name = "configATitle";
            title5.Text = "Config A";
            this.stepResponseChartA.Titles.Add(title5);
            this.stepResponseChartA.MouseMove += 
                new MouseEventHandler(this.stepResponseChartA_MouseMove);
            // timingDiagramTabPage
            this.timingDiagramTabPage.Controls.Add(numberOfFramesTimingDiagramComboBox);
            this.timingDiagramTabPage.Controls.Add(timingDiagramNumberOfFramesLabel);
            this.timingDiagramTabPage.Controls.Add(this.timingDiagramTableLayoutPanel);
            this.timingDiagramTabPage.Location = new System.Drawing.Point(4, 27);
            this.timingDiagramTabPage.Name = "timingDiagramTabPage";
            this.timingDiagramTabPage.Size = new System.Drawing.Size(824, 376);
            this.timingDiagramTabPage.TabIndex = 3;
            this.timingDiagramTabPage.Text = "Timing Diagram";
            this.timingDiagramTabPage.UseVisualStyleBackColor = true;
            // numberOfFramesTimingDiagramComboBox
            this.numberOfFramesTimingDiagramComboBox.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesTimingDiagramComboBox.FormattingEnabled = true;
            this.numberOfFramesTimingDiagramComboBox.Location =
                new System.Drawing.Point(160, 6);
            this.numberOfFramesTimingDiagramComboBox.Name =
                "numberOfFramesTimingDiagramComboBox";
            this.numberOfFramesTimingDiagramComboBox.Size = new System.Drawing.Size(77, 26);
            this.numberOfFramesTimingDiagramComboBox.TabIndex = 27;
            this.numberOfFramesTimingDiagramComboBox.SelectedIndexChanged +=
                new System.EventHandler(
                    this.timingDiagramNumberOfFramesComboBox_SelectedIndexChanged);
            // timingDiagramNumberOfFramesLabel
            this.timingDiagramNumberOfFramesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timingDiagramNumberOfFramesLabel.Location = new System.Drawing.Point(2, 9);
            this.timingDiagramNumberOfFramesLabel.Name = "timingDiagramNumberOfFramesLabel";
            this.timingDiagramNumberOfFramesLabel.Size = new System.Drawing.Size(152, 18);
            this.timingDiagramNumberOfFramesLabel.TabIndex = 26;
            this.timingDiagramNumberOfFramesLabel.Text = "No. of Convst Frames";
            this.timingDiagramNumberOfFramesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // timingDiagramTableLayoutPanel
            this.timingDiagramTableLayoutPanel.CellBorderStyle = 
                System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.timingDiagramTableLayoutPanel.ColumnCount = 1;
            this.timingDiagramTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.timingDiagramTableLayoutPanel.Controls.Add(this.timingDiagramBChart, 0, 1);
            this.timingDiagramTableLayoutPanel.Controls.Add(this.timingDiagramAChart, 0, 0);
            this.timingDiagramTableLayoutPanel.Dock = 
                System.Windows.Forms.DockStyle.Fill;
            this.timingDiagramTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.timingDiagramTableLayoutPanel.Name = "timingDiagramTableLayoutPanel";
            this.timingDiagramTableLayoutPanel.RowCount = 2;
            this.timingDiagramTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 50F));
            this.timingDiagramTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 50F));
            this.timingDiagramTableLayoutPanel.Size = new System.Drawing.Size(824, 376);
            this.timingDiagramTableLayoutPanel.TabIndex = 25;
            // timingDiagramBChart
            ChartArea chartArea6 = new ChartArea();
            chartArea6.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea6.AxisX.MajorGrid.LineColor = Color.Gainsboro;
            chartArea6.AxisX.Title = "Time [us]";
            chartArea6.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisY.LabelStyle.Enabled = false;
            chartArea6.AxisY.LineDashStyle =
                System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea6.AxisY.MajorGrid.Enabled = false;
            chartArea6.AxisY.MajorTickMark.Enabled = false;
            chartArea6.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.Name = "ChartArea";
            this.timingDiagramBChart.ChartAreas.Add(chartArea6);
            this.timingDiagramBChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend7.Alignment = System.Drawing.StringAlignment.Center;
            legend7.Docking = 
                System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend7.Enabled = false;
            legend7.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                    9F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend7.IsTextAutoFit = false;
            legend7.LegendStyle = 
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend7.MaximumAutoSize = 10F;
            legend7.Name = "Legend1";
            this.timingDiagramBChart.Legends.Add(legend7);
            this.timingDiagramBChart.Location = new System.Drawing.Point(4, 191);
            this.timingDiagramBChart.Name = "timingDiagramBChart";
            series17.BorderWidth = 2;
            series17.ChartArea = "ChartArea";
            series17.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series17.Color = System.Drawing.Color.Black;
            series17.Legend = "Legend1";
            series17.Name = "Convst";
            series18.BorderWidth = 2;
            series18.ChartArea = "ChartArea";
            series18.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series18.Color = Color.Purple;
            series18.Legend = "Legend1";
            series18.Name = "IntConvst";
            series19.BorderWidth = 2;
            series19.ChartArea = "ChartArea";
            series19.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series19.Color = System.Drawing.Color.Green;
            series19.Legend = "Legend1";
            series19.MarkerColor = System.Drawing.Color.Transparent;
            series19.MarkerSize = 6;
            series19.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series19.Name = "Busy";
            series20.BorderWidth = 2;
            series20.ChartArea = "ChartArea";
            series20.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series20.Color = System.Drawing.Color.Blue;
            series20.Legend = "Legend1";
            series20.MarkerColor = System.Drawing.Color.Transparent;
            series20.MarkerSize = 9;
            series20.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series20.Name = "Data1";
            series21.BorderWidth = 2;
            series21.ChartArea = "ChartArea";
            series21.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series21.Color = System.Drawing.Color.Red;
            series21.Legend = "Legend1";
            series21.Name = "Data2";
            this.timingDiagramBChart.Series.Add(series17);
            this.timingDiagramBChart.Series.Add(series18);
            this.timingDiagramBChart.Series.Add(series19);
            this.timingDiagramBChart.Series.Add(series20);
            this.timingDiagramBChart.Series.Add(series21);
            this.timingDiagramBChart.Size = new System.Drawing.Size(816, 181);
            this.timingDiagramBChart.TabIndex = 1;
            this.timingDiagramBChart.Text = "chart1";
            title8.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title8.Name = "configBTitle";
            title8.Text = "Config B";
            this.timingDiagramBChart.Titles.Add(title8);
            // timingDiagramAChart
            ChartArea chartArea7 = new ChartArea();
            chartArea7.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea7.AxisX.MajorGrid.LineColor = Color.LightGray;
            chartArea7.AxisX.Title = "Time [us]";
            chartArea7.AxisX.TitleFont =
                new System.Drawing.Font(
                    "Microsoft Sans Serif", 
                        10.2F, System.Drawing.FontStyle.Regular, 
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.AxisY.LabelStyle.Enabled = false;
            chartArea7.AxisY.LineDashStyle =
                System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea7.AxisY.MajorGrid.Enabled = false;
            chartArea7.AxisY.MajorTickMark.Enabled = false;
            chartArea7.AxisY.TitleFont =
                new System.Drawing.Font(
                    "Microsoft Sans Serif", 
                        10.2F, System.Drawing.FontStyle.Regular, 
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.Name = "ChartArea";
            this.timingDiagramAChart.ChartAreas.Add(chartArea7);
            this.timingDiagramAChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend9.Alignment = System.Drawing.StringAlignment.Center;
            legend9.Docking =
                System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend9.Enabled = false;
            legend9.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend9.IsTextAutoFit = false;
            legend9.LegendStyle =
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend9.MaximumAutoSize = 10F;
            legend9.Name = "Legend1";
            this.timingDiagramAChart.Legends.Add(legend9);
            this.timingDiagramAChart.Location = new System.Drawing.Point(4, 4);
            this.timingDiagramAChart.Name = "timingDiagramAChart";
            series22.BorderWidth = 2;
            series22.ChartArea = "ChartArea";
            series22.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series22.Color = System.Drawing.Color.Black;
            series22.Legend = "Legend1";
            series22.Name = "Convst";
            series23.BorderWidth = 2;
            series23.ChartArea = "ChartArea";
            series23.ChartType =
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series23.Color = Color.Purple;
            series23.Legend = "Legend1";
            series23.Name = "IntConvst";
            series24.BorderWidth = 2;
            series24.ChartArea = "ChartArea";
            series24.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series24.Color = System.Drawing.Color.Green;
            series24.Legend = "Legend1";
            series24.MarkerColor = System.Drawing.Color.Transparent;
            series24.MarkerSize = 6;
            series24.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series24.Name = "Busy";
            series25.BorderWidth = 2;
            series25.ChartArea = "ChartArea";
            series25.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series25.Color = System.Drawing.Color.Blue;
            series25.Legend = "Legend1";
            series25.MarkerColor = System.Drawing.Color.Transparent;
            series25.MarkerSize = 9;
            series25.MarkerStyle = 
                System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series25.Name = "Data1";
            series26.BorderWidth = 2;
            series26.ChartArea = "ChartArea";
            series26.ChartType = 
                System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series26.Color = System.Drawing.Color.Red;
            series26.Legend = "Legend1";
            series26.Name = "Data2";
            this.timingDiagramAChart.Series.Add(series22);
            this.timingDiagramAChart.Series.Add(series23);
            this.timingDiagramAChart.Series.Add(series24);
            this.timingDiagramAChart.Series.Add(series25);
            this.timingDiagramAChart.Series.Add(series26);
            this.timingDiagramAChart.Size = new System.Drawing.Size(816, 180);
            this.timingDiagramAChart.TabIndex = 0;
            this.timingDiagramAChart.Text = "chart1";
            title9.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title9.Name = "configATitle";
            title9.Text = "Config A";
            this.timingDiagramAChart.Titles.Add(title9);
            // histogramTabPage
            this.histogramTabPage.Controls.Add(sameAxisHistogramCheckBox);
            this.histogramTabPage.Controls.Add(histogramChartsTableLayoutPanel);
            this.histogramTabPage.Location = new System.Drawing.Point(4, 27);
            this.histogramTabPage.Name = "histogramTabPage";
            this.histogramTabPage.Size = new System.Drawing.Size(824, 376);
            this.histogramTabPage.TabIndex = 4;
            this.histogramTabPage.Text = "DC Histogram";
            this.histogramTabPage.UseVisualStyleBackColor = true;
            // sameAxisHistogramCheckBox
            this.sameAxisHistogramCheckBox.AutoSize = true;
            this.sameAxisHistogramCheckBox.Location = new System.Drawing.Point(11, 7);
            this.sameAxisHistogramCheckBox.Name = "sameAxisHistogramCheckBox";
            this.sameAxisHistogramCheckBox.RightToLeft =
                System.Windows.Forms.RightToLeft.Yes;
            this.sameAxisHistogramCheckBox.Size = new System.Drawing.Size(115, 22);
            this.sameAxisHistogramCheckBox.TabIndex = 29;
            this.sameAxisHistogramCheckBox.Text = "Same X-Axis";
            this.sameAxisHistogramCheckBox.UseVisualStyleBackColor = true;
            this.sameAxisHistogramCheckBox.CheckedChanged += new 
                System.EventHandler(
                    this.sameAxisHistogramCheckBox_CheckedChanged);
            // histogramChartsTableLayoutPanel
            this.histogramChartsTableLayoutPanel.CellBorderStyle =
                System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.histogramChartsTableLayoutPanel.ColumnCount = 1;
            this.histogramChartsTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.histogramChartsTableLayoutPanel.Controls.Add(this.histogramATableLayoutPanel, 0, 0);
            this.histogramChartsTableLayoutPanel.Controls.Add(this.histogramBTableLayoutPanel, 0, 1);
            this.histogramChartsTableLayoutPanel.Dock =
                System.Windows.Forms.DockStyle.Fill;
            this.histogramChartsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.histogramChartsTableLayoutPanel.Name = "histogramChartsTableLayoutPanel";
            this.histogramChartsTableLayoutPanel.RowCount = 2;
            this.histogramChartsTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 50F));
            this.histogramChartsTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 50F));
            this.histogramChartsTableLayoutPanel.Size = new System.Drawing.Size(824, 376);
            this.histogramChartsTableLayoutPanel.TabIndex = 26;
            // histogramATableLayoutPanel
            this.histogramATableLayoutPanel.ColumnCount = 2;
            this.histogramATableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.histogramATableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 200F));
            this.histogramATableLayoutPanel.Controls.Add(this.histogramChartA, 0, 0);
            this.histogramATableLayoutPanel.Controls.Add(this.histogramSetupAGroupBox, 1, 0);
            this.histogramATableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramATableLayoutPanel.Location = new System.Drawing.Point(4, 4);
            this.histogramATableLayoutPanel.Name = "histogramATableLayoutPanel";
            this.histogramATableLayoutPanel.RowCount = 1;
            this.histogramATableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 100F));
            this.histogramATableLayoutPanel.Size = new System.Drawing.Size(816, 180);
            this.histogramATableLayoutPanel.TabIndex = 2;
            // histogramChartA
            ChartArea chartArea8 = new ChartArea();
            chartArea8.AxisX.LabelStyle.Format = "### ##0";
            chartArea8.AxisX.Title = "Output Code [LSB]";
            chartArea8.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.AxisY.Title = "No. of Occurrences [-]";
            chartArea8.AxisY.TitleFont =
                new System.Drawing.Font(
                    "Microsoft Sans Serif", 
                        10.2F, System.Drawing.FontStyle.Regular, 
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.Name = "ChartArea";
            this.histogramChartA.ChartAreas.Add(chartArea8);
            this.histogramChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend8.Alignment = System.Drawing.StringAlignment.Center;
            legend8.Docking =
                System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend8.Enabled = false;
            legend8.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend8.IsTextAutoFit = false;
            legend8.LegendStyle =
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend8.MaximumAutoSize = 10F;
            legend8.Name = "Legend1";
            this.histogramChartA.Legends.Add(legend8);
            this.histogramChartA.Location = new System.Drawing.Point(3, 3);
            this.histogramChartA.Name = "histogramChartA";
            series27.ChartArea = "ChartArea";
            series27.Legend = "Legend1";
            series27.Name = "Codes";
            this.histogramChartA.Series.Add(series27);
            this.histogramChartA.Size = new System.Drawing.Size(610, 174);
            this.histogramChartA.TabIndex = 1;
            this.histogramChartA.Text = "chart1";
            title10.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title10.Name = "configATitle";
            title10.Text = "Config A";
            this.histogramChartA.Titles.Add(title10);
            // histogramSetupAGroupBox
            this.histogramSetupAGroupBox.Controls.Add(histogramDcInputUnitALabel);
            this.histogramSetupAGroupBox.Controls.Add(histogramDcInputATextBox);
            this.histogramSetupAGroupBox.Controls.Add(histogramDcInputALabel);
            this.histogramSetupAGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramSetupAGroupBox.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 9F, 
                    System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramSetupAGroupBox.Location = new System.Drawing.Point(619, 3);
            this.histogramSetupAGroupBox.Name = "histogramSetupAGroupBox";
            this.histogramSetupAGroupBox.Size = new System.Drawing.Size(194, 174);
            this.histogramSetupAGroupBox.TabIndex = 2;
            this.histogramSetupAGroupBox.TabStop = false;
            this.histogramSetupAGroupBox.Text = "Config A Setup";
            // histogramDcInputUnitALabel
            this.histogramDcInputUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramDcInputUnitALabel.Location = new System.Drawing.Point(169, 25);
            this.histogramDcInputUnitALabel.Name = "histogramDcInputUnitALabel";
            this.histogramDcInputUnitALabel.Size = new System.Drawing.Size(27, 24);
            this.histogramDcInputUnitALabel.TabIndex = 27;
            this.histogramDcInputUnitALabel.Text = "V";
            this.histogramDcInputUnitALabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // histogramDcInputATextBox
            this.histogramDcInputATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramDcInputATextBox.Location = new System.Drawing.Point(114, 25);
            this.histogramDcInputATextBox.Name = "histogramDcInputATextBox";
            this.histogramDcInputATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramDcInputATextBox.Size = new System.Drawing.Size(49, 24);
            this.histogramDcInputATextBox.TabIndex = 1;
            this.histogramDcInputATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.histogramDcInputATextBox.TextChanged += new 
                System.EventHandler(
                    this.histogramDcInputATextBox_TextChanged);
            // histogramDcInputALabel
            this.histogramDcInputALabel.AutoSize = true;
            this.histogramDcInputALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramDcInputALabel.Location = new System.Drawing.Point(7, 28);
            this.histogramDcInputALabel.Name = "histogramDcInputALabel";
            this.histogramDcInputALabel.Size = new System.Drawing.Size(98, 18);
            this.histogramDcInputALabel.TabIndex = 0;
            this.histogramDcInputALabel.Text = "Diff. DC Level";
            // histogramBTableLayoutPanel
            this.histogramBTableLayoutPanel.ColumnCount = 2;
            this.histogramBTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.histogramBTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 200F));
            this.histogramBTableLayoutPanel.Controls.Add(this.histogramSetupBGroupBox, 0, 0);
            this.histogramBTableLayoutPanel.Controls.Add(this.histogramChartB, 0, 0);
            this.histogramBTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramBTableLayoutPanel.Location = new System.Drawing.Point(4, 191);
            this.histogramBTableLayoutPanel.Name = "histogramBTableLayoutPanel";
            this.histogramBTableLayoutPanel.RowCount = 1;
            this.histogramBTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 100F));
            this.histogramBTableLayoutPanel.Size = new System.Drawing.Size(816, 181);
            this.histogramBTableLayoutPanel.TabIndex = 3;
            // histogramSetupBGroupBox
            this.histogramSetupBGroupBox.Controls.Add(histogramDcInputUnitBLabel);
            this.histogramSetupBGroupBox.Controls.Add(histogramDcInputBTextBox);
            this.histogramSetupBGroupBox.Controls.Add(histogramDcInputBLabel);
            this.histogramSetupBGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramSetupBGroupBox.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 9F, 
                    System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramSetupBGroupBox.Location = new System.Drawing.Point(619, 3);
            this.histogramSetupBGroupBox.Name = "histogramSetupBGroupBox";
            this.histogramSetupBGroupBox.Size = new System.Drawing.Size(194, 175);
            this.histogramSetupBGroupBox.TabIndex = 3;
            this.histogramSetupBGroupBox.TabStop = false;
            this.histogramSetupBGroupBox.Text = "Config B Setup";
            // histogramDcInputUnitBLabel
            this.histogramDcInputUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramDcInputUnitBLabel.Location = new System.Drawing.Point(169, 25);
            this.histogramDcInputUnitBLabel.Name = "histogramDcInputUnitBLabel";
            this.histogramDcInputUnitBLabel.Size = new System.Drawing.Size(27, 24);
            this.histogramDcInputUnitBLabel.TabIndex = 27;
            this.histogramDcInputUnitBLabel.Text = "V";
            this.histogramDcInputUnitBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // histogramDcInputBTextBox
            this.histogramDcInputBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramDcInputBTextBox.Location = new System.Drawing.Point(114, 25);
            this.histogramDcInputBTextBox.Name = "histogramDcInputBTextBox";
            this.histogramDcInputBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramDcInputBTextBox.Size = new System.Drawing.Size(49, 24);
            this.histogramDcInputBTextBox.TabIndex = 1;
            this.histogramDcInputBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.histogramDcInputBTextBox.TextChanged += new 
                System.EventHandler(
                    this.histogramDcInputBTextBox_TextChanged);
            // histogramDcInputBLabel
            this.histogramDcInputBLabel.AutoSize = true;
            this.histogramDcInputBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramDcInputBLabel.Location = new System.Drawing.Point(7, 28);
            this.histogramDcInputBLabel.Name = "histogramDcInputBLabel";
            this.histogramDcInputBLabel.Size = new System.Drawing.Size(98, 18);
            this.histogramDcInputBLabel.TabIndex = 0;
            this.histogramDcInputBLabel.Text = "Diff. DC Level";
            // histogramChartB
            ChartArea chartArea9 = new ChartArea();
            chartArea9.AxisX.LabelStyle.Format = "### ##0";
            chartArea9.AxisX.Title = "Output Code [LSB]";
            chartArea9.AxisX.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea9.AxisY.Title = "No. of Occurrences [-]";
            chartArea9.AxisY.TitleFont = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    10.2F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea9.Name = "ChartArea";
            this.histogramChartB.ChartAreas.Add(chartArea9);
            this.histogramChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend10.Alignment = System.Drawing.StringAlignment.Center;
            legend10.Docking =
                System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend10.Enabled = false;
            legend10.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Regular, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend10.IsTextAutoFit = false;
            legend10.LegendStyle =
                System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend10.MaximumAutoSize = 10F;
            legend10.Name = "Legend1";
            this.histogramChartB.Legends.Add(legend10);
            this.histogramChartB.Location = new System.Drawing.Point(3, 3);
            this.histogramChartB.Name = "histogramChartB";
            series28.ChartArea = "ChartArea";
            series28.Legend = "Legend1";
            series28.Name = "Codes";
            this.histogramChartB.Series.Add(series28);
            this.histogramChartB.Size = new System.Drawing.Size(610, 175);
            this.histogramChartB.TabIndex = 2;
            this.histogramChartB.Text = "chart1";
            title12.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 
                    9F, System.Drawing.FontStyle.Bold, 
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title12.Name = "configBTitle";
            title12.Text = "Config B";
            this.histogramChartB.Titles.Add(title12);
            // openDetectTabPage
            this.openDetectTabPage.Controls.Add(openDetectZoomCheckBox);
            this.openDetectTabPage.Controls.Add(this.openDetectTableLayoutPanel);
            this.openDetectTabPage.Location = new System.Drawing.Point(4, 27);
            this.openDetectTabPage.Name = "openDetectTabPage";
            this.openDetectTabPage.Size = new System.Drawing.Size(824, 376);
            this.openDetectTabPage.TabIndex = 6;
            this.openDetectTabPage.Text = "Open Detect";
            this.openDetectTabPage.UseVisualStyleBackColor = true;
            // openDetectZoomCheckBox
            this.openDetectZoomCheckBox.AutoSize = true;
            this.openDetectZoomCheckBox.Location = new System.Drawing.Point(11, 7);
            this.openDetectZoomCheckBox.Name = "openDetectZoomCheckBox";
            this.openDetectZoomCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.openDetectZoomCheckBox.Size = new System.Drawing.Size(115, 22);
            this.openDetectZoomCheckBox.TabIndex = 30;
            this.openDetectZoomCheckBox.Text = "Zoom Y-Axis";
            this.openDetectZoomCheckBox.UseVisualStyleBackColor = true;
            this.openDetectZoomCheckBox.CheckedChanged += new
                System.EventHandler(
                    this.openDetectZoomCheckBox_CheckedChanged);
            // openDetectTableLayoutPanel
            this.openDetectTableLayoutPanel.CellBorderStyle = 
                System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.openDetectTableLayoutPanel.ColumnCount = 1;
            this.openDetectTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectTableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 20F));
            this.openDetectTableLayoutPanel.Controls.Add(this.openDetectATableLayoutPanel, 0, 0);
            this.openDetectTableLayoutPanel.Controls.Add(this.openDetectBTableLayoutPanel, 0, 1);
            this.openDetectTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.openDetectTableLayoutPanel.Name = "openDetectTableLayoutPanel";
            this.openDetectTableLayoutPanel.RowCount = 2;
            this.openDetectTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 50F));
            this.openDetectTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 50F));
            this.openDetectTableLayoutPanel.Size = new System.Drawing.Size(824, 376);
            this.openDetectTableLayoutPanel.TabIndex = 0;
            // openDetectATableLayoutPanel
            this.openDetectATableLayoutPanel.ColumnCount = 2;
            this.openDetectATableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.openDetectATableLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 235F));
            this.openDetectATableLayoutPanel.Controls.Add(this.openDetectAChart, 0, 0);
            this.openDetectATableLayoutPanel.Controls.Add(this.openDetectControlsATableLayoutPanel, 1, 0);
            this.openDetectATableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openDetectATableLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this.openDetectATableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.openDetectATableLayoutPanel.Name = "openDetectATableLayoutPanel";
            this.openDetectATableLayoutPanel.RowCount = 1;
            this.openDetectATableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Percent, 100F));
        }

    }

}
