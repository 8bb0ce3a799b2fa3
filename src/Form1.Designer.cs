namespace TestingPosScale
{
    partial class Form1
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbo_Port = new System.Windows.Forms.ComboBox();
            this.cmbo_Baud = new System.Windows.Forms.ComboBox();
            this.cmbo_DataBits = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbo_StopBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtn_ParityEven = new System.Windows.Forms.RadioButton();
            this.rbtn_ParityOdd = new System.Windows.Forms.RadioButton();
            this.btn_Start = new System.Windows.Forms.Button();
            this.tb_Response = new System.Windows.Forms.TextBox();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.rbtn_ParityMark = new System.Windows.Forms.RadioButton();
            this.rbtn_ParitySpace = new System.Windows.Forms.RadioButton();
            this.rbtn_ParityNone = new System.Windows.Forms.RadioButton();
            this.tb_InitString = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_SendCRLF = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_EmulatePOS = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_SendLF = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_SendCR = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_ReadBytes = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "COM Port:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "Baud:";
            // 
            // cmbo_Port
            // 
            this.cmbo_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbo_Port.FormattingEnabled = true;
            this.cmbo_Port.Location = new System.Drawing.Point(170, 12);
            this.cmbo_Port.Name = "cmbo_Port";
            this.cmbo_Port.Size = new System.Drawing.Size(174, 33);
            this.cmbo_Port.TabIndex = 2;
            // 
            // cmbo_Baud
            // 
            this.cmbo_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbo_Baud.FormattingEnabled = true;
            this.cmbo_Baud.Location = new System.Drawing.Point(170, 51);
            this.cmbo_Baud.Name = "cmbo_Baud";
            this.cmbo_Baud.Size = new System.Drawing.Size(174, 33);
            this.cmbo_Baud.TabIndex = 3;
            // 
            // cmbo_DataBits
            // 
            this.cmbo_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbo_DataBits.FormattingEnabled = true;
            this.cmbo_DataBits.Location = new System.Drawing.Point(170, 90);
            this.cmbo_DataBits.Name = "cmbo_DataBits";
            this.cmbo_DataBits.Size = new System.Drawing.Size(174, 33);
            this.cmbo_DataBits.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "Data Bits:";
            // 
            // cmbo_StopBits
            // 
            this.cmbo_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbo_StopBits.FormattingEnabled = true;
            this.cmbo_StopBits.Location = new System.Drawing.Point(170, 129);
            this.cmbo_StopBits.Name = "cmbo_StopBits";
            this.cmbo_StopBits.Size = new System.Drawing.Size(174, 33);
            this.cmbo_StopBits.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "Stop Bits:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 25);
            this.label5.TabIndex = 8;
            this.label5.Text = "Pairity:";
            // 
            // rbtn_ParityEven
            // 
            this.rbtn_ParityEven.AutoSize = true;
            this.rbtn_ParityEven.Location = new System.Drawing.Point(170, 168);
            this.rbtn_ParityEven.Name = "rbtn_ParityEven";
            this.rbtn_ParityEven.Size = new System.Drawing.Size(70, 29);
            this.rbtn_ParityEven.TabIndex = 9;
            this.rbtn_ParityEven.Text = "Even";
            this.rbtn_ParityEven.UseVisualStyleBackColor = true;
            // 
            // rbtn_ParityOdd
            // 
            this.rbtn_ParityOdd.AutoSize = true;
            this.rbtn_ParityOdd.Location = new System.Drawing.Point(264, 168);
            this.rbtn_ParityOdd.Name = "rbtn_ParityOdd";
            this.rbtn_ParityOdd.Size = new System.Drawing.Size(66, 29);
            this.rbtn_ParityOdd.TabIndex = 10;
            this.rbtn_ParityOdd.Text = "Odd";
            this.rbtn_ParityOdd.UseVisualStyleBackColor = true;
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_Start.Location = new System.Drawing.Point(12, 498);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(108, 50);
            this.btn_Start.TabIndex = 11;
            this.btn_Start.Text = "&Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // tb_Response
            // 
            this.tb_Response.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tb_Response.Location = new System.Drawing.Point(350, 12);
            this.tb_Response.Multiline = true;
            this.tb_Response.Name = "tb_Response";
            this.tb_Response.Size = new System.Drawing.Size(541, 536);
            this.tb_Response.TabIndex = 12;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_Stop.Location = new System.Drawing.Point(192, 498);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(108, 50);
            this.btn_Stop.TabIndex = 13;
            this.btn_Stop.Text = "&Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // rbtn_ParityMark
            // 
            this.rbtn_ParityMark.AutoSize = true;
            this.rbtn_ParityMark.Location = new System.Drawing.Point(170, 203);
            this.rbtn_ParityMark.Name = "rbtn_ParityMark";
            this.rbtn_ParityMark.Size = new System.Drawing.Size(73, 29);
            this.rbtn_ParityMark.TabIndex = 14;
            this.rbtn_ParityMark.Text = "Mark";
            this.rbtn_ParityMark.UseVisualStyleBackColor = true;
            // 
            // rbtn_ParitySpace
            // 
            this.rbtn_ParitySpace.AutoSize = true;
            this.rbtn_ParitySpace.Location = new System.Drawing.Point(264, 203);
            this.rbtn_ParitySpace.Name = "rbtn_ParitySpace";
            this.rbtn_ParitySpace.Size = new System.Drawing.Size(80, 29);
            this.rbtn_ParitySpace.TabIndex = 15;
            this.rbtn_ParitySpace.Text = "Space";
            this.rbtn_ParitySpace.UseVisualStyleBackColor = true;
            // 
            // rbtn_ParityNone
            // 
            this.rbtn_ParityNone.AutoSize = true;
            this.rbtn_ParityNone.Location = new System.Drawing.Point(170, 238);
            this.rbtn_ParityNone.Name = "rbtn_ParityNone";
            this.rbtn_ParityNone.Size = new System.Drawing.Size(76, 29);
            this.rbtn_ParityNone.TabIndex = 16;
            this.rbtn_ParityNone.Text = "None";
            this.rbtn_ParityNone.UseVisualStyleBackColor = true;
            // 
            // tb_InitString
            // 
            this.tb_InitString.Location = new System.Drawing.Point(170, 273);
            this.tb_InitString.Name = "tb_InitString";
            this.tb_InitString.Size = new System.Drawing.Size(174, 33);
            this.tb_InitString.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 276);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 25);
            this.label6.TabIndex = 18;
            this.label6.Text = "Init String:";
            // 
            // cb_SendCRLF
            // 
            this.cb_SendCRLF.AutoSize = true;
            this.cb_SendCRLF.Location = new System.Drawing.Point(170, 382);
            this.cb_SendCRLF.Name = "cb_SendCRLF";
            this.cb_SendCRLF.Size = new System.Drawing.Size(36, 29);
            this.cb_SendCRLF.TabIndex = 19;
            this.cb_SendCRLF.Text = " ";
            this.cb_SendCRLF.UseVisualStyleBackColor = true;
            this.cb_SendCRLF.CheckedChanged += new System.EventHandler(this.Cb_Send_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 383);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 25);
            this.label7.TabIndex = 20;
            this.label7.Text = "Send CRLF:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 418);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 25);
            this.label8.TabIndex = 22;
            this.label8.Text = "Emulate POS:";
            // 
            // cb_EmulatePOS
            // 
            this.cb_EmulatePOS.AutoSize = true;
            this.cb_EmulatePOS.Location = new System.Drawing.Point(170, 417);
            this.cb_EmulatePOS.Name = "cb_EmulatePOS";
            this.cb_EmulatePOS.Size = new System.Drawing.Size(36, 29);
            this.cb_EmulatePOS.TabIndex = 21;
            this.cb_EmulatePOS.Text = " ";
            this.cb_EmulatePOS.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 348);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 25);
            this.label9.TabIndex = 24;
            this.label9.Text = "Send LF:";
            // 
            // cb_SendLF
            // 
            this.cb_SendLF.AutoSize = true;
            this.cb_SendLF.Location = new System.Drawing.Point(170, 347);
            this.cb_SendLF.Name = "cb_SendLF";
            this.cb_SendLF.Size = new System.Drawing.Size(36, 29);
            this.cb_SendLF.TabIndex = 23;
            this.cb_SendLF.Text = " ";
            this.cb_SendLF.UseVisualStyleBackColor = true;
            this.cb_SendLF.CheckedChanged += new System.EventHandler(this.Cb_Send_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 313);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 25);
            this.label10.TabIndex = 26;
            this.label10.Text = "Send CR:";
            // 
            // cb_SendCR
            // 
            this.cb_SendCR.AutoSize = true;
            this.cb_SendCR.Location = new System.Drawing.Point(170, 312);
            this.cb_SendCR.Name = "cb_SendCR";
            this.cb_SendCR.Size = new System.Drawing.Size(36, 29);
            this.cb_SendCR.TabIndex = 25;
            this.cb_SendCR.Text = " ";
            this.cb_SendCR.UseVisualStyleBackColor = true;
            this.cb_SendCR.CheckedChanged += new System.EventHandler(this.Cb_Send_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 453);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 25);
            this.label11.TabIndex = 28;
            this.label11.Text = "Read Bytes:";
            // 
            // cb_ReadBytes
            // 
            this.cb_ReadBytes.AutoSize = true;
            this.cb_ReadBytes.Location = new System.Drawing.Point(170, 452);
            this.cb_ReadBytes.Name = "cb_ReadBytes";
            this.cb_ReadBytes.Size = new System.Drawing.Size(36, 29);
            this.cb_ReadBytes.TabIndex = 27;
            this.cb_ReadBytes.Text = " ";
            this.cb_ReadBytes.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 560);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cb_ReadBytes);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cb_SendCR);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cb_SendLF);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cb_EmulatePOS);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cb_SendCRLF);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_InitString);
            this.Controls.Add(this.rbtn_ParityNone);
            this.Controls.Add(this.rbtn_ParitySpace);
            this.Controls.Add(this.rbtn_ParityMark);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.tb_Response);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.rbtn_ParityOdd);
            this.Controls.Add(this.rbtn_ParityEven);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbo_StopBits);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbo_DataBits);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbo_Baud);
            this.Controls.Add(this.cmbo_Port);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbo_Port;
        private System.Windows.Forms.ComboBox cmbo_Baud;
        private System.Windows.Forms.ComboBox cmbo_DataBits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbo_StopBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtn_ParityEven;
        private System.Windows.Forms.RadioButton rbtn_ParityOdd;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.TextBox tb_Response;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.RadioButton rbtn_ParityMark;
        private System.Windows.Forms.RadioButton rbtn_ParitySpace;
        private System.Windows.Forms.RadioButton rbtn_ParityNone;
        private System.Windows.Forms.TextBox tb_InitString;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cb_SendCRLF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cb_EmulatePOS;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cb_SendLF;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cb_SendCR;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox cb_ReadBytes;
    }
}
