namespace Alumnos_Tutorias
{
    partial class FormEntrevistasAlSemestre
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
            this.labelE1 = new System.Windows.Forms.Label();
            this.labelF1 = new System.Windows.Forms.Label();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelF2 = new System.Windows.Forms.Label();
            this.labelE2 = new System.Windows.Forms.Label();
            this.labelF3 = new System.Windows.Forms.Label();
            this.labelE3 = new System.Windows.Forms.Label();
            this.labelF4 = new System.Windows.Forms.Label();
            this.labelE4 = new System.Windows.Forms.Label();
            this.labelF5 = new System.Windows.Forms.Label();
            this.labelE5 = new System.Windows.Forms.Label();
            this.labelF6 = new System.Windows.Forms.Label();
            this.labelE6 = new System.Windows.Forms.Label();
            this.labelSinEntrevistas = new System.Windows.Forms.Label();
            this.buttonE1 = new System.Windows.Forms.Button();
            this.buttonE2 = new System.Windows.Forms.Button();
            this.buttonE3 = new System.Windows.Forms.Button();
            this.buttonE4 = new System.Windows.Forms.Button();
            this.buttonE5 = new System.Windows.Forms.Button();
            this.buttonE6 = new System.Windows.Forms.Button();
            this.labelD1 = new System.Windows.Forms.Label();
            this.labelD2 = new System.Windows.Forms.Label();
            this.labelD3 = new System.Windows.Forms.Label();
            this.labelD4 = new System.Windows.Forms.Label();
            this.labelD5 = new System.Windows.Forms.Label();
            this.labelD6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelE1
            // 
            this.labelE1.AutoSize = true;
            this.labelE1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelE1.Location = new System.Drawing.Point(34, 48);
            this.labelE1.Name = "labelE1";
            this.labelE1.Size = new System.Drawing.Size(99, 19);
            this.labelE1.TabIndex = 37;
            this.labelE1.Text = "Entrevista 1";
            this.labelE1.Visible = false;
            // 
            // labelF1
            // 
            this.labelF1.AutoSize = true;
            this.labelF1.Font = new System.Drawing.Font("Arial", 11F);
            this.labelF1.ForeColor = System.Drawing.Color.Firebrick;
            this.labelF1.Location = new System.Drawing.Point(140, 50);
            this.labelF1.Name = "labelF1";
            this.labelF1.Size = new System.Drawing.Size(49, 17);
            this.labelF1.TabIndex = 38;
            this.labelF1.Text = "Fecha";
            this.labelF1.Visible = false;
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.Location = new System.Drawing.Point(49, 12);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(318, 24);
            this.labelTitulo.TabIndex = 39;
            this.labelTitulo.Text = "FECHAS DE ENTREVISTAS EN ";
            // 
            // labelF2
            // 
            this.labelF2.AutoSize = true;
            this.labelF2.Font = new System.Drawing.Font("Arial", 11F);
            this.labelF2.ForeColor = System.Drawing.Color.Firebrick;
            this.labelF2.Location = new System.Drawing.Point(140, 86);
            this.labelF2.Name = "labelF2";
            this.labelF2.Size = new System.Drawing.Size(49, 17);
            this.labelF2.TabIndex = 41;
            this.labelF2.Text = "Fecha";
            this.labelF2.Visible = false;
            // 
            // labelE2
            // 
            this.labelE2.AutoSize = true;
            this.labelE2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelE2.Location = new System.Drawing.Point(34, 84);
            this.labelE2.Name = "labelE2";
            this.labelE2.Size = new System.Drawing.Size(99, 19);
            this.labelE2.TabIndex = 40;
            this.labelE2.Text = "Entrevista 2";
            this.labelE2.Visible = false;
            // 
            // labelF3
            // 
            this.labelF3.AutoSize = true;
            this.labelF3.Font = new System.Drawing.Font("Arial", 11F);
            this.labelF3.ForeColor = System.Drawing.Color.Firebrick;
            this.labelF3.Location = new System.Drawing.Point(140, 122);
            this.labelF3.Name = "labelF3";
            this.labelF3.Size = new System.Drawing.Size(49, 17);
            this.labelF3.TabIndex = 43;
            this.labelF3.Text = "Fecha";
            this.labelF3.Visible = false;
            // 
            // labelE3
            // 
            this.labelE3.AutoSize = true;
            this.labelE3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelE3.Location = new System.Drawing.Point(34, 120);
            this.labelE3.Name = "labelE3";
            this.labelE3.Size = new System.Drawing.Size(99, 19);
            this.labelE3.TabIndex = 42;
            this.labelE3.Text = "Entrevista 3";
            this.labelE3.Visible = false;
            // 
            // labelF4
            // 
            this.labelF4.AutoSize = true;
            this.labelF4.Font = new System.Drawing.Font("Arial", 11F);
            this.labelF4.ForeColor = System.Drawing.Color.Firebrick;
            this.labelF4.Location = new System.Drawing.Point(140, 158);
            this.labelF4.Name = "labelF4";
            this.labelF4.Size = new System.Drawing.Size(49, 17);
            this.labelF4.TabIndex = 45;
            this.labelF4.Text = "Fecha";
            this.labelF4.Visible = false;
            // 
            // labelE4
            // 
            this.labelE4.AutoSize = true;
            this.labelE4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelE4.Location = new System.Drawing.Point(34, 156);
            this.labelE4.Name = "labelE4";
            this.labelE4.Size = new System.Drawing.Size(99, 19);
            this.labelE4.TabIndex = 44;
            this.labelE4.Text = "Entrevista 4";
            this.labelE4.Visible = false;
            // 
            // labelF5
            // 
            this.labelF5.AutoSize = true;
            this.labelF5.Font = new System.Drawing.Font("Arial", 11F);
            this.labelF5.ForeColor = System.Drawing.Color.Firebrick;
            this.labelF5.Location = new System.Drawing.Point(140, 194);
            this.labelF5.Name = "labelF5";
            this.labelF5.Size = new System.Drawing.Size(49, 17);
            this.labelF5.TabIndex = 47;
            this.labelF5.Text = "Fecha";
            this.labelF5.Visible = false;
            // 
            // labelE5
            // 
            this.labelE5.AutoSize = true;
            this.labelE5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelE5.Location = new System.Drawing.Point(34, 192);
            this.labelE5.Name = "labelE5";
            this.labelE5.Size = new System.Drawing.Size(99, 19);
            this.labelE5.TabIndex = 46;
            this.labelE5.Text = "Entrevista 5";
            this.labelE5.Visible = false;
            // 
            // labelF6
            // 
            this.labelF6.AutoSize = true;
            this.labelF6.Font = new System.Drawing.Font("Arial", 11F);
            this.labelF6.ForeColor = System.Drawing.Color.Firebrick;
            this.labelF6.Location = new System.Drawing.Point(140, 230);
            this.labelF6.Name = "labelF6";
            this.labelF6.Size = new System.Drawing.Size(49, 17);
            this.labelF6.TabIndex = 49;
            this.labelF6.Text = "Fecha";
            this.labelF6.Visible = false;
            // 
            // labelE6
            // 
            this.labelE6.AutoSize = true;
            this.labelE6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelE6.Location = new System.Drawing.Point(34, 228);
            this.labelE6.Name = "labelE6";
            this.labelE6.Size = new System.Drawing.Size(99, 19);
            this.labelE6.TabIndex = 48;
            this.labelE6.Text = "Entrevista 6";
            this.labelE6.Visible = false;
            // 
            // labelSinEntrevistas
            // 
            this.labelSinEntrevistas.AutoSize = true;
            this.labelSinEntrevistas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSinEntrevistas.ForeColor = System.Drawing.Color.Red;
            this.labelSinEntrevistas.Location = new System.Drawing.Point(184, 64);
            this.labelSinEntrevistas.Name = "labelSinEntrevistas";
            this.labelSinEntrevistas.Size = new System.Drawing.Size(250, 22);
            this.labelSinEntrevistas.TabIndex = 51;
            this.labelSinEntrevistas.Text = "Sin entrevistas programadas";
            this.labelSinEntrevistas.Visible = false;
            // 
            // buttonE1
            // 
            this.buttonE1.Location = new System.Drawing.Point(34, 48);
            this.buttonE1.Name = "buttonE1";
            this.buttonE1.Size = new System.Drawing.Size(95, 23);
            this.buttonE1.TabIndex = 52;
            this.buttonE1.TabStop = false;
            this.buttonE1.Text = "Entrevista 1";
            this.buttonE1.UseVisualStyleBackColor = true;
            this.buttonE1.Visible = false;
            this.buttonE1.Click += new System.EventHandler(this.buttonE1_Click);
            // 
            // buttonE2
            // 
            this.buttonE2.Location = new System.Drawing.Point(34, 84);
            this.buttonE2.Name = "buttonE2";
            this.buttonE2.Size = new System.Drawing.Size(95, 23);
            this.buttonE2.TabIndex = 53;
            this.buttonE2.TabStop = false;
            this.buttonE2.Text = "Entrevista 2";
            this.buttonE2.UseVisualStyleBackColor = true;
            this.buttonE2.Visible = false;
            this.buttonE2.Click += new System.EventHandler(this.buttonE2_Click);
            // 
            // buttonE3
            // 
            this.buttonE3.Location = new System.Drawing.Point(34, 120);
            this.buttonE3.Name = "buttonE3";
            this.buttonE3.Size = new System.Drawing.Size(95, 23);
            this.buttonE3.TabIndex = 54;
            this.buttonE3.TabStop = false;
            this.buttonE3.Text = "Entrevista 3";
            this.buttonE3.UseVisualStyleBackColor = true;
            this.buttonE3.Visible = false;
            this.buttonE3.Click += new System.EventHandler(this.buttonE3_Click);
            // 
            // buttonE4
            // 
            this.buttonE4.Location = new System.Drawing.Point(34, 156);
            this.buttonE4.Name = "buttonE4";
            this.buttonE4.Size = new System.Drawing.Size(95, 23);
            this.buttonE4.TabIndex = 55;
            this.buttonE4.TabStop = false;
            this.buttonE4.Text = "Entrevista 4";
            this.buttonE4.UseVisualStyleBackColor = true;
            this.buttonE4.Visible = false;
            this.buttonE4.Click += new System.EventHandler(this.buttonE4_Click);
            // 
            // buttonE5
            // 
            this.buttonE5.Location = new System.Drawing.Point(34, 192);
            this.buttonE5.Name = "buttonE5";
            this.buttonE5.Size = new System.Drawing.Size(95, 23);
            this.buttonE5.TabIndex = 56;
            this.buttonE5.TabStop = false;
            this.buttonE5.Text = "Entrevista 5";
            this.buttonE5.UseVisualStyleBackColor = true;
            this.buttonE5.Visible = false;
            this.buttonE5.Click += new System.EventHandler(this.buttonE5_Click);
            // 
            // buttonE6
            // 
            this.buttonE6.Location = new System.Drawing.Point(34, 228);
            this.buttonE6.Name = "buttonE6";
            this.buttonE6.Size = new System.Drawing.Size(95, 23);
            this.buttonE6.TabIndex = 57;
            this.buttonE6.TabStop = false;
            this.buttonE6.Text = "Entrevista 6";
            this.buttonE6.UseVisualStyleBackColor = true;
            this.buttonE6.Visible = false;
            this.buttonE6.Click += new System.EventHandler(this.buttonE6_Click);
            // 
            // labelD1
            // 
            this.labelD1.AutoSize = true;
            this.labelD1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelD1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelD1.Location = new System.Drawing.Point(146, 65);
            this.labelD1.Name = "labelD1";
            this.labelD1.Size = new System.Drawing.Size(73, 15);
            this.labelD1.TabIndex = 58;
            this.labelD1.Text = "Descripción";
            this.labelD1.Visible = false;
            // 
            // labelD2
            // 
            this.labelD2.AutoSize = true;
            this.labelD2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelD2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelD2.Location = new System.Drawing.Point(146, 101);
            this.labelD2.Name = "labelD2";
            this.labelD2.Size = new System.Drawing.Size(73, 15);
            this.labelD2.TabIndex = 59;
            this.labelD2.Text = "Descripción";
            this.labelD2.Visible = false;
            // 
            // labelD3
            // 
            this.labelD3.AutoSize = true;
            this.labelD3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelD3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelD3.Location = new System.Drawing.Point(146, 137);
            this.labelD3.Name = "labelD3";
            this.labelD3.Size = new System.Drawing.Size(73, 15);
            this.labelD3.TabIndex = 60;
            this.labelD3.Text = "Descripción";
            this.labelD3.Visible = false;
            // 
            // labelD4
            // 
            this.labelD4.AutoSize = true;
            this.labelD4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelD4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelD4.Location = new System.Drawing.Point(146, 173);
            this.labelD4.Name = "labelD4";
            this.labelD4.Size = new System.Drawing.Size(73, 15);
            this.labelD4.TabIndex = 61;
            this.labelD4.Text = "Descripción";
            this.labelD4.Visible = false;
            // 
            // labelD5
            // 
            this.labelD5.AutoSize = true;
            this.labelD5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelD5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelD5.Location = new System.Drawing.Point(146, 209);
            this.labelD5.Name = "labelD5";
            this.labelD5.Size = new System.Drawing.Size(73, 15);
            this.labelD5.TabIndex = 62;
            this.labelD5.Text = "Descripción";
            this.labelD5.Visible = false;
            // 
            // labelD6
            // 
            this.labelD6.AutoSize = true;
            this.labelD6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelD6.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelD6.Location = new System.Drawing.Point(146, 247);
            this.labelD6.Name = "labelD6";
            this.labelD6.Size = new System.Drawing.Size(73, 15);
            this.labelD6.TabIndex = 63;
            this.labelD6.Text = "Descripción";
            this.labelD6.Visible = false;
            // 
            // FormEntrevistasAlSemestre
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(224)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(564, 275);
            this.Controls.Add(this.labelSinEntrevistas);
            this.Controls.Add(this.buttonE6);
            this.Controls.Add(this.buttonE5);
            this.Controls.Add(this.buttonE4);
            this.Controls.Add(this.buttonE3);
            this.Controls.Add(this.buttonE2);
            this.Controls.Add(this.buttonE1);
            this.Controls.Add(this.labelF6);
            this.Controls.Add(this.labelE6);
            this.Controls.Add(this.labelF5);
            this.Controls.Add(this.labelE5);
            this.Controls.Add(this.labelF4);
            this.Controls.Add(this.labelE4);
            this.Controls.Add(this.labelF3);
            this.Controls.Add(this.labelE3);
            this.Controls.Add(this.labelF2);
            this.Controls.Add(this.labelE2);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.labelF1);
            this.Controls.Add(this.labelE1);
            this.Controls.Add(this.labelD6);
            this.Controls.Add(this.labelD5);
            this.Controls.Add(this.labelD4);
            this.Controls.Add(this.labelD3);
            this.Controls.Add(this.labelD2);
            this.Controls.Add(this.labelD1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEntrevistasAlSemestre";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormEntrevistasAlSemestre_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelE1;
        private System.Windows.Forms.Label labelF1;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelF2;
        private System.Windows.Forms.Label labelE2;
        private System.Windows.Forms.Label labelF3;
        private System.Windows.Forms.Label labelE3;
        private System.Windows.Forms.Label labelF4;
        private System.Windows.Forms.Label labelE4;
        private System.Windows.Forms.Label labelF5;
        private System.Windows.Forms.Label labelE5;
        private System.Windows.Forms.Label labelF6;
        private System.Windows.Forms.Label labelE6;
        private System.Windows.Forms.Label labelSinEntrevistas;
        private System.Windows.Forms.Button buttonE1;
        private System.Windows.Forms.Button buttonE2;
        private System.Windows.Forms.Button buttonE3;
        private System.Windows.Forms.Button buttonE4;
        private System.Windows.Forms.Button buttonE5;
        private System.Windows.Forms.Button buttonE6;
        private System.Windows.Forms.Label labelD1;
        private System.Windows.Forms.Label labelD2;
        private System.Windows.Forms.Label labelD3;
        private System.Windows.Forms.Label labelD4;
        private System.Windows.Forms.Label labelD5;
        private System.Windows.Forms.Label labelD6;
    }
}
