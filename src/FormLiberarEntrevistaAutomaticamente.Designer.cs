namespace Alumnos_Tutorias
{
    partial class FormLiberarEntrevistaAutomaticamente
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
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelInstrucciones = new System.Windows.Forms.Label();
            this.checkBoxE1 = new System.Windows.Forms.CheckBox();
            this.checkBoxE2 = new System.Windows.Forms.CheckBox();
            this.checkBoxE3 = new System.Windows.Forms.CheckBox();
            this.checkBoxE4 = new System.Windows.Forms.CheckBox();
            this.checkBoxE5 = new System.Windows.Forms.CheckBox();
            this.checkBoxE6 = new System.Windows.Forms.CheckBox();
            this.buttonGuardar = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.Location = new System.Drawing.Point(20, 12);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(224, 19);
            this.labelTitulo.TabIndex = 0;
            this.labelTitulo.Text = "ENTREVISTAS LIBERADAS EN ";
            // 
            // labelInstrucciones
            // 
            this.labelInstrucciones.AutoSize = true;
            this.labelInstrucciones.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelInstrucciones.Location = new System.Drawing.Point(22, 40);
            this.labelInstrucciones.Name = "labelInstrucciones";
            this.labelInstrucciones.Size = new System.Drawing.Size(380, 16);
            this.labelInstrucciones.TabIndex = 9;
            this.labelInstrucciones.Text = "Las entrevistas marcadas se liberan automáticamente en el periodo.";
            // 
            // checkBoxE1
            // 
            this.checkBoxE1.AutoSize = true;
            this.checkBoxE1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxE1.Location = new System.Drawing.Point(40, 68);
            this.checkBoxE1.Name = "checkBoxE1";
            this.checkBoxE1.Size = new System.Drawing.Size(118, 23);
            this.checkBoxE1.TabIndex = 1;
            this.checkBoxE1.Text = "Entrevista 1";
            this.checkBoxE1.UseVisualStyleBackColor = true;
            this.checkBoxE1.Visible = false;
            // 
            // checkBoxE2
            // 
            this.checkBoxE2.AutoSize = true;
            this.checkBoxE2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxE2.Location = new System.Drawing.Point(40, 98);
            this.checkBoxE2.Name = "checkBoxE2";
            this.checkBoxE2.Size = new System.Drawing.Size(118, 23);
            this.checkBoxE2.TabIndex = 2;
            this.checkBoxE2.Text = "Entrevista 2";
            this.checkBoxE2.UseVisualStyleBackColor = true;
            this.checkBoxE2.Visible = false;
            // 
            // checkBoxE3
            // 
            this.checkBoxE3.AutoSize = true;
            this.checkBoxE3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxE3.Location = new System.Drawing.Point(40, 128);
            this.checkBoxE3.Name = "checkBoxE3";
            this.checkBoxE3.Size = new System.Drawing.Size(118, 23);
            this.checkBoxE3.TabIndex = 3;
            this.checkBoxE3.Text = "Entrevista 3";
            this.checkBoxE3.UseVisualStyleBackColor = true;
            this.checkBoxE3.Visible = false;
            // 
            // checkBoxE4
            // 
            this.checkBoxE4.AutoSize = true;
            this.checkBoxE4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxE4.Location = new System.Drawing.Point(40, 158);
            this.checkBoxE4.Name = "checkBoxE4";
            this.checkBoxE4.Size = new System.Drawing.Size(118, 23);
            this.checkBoxE4.TabIndex = 4;
            this.checkBoxE4.Text = "Entrevista 4";
            this.checkBoxE4.UseVisualStyleBackColor = true;
            this.checkBoxE4.Visible = false;
            // 
            // checkBoxE5
            // 
            this.checkBoxE5.AutoSize = true;
            this.checkBoxE5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxE5.Location = new System.Drawing.Point(40, 188);
            this.checkBoxE5.Name = "checkBoxE5";
            this.checkBoxE5.Size = new System.Drawing.Size(118, 23);
            this.checkBoxE5.TabIndex = 5;
            this.checkBoxE5.Text = "Entrevista 5";
            this.checkBoxE5.UseVisualStyleBackColor = true;
            this.checkBoxE5.Visible = false;
            // 
            // checkBoxE6
            // 
            this.checkBoxE6.AutoSize = true;
            this.checkBoxE6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxE6.Location = new System.Drawing.Point(40, 218);
            this.checkBoxE6.Name = "checkBoxE6";
            this.checkBoxE6.Size = new System.Drawing.Size(118, 23);
            this.checkBoxE6.TabIndex = 6;
            this.checkBoxE6.Text = "Entrevista 6";
            this.checkBoxE6.UseVisualStyleBackColor = true;
            this.checkBoxE6.Visible = false;
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGuardar.Location = new System.Drawing.Point(302, 254);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(90, 27);
            this.buttonGuardar.TabIndex = 7;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.UseVisualStyleBackColor = true;
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(400, 254);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(90, 27);
            this.buttonCancelar.TabIndex = 8;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            // 
            // FormLiberarEntrevistaAutomaticamente
            // 
            this.AcceptButton = this.buttonGuardar;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(235)))));
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(504, 293);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonGuardar);
            this.Controls.Add(this.checkBoxE6);
            this.Controls.Add(this.checkBoxE5);
            this.Controls.Add(this.checkBoxE4);
            this.Controls.Add(this.checkBoxE3);
            this.Controls.Add(this.checkBoxE2);
            this.Controls.Add(this.checkBoxE1);
            this.Controls.Add(this.labelInstrucciones);
            this.Controls.Add(this.labelTitulo);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLiberarEntrevistaAutomaticamente";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Liberar entrevista automáticamente";
            this.Load += new System.EventHandler(this.FormLiberarEntrevistaAutomaticamente_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelInstrucciones;
        private System.Windows.Forms.CheckBox checkBoxE1;
        private System.Windows.Forms.CheckBox checkBoxE2;
        private System.Windows.Forms.CheckBox checkBoxE3;
        private System.Windows.Forms.CheckBox checkBoxE4;
        private System.Windows.Forms.CheckBox checkBoxE5;
        private System.Windows.Forms.CheckBox checkBoxE6;
        private System.Windows.Forms.Button buttonGuardar;
        private System.Windows.Forms.Button buttonCancelar;
    }
}
