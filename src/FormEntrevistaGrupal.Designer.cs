namespace Alumnos_Tutorias
{
    partial class FormEntrevistaGrupal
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
            this.labelPeriodo = new System.Windows.Forms.Label();
            this.labelEvento = new System.Windows.Forms.Label();
            this.comboBoxEvento = new System.Windows.Forms.ComboBox();
            this.labelConclusiones = new System.Windows.Forms.Label();
            this.textBoxConclusiones = new System.Windows.Forms.TextBox();
            this.buttonGuardar = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.Location = new System.Drawing.Point(12, 12);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(262, 22);
            this.labelTitulo.TabIndex = 0;
            this.labelTitulo.Text = "ENTREVISTA GRUPAL NÚM. ";
            // 
            // labelPeriodo
            // 
            this.labelPeriodo.AutoSize = true;
            this.labelPeriodo.ForeColor = System.Drawing.Color.Firebrick;
            this.labelPeriodo.Location = new System.Drawing.Point(14, 40);
            this.labelPeriodo.Name = "labelPeriodo";
            this.labelPeriodo.Size = new System.Drawing.Size(95, 16);
            this.labelPeriodo.TabIndex = 1;
            this.labelPeriodo.Text = "Ciclo escolar";
            // 
            // labelEvento
            // 
            this.labelEvento.AutoSize = true;
            this.labelEvento.Location = new System.Drawing.Point(14, 73);
            this.labelEvento.Name = "labelEvento";
            this.labelEvento.Size = new System.Drawing.Size(103, 16);
            this.labelEvento.TabIndex = 2;
            this.labelEvento.Text = "Tipo de evento:";
            // 
            // comboBoxEvento
            // 
            this.comboBoxEvento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEvento.FormattingEnabled = true;
            this.comboBoxEvento.Location = new System.Drawing.Point(130, 70);
            this.comboBoxEvento.Name = "comboBoxEvento";
            this.comboBoxEvento.Size = new System.Drawing.Size(362, 24);
            this.comboBoxEvento.TabIndex = 3;
            // 
            // labelConclusiones
            // 
            this.labelConclusiones.AutoSize = true;
            this.labelConclusiones.Location = new System.Drawing.Point(14, 106);
            this.labelConclusiones.Name = "labelConclusiones";
            this.labelConclusiones.Size = new System.Drawing.Size(210, 16);
            this.labelConclusiones.TabIndex = 4;
            this.labelConclusiones.Text = "Conclusiones o recomendaciones:";
            // 
            // textBoxConclusiones
            // 
            this.textBoxConclusiones.AcceptsReturn = true;
            this.textBoxConclusiones.Location = new System.Drawing.Point(17, 126);
            this.textBoxConclusiones.Multiline = true;
            this.textBoxConclusiones.Name = "textBoxConclusiones";
            this.textBoxConclusiones.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxConclusiones.Size = new System.Drawing.Size(475, 170);
            this.textBoxConclusiones.TabIndex = 5;
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Location = new System.Drawing.Point(296, 310);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(95, 28);
            this.buttonGuardar.TabIndex = 6;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.UseVisualStyleBackColor = true;
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(397, 310);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(95, 28);
            this.buttonCancelar.TabIndex = 7;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            // 
            // FormEntrevistaGrupal
            // 
            this.AcceptButton = this.buttonGuardar;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(235)))));
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(506, 350);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonGuardar);
            this.Controls.Add(this.textBoxConclusiones);
            this.Controls.Add(this.labelConclusiones);
            this.Controls.Add(this.comboBoxEvento);
            this.Controls.Add(this.labelEvento);
            this.Controls.Add(this.labelPeriodo);
            this.Controls.Add(this.labelTitulo);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEntrevistaGrupal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle de la entrevista grupal";
            this.Load += new System.EventHandler(this.FormEntrevistaGrupal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelPeriodo;
        private System.Windows.Forms.Label labelEvento;
        private System.Windows.Forms.ComboBox comboBoxEvento;
        private System.Windows.Forms.Label labelConclusiones;
        private System.Windows.Forms.TextBox textBoxConclusiones;
        private System.Windows.Forms.Button buttonGuardar;
        private System.Windows.Forms.Button buttonCancelar;
    }
}
