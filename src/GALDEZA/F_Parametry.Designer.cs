namespace GALDEZA
{
    partial class F_Parametry
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbImportZakupu;
        private System.Windows.Forms.MaskedTextBox tbDomStawkaVAT;
        private System.Windows.Forms.ComboBox cbTypRejestru;
        private System.Windows.Forms.Label lblTypRejestru;
        private System.Windows.Forms.Label lblDomyslnaStawkaVAT;
        private System.Windows.Forms.ComboBox cbSymbolRejestru;
        private System.Windows.Forms.Label lblSymbolRejestru;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbSeparatorAdresu;
        private System.Windows.Forms.Label lblSeparatorAdresu;
        private System.Windows.Forms.ComboBox cbFormatAdresu;
        private System.Windows.Forms.Label lblFormatAdresu;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbDomyslnyKraj;
        private System.Windows.Forms.Label lblDomyslnyKraj;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana dla obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Parametry));
            this.gbImportZakupu = new System.Windows.Forms.GroupBox();
            this.tbDomStawkaVAT = new System.Windows.Forms.MaskedTextBox();
            this.cbTypRejestru = new System.Windows.Forms.ComboBox();
            this.lblTypRejestru = new System.Windows.Forms.Label();
            this.lblDomyslnaStawkaVAT = new System.Windows.Forms.Label();
            this.cbSymbolRejestru = new System.Windows.Forms.ComboBox();
            this.lblSymbolRejestru = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDomyslnyKraj = new System.Windows.Forms.TextBox();
            this.lblDomyslnyKraj = new System.Windows.Forms.Label();
            this.cbSeparatorAdresu = new System.Windows.Forms.ComboBox();
            this.lblSeparatorAdresu = new System.Windows.Forms.Label();
            this.cbFormatAdresu = new System.Windows.Forms.ComboBox();
            this.lblFormatAdresu = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbImportZakupu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbImportZakupu
            // 
            this.gbImportZakupu.Controls.Add(this.tbDomStawkaVAT);
            this.gbImportZakupu.Controls.Add(this.cbTypRejestru);
            this.gbImportZakupu.Controls.Add(this.lblTypRejestru);
            this.gbImportZakupu.Controls.Add(this.lblDomyslnaStawkaVAT);
            this.gbImportZakupu.Controls.Add(this.cbSymbolRejestru);
            this.gbImportZakupu.Controls.Add(this.lblSymbolRejestru);
            this.gbImportZakupu.Location = new System.Drawing.Point(16, 15);
            this.gbImportZakupu.Margin = new System.Windows.Forms.Padding(4);
            this.gbImportZakupu.Name = "gbImportZakupu";
            this.gbImportZakupu.Padding = new System.Windows.Forms.Padding(4);
            this.gbImportZakupu.Size = new System.Drawing.Size(622, 130);
            this.gbImportZakupu.TabIndex = 0;
            this.gbImportZakupu.TabStop = false;
            this.gbImportZakupu.Text = "Parametry importu zakupu";
            // 
            // tbDomStawkaVAT
            // 
            this.tbDomStawkaVAT.Location = new System.Drawing.Point(181, 95);
            this.tbDomStawkaVAT.Margin = new System.Windows.Forms.Padding(4);
            this.tbDomStawkaVAT.Mask = "CC";
            this.tbDomStawkaVAT.Name = "tbDomStawkaVAT";
            this.tbDomStawkaVAT.Size = new System.Drawing.Size(31, 23);
            this.tbDomStawkaVAT.TabIndex = 5;
            // 
            // cbTypRejestru
            // 
            this.cbTypRejestru.FormattingEnabled = true;
            this.cbTypRejestru.Items.AddRange(new object[] {
            "51 - Zakupy pozostałe ",
            "52 - Zakupy ST do 15000 zł ",
            "53 - Zakupy ST powyżej 15000 zł (korekta 5 letnia) ",
            "54 - Zakupy nieruchomości (korekta 10 letnia)",
            "55 - Inwestycje ",
            "61 - Odwrotne obc. - Zakupy pozostałe ",
            "62 - Odwrotne obc. - Zakupy ST do 15000 zł ",
            "63 - Odwrotne obc. - Zakupy ST powyżej 15000 zł (korekta 5 letnia) ",
            "65 - Odwrotne obc. - Inwestycje ",
            "71 - Nabycia wewn UE - Zakupy pozostałe ",
            "72 - Nabycia wewn UE - Zakupy ST do 15000 zł ",
            "73 - Nabycia wewn UE - Zakupy ST powyżej 15000 zł (korekta 5 letnia) ",
            "75 - Nabycia wewn UE - Inwestycje "});
            this.cbTypRejestru.Location = new System.Drawing.Point(181, 62);
            this.cbTypRejestru.Margin = new System.Windows.Forms.Padding(4);
            this.cbTypRejestru.Name = "cbTypRejestru";
            this.cbTypRejestru.Size = new System.Drawing.Size(429, 24);
            this.cbTypRejestru.TabIndex = 4;
            // 
            // lblTypRejestru
            // 
            this.lblTypRejestru.AutoSize = true;
            this.lblTypRejestru.Location = new System.Drawing.Point(8, 65);
            this.lblTypRejestru.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTypRejestru.Name = "lblTypRejestru";
            this.lblTypRejestru.Size = new System.Drawing.Size(144, 17);
            this.lblTypRejestru.TabIndex = 3;
            this.lblTypRejestru.Text = "Domyślny typ rejestru";
            // 
            // lblDomyslnaStawkaVAT
            // 
            this.lblDomyslnaStawkaVAT.AutoSize = true;
            this.lblDomyslnaStawkaVAT.Location = new System.Drawing.Point(8, 98);
            this.lblDomyslnaStawkaVAT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDomyslnaStawkaVAT.Name = "lblDomyslnaStawkaVAT";
            this.lblDomyslnaStawkaVAT.Size = new System.Drawing.Size(148, 17);
            this.lblDomyslnaStawkaVAT.TabIndex = 2;
            this.lblDomyslnaStawkaVAT.Text = "Domyślna stawka VAT";
            // 
            // cbSymbolRejestru
            // 
            this.cbSymbolRejestru.FormattingEnabled = true;
            this.cbSymbolRejestru.Items.AddRange(new object[] {
            "Z1 - 100% - zakup związany wyłącznie z działalnością opodatkowaną",
            "Z2 - WSS     - zakup związany jednoczesnie z działalnością opodatk. i zwolnioną z VAT",
            "Z3 - PRE - zakup zwiazany jednoczesnie z działalnością opodatk.i niepodlegającą VAT",
            "Z4 - WSS*PRE - zakup związany. jednoczesnie z działalnością opodatk, zwolnioną i " +
                "niepodl.",
            "Z5 - 0% - zakup związany z działalnością zwolnioną z VAT lub niepodlegającą VAT - " +
                "brak mozliwości odliczenia"});
            this.cbSymbolRejestru.Location = new System.Drawing.Point(181, 28);
            this.cbSymbolRejestru.Margin = new System.Windows.Forms.Padding(4);
            this.cbSymbolRejestru.Name = "cbSymbolRejestru";
            this.cbSymbolRejestru.Size = new System.Drawing.Size(429, 24);
            this.cbSymbolRejestru.TabIndex = 1;
            // 
            // lblSymbolRejestru
            // 
            this.lblSymbolRejestru.AutoSize = true;
            this.lblSymbolRejestru.Location = new System.Drawing.Point(8, 32);
            this.lblSymbolRejestru.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSymbolRejestru.Name = "lblSymbolRejestru";
            this.lblSymbolRejestru.Size = new System.Drawing.Size(169, 17);
            this.lblSymbolRejestru.TabIndex = 0;
            this.lblSymbolRejestru.Text = "Domyślny symbol rejestru";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbDomyslnyKraj);
            this.groupBox1.Controls.Add(this.lblDomyslnyKraj);
            this.groupBox1.Controls.Add(this.cbSeparatorAdresu);
            this.groupBox1.Controls.Add(this.lblSeparatorAdresu);
            this.groupBox1.Controls.Add(this.cbFormatAdresu);
            this.groupBox1.Controls.Add(this.lblFormatAdresu);
            this.groupBox1.Location = new System.Drawing.Point(16, 153);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(622, 129);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adres kontrahenta";
            // 
            // tbDomyslnyKraj
            // 
            this.tbDomyslnyKraj.Location = new System.Drawing.Point(181, 89);
            this.tbDomyslnyKraj.Name = "tbDomyslnyKraj";
            this.tbDomyslnyKraj.Size = new System.Drawing.Size(183, 23);
            this.tbDomyslnyKraj.TabIndex = 5;
            // 
            // lblDomyslnyKraj
            // 
            this.lblDomyslnyKraj.AutoSize = true;
            this.lblDomyslnyKraj.Location = new System.Drawing.Point(8, 92);
            this.lblDomyslnyKraj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDomyslnyKraj.Name = "lblDomyslnyKraj";
            this.lblDomyslnyKraj.Size = new System.Drawing.Size(96, 17);
            this.lblDomyslnyKraj.TabIndex = 4;
            this.lblDomyslnyKraj.Text = "Domyślny kraj";
            // 
            // cbSeparatorAdresu
            // 
            this.cbSeparatorAdresu.FormattingEnabled = true;
            this.cbSeparatorAdresu.Items.AddRange(new object[] {
            "spacja",
            ",",
            ";"});
            this.cbSeparatorAdresu.Location = new System.Drawing.Point(181, 58);
            this.cbSeparatorAdresu.Margin = new System.Windows.Forms.Padding(4);
            this.cbSeparatorAdresu.Name = "cbSeparatorAdresu";
            this.cbSeparatorAdresu.Size = new System.Drawing.Size(113, 24);
            this.cbSeparatorAdresu.TabIndex = 3;
            // 
            // lblSeparatorAdresu
            // 
            this.lblSeparatorAdresu.AutoSize = true;
            this.lblSeparatorAdresu.Location = new System.Drawing.Point(8, 61);
            this.lblSeparatorAdresu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSeparatorAdresu.Name = "lblSeparatorAdresu";
            this.lblSeparatorAdresu.Size = new System.Drawing.Size(119, 17);
            this.lblSeparatorAdresu.TabIndex = 2;
            this.lblSeparatorAdresu.Text = "Separator adresu";
            // 
            // cbFormatAdresu
            // 
            this.cbFormatAdresu.FormattingEnabled = true;
            this.cbFormatAdresu.Items.AddRange(new object[] {
            "brak",
            "Kod Miasto Ulica",
            "Ulica Kod Miasto",
            "Ulica, Kod Miasto"});
            this.cbFormatAdresu.Location = new System.Drawing.Point(181, 28);
            this.cbFormatAdresu.Margin = new System.Windows.Forms.Padding(4);
            this.cbFormatAdresu.Name = "cbFormatAdresu";
            this.cbFormatAdresu.Size = new System.Drawing.Size(429, 24);
            this.cbFormatAdresu.TabIndex = 1;
            // 
            // lblFormatAdresu
            // 
            this.lblFormatAdresu.AutoSize = true;
            this.lblFormatAdresu.Location = new System.Drawing.Point(8, 32);
            this.lblFormatAdresu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormatAdresu.Name = "lblFormatAdresu";
            this.lblFormatAdresu.Size = new System.Drawing.Size(145, 17);
            this.lblFormatAdresu.TabIndex = 0;
            this.lblFormatAdresu.Text = "Format adresu klienta";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(544, 314);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 25);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(19, 314);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 25);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // F_Parametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(647, 351);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbImportZakupu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "F_Parametry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry konwersji";
            this.Load += new System.EventHandler(this.F_Parametry_Load);
            this.gbImportZakupu.ResumeLayout(false);
            this.gbImportZakupu.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
