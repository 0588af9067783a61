namespace GManager
{
    partial class GaugeProgress
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaugeProgress));
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbLight1 = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ProcessShow4 = new System.Windows.Forms.Label();
            this.ProcessShow2 = new System.Windows.Forms.Label();
            this.ProcessShow3 = new System.Windows.Forms.Label();
            this.ProcessShow1 = new System.Windows.Forms.Label();
            this.EGR_txt = new System.Windows.Forms.Label();
            this.EGR_CancelBTN = new System.Windows.Forms.Button();
            this.pbLight1_bk = new System.Windows.Forms.PictureBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.pbLight2 = new System.Windows.Forms.PictureBox();
            this.pbLight3 = new System.Windows.Forms.PictureBox();
            this.pbLight4 = new System.Windows.Forms.PictureBox();
            this.pbLight2_bk = new System.Windows.Forms.PictureBox();
            this.pbLight3_bk = new System.Windows.Forms.PictureBox();
            this.pbLight4_bk = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight1_bk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight2_bk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight3_bk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight4_bk)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(47, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(31, 32);
            this.pictureBox4.TabIndex = 152;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Enabled = false;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(322, 72);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 151;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Enabled = false;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(234, 72);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 150;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(143, 72);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 149;
            this.pictureBox1.TabStop = false;
            // 
            // pbLight1
            // 
            this.pbLight1.BackColor = System.Drawing.Color.Transparent;
            this.pbLight1.Image = ((System.Drawing.Image)(resources.GetObject("pbLight1.Image")));
            this.pbLight1.Location = new System.Drawing.Point(50, 72);
            this.pbLight1.Name = "pbLight1";
            this.pbLight1.Size = new System.Drawing.Size(20, 20);
            this.pbLight1.TabIndex = 148;
            this.pbLight1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(49, 142);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(291, 15);
            this.progressBar1.Step = 100;
            this.progressBar1.TabIndex = 147;
            // 
            // ProcessShow4
            // 
            this.ProcessShow4.BackColor = System.Drawing.Color.Transparent;
            this.ProcessShow4.ForeColor = System.Drawing.Color.White;
            this.ProcessShow4.Location = new System.Drawing.Point(300, 91);
            this.ProcessShow4.Name = "ProcessShow4";
            this.ProcessShow4.Size = new System.Drawing.Size(66, 36);
            this.ProcessShow4.TabIndex = 146;
            this.ProcessShow4.Text = "Finish (0%)";
            this.ProcessShow4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessShow2
            // 
            this.ProcessShow2.BackColor = System.Drawing.Color.Transparent;
            this.ProcessShow2.ForeColor = System.Drawing.Color.White;
            this.ProcessShow2.Location = new System.Drawing.Point(113, 91);
            this.ProcessShow2.Name = "ProcessShow2";
            this.ProcessShow2.Size = new System.Drawing.Size(81, 36);
            this.ProcessShow2.TabIndex = 145;
            this.ProcessShow2.Text = "Charging (0%)";
            this.ProcessShow2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessShow3
            // 
            this.ProcessShow3.BackColor = System.Drawing.Color.Transparent;
            this.ProcessShow3.ForeColor = System.Drawing.Color.White;
            this.ProcessShow3.Location = new System.Drawing.Point(205, 91);
            this.ProcessShow3.Name = "ProcessShow3";
            this.ProcessShow3.Size = new System.Drawing.Size(81, 36);
            this.ProcessShow3.TabIndex = 144;
            this.ProcessShow3.Text = "Discharging (0%)";
            this.ProcessShow3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessShow1
            // 
            this.ProcessShow1.BackColor = System.Drawing.Color.Transparent;
            this.ProcessShow1.ForeColor = System.Drawing.Color.Black;
            this.ProcessShow1.Location = new System.Drawing.Point(21, 91);
            this.ProcessShow1.Name = "ProcessShow1";
            this.ProcessShow1.Size = new System.Drawing.Size(81, 36);
            this.ProcessShow1.TabIndex = 143;
            this.ProcessShow1.Text = "Discharging (0%)";
            this.ProcessShow1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EGR_txt
            // 
            this.EGR_txt.BackColor = System.Drawing.Color.Transparent;
            this.EGR_txt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EGR_txt.Location = new System.Drawing.Point(79, 21);
            this.EGR_txt.Name = "EGR_txt";
            this.EGR_txt.Size = new System.Drawing.Size(280, 32);
            this.EGR_txt.TabIndex = 141;
            this.EGR_txt.Text = "Do NOT unplug AC power line while executing!";
            this.EGR_txt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EGR_CancelBTN
            // 
            this.EGR_CancelBTN.Location = new System.Drawing.Point(158, 168);
            this.EGR_CancelBTN.Name = "EGR_CancelBTN";
            this.EGR_CancelBTN.Size = new System.Drawing.Size(75, 23);
            this.EGR_CancelBTN.TabIndex = 140;
            this.EGR_CancelBTN.Text = "Cancel";
            this.EGR_CancelBTN.UseVisualStyleBackColor = true;
            this.EGR_CancelBTN.Click += new System.EventHandler(this.button2_Click);
            // 
            // pbLight1_bk
            // 
            this.pbLight1_bk.BackColor = System.Drawing.Color.Transparent;
            this.pbLight1_bk.Image = ((System.Drawing.Image)(resources.GetObject("pbLight1_bk.Image")));
            this.pbLight1_bk.Location = new System.Drawing.Point(50, 72);
            this.pbLight1_bk.Name = "pbLight1_bk";
            this.pbLight1_bk.Size = new System.Drawing.Size(20, 20);
            this.pbLight1_bk.TabIndex = 153;
            this.pbLight1_bk.TabStop = false;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.Silver;
            this.panel18.Location = new System.Drawing.Point(54, 81);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(280, 3);
            this.panel18.TabIndex = 142;
            // 
            // pbLight2
            // 
            this.pbLight2.BackColor = System.Drawing.Color.Transparent;
            this.pbLight2.Image = ((System.Drawing.Image)(resources.GetObject("pbLight2.Image")));
            this.pbLight2.Location = new System.Drawing.Point(143, 72);
            this.pbLight2.Name = "pbLight2";
            this.pbLight2.Size = new System.Drawing.Size(20, 20);
            this.pbLight2.TabIndex = 148;
            this.pbLight2.TabStop = false;
            this.pbLight2.Visible = false;
            // 
            // pbLight3
            // 
            this.pbLight3.BackColor = System.Drawing.Color.Transparent;
            this.pbLight3.Image = ((System.Drawing.Image)(resources.GetObject("pbLight3.Image")));
            this.pbLight3.Location = new System.Drawing.Point(234, 72);
            this.pbLight3.Name = "pbLight3";
            this.pbLight3.Size = new System.Drawing.Size(20, 20);
            this.pbLight3.TabIndex = 148;
            this.pbLight3.TabStop = false;
            this.pbLight3.Visible = false;
            // 
            // pbLight4
            // 
            this.pbLight4.BackColor = System.Drawing.Color.Transparent;
            this.pbLight4.Image = ((System.Drawing.Image)(resources.GetObject("pbLight4.Image")));
            this.pbLight4.Location = new System.Drawing.Point(322, 72);
            this.pbLight4.Name = "pbLight4";
            this.pbLight4.Size = new System.Drawing.Size(20, 20);
            this.pbLight4.TabIndex = 148;
            this.pbLight4.TabStop = false;
            this.pbLight4.Visible = false;
            // 
            // pbLight2_bk
            // 
            this.pbLight2_bk.BackColor = System.Drawing.Color.Transparent;
            this.pbLight2_bk.Image = ((System.Drawing.Image)(resources.GetObject("pbLight2_bk.Image")));
            this.pbLight2_bk.Location = new System.Drawing.Point(143, 72);
            this.pbLight2_bk.Name = "pbLight2_bk";
            this.pbLight2_bk.Size = new System.Drawing.Size(20, 20);
            this.pbLight2_bk.TabIndex = 153;
            this.pbLight2_bk.TabStop = false;
            this.pbLight2_bk.Visible = false;
            // 
            // pbLight3_bk
            // 
            this.pbLight3_bk.BackColor = System.Drawing.Color.Transparent;
            this.pbLight3_bk.Image = ((System.Drawing.Image)(resources.GetObject("pbLight3_bk.Image")));
            this.pbLight3_bk.Location = new System.Drawing.Point(234, 72);
            this.pbLight3_bk.Name = "pbLight3_bk";
            this.pbLight3_bk.Size = new System.Drawing.Size(20, 20);
            this.pbLight3_bk.TabIndex = 153;
            this.pbLight3_bk.TabStop = false;
            this.pbLight3_bk.Visible = false;
            // 
            // pbLight4_bk
            // 
            this.pbLight4_bk.BackColor = System.Drawing.Color.Transparent;
            this.pbLight4_bk.Image = ((System.Drawing.Image)(resources.GetObject("pbLight4_bk.Image")));
            this.pbLight4_bk.Location = new System.Drawing.Point(322, 72);
            this.pbLight4_bk.Name = "pbLight4_bk";
            this.pbLight4_bk.Size = new System.Drawing.Size(20, 20);
            this.pbLight4_bk.TabIndex = 153;
            this.pbLight4_bk.TabStop = false;
            this.pbLight4_bk.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GaugeProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(394, 216);
            this.Controls.Add(this.pbLight4_bk);
            this.Controls.Add(this.pbLight4);
            this.Controls.Add(this.pbLight3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pbLight2);
            this.Controls.Add(this.pbLight1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.ProcessShow4);
            this.Controls.Add(this.ProcessShow2);
            this.Controls.Add(this.ProcessShow3);
            this.Controls.Add(this.ProcessShow1);
            this.Controls.Add(this.EGR_txt);
            this.Controls.Add(this.EGR_CancelBTN);
            this.Controls.Add(this.pbLight2_bk);
            this.Controls.Add(this.pbLight1_bk);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pbLight3_bk);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panel18);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "GaugeProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Executing Gauge Reset ...";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GaugeProgress_FormClosing);
            this.Load += new System.EventHandler(this.GaugeProgress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight1_bk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight2_bk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight3_bk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLight4_bk)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbLight1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label ProcessShow4;
        private System.Windows.Forms.Label ProcessShow2;
        private System.Windows.Forms.Label ProcessShow3;
        private System.Windows.Forms.Label ProcessShow1;
        private System.Windows.Forms.Label EGR_txt;
        private System.Windows.Forms.Button EGR_CancelBTN;
        private System.Windows.Forms.PictureBox pbLight1_bk;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.PictureBox pbLight2;
        private System.Windows.Forms.PictureBox pbLight3;
        private System.Windows.Forms.PictureBox pbLight4;
        private System.Windows.Forms.PictureBox pbLight2_bk;
        private System.Windows.Forms.PictureBox pbLight3_bk;
        private System.Windows.Forms.PictureBox pbLight4_bk;
        private System.Windows.Forms.Timer timer1;
    }
}
