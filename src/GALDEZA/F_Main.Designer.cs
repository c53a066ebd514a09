namespace GALDEZA
{
    partial class F_Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Main));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLicencja = new System.Windows.Forms.ToolStripStatusLabel();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUstawienia = new System.Windows.Forms.Button();
            this.btnKonwertujSprzedaz = new System.Windows.Forms.Button();
            this.btnKonwertujZakup = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Tahoma", 10F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSpace,
            this.lblLicencja});
            this.statusStrip.Location = new System.Drawing.Point(0, 281);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 47, 0);
            this.statusStrip.Size = new System.Drawing.Size(570, 22);
            this.statusStrip.TabIndex = 12;
            this.statusStrip.Text = "stsStrip";
            // 
            // lblSpace
            // 
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(445, 17);
            this.lblSpace.Spring = true;
            // 
            // lblLicencja
            // 
            this.lblLicencja.Name = "lblLicencja";
            this.lblLicencja.Size = new System.Drawing.Size(77, 17);
            this.lblLicencja.Text = "Licencja - ?";
            // 
            // dlgOpen
            // 
            this.dlgOpen.FileName = "JPK_VAT";
            // 
            // btnAbout
            // 
            this.btnAbout.Image = global::GALDEZA.Properties.Resources.help;
            this.btnAbout.Location = new System.Drawing.Point(315, 32);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(225, 77);
            this.btnAbout.TabIndex = 16;
            this.btnAbout.Text = "O &Programie";
            this.btnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::GALDEZA.Properties.Resources.switchoff;
            this.btnClose.Location = new System.Drawing.Point(315, 198);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(225, 77);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "&Zamknij program";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUstawienia
            // 
            this.btnUstawienia.Image = global::GALDEZA.Properties.Resources.settings;
            this.btnUstawienia.Location = new System.Drawing.Point(315, 115);
            this.btnUstawienia.Name = "btnUstawienia";
            this.btnUstawienia.Size = new System.Drawing.Size(225, 77);
            this.btnUstawienia.TabIndex = 14;
            this.btnUstawienia.Text = "&Ustawienia";
            this.btnUstawienia.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUstawienia.UseVisualStyleBackColor = true;
            this.btnUstawienia.Click += new System.EventHandler(this.btnUstawienia_Click);
            // 
            // btnKonwertujSprzedaz
            // 
            this.btnKonwertujSprzedaz.Image = global::GALDEZA.Properties.Resources.convert;
            this.btnKonwertujSprzedaz.Location = new System.Drawing.Point(12, 32);
            this.btnKonwertujSprzedaz.Name = "btnKonwertujSprzedaz";
            this.btnKonwertujSprzedaz.Size = new System.Drawing.Size(225, 77);
            this.btnKonwertujSprzedaz.TabIndex = 13;
            this.btnKonwertujSprzedaz.Text = "&Konwertuj sprzedaż";
            this.btnKonwertujSprzedaz.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnKonwertujSprzedaz.UseVisualStyleBackColor = true;
            this.btnKonwertujSprzedaz.Click += new System.EventHandler(this.btnKonwertujSprzedaz_Click);
            // 
            // btnKonwertujZakup
            // 
            this.btnKonwertujZakup.Image = global::GALDEZA.Properties.Resources.convert;
            this.btnKonwertujZakup.Location = new System.Drawing.Point(12, 198);
            this.btnKonwertujZakup.Name = "btnKonwertujZakup";
            this.btnKonwertujZakup.Size = new System.Drawing.Size(225, 77);
            this.btnKonwertujZakup.TabIndex = 17;
            this.btnKonwertujZakup.Text = "&Konwertuj zakup";
            this.btnKonwertujZakup.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnKonwertujZakup.UseVisualStyleBackColor = true;
            this.btnKonwertujZakup.Click += new System.EventHandler(this.btnKonwertujZakup_Click);
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 303);
            this.Controls.Add(this.btnKonwertujZakup);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUstawienia);
            this.Controls.Add(this.btnKonwertujSprzedaz);
            this.Controls.Add(this.statusStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "F_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konwerter pliku JPK-VAT do systemu REKORD ";
            this.Shown += new System.EventHandler(this.F_Main_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblSpace;
        private System.Windows.Forms.ToolStripStatusLabel lblLicencja;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUstawienia;
        private System.Windows.Forms.Button btnKonwertujSprzedaz;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.Button btnKonwertujZakup;
    }
}
