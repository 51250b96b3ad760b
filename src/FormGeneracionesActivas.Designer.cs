namespace Alumnos_Tutorias
{
    partial class FormGeneracionesActivas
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
            this.labelGeneracionInicial = new System.Windows.Forms.Label();
            this.textBoxGeneracionInicial = new System.Windows.Forms.TextBox();
            this.labelGeneracionFinal = new System.Windows.Forms.Label();
            this.textBoxGeneracionFinal = new System.Windows.Forms.TextBox();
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
            this.labelTitulo.Size = new System.Drawing.Size(226, 19);
            this.labelTitulo.TabIndex = 0;
            this.labelTitulo.Text = "GENERACIONES ACTIVAS EN ";
            // 
            // labelGeneracionInicial
            // 
            this.labelGeneracionInicial.AutoSize = true;
            this.labelGeneracionInicial.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneracionInicial.Location = new System.Drawing.Point(40, 58);
            this.labelGeneracionInicial.Name = "labelGeneracionInicial";
            this.labelGeneracionInicial.Size = new System.Drawing.Size(150, 19);
            this.labelGeneracionInicial.TabIndex = 1;
            this.labelGeneracionInicial.Text = "Generación inicial:";
            // 
            // textBoxGeneracionInicial
            // 
            this.textBoxGeneracionInicial.Font = new System.Drawing.Font("Arial", 11F);
            this.textBoxGeneracionInicial.Location = new System.Drawing.Point(210, 55);
            this.textBoxGeneracionInicial.MaxLength = 4;
            this.textBoxGeneracionInicial.Name = "textBoxGeneracionInicial";
            this.textBoxGeneracionInicial.Size = new System.Drawing.Size(80, 24);
            this.textBoxGeneracionInicial.TabIndex = 2;
            // 
            // labelGeneracionFinal
            // 
            this.labelGeneracionFinal.AutoSize = true;
            this.labelGeneracionFinal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneracionFinal.Location = new System.Drawing.Point(40, 94);
            this.labelGeneracionFinal.Name = "labelGeneracionFinal";
            this.labelGeneracionFinal.Size = new System.Drawing.Size(140, 19);
            this.labelGeneracionFinal.TabIndex = 3;
            this.labelGeneracionFinal.Text = "Generación final:";
            // 
            // textBoxGeneracionFinal
            // 
            this.textBoxGeneracionFinal.Font = new System.Drawing.Font("Arial", 11F);
            this.textBoxGeneracionFinal.Location = new System.Drawing.Point(210, 91);
            this.textBoxGeneracionFinal.MaxLength = 4;
            this.textBoxGeneracionFinal.Name = "textBoxGeneracionFinal";
            this.textBoxGeneracionFinal.Size = new System.Drawing.Size(80, 24);
            this.textBoxGeneracionFinal.TabIndex = 4;
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Location = new System.Drawing.Point(262, 136);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(90, 27);
            this.buttonGuardar.TabIndex = 5;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.UseVisualStyleBackColor = true;
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(360, 136);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(90, 27);
            this.buttonCancelar.TabIndex = 6;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            // 
            // FormGeneracionesActivas
            // 
            this.AcceptButton = this.buttonGuardar;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(235)))));
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(464, 175);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonGuardar);
            this.Controls.Add(this.textBoxGeneracionFinal);
            this.Controls.Add(this.labelGeneracionFinal);
            this.Controls.Add(this.textBoxGeneracionInicial);
            this.Controls.Add(this.labelGeneracionInicial);
            this.Controls.Add(this.labelTitulo);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGeneracionesActivas";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generaciones activas";
            this.Load += new System.EventHandler(this.FormGeneracionesActivas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelGeneracionInicial;
        private System.Windows.Forms.TextBox textBoxGeneracionInicial;
        private System.Windows.Forms.Label labelGeneracionFinal;
        private System.Windows.Forms.TextBox textBoxGeneracionFinal;
        private System.Windows.Forms.Button buttonGuardar;
        private System.Windows.Forms.Button buttonCancelar;
    }
}
