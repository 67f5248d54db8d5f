/*
 * Lays out the CRC section of the form: hex data entry boxes for one, two or four DOUT lines,
 * read-only CRC result boxes, option radio buttons, and two schematic pictures.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.UI
{
    #region AfmView class

    public partial class AfmView : Form, IAfmView
    {

        #region InitializeComponentPart4 method

        /// <summary>
        /// Only sets properties on control fields it never creates, so those fields must already
        /// hold instances before this runs.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantAssignment")]
        [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
        [SuppressMessage("ReSharper", "UnusedMethodReturnValue.Local")]
        private void InitializeComponentPart4()
        {
            this.crc1DoutA4TextBox.Location = new System.Drawing.Point(283, 17);
            this.crc1DoutA4TextBox.Name = "crc1DoutA4TextBox";
            this.crc1DoutA4TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA4TextBox.TabIndex = 24;
            this.crc1DoutA4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA4TextBox.TextChanged += new System.EventHandler(this.crc1DoutA5TextBox_TextChanged);
            // 
            // crc1DoutA3TextBox
            // 
            this.crc1DoutA3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA3TextBox.Location = new System.Drawing.Point(229, 17);
            this.crc1DoutA3TextBox.Name = "crc1DoutA3TextBox";
            this.crc1DoutA3TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA3TextBox.TabIndex = 23;
            this.crc1DoutA3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA3TextBox.TextChanged += new System.EventHandler(this.crc1DoutA4TextBox_TextChanged);
            // 
            // crc1DoutA2TextBox
            // 
            this.crc1DoutA2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA2TextBox.Location = new System.Drawing.Point(176, 17);
            this.crc1DoutA2TextBox.Name = "crc1DoutA2TextBox";
            this.crc1DoutA2TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA2TextBox.TabIndex = 22;
            this.crc1DoutA2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA2TextBox.TextChanged += new System.EventHandler(this.crc1DoutA3TextBox_TextChanged);
            // 
            // crc1SdosDataUnitLabelA
            // 
            this.crc1SdosDataUnitLabelA.AutoSize = true;
            this.crc1SdosDataUnitLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdosDataUnitLabelA.Location = new System.Drawing.Point(494, 20);
            this.crc1SdosDataUnitLabelA.Name = "crc1SdosDataUnitLabelA";
            this.crc1SdosDataUnitLabelA.Size = new System.Drawing.Size(31, 18);
            this.crc1SdosDataUnitLabelA.TabIndex = 21;
            this.crc1SdosDataUnitLabelA.Text = "hex";
            // 
            // crc1DoutA1TextBox
            // 
            this.crc1DoutA1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA1TextBox.Location = new System.Drawing.Point(123, 17);
            this.crc1DoutA1TextBox.Name = "crc1DoutA1TextBox";
            this.crc1DoutA1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA1TextBox.TabIndex = 20;
            this.crc1DoutA1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA1TextBox.TextChanged += new System.EventHandler(this.crc1DoutA2TextBox_TextChanged);
            // 
            // crc1DoutA0TextBox
            // 
            this.crc1DoutA0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA0TextBox.Location = new System.Drawing.Point(70, 17);
            this.crc1DoutA0TextBox.Name = "crc1DoutA0TextBox";
            this.crc1DoutA0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc1DoutA0TextBox.TabIndex = 19;
            this.crc1DoutA0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA0TextBox.TextChanged += new System.EventHandler(this.crc1DoutA1TextBox_TextChanged);
            // 
            // crc1DoutALabel
            // 
            this.crc1DoutALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutALabel.Location = new System.Drawing.Point(18, 20);
            this.crc1DoutALabel.Name = "crc1DoutALabel";
            this.crc1DoutALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc1DoutALabel.Size = new System.Drawing.Size(50, 18);
            this.crc1DoutALabel.TabIndex = 18;
            this.crc1DoutALabel.Text = "DOUTA";
            this.crc1DoutALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc2SdosGroupBox
            // 
            this.crc2SdosGroupBox.Controls.Add(this.crc2SdosTableLayoutPanel);
            this.crc2SdosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosGroupBox.Location = new System.Drawing.Point(3, 313);
            this.crc2SdosGroupBox.Name = "crc2SdosGroupBox";
            this.crc2SdosGroupBox.Size = new System.Drawing.Size(806, 99);
            this.crc2SdosGroupBox.TabIndex = 6;
            this.crc2SdosGroupBox.TabStop = false;
            this.crc2SdosGroupBox.Text = "CRC for 2 SDOs";
            // 
            // crc2SdosTableLayoutPanel
            // 
            this.crc2SdosTableLayoutPanel.ColumnCount = 2;
            this.crc2SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc2SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crc2SdosTableLayoutPanel.Controls.Add(this.crc2SdosResultGroupBox, 0, 0);
            this.crc2SdosTableLayoutPanel.Controls.Add(this.crc2SdosDataGroupBox, 0, 0);
            this.crc2SdosTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.crc2SdosTableLayoutPanel.Name = "crc2SdosTableLayoutPanel";
            this.crc2SdosTableLayoutPanel.RowCount = 1;
            this.crc2SdosTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc2SdosTableLayoutPanel.Size = new System.Drawing.Size(800, 76);
            this.crc2SdosTableLayoutPanel.TabIndex = 1;
            // 
            // crc2SdosResultGroupBox
            // 
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultUnitBLabel);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultBTextBox);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultBLabel);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultUnitALabel);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultATextBox);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultALabel);
            this.crc2SdosResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosResultGroupBox.Location = new System.Drawing.Point(653, 3);
            this.crc2SdosResultGroupBox.Name = "crc2SdosResultGroupBox";
            this.crc2SdosResultGroupBox.Size = new System.Drawing.Size(144, 70);
            this.crc2SdosResultGroupBox.TabIndex = 2;
            this.crc2SdosResultGroupBox.TabStop = false;
            this.crc2SdosResultGroupBox.Text = "Result";
            // 
            // crc2SdoResultUnitBLabel
            // 
            this.crc2SdoResultUnitBLabel.AutoSize = true;
            this.crc2SdoResultUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultUnitBLabel.Location = new System.Drawing.Point(98, 45);
            this.crc2SdoResultUnitBLabel.Name = "crc2SdoResultUnitBLabel";
            this.crc2SdoResultUnitBLabel.Size = new System.Drawing.Size(31, 18);
            this.crc2SdoResultUnitBLabel.TabIndex = 27;
            this.crc2SdoResultUnitBLabel.Text = "hex";
            // 
            // crc2SdoResultBTextBox
            // 
            this.crc2SdoResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultBTextBox.Location = new System.Drawing.Point(46, 44);
            this.crc2SdoResultBTextBox.Name = "crc2SdoResultBTextBox";
            this.crc2SdoResultBTextBox.ReadOnly = true;
            this.crc2SdoResultBTextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2SdoResultBTextBox.TabIndex = 26;
            this.crc2SdoResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc2SdoResultBLabel
            // 
            this.crc2SdoResultBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultBLabel.Location = new System.Drawing.Point(-6, 47);
            this.crc2SdoResultBLabel.Name = "crc2SdoResultBLabel";
            this.crc2SdoResultBLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc2SdoResultBLabel.Size = new System.Drawing.Size(50, 18);
            this.crc2SdoResultBLabel.TabIndex = 25;
            this.crc2SdoResultBLabel.Text = "CRC";
            this.crc2SdoResultBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc2SdoResultUnitALabel
            // 
            this.crc2SdoResultUnitALabel.AutoSize = true;
            this.crc2SdoResultUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultUnitALabel.Location = new System.Drawing.Point(98, 18);
            this.crc2SdoResultUnitALabel.Name = "crc2SdoResultUnitALabel";
            this.crc2SdoResultUnitALabel.Size = new System.Drawing.Size(31, 18);
            this.crc2SdoResultUnitALabel.TabIndex = 24;
            this.crc2SdoResultUnitALabel.Text = "hex";
            // 
            // crc2SdoResultATextBox
            // 
            this.crc2SdoResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultATextBox.Location = new System.Drawing.Point(46, 17);
            this.crc2SdoResultATextBox.Name = "crc2SdoResultATextBox";
            this.crc2SdoResultATextBox.ReadOnly = true;
            this.crc2SdoResultATextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2SdoResultATextBox.TabIndex = 23;
            this.crc2SdoResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc2SdoResultALabel
            // 
            this.crc2SdoResultALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultALabel.Location = new System.Drawing.Point(-6, 20);
            this.crc2SdoResultALabel.Name = "crc2SdoResultALabel";
            this.crc2SdoResultALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc2SdoResultALabel.Size = new System.Drawing.Size(50, 18);
            this.crc2SdoResultALabel.TabIndex = 22;
            this.crc2SdoResultALabel.Text = "CRC";
            this.crc2SdoResultALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc2SdosDataGroupBox
            // 
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutB3TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutB2TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutA3TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutA2TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2SdosDataUnitLabelB);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutB1TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutB0TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutBLabel);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2SdosDataUnitLabelA);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutA1TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutA0TextBox);
            this.crc2SdosDataGroupBox.Controls.Add(this.crc2DoutALabel);
            this.crc2SdosDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crc2SdosDataGroupBox.Name = "crc2SdosDataGroupBox";
            this.crc2SdosDataGroupBox.Size = new System.Drawing.Size(644, 70);
            this.crc2SdosDataGroupBox.TabIndex = 1;
            this.crc2SdosDataGroupBox.TabStop = false;
            this.crc2SdosDataGroupBox.Text = "Data";
            // 
            // crc2DoutB3TextBox
            // 
            this.crc2DoutB3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutB3TextBox.Location = new System.Drawing.Point(231, 44);
            this.crc2DoutB3TextBox.Name = "crc2DoutB3TextBox";
            this.crc2DoutB3TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutB3TextBox.TabIndex = 19;
            this.crc2DoutB3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutB3TextBox.TextChanged += new System.EventHandler(this.crc2DoutB4TextBox_TextChanged);
            // 
            // crc2DoutB2TextBox
            // 
            this.crc2DoutB2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutB2TextBox.Location = new System.Drawing.Point(178, 44);
            this.crc2DoutB2TextBox.Name = "crc2DoutB2TextBox";
            this.crc2DoutB2TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutB2TextBox.TabIndex = 18;
            this.crc2DoutB2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutB2TextBox.TextChanged += new System.EventHandler(this.crc2DoutB3TextBox_TextChanged);
            // 
            // crc2DoutA3TextBox
            // 
            this.crc2DoutA3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutA3TextBox.Location = new System.Drawing.Point(231, 17);
            this.crc2DoutA3TextBox.Name = "crc2DoutA3TextBox";
            this.crc2DoutA3TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutA3TextBox.TabIndex = 17;
            this.crc2DoutA3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutA3TextBox.TextChanged += new System.EventHandler(this.crc2DoutA4TextBox_TextChanged);
            // 
            // crc2DoutA2TextBox
            // 
            this.crc2DoutA2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutA2TextBox.Location = new System.Drawing.Point(178, 17);
            this.crc2DoutA2TextBox.Name = "crc2DoutA2TextBox";
            this.crc2DoutA2TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutA2TextBox.TabIndex = 16;
            this.crc2DoutA2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutA2TextBox.TextChanged += new System.EventHandler(this.crc2DoutA3TextBox_TextChanged);
            // 
            // crc2SdosDataUnitLabelB
            // 
            this.crc2SdosDataUnitLabelB.AutoSize = true;
            this.crc2SdosDataUnitLabelB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdosDataUnitLabelB.Location = new System.Drawing.Point(283, 47);
            this.crc2SdosDataUnitLabelB.Name = "crc2SdosDataUnitLabelB";
            this.crc2SdosDataUnitLabelB.Size = new System.Drawing.Size(31, 18);
            this.crc2SdosDataUnitLabelB.TabIndex = 15;
            this.crc2SdosDataUnitLabelB.Text = "hex";
            // 
            // crc2DoutB1TextBox
            // 
            this.crc2DoutB1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutB1TextBox.Location = new System.Drawing.Point(125, 44);
            this.crc2DoutB1TextBox.Name = "crc2DoutB1TextBox";
            this.crc2DoutB1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutB1TextBox.TabIndex = 14;
            this.crc2DoutB1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutB1TextBox.TextChanged += new System.EventHandler(this.crc2DoutB2TextBox_TextChanged);
            // 
            // crc2DoutB0TextBox
            // 
            this.crc2DoutB0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutB0TextBox.Location = new System.Drawing.Point(72, 44);
            this.crc2DoutB0TextBox.Name = "crc2DoutB0TextBox";
            this.crc2DoutB0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutB0TextBox.TabIndex = 13;
            this.crc2DoutB0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutB0TextBox.TextChanged += new System.EventHandler(this.crc2DoutB1TextBox_TextChanged);
            // 
            // crc2DoutBLabel
            // 
            this.crc2DoutBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutBLabel.Location = new System.Drawing.Point(20, 47);
            this.crc2DoutBLabel.Name = "crc2DoutBLabel";
            this.crc2DoutBLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc2DoutBLabel.Size = new System.Drawing.Size(50, 18);
            this.crc2DoutBLabel.TabIndex = 12;
            this.crc2DoutBLabel.Text = "DOUTB";
            this.crc2DoutBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc2SdosDataUnitLabelA
            // 
            this.crc2SdosDataUnitLabelA.AutoSize = true;
            this.crc2SdosDataUnitLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdosDataUnitLabelA.Location = new System.Drawing.Point(283, 20);
            this.crc2SdosDataUnitLabelA.Name = "crc2SdosDataUnitLabelA";
            this.crc2SdosDataUnitLabelA.Size = new System.Drawing.Size(31, 18);
            this.crc2SdosDataUnitLabelA.TabIndex = 11;
            this.crc2SdosDataUnitLabelA.Text = "hex";
            // 
            // crc2DoutA1TextBox
            // 
            this.crc2DoutA1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutA1TextBox.Location = new System.Drawing.Point(125, 17);
            this.crc2DoutA1TextBox.Name = "crc2DoutA1TextBox";
            this.crc2DoutA1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutA1TextBox.TabIndex = 10;
            this.crc2DoutA1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutA1TextBox.TextChanged += new System.EventHandler(this.crc2DoutA2TextBox_TextChanged);
            // 
            // crc2DoutA0TextBox
            // 
            this.crc2DoutA0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutA0TextBox.Location = new System.Drawing.Point(72, 17);
            this.crc2DoutA0TextBox.Name = "crc2DoutA0TextBox";
            this.crc2DoutA0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc2DoutA0TextBox.TabIndex = 9;
            this.crc2DoutA0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc2DoutA0TextBox.TextChanged += new System.EventHandler(this.crc2DoutA1TextBox_TextChanged);
            // 
            // crc2DoutALabel
            // 
            this.crc2DoutALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutALabel.Location = new System.Drawing.Point(20, 20);
            this.crc2DoutALabel.Name = "crc2DoutALabel";
            this.crc2DoutALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc2DoutALabel.Size = new System.Drawing.Size(50, 18);
            this.crc2DoutALabel.TabIndex = 8;
            this.crc2DoutALabel.Text = "DOUTA";
            this.crc2DoutALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdosGroupBox
            // 
            this.crc4SdosGroupBox.Controls.Add(this.crc4SdosTableLayoutPanel);
            this.crc4SdosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc4SdosGroupBox.Location = new System.Drawing.Point(3, 153);
            this.crc4SdosGroupBox.Name = "crc4SdosGroupBox";
            this.crc4SdosGroupBox.Size = new System.Drawing.Size(806, 154);
            this.crc4SdosGroupBox.TabIndex = 5;
            this.crc4SdosGroupBox.TabStop = false;
            this.crc4SdosGroupBox.Text = "CRC for 4 SDOs";
            // 
            // crc4SdosTableLayoutPanel
            // 
            this.crc4SdosTableLayoutPanel.ColumnCount = 2;
            this.crc4SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc4SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crc4SdosTableLayoutPanel.Controls.Add(this.crc4SdosResultGroupBox, 1, 0);
            this.crc4SdosTableLayoutPanel.Controls.Add(this.crc4SdosDataGroupBox, 0, 0);
            this.crc4SdosTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc4SdosTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.crc4SdosTableLayoutPanel.Name = "crc4SdosTableLayoutPanel";
            this.crc4SdosTableLayoutPanel.RowCount = 1;
            this.crc4SdosTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc4SdosTableLayoutPanel.Size = new System.Drawing.Size(800, 131);
            this.crc4SdosTableLayoutPanel.TabIndex = 0;
            // 
            // crc4SdosResultGroupBox
            // 
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultUnitDLabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultDTextBox);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultDLabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultUnitCLabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultCTextBox);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultCLabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultUnitBLabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultBTextBox);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultBLabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultUnitALabel);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultATextBox);
            this.crc4SdosResultGroupBox.Controls.Add(this.crc4SdoResultALabel);
            this.crc4SdosResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc4SdosResultGroupBox.Location = new System.Drawing.Point(653, 3);
            this.crc4SdosResultGroupBox.Name = "crc4SdosResultGroupBox";
            this.crc4SdosResultGroupBox.Size = new System.Drawing.Size(144, 125);
            this.crc4SdosResultGroupBox.TabIndex = 1;
            this.crc4SdosResultGroupBox.TabStop = false;
            this.crc4SdosResultGroupBox.Text = "Result";
            // 
            // crc4SdoResultUnitDLabel
            // 
            this.crc4SdoResultUnitDLabel.AutoSize = true;
            this.crc4SdoResultUnitDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultUnitDLabel.Location = new System.Drawing.Point(98, 101);
            this.crc4SdoResultUnitDLabel.Name = "crc4SdoResultUnitDLabel";
            this.crc4SdoResultUnitDLabel.Size = new System.Drawing.Size(31, 18);
            this.crc4SdoResultUnitDLabel.TabIndex = 27;
            this.crc4SdoResultUnitDLabel.Text = "hex";
            // 
            // crc4SdoResultDTextBox
            // 
            this.crc4SdoResultDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultDTextBox.Location = new System.Drawing.Point(46, 98);
            this.crc4SdoResultDTextBox.Name = "crc4SdoResultDTextBox";
            this.crc4SdoResultDTextBox.ReadOnly = true;
            this.crc4SdoResultDTextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4SdoResultDTextBox.TabIndex = 26;
            this.crc4SdoResultDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc4SdoResultDLabel
            // 
            this.crc4SdoResultDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultDLabel.Location = new System.Drawing.Point(-6, 101);
            this.crc4SdoResultDLabel.Name = "crc4SdoResultDLabel";
            this.crc4SdoResultDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4SdoResultDLabel.Size = new System.Drawing.Size(50, 18);
            this.crc4SdoResultDLabel.TabIndex = 25;
            this.crc4SdoResultDLabel.Text = "CRC";
            this.crc4SdoResultDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdoResultUnitCLabel
            // 
            this.crc4SdoResultUnitCLabel.AutoSize = true;
            this.crc4SdoResultUnitCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultUnitCLabel.Location = new System.Drawing.Point(98, 72);
            this.crc4SdoResultUnitCLabel.Name = "crc4SdoResultUnitCLabel";
            this.crc4SdoResultUnitCLabel.Size = new System.Drawing.Size(31, 18);
            this.crc4SdoResultUnitCLabel.TabIndex = 24;
            this.crc4SdoResultUnitCLabel.Text = "hex";
            // 
            // crc4SdoResultCTextBox
            // 
            this.crc4SdoResultCTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultCTextBox.Location = new System.Drawing.Point(46, 71);
            this.crc4SdoResultCTextBox.Name = "crc4SdoResultCTextBox";
            this.crc4SdoResultCTextBox.ReadOnly = true;
            this.crc4SdoResultCTextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4SdoResultCTextBox.TabIndex = 23;
            this.crc4SdoResultCTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc4SdoResultCLabel
            // 
            this.crc4SdoResultCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultCLabel.Location = new System.Drawing.Point(-6, 73);
            this.crc4SdoResultCLabel.Name = "crc4SdoResultCLabel";
            this.crc4SdoResultCLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4SdoResultCLabel.Size = new System.Drawing.Size(50, 18);
            this.crc4SdoResultCLabel.TabIndex = 22;
            this.crc4SdoResultCLabel.Text = "CRC";
            this.crc4SdoResultCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdoResultUnitBLabel
            // 
            this.crc4SdoResultUnitBLabel.AutoSize = true;
            this.crc4SdoResultUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultUnitBLabel.Location = new System.Drawing.Point(98, 45);
            this.crc4SdoResultUnitBLabel.Name = "crc4SdoResultUnitBLabel";
            this.crc4SdoResultUnitBLabel.Size = new System.Drawing.Size(31, 18);
            this.crc4SdoResultUnitBLabel.TabIndex = 21;
            this.crc4SdoResultUnitBLabel.Text = "hex";
            // 
            // crc4SdoResultBTextBox
            // 
            this.crc4SdoResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultBTextBox.Location = new System.Drawing.Point(46, 44);
            this.crc4SdoResultBTextBox.Name = "crc4SdoResultBTextBox";
            this.crc4SdoResultBTextBox.ReadOnly = true;
            this.crc4SdoResultBTextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4SdoResultBTextBox.TabIndex = 20;
            this.crc4SdoResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc4SdoResultBLabel
            // 
            this.crc4SdoResultBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultBLabel.Location = new System.Drawing.Point(-6, 47);
            this.crc4SdoResultBLabel.Name = "crc4SdoResultBLabel";
            this.crc4SdoResultBLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4SdoResultBLabel.Size = new System.Drawing.Size(50, 18);
            this.crc4SdoResultBLabel.TabIndex = 19;
            this.crc4SdoResultBLabel.Text = "CRC";
            this.crc4SdoResultBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdoResultUnitALabel
            // 
            this.crc4SdoResultUnitALabel.AutoSize = true;
            this.crc4SdoResultUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultUnitALabel.Location = new System.Drawing.Point(98, 18);
            this.crc4SdoResultUnitALabel.Name = "crc4SdoResultUnitALabel";
            this.crc4SdoResultUnitALabel.Size = new System.Drawing.Size(31, 18);
            this.crc4SdoResultUnitALabel.TabIndex = 18;
            this.crc4SdoResultUnitALabel.Text = "hex";
            // 
            // crc4SdoResultATextBox
            // 
            this.crc4SdoResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultATextBox.Location = new System.Drawing.Point(46, 17);
            this.crc4SdoResultATextBox.Name = "crc4SdoResultATextBox";
            this.crc4SdoResultATextBox.ReadOnly = true;
            this.crc4SdoResultATextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4SdoResultATextBox.TabIndex = 17;
            this.crc4SdoResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc4SdoResultALabel
            // 
            this.crc4SdoResultALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdoResultALabel.Location = new System.Drawing.Point(-6, 20);
            this.crc4SdoResultALabel.Name = "crc4SdoResultALabel";
            this.crc4SdoResultALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4SdoResultALabel.Size = new System.Drawing.Size(50, 18);
            this.crc4SdoResultALabel.TabIndex = 16;
            this.crc4SdoResultALabel.Text = "CRC";
            this.crc4SdoResultALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdosDataGroupBox
            // 
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4SdosDataUnitLabelD);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutD1TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutD0TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutDLabel);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4SdosDataUnitLabelC);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutC1TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutC0TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutCLabel);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4SdosDataUnitLabelB);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutB1TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutB0TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutBLabel);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4SdosDataUnitLabelA);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutA1TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutA0TextBox);
            this.crc4SdosDataGroupBox.Controls.Add(this.crc4DoutALabel);
            this.crc4SdosDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc4SdosDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crc4SdosDataGroupBox.Name = "crc4SdosDataGroupBox";
            this.crc4SdosDataGroupBox.Size = new System.Drawing.Size(644, 125);
            this.crc4SdosDataGroupBox.TabIndex = 0;
            this.crc4SdosDataGroupBox.TabStop = false;
            this.crc4SdosDataGroupBox.Text = "Data";
            // 
            // crc4SdosDataUnitLabelD
            // 
            this.crc4SdosDataUnitLabelD.AutoSize = true;
            this.crc4SdosDataUnitLabelD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdosDataUnitLabelD.Location = new System.Drawing.Point(177, 103);
            this.crc4SdosDataUnitLabelD.Name = "crc4SdosDataUnitLabelD";
            this.crc4SdosDataUnitLabelD.Size = new System.Drawing.Size(31, 18);
            this.crc4SdosDataUnitLabelD.TabIndex = 15;
            this.crc4SdosDataUnitLabelD.Text = "hex";
            // 
            // crc4DoutD1TextBox
            // 
            this.crc4DoutD1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutD1TextBox.Location = new System.Drawing.Point(125, 98);
            this.crc4DoutD1TextBox.Name = "crc4DoutD1TextBox";
            this.crc4DoutD1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutD1TextBox.TabIndex = 14;
            this.crc4DoutD1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutD1TextBox.TextChanged += new System.EventHandler(this.crc4DoutD2TextBox_TextChanged);
            // 
            // crc4DoutD0TextBox
            // 
            this.crc4DoutD0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutD0TextBox.Location = new System.Drawing.Point(72, 98);
            this.crc4DoutD0TextBox.Name = "crc4DoutD0TextBox";
            this.crc4DoutD0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutD0TextBox.TabIndex = 13;
            this.crc4DoutD0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutD0TextBox.TextChanged += new System.EventHandler(this.crc4DoutD1TextBox_TextChanged);
            // 
            // crc4DoutDLabel
            // 
            this.crc4DoutDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutDLabel.Location = new System.Drawing.Point(20, 101);
            this.crc4DoutDLabel.Name = "crc4DoutDLabel";
            this.crc4DoutDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4DoutDLabel.Size = new System.Drawing.Size(50, 18);
            this.crc4DoutDLabel.TabIndex = 12;
            this.crc4DoutDLabel.Text = "DOUTD";
            this.crc4DoutDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdosDataUnitLabelC
            // 
            this.crc4SdosDataUnitLabelC.AutoSize = true;
            this.crc4SdosDataUnitLabelC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdosDataUnitLabelC.Location = new System.Drawing.Point(177, 74);
            this.crc4SdosDataUnitLabelC.Name = "crc4SdosDataUnitLabelC";
            this.crc4SdosDataUnitLabelC.Size = new System.Drawing.Size(31, 18);
            this.crc4SdosDataUnitLabelC.TabIndex = 11;
            this.crc4SdosDataUnitLabelC.Text = "hex";
            // 
            // crc4DoutC1TextBox
            // 
            this.crc4DoutC1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutC1TextBox.Location = new System.Drawing.Point(125, 71);
            this.crc4DoutC1TextBox.Name = "crc4DoutC1TextBox";
            this.crc4DoutC1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutC1TextBox.TabIndex = 10;
            this.crc4DoutC1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutC1TextBox.TextChanged += new System.EventHandler(this.crc4DoutC2TextBox_TextChanged);
            // 
            // crc4DoutC0TextBox
            // 
            this.crc4DoutC0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutC0TextBox.Location = new System.Drawing.Point(72, 71);
            this.crc4DoutC0TextBox.Name = "crc4DoutC0TextBox";
            this.crc4DoutC0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutC0TextBox.TabIndex = 9;
            this.crc4DoutC0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutC0TextBox.TextChanged += new System.EventHandler(this.crc4DoutC1TextBox_TextChanged);
            // 
            // crc4DoutCLabel
            // 
            this.crc4DoutCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutCLabel.Location = new System.Drawing.Point(20, 73);
            this.crc4DoutCLabel.Name = "crc4DoutCLabel";
            this.crc4DoutCLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4DoutCLabel.Size = new System.Drawing.Size(50, 18);
            this.crc4DoutCLabel.TabIndex = 8;
            this.crc4DoutCLabel.Text = "DOUTC";
            this.crc4DoutCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdosDataUnitLabelB
            // 
            this.crc4SdosDataUnitLabelB.AutoSize = true;
            this.crc4SdosDataUnitLabelB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdosDataUnitLabelB.Location = new System.Drawing.Point(177, 47);
            this.crc4SdosDataUnitLabelB.Name = "crc4SdosDataUnitLabelB";
            this.crc4SdosDataUnitLabelB.Size = new System.Drawing.Size(31, 18);
            this.crc4SdosDataUnitLabelB.TabIndex = 7;
            this.crc4SdosDataUnitLabelB.Text = "hex";
            // 
            // crc4DoutB1TextBox
            // 
            this.crc4DoutB1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutB1TextBox.Location = new System.Drawing.Point(125, 44);
            this.crc4DoutB1TextBox.Name = "crc4DoutB1TextBox";
            this.crc4DoutB1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutB1TextBox.TabIndex = 6;
            this.crc4DoutB1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutB1TextBox.TextChanged += new System.EventHandler(this.crc4DoutB2TextBox_TextChanged);
            // 
            // crc4DoutB0TextBox
            // 
            this.crc4DoutB0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutB0TextBox.Location = new System.Drawing.Point(72, 44);
            this.crc4DoutB0TextBox.Name = "crc4DoutB0TextBox";
            this.crc4DoutB0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutB0TextBox.TabIndex = 5;
            this.crc4DoutB0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutB0TextBox.TextChanged += new System.EventHandler(this.crc4DoutB1TextBox_TextChanged);
            // 
            // crc4DoutBLabel
            // 
            this.crc4DoutBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutBLabel.Location = new System.Drawing.Point(20, 47);
            this.crc4DoutBLabel.Name = "crc4DoutBLabel";
            this.crc4DoutBLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4DoutBLabel.Size = new System.Drawing.Size(50, 18);
            this.crc4DoutBLabel.TabIndex = 4;
            this.crc4DoutBLabel.Text = "DOUTB";
            this.crc4DoutBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc4SdosDataUnitLabelA
            // 
            this.crc4SdosDataUnitLabelA.AutoSize = true;
            this.crc4SdosDataUnitLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4SdosDataUnitLabelA.Location = new System.Drawing.Point(177, 20);
            this.crc4SdosDataUnitLabelA.Name = "crc4SdosDataUnitLabelA";
            this.crc4SdosDataUnitLabelA.Size = new System.Drawing.Size(31, 18);
            this.crc4SdosDataUnitLabelA.TabIndex = 3;
            this.crc4SdosDataUnitLabelA.Text = "hex";
            // 
            // crc4DoutA1TextBox
            // 
            this.crc4DoutA1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutA1TextBox.Location = new System.Drawing.Point(125, 17);
            this.crc4DoutA1TextBox.Name = "crc4DoutA1TextBox";
            this.crc4DoutA1TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutA1TextBox.TabIndex = 2;
            this.crc4DoutA1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutA1TextBox.TextChanged += new System.EventHandler(this.crc4DoutA2TextBox_TextChanged);
            // 
            // crc4DoutA0TextBox
            // 
            this.crc4DoutA0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutA0TextBox.Location = new System.Drawing.Point(72, 17);
            this.crc4DoutA0TextBox.Name = "crc4DoutA0TextBox";
            this.crc4DoutA0TextBox.Size = new System.Drawing.Size(50, 24);
            this.crc4DoutA0TextBox.TabIndex = 1;
            this.crc4DoutA0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc4DoutA0TextBox.TextChanged += new System.EventHandler(this.crc4DoutA1TextBox_TextChanged);
            // 
            // crc4DoutALabel
            // 
            this.crc4DoutALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutALabel.Location = new System.Drawing.Point(20, 20);
            this.crc4DoutALabel.Name = "crc4DoutALabel";
            this.crc4DoutALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc4DoutALabel.Size = new System.Drawing.Size(50, 18);
            this.crc4DoutALabel.TabIndex = 0;
            this.crc4DoutALabel.Text = "DOUTA";
            this.crc4DoutALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcNumberOfDoutLinesGroupBox
            // 
            this.crcNumberOfDoutLinesGroupBox.Controls.Add(this.crc4DoutRadioButton);
            this.crcNumberOfDoutLinesGroupBox.Controls.Add(this.crc2DoutRadioButton);
            this.crcNumberOfDoutLinesGroupBox.Controls.Add(this.crc1DoutRadioButton);
            this.crcNumberOfDoutLinesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcNumberOfDoutLinesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcNumberOfDoutLinesGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crcNumberOfDoutLinesGroupBox.Name = "crcNumberOfDoutLinesGroupBox";
            this.crcNumberOfDoutLinesGroupBox.Size = new System.Drawing.Size(806, 44);
            this.crcNumberOfDoutLinesGroupBox.TabIndex = 2;
            this.crcNumberOfDoutLinesGroupBox.TabStop = false;
            this.crcNumberOfDoutLinesGroupBox.Text = "Number of DOUT Lines";
            // 
            // crc4DoutRadioButton
            // 
            this.crc4DoutRadioButton.AutoSize = true;
            this.crc4DoutRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc4DoutRadioButton.Location = new System.Drawing.Point(130, 19);
            this.crc4DoutRadioButton.Name = "crc4DoutRadioButton";
            this.crc4DoutRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crc4DoutRadioButton.Size = new System.Drawing.Size(60, 22);
            this.crc4DoutRadioButton.TabIndex = 2;
            this.crc4DoutRadioButton.TabStop = true;
            this.crc4DoutRadioButton.Text = "Four";
            this.crc4DoutRadioButton.UseVisualStyleBackColor = true;
            this.crc4DoutRadioButton.CheckedChanged += new System.EventHandler(this.crcNumberOfDoutsRadioButtons_CheckedChanged);
            // 
            // crc2DoutRadioButton
            // 
            this.crc2DoutRadioButton.AutoSize = true;
            this.crc2DoutRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2DoutRadioButton.Location = new System.Drawing.Point(66, 19);
            this.crc2DoutRadioButton.Name = "crc2DoutRadioButton";
            this.crc2DoutRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crc2DoutRadioButton.Size = new System.Drawing.Size(58, 22);
            this.crc2DoutRadioButton.TabIndex = 1;
            this.crc2DoutRadioButton.TabStop = true;
            this.crc2DoutRadioButton.Text = "Two";
            this.crc2DoutRadioButton.UseVisualStyleBackColor = true;
            this.crc2DoutRadioButton.CheckedChanged += new System.EventHandler(this.crcNumberOfDoutsRadioButtons_CheckedChanged);
            // 
            // crc1DoutRadioButton
            // 
            this.crc1DoutRadioButton.AutoSize = true;
            this.crc1DoutRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutRadioButton.Location = new System.Drawing.Point(5, 19);
            this.crc1DoutRadioButton.Name = "crc1DoutRadioButton";
            this.crc1DoutRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crc1DoutRadioButton.Size = new System.Drawing.Size(57, 22);
            this.crc1DoutRadioButton.TabIndex = 0;
            this.crc1DoutRadioButton.TabStop = true;
            this.crc1DoutRadioButton.Text = "One";
            this.crc1DoutRadioButton.UseVisualStyleBackColor = true;
            this.crc1DoutRadioButton.CheckedChanged += new System.EventHandler(this.crcNumberOfDoutsRadioButtons_CheckedChanged);
            // 
            // crcStatusAppendGroupBox
            // 
            this.crcStatusAppendGroupBox.Controls.Add(this.crcStatusAppendOffRadioButton);
            this.crcStatusAppendGroupBox.Controls.Add(this.crcStatusAppendOnRadioButton);
            this.crcStatusAppendGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcStatusAppendGroupBox.Location = new System.Drawing.Point(3, 53);
            this.crcStatusAppendGroupBox.Name = "crcStatusAppendGroupBox";
            this.crcStatusAppendGroupBox.Size = new System.Drawing.Size(806, 44);
            this.crcStatusAppendGroupBox.TabIndex = 3;
            this.crcStatusAppendGroupBox.TabStop = false;
            this.crcStatusAppendGroupBox.Text = "Status Append";
            // 
            // crcStatusAppendOffRadioButton
            // 
            this.crcStatusAppendOffRadioButton.AutoSize = true;
            this.crcStatusAppendOffRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcStatusAppendOffRadioButton.Location = new System.Drawing.Point(59, 19);
            this.crcStatusAppendOffRadioButton.Name = "crcStatusAppendOffRadioButton";
            this.crcStatusAppendOffRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crcStatusAppendOffRadioButton.Size = new System.Drawing.Size(49, 22);
            this.crcStatusAppendOffRadioButton.TabIndex = 3;
            this.crcStatusAppendOffRadioButton.TabStop = true;
            this.crcStatusAppendOffRadioButton.Text = "Off";
            this.crcStatusAppendOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // crcStatusAppendOnRadioButton
            // 
            this.crcStatusAppendOnRadioButton.AutoSize = true;
            this.crcStatusAppendOnRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcStatusAppendOnRadioButton.Location = new System.Drawing.Point(6, 19);
            this.crcStatusAppendOnRadioButton.Name = "crcStatusAppendOnRadioButton";
            this.crcStatusAppendOnRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crcStatusAppendOnRadioButton.Size = new System.Drawing.Size(49, 22);
            this.crcStatusAppendOnRadioButton.TabIndex = 2;
            this.crcStatusAppendOnRadioButton.TabStop = true;
            this.crcStatusAppendOnRadioButton.Text = "On";
            this.crcStatusAppendOnRadioButton.UseVisualStyleBackColor = true;
            this.crcStatusAppendOnRadioButton.CheckedChanged += new System.EventHandler(this.crcStatusAppendRadioButtons_CheckedChanged);
            // 
            // crcInterfaceCheckGroupBox
            // 
            this.crcInterfaceCheckGroupBox.Controls.Add(this.crcInterfaceCheckOffRadioButton);
            this.crcInterfaceCheckGroupBox.Controls.Add(this.crcInterfaceCheckOnRadioButton);
            this.crcInterfaceCheckGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcInterfaceCheckGroupBox.Location = new System.Drawing.Point(3, 103);
            this.crcInterfaceCheckGroupBox.Name = "crcInterfaceCheckGroupBox";
            this.crcInterfaceCheckGroupBox.Size = new System.Drawing.Size(806, 44);
            this.crcInterfaceCheckGroupBox.TabIndex = 4;
            this.crcInterfaceCheckGroupBox.TabStop = false;
            this.crcInterfaceCheckGroupBox.Text = "Interface Check";
            // 
            // crcInterfaceCheckOffRadioButton
            // 
            this.crcInterfaceCheckOffRadioButton.AutoSize = true;
            this.crcInterfaceCheckOffRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcInterfaceCheckOffRadioButton.Location = new System.Drawing.Point(59, 18);
            this.crcInterfaceCheckOffRadioButton.Name = "crcInterfaceCheckOffRadioButton";
            this.crcInterfaceCheckOffRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crcInterfaceCheckOffRadioButton.Size = new System.Drawing.Size(49, 22);
            this.crcInterfaceCheckOffRadioButton.TabIndex = 5;
            this.crcInterfaceCheckOffRadioButton.TabStop = true;
            this.crcInterfaceCheckOffRadioButton.Text = "Off";
            this.crcInterfaceCheckOffRadioButton.UseVisualStyleBackColor = true;
            this.crcInterfaceCheckOffRadioButton.CheckedChanged += new System.EventHandler(this.crcInterfaceCheckRadioButtons_CheckedChanged);
            // 
            // crcInterfaceCheckOnRadioButton
            // 
            this.crcInterfaceCheckOnRadioButton.AutoSize = true;
            this.crcInterfaceCheckOnRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcInterfaceCheckOnRadioButton.Location = new System.Drawing.Point(6, 18);
            this.crcInterfaceCheckOnRadioButton.Name = "crcInterfaceCheckOnRadioButton";
            this.crcInterfaceCheckOnRadioButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.crcInterfaceCheckOnRadioButton.Size = new System.Drawing.Size(49, 22);
            this.crcInterfaceCheckOnRadioButton.TabIndex = 4;
            this.crcInterfaceCheckOnRadioButton.TabStop = true;
            this.crcInterfaceCheckOnRadioButton.Text = "On";
            this.crcInterfaceCheckOnRadioButton.UseVisualStyleBackColor = true;
            this.crcInterfaceCheckOnRadioButton.CheckedChanged += new System.EventHandler(this.crcInterfaceCheckRadioButtons_CheckedChanged);
            // 
            // crcRegisterDataGroupBox
            // 
            this.crcRegisterDataGroupBox.Controls.Add(this.crcRegisterDataTableLayoutPanel);
            this.crcRegisterDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcRegisterDataGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataGroupBox.Location = new System.Drawing.Point(3, 428);
            this.crcRegisterDataGroupBox.Name = "crcRegisterDataGroupBox";
            this.crcRegisterDataGroupBox.Size = new System.Drawing.Size(818, 74);
            this.crcRegisterDataGroupBox.TabIndex = 3;
            this.crcRegisterDataGroupBox.TabStop = false;
            this.crcRegisterDataGroupBox.Text = "Writing / Reading Register Data";
            // 
            // crcRegisterDataTableLayoutPanel
            // 
            this.crcRegisterDataTableLayoutPanel.ColumnCount = 2;
            this.crcRegisterDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcRegisterDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.crcRegisterDataTableLayoutPanel.Controls.Add(this.crcRegisterDataResultsGroupBox, 0, 0);
            this.crcRegisterDataTableLayoutPanel.Controls.Add(this.crcRegisterDataDataGroupBox, 0, 0);
            this.crcRegisterDataTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcRegisterDataTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.crcRegisterDataTableLayoutPanel.Name = "crcRegisterDataTableLayoutPanel";
            this.crcRegisterDataTableLayoutPanel.RowCount = 1;
            this.crcRegisterDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcRegisterDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.crcRegisterDataTableLayoutPanel.Size = new System.Drawing.Size(812, 51);
            this.crcRegisterDataTableLayoutPanel.TabIndex = 1;
            // 
            // crcRegisterDataResultsGroupBox
            // 
            this.crcRegisterDataResultsGroupBox.Controls.Add(this.crcRegisterDataResultUnitLabel);
            this.crcRegisterDataResultsGroupBox.Controls.Add(this.crcRegisterDataResultTextBox);
            this.crcRegisterDataResultsGroupBox.Controls.Add(this.crcRegisterDataCrcLabel);
            this.crcRegisterDataResultsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcRegisterDataResultsGroupBox.Location = new System.Drawing.Point(660, 3);
            this.crcRegisterDataResultsGroupBox.Name = "crcRegisterDataResultsGroupBox";
            this.crcRegisterDataResultsGroupBox.Size = new System.Drawing.Size(149, 45);
            this.crcRegisterDataResultsGroupBox.TabIndex = 4;
            this.crcRegisterDataResultsGroupBox.TabStop = false;
            this.crcRegisterDataResultsGroupBox.Text = "Result";
            // 
            // crcRegisterDataResultUnitLabel
            // 
            this.crcRegisterDataResultUnitLabel.AutoSize = true;
            this.crcRegisterDataResultUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataResultUnitLabel.Location = new System.Drawing.Point(98, 18);
            this.crcRegisterDataResultUnitLabel.Name = "crcRegisterDataResultUnitLabel";
            this.crcRegisterDataResultUnitLabel.Size = new System.Drawing.Size(31, 18);
            this.crcRegisterDataResultUnitLabel.TabIndex = 27;
            this.crcRegisterDataResultUnitLabel.Text = "hex";
            // 
            // crcRegisterDataResultTextBox
            // 
            this.crcRegisterDataResultTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataResultTextBox.Location = new System.Drawing.Point(46, 17);
            this.crcRegisterDataResultTextBox.Name = "crcRegisterDataResultTextBox";
            this.crcRegisterDataResultTextBox.ReadOnly = true;
            this.crcRegisterDataResultTextBox.Size = new System.Drawing.Size(50, 24);
            this.crcRegisterDataResultTextBox.TabIndex = 26;
            this.crcRegisterDataResultTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcRegisterDataCrcLabel
            // 
            this.crcRegisterDataCrcLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataCrcLabel.Location = new System.Drawing.Point(-6, 20);
            this.crcRegisterDataCrcLabel.Name = "crcRegisterDataCrcLabel";
            this.crcRegisterDataCrcLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcRegisterDataCrcLabel.Size = new System.Drawing.Size(50, 18);
            this.crcRegisterDataCrcLabel.TabIndex = 25;
            this.crcRegisterDataCrcLabel.Text = "CRC";
            this.crcRegisterDataCrcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcRegisterDataDataGroupBox
            // 
            this.crcRegisterDataDataGroupBox.Controls.Add(this.crcRegisterDataUnitLabel);
            this.crcRegisterDataDataGroupBox.Controls.Add(this.crcRegisterDataTextBox);
            this.crcRegisterDataDataGroupBox.Controls.Add(this.crcRegisterDataLabel);
            this.crcRegisterDataDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcRegisterDataDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crcRegisterDataDataGroupBox.Name = "crcRegisterDataDataGroupBox";
            this.crcRegisterDataDataGroupBox.Size = new System.Drawing.Size(651, 45);
            this.crcRegisterDataDataGroupBox.TabIndex = 3;
            this.crcRegisterDataDataGroupBox.TabStop = false;
            this.crcRegisterDataDataGroupBox.Text = "Data";
            // 
            // crcRegisterDataUnitLabel
            // 
            this.crcRegisterDataUnitLabel.AutoSize = true;
            this.crcRegisterDataUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataUnitLabel.Location = new System.Drawing.Point(160, 20);
            this.crcRegisterDataUnitLabel.Name = "crcRegisterDataUnitLabel";
            this.crcRegisterDataUnitLabel.Size = new System.Drawing.Size(31, 18);
            this.crcRegisterDataUnitLabel.TabIndex = 21;
            this.crcRegisterDataUnitLabel.Text = "hex";
            // 
            // crcRegisterDataTextBox
            // 
            this.crcRegisterDataTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataTextBox.Location = new System.Drawing.Point(108, 17);
            this.crcRegisterDataTextBox.Name = "crcRegisterDataTextBox";
            this.crcRegisterDataTextBox.Size = new System.Drawing.Size(50, 24);
            this.crcRegisterDataTextBox.TabIndex = 19;
            this.crcRegisterDataTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcRegisterDataTextBox.TextChanged += new System.EventHandler(this.crcRegisterDataTextBox_TextChanged);
            // 
            // crcRegisterDataLabel
            // 
            this.crcRegisterDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcRegisterDataLabel.Location = new System.Drawing.Point(18, 20);
            this.crcRegisterDataLabel.Name = "crcRegisterDataLabel";
            this.crcRegisterDataLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcRegisterDataLabel.Size = new System.Drawing.Size(88, 18);
            this.crcRegisterDataLabel.TabIndex = 18;
            this.crcRegisterDataLabel.Text = "Register Data";
            this.crcRegisterDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // schematicFlowLayoutPanel
            // 
            this.schematicFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.schematicFlowLayoutPanel.AutoSize = true;
            this.schematicFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.schematicFlowLayoutPanel.Controls.Add(this.schematicAPictureBox);
            this.schematicFlowLayoutPanel.Controls.Add(this.schematicBPictureBox);
            this.schematicFlowLayoutPanel.Location = new System.Drawing.Point(157, 415);
            this.schematicFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.schematicFlowLayoutPanel.Name = "schematicFlowLayoutPanel";
            this.schematicFlowLayoutPanel.Size = new System.Drawing.Size(526, 252);
            this.schematicFlowLayoutPanel.TabIndex = 1;
            // 
            // schematicAPictureBox
            // 
            this.schematicAPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.schematicAPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schematicAPictureBox.ImageLocation = "";
            this.schematicAPictureBox.Location = new System.Drawing.Point(3, 3);
            this.schematicAPictureBox.MinimumSize = new System.Drawing.Size(520, 132);
            this.schematicAPictureBox.Name = "schematicAPictureBox";
            this.schematicAPictureBox.Size = new System.Drawing.Size(520, 132);
            this.schematicAPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.schematicAPictureBox.TabIndex = 0;
            this.schematicAPictureBox.TabStop = false;
            // 
            // schematicBPictureBox
            // 
            this.schematicBPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.schematicBPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.schematicBPictureBox.ImageLocation = "";
            this.schematicBPictureBox.Location = new System.Drawing.Point(3, 141);
            this.schematicBPictureBox.MinimumSize = new System.Drawing.Size(520, 132);
            this.schematicBPictureBox.Name = "schematicBPictureBox";
            this.schematicBPictureBox.Size = new System.Drawing.Size(520, 132);
            this.schematicBPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.schematicBPictureBox.TabIndex = 1;
            this.schematicBPictureBox.TabStop = false;
            // 
            // evalModelLeftSidePanel
            // 
            this.evalModelLeftSidePanel.Controls.Add(this.evalModelLeftSideTLP);
            this.evalModelLeftSidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evalModelLeftSidePanel.Location = new System.Drawing.Point(1, 1);
            this.evalModelLeftSidePanel.Margin = new System.Windows.Forms.Padding(0);
            this.evalModelLeftSidePanel.Name = "evalModelLeftSidePanel";
            this.evalModelLeftSidePanel.Size = new System.Drawing.Size(425, 668);
            this.evalModelLeftSidePanel.TabIndex = 1;
            // 
            // evalModelLeftSideTLP
            // 
            this.evalModelLeftSideTLP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.evalModelLeftSideTLP.ColumnCount = 1;
            this.evalModelLeftSideTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelLeftSideTLP.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.evalModelLeftSideTLP.Controls.Add(this.configGroupBox, 0, 0);
            this.evalModelLeftSideTLP.Controls.Add(this.resultsGroupBox, 0, 1);
            this.evalModelLeftSideTLP.Controls.Add(this.adiLogoPictureBox, 0, 3);
        }

        #endregion

    }

    #endregion

}
