namespace USB_Generic_HID_reference_application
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
        /// 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.usbToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.button7 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ohjeTeksti = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.paaOikea = new System.Windows.Forms.Button();
            this.kasiOikea = new System.Windows.Forms.Button();
            this.jalkaOikea = new System.Windows.Forms.Button();
            this.paaVasen = new System.Windows.Forms.Button();
            this.kasiVasen = new System.Windows.Forms.Button();
            this.jalkaVasen = new System.Windows.Forms.Button();
            this.ohjeTeksti1 = new System.Windows.Forms.TextBox();
            this.fenmetiaLandeza = new System.Windows.Forms.PictureBox();
            this.label_Oikea = new System.Windows.Forms.Label();
            this.label_Vasen = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fenmetiaLandeza)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usbToolStripStatusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // usbToolStripStatusLabel
            // 
            this.usbToolStripStatusLabel.Name = "usbToolStripStatusLabel";
            resources.ApplyResources(this.usbToolStripStatusLabel, "usbToolStripStatusLabel");
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Logo;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ohjeTeksti
            // 
            resources.ApplyResources(this.ohjeTeksti, "ohjeTeksti");
            this.ohjeTeksti.BackColor = System.Drawing.SystemColors.Control;
            this.ohjeTeksti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ohjeTeksti.Name = "ohjeTeksti";
            this.ohjeTeksti.ReadOnly = true;
            this.ohjeTeksti.TabStop = false;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::USB_Generic_HID_reference_application.Properties.Resources.nuoli_alas_oranssi;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // paaOikea
            // 
            resources.ApplyResources(this.paaOikea, "paaOikea");
            this.paaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.paaOikea.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_scaled_01;
            this.paaOikea.Name = "paaOikea";
            this.paaOikea.UseVisualStyleBackColor = false;
            this.paaOikea.Click += new System.EventHandler(this.paaOikea_Click);
            // 
            // kasiOikea
            // 
            resources.ApplyResources(this.kasiOikea, "kasiOikea");
            this.kasiOikea.BackColor = System.Drawing.SystemColors.Control;
            this.kasiOikea.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_kasi_oikea;
            this.kasiOikea.Name = "kasiOikea";
            this.kasiOikea.UseVisualStyleBackColor = false;
            this.kasiOikea.Click += new System.EventHandler(this.kasiOikea_Click);
            // 
            // jalkaOikea
            // 
            resources.ApplyResources(this.jalkaOikea, "jalkaOikea");
            this.jalkaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaOikea.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_scaled_05;
            this.jalkaOikea.Name = "jalkaOikea";
            this.jalkaOikea.UseVisualStyleBackColor = false;
            this.jalkaOikea.Click += new System.EventHandler(this.jalkaOikea_Click);
            // 
            // paaVasen
            // 
            resources.ApplyResources(this.paaVasen, "paaVasen");
            this.paaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.paaVasen.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_scaled_02;
            this.paaVasen.Name = "paaVasen";
            this.paaVasen.UseVisualStyleBackColor = false;
            this.paaVasen.Click += new System.EventHandler(this.paaVasen_Click);
            // 
            // kasiVasen
            // 
            resources.ApplyResources(this.kasiVasen, "kasiVasen");
            this.kasiVasen.BackColor = System.Drawing.SystemColors.Control;
            this.kasiVasen.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_vasen1;
            this.kasiVasen.Name = "kasiVasen";
            this.kasiVasen.UseVisualStyleBackColor = false;
            this.kasiVasen.Click += new System.EventHandler(this.kasiVasen_Click);
            // 
            // jalkaVasen
            // 
            resources.ApplyResources(this.jalkaVasen, "jalkaVasen");
            this.jalkaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaVasen.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_scaled_06;
            this.jalkaVasen.Name = "jalkaVasen";
            this.jalkaVasen.UseVisualStyleBackColor = false;
            this.jalkaVasen.Click += new System.EventHandler(this.jalkaVasen_Click);
            // 
            // ohjeTeksti1
            // 
            resources.ApplyResources(this.ohjeTeksti1, "ohjeTeksti1");
            this.ohjeTeksti1.BackColor = System.Drawing.SystemColors.Control;
            this.ohjeTeksti1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ohjeTeksti1.Name = "ohjeTeksti1";
            this.ohjeTeksti1.ReadOnly = true;
            this.ohjeTeksti1.ShortcutsEnabled = false;
            this.ohjeTeksti1.TabStop = false;
            // 
            // fenmetiaLandeza
            // 
            resources.ApplyResources(this.fenmetiaLandeza, "fenmetiaLandeza");
            this.fenmetiaLandeza.Image = global::USB_Generic_HID_reference_application.Properties.Resources.Landeza_osissa_scaled_07;
            this.fenmetiaLandeza.Name = "fenmetiaLandeza";
            this.fenmetiaLandeza.TabStop = false;
            // 
            // label_Oikea
            // 
            resources.ApplyResources(this.label_Oikea, "label_Oikea");
            this.label_Oikea.Name = "label_Oikea";
            // 
            // label_Vasen
            // 
            resources.ApplyResources(this.label_Vasen, "label_Vasen");
            this.label_Vasen.Name = "label_Vasen";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Vasen);
            this.Controls.Add(this.label_Oikea);
            this.Controls.Add(this.fenmetiaLandeza);
            this.Controls.Add(this.ohjeTeksti1);
            this.Controls.Add(this.jalkaVasen);
            this.Controls.Add(this.kasiVasen);
            this.Controls.Add(this.paaVasen);
            this.Controls.Add(this.jalkaOikea);
            this.Controls.Add(this.kasiOikea);
            this.Controls.Add(this.paaOikea);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ohjeTeksti);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Form1";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fenmetiaLandeza)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel usbToolStripStatusLabel;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox ohjeTeksti;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button paaOikea;
        private System.Windows.Forms.Button kasiOikea;
        private System.Windows.Forms.Button jalkaOikea;
        private System.Windows.Forms.Button paaVasen;
        private System.Windows.Forms.Button kasiVasen;
        private System.Windows.Forms.Button jalkaVasen;
        private System.Windows.Forms.TextBox ohjeTeksti1;
        private System.Windows.Forms.PictureBox fenmetiaLandeza;
        private System.Windows.Forms.Label label_Oikea;
        private System.Windows.Forms.Label label_Vasen;
    }
}
