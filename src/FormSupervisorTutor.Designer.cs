namespace Alumnos_Tutorias
{
    partial class FormSupervisorTutor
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
            this.labelBuscar = new System.Windows.Forms.Label();
            this.textBoxBuscar = new System.Windows.Forms.TextBox();
            this.listBoxProfesores = new System.Windows.Forms.ListBox();
            this.labelTutor = new System.Windows.Forms.Label();
            this.labelSupervisorActual = new System.Windows.Forms.Label();
            this.labelSupervisor = new System.Windows.Forms.Label();
            this.comboBoxSupervisor = new System.Windows.Forms.ComboBox();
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
            this.labelTitulo.Size = new System.Drawing.Size(150, 22);
            this.labelTitulo.TabIndex = 0;
            this.labelTitulo.Text = "TUTORES";
            // 
            // labelBuscar
            // 
            this.labelBuscar.AutoSize = true;
            this.labelBuscar.Location = new System.Drawing.Point(14, 53);
            this.labelBuscar.Name = "labelBuscar";
            this.labelBuscar.Size = new System.Drawing.Size(125, 16);
            this.labelBuscar.TabIndex = 1;
            this.labelBuscar.Text = "Buscar profesor(a):";
            // 
            // textBoxBuscar
            // 
            this.textBoxBuscar.Location = new System.Drawing.Point(150, 50);
            this.textBoxBuscar.Name = "textBoxBuscar";
            this.textBoxBuscar.Size = new System.Drawing.Size(322, 22);
            this.textBoxBuscar.TabIndex = 2;
            this.textBoxBuscar.TextChanged += new System.EventHandler(this.textBoxBuscar_TextChanged);
            // 
            // listBoxProfesores
            // 
            this.listBoxProfesores.FormattingEnabled = true;
            this.listBoxProfesores.ItemHeight = 16;
            this.listBoxProfesores.Location = new System.Drawing.Point(17, 80);
            this.listBoxProfesores.Name = "listBoxProfesores";
            this.listBoxProfesores.Size = new System.Drawing.Size(455, 164);
            this.listBoxProfesores.TabIndex = 3;
            // 
            // labelTutor
            // 
            this.labelTutor.AutoSize = true;
            this.labelTutor.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTutor.ForeColor = System.Drawing.Color.Firebrick;
            this.labelTutor.Location = new System.Drawing.Point(14, 52);
            this.labelTutor.Name = "labelTutor";
            this.labelTutor.Size = new System.Drawing.Size(70, 18);
            this.labelTutor.TabIndex = 4;
            this.labelTutor.Text = "Tutor(a):";
            this.labelTutor.Visible = false;
            // 
            // labelSupervisorActual
            // 
            this.labelSupervisorActual.AutoSize = true;
            this.labelSupervisorActual.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelSupervisorActual.Location = new System.Drawing.Point(14, 78);
            this.labelSupervisorActual.Name = "labelSupervisorActual";
            this.labelSupervisorActual.Size = new System.Drawing.Size(120, 16);
            this.labelSupervisorActual.TabIndex = 5;
            this.labelSupervisorActual.Text = "Supervisor actual:";
            this.labelSupervisorActual.Visible = false;
            // 
            // labelSupervisor
            // 
            this.labelSupervisor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSupervisor.AutoSize = true;
            this.labelSupervisor.Location = new System.Drawing.Point(14, 263);
            this.labelSupervisor.Name = "labelSupervisor";
            this.labelSupervisor.Size = new System.Drawing.Size(76, 16);
            this.labelSupervisor.TabIndex = 6;
            this.labelSupervisor.Text = "Supervisor:";
            // 
            // comboBoxSupervisor
            // 
            this.comboBoxSupervisor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxSupervisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSupervisor.FormattingEnabled = true;
            this.comboBoxSupervisor.Location = new System.Drawing.Point(150, 260);
            this.comboBoxSupervisor.Name = "comboBoxSupervisor";
            this.comboBoxSupervisor.Size = new System.Drawing.Size(322, 24);
            this.comboBoxSupervisor.TabIndex = 7;
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGuardar.Location = new System.Drawing.Point(276, 302);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(95, 28);
            this.buttonGuardar.TabIndex = 8;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.UseVisualStyleBackColor = true;
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(377, 302);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(95, 28);
            this.buttonCancelar.TabIndex = 9;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            // 
            // FormSupervisorTutor
            // 
            this.AcceptButton = this.buttonGuardar;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(235)))));
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(486, 342);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonGuardar);
            this.Controls.Add(this.comboBoxSupervisor);
            this.Controls.Add(this.labelSupervisor);
            this.Controls.Add(this.labelSupervisorActual);
            this.Controls.Add(this.labelTutor);
            this.Controls.Add(this.listBoxProfesores);
            this.Controls.Add(this.textBoxBuscar);
            this.Controls.Add(this.labelBuscar);
            this.Controls.Add(this.labelTitulo);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSupervisorTutor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tutores y supervisores";
            this.Load += new System.EventHandler(this.FormSupervisorTutor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelBuscar;
        private System.Windows.Forms.TextBox textBoxBuscar;
        private System.Windows.Forms.ListBox listBoxProfesores;
        private System.Windows.Forms.Label labelTutor;
        private System.Windows.Forms.Label labelSupervisorActual;
        private System.Windows.Forms.Label labelSupervisor;
        private System.Windows.Forms.ComboBox comboBoxSupervisor;
        private System.Windows.Forms.Button buttonGuardar;
        private System.Windows.Forms.Button buttonCancelar;
    }
}
