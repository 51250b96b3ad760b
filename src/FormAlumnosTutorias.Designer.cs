namespace Alumnos_Tutorias
{
    partial class FormAlumnosTutorias
    {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configuraciónDelPeriodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verFechasDeEntrevistasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generacionesActivasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liberarEntrevistaAutomaticamenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panelEspera = new System.Windows.Forms.Panel();
            this.panelRellenarFaltas = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.labelRellenarN = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelRellenarM = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBoxEspera = new System.Windows.Forms.PictureBox();
            this.panelEncabezado = new System.Windows.Forms.Panel();
            this.textBoxPeriodoSelec = new System.Windows.Forms.TextBox();
            this.textBoxTitulo = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabControlTutorias = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pictureBoxEsperaPeriodo2 = new System.Windows.Forms.PictureBox();
            this.panelRellenarConFaltas = new System.Windows.Forms.Panel();
            this.buttonRellenarConFaltas = new System.Windows.Forms.Button();
            this.textBoxRellenarConFaltas = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonListadoAlumnos = new System.Windows.Forms.Button();
            this.buttonBuscarAlumno = new System.Windows.Forms.Button();
            this.labelTutor = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelAlumnos = new System.Windows.Forms.Panel();
            this.exListBoxAlumnos = new Alumnos_Tutorias.exListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panelProfesores = new System.Windows.Forms.Panel();
            this.exListBoxProfesores = new Alumnos_Tutorias.exListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panelAdministrarProfesor = new System.Windows.Forms.Panel();
            this.buttonQuitarTutor = new System.Windows.Forms.Button();
            this.buttonCambiarSupervisor = new System.Windows.Forms.Button();
            this.buttonAgregarTutor = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonLiberarAlumnos = new System.Windows.Forms.Button();
            this.buttonAsistencia = new System.Windows.Forms.Button();
            this.buttonCambiarTutor = new System.Windows.Forms.Button();
            this.buttonVerCanalizaciones = new System.Windows.Forms.Button();
            this.panelMuestraAlumnos = new System.Windows.Forms.Panel();
            this.textBoxMuestraAlumnos = new System.Windows.Forms.TextBox();
            this.comboBoxMuestraAlumnos = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBoxPeriodo = new System.Windows.Forms.TextBox();
            this.comboBoxPeriodo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSupervisor = new System.Windows.Forms.Panel();
            this.textBoxSupervisor = new System.Windows.Forms.TextBox();
            this.comboBoxSupervisor = new System.Windows.Forms.ComboBox();
            this.labelSupervisor = new System.Windows.Forms.Label();
            this.panelReporteFirmas = new System.Windows.Forms.Panel();
            this.reportViewerFirmas = new Microsoft.Reporting.WinForms.ReportViewer();
            this.buttonCerrarReporte = new System.Windows.Forms.Button();
            this.pictureBoxEsperaListado = new System.Windows.Forms.PictureBox();
            this.dataGridViewListado = new System.Windows.Forms.DataGridView();
            this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveUnica = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoDeCanalizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Carrera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstatusAcademico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Generacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tutor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supervisor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rpe_tutor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clave_carrera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelDobleClick = new System.Windows.Forms.Label();
            this.labelAlumnosListado = new System.Windows.Forms.Label();
            this.buttonRegresarDesdeListados = new System.Windows.Forms.Button();
            this.buttonImprimirListaAsistencia = new System.Windows.Forms.Button();
            this.buttonEnviarAExcel = new System.Windows.Forms.Button();
            this.buttonGenararListado = new System.Windows.Forms.Button();
            this.panelCapturaEntrevistas = new System.Windows.Forms.Panel();
            this.linkLabelEntrevistaNumero = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panelNomenclaturaCanalizaciones = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.panelEntrevistaRevisada = new System.Windows.Forms.Panel();
            this.textBoxEntrevistaRevisada = new System.Windows.Forms.TextBox();
            this.comboBoxEntrevistaRevisada = new System.Windows.Forms.ComboBox();
            this.labelEntrevistaRevisada = new System.Windows.Forms.Label();
            this.panelFiltros = new System.Windows.Forms.Panel();
            this.panelSuper = new System.Windows.Forms.Panel();
            this.textBoxSuper = new System.Windows.Forms.TextBox();
            this.comboBoxSuper = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxGenero = new System.Windows.Forms.TextBox();
            this.comboBoxGenero = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTutor = new System.Windows.Forms.TextBox();
            this.comboBoxTutor = new System.Windows.Forms.ComboBox();
            this.labelTutorAcademico = new System.Windows.Forms.Label();
            this.textBoxCarrera = new System.Windows.Forms.TextBox();
            this.comboBoxCarrera = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panelOpciones = new System.Windows.Forms.Panel();
            this.radioButtonCumple = new System.Windows.Forms.RadioButton();
            this.textBoxCumple = new System.Windows.Forms.TextBox();
            this.radioButtonNoCumple = new System.Windows.Forms.RadioButton();
            this.textBoxNoCumple = new System.Windows.Forms.TextBox();
            this.radioButtonLiberado = new System.Windows.Forms.RadioButton();
            this.textBoxLiberado = new System.Windows.Forms.TextBox();
            this.radioButtonNoLiberado = new System.Windows.Forms.RadioButton();
            this.textBoxNoLiberado = new System.Windows.Forms.TextBox();
            this.radioButtonCanalizados = new System.Windows.Forms.RadioButton();
            this.textBoxCanalizados = new System.Windows.Forms.TextBox();
            this.radioButtonAlumnos = new System.Windows.Forms.RadioButton();
            this.textBoxAlumnos = new System.Windows.Forms.TextBox();
            this.pictureBoxEsperaCanalizacion = new System.Windows.Forms.PictureBox();
            this.buttonRegresarDesdeCanalizaciones = new System.Windows.Forms.Button();
            this.panelRespuestaCanalizacion = new System.Windows.Forms.Panel();
            this.buttonGuardarRespuestaCanalizacion = new System.Windows.Forms.Button();
            this.textBoxRespuestaCanalizacion = new System.Windows.Forms.TextBox();
            this.panelRespXEntrevista = new System.Windows.Forms.Panel();
            this.textBoxRespXEntrevista = new System.Windows.Forms.TextBox();
            this.comboBoxRespXEntrevista = new System.Windows.Forms.ComboBox();
            this.labelRespCana = new System.Windows.Forms.Label();
            this.reportViewerCanalizacion = new Microsoft.Reporting.WinForms.ReportViewer();
            this.timerCargaProfesoresDesdePeriodos = new System.Windows.Forms.Timer(this.components);
            this.timerCargaProfesoresDesdeSupervisor = new System.Windows.Forms.Timer(this.components);
            this.timerTerminaCargaProfesor = new System.Windows.Forms.Timer(this.components);
            this.timerCargaAlumnos_DesdeCambioProfesor = new System.Windows.Forms.Timer(this.components);
            this.timerCargaAlumnos_DesdeCambioTipo = new System.Windows.Forms.Timer(this.components);
            this.timerTerminaCargaAlumnos = new System.Windows.Forms.Timer(this.components);
            this.timerOcultaMsgEspera = new System.Windows.Forms.Timer(this.components);
            this.timerPeriodo = new System.Windows.Forms.Timer(this.components);
            this.timerGenerarListado = new System.Windows.Forms.Timer(this.components);
            this.timerReporteCanalizacion = new System.Windows.Forms.Timer(this.components);
            this.timerImprimirReporteFirmas = new System.Windows.Forms.Timer(this.components);
            this.timerRellenaFaltas = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.escolarDataSet = new Alumnos_Tutorias.escolarDataSet();
            this.reporteTutoriasCanalizacionesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ReporteListaDeFirmasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reporteTutoriasCanalizacionesTableAdapter = new Alumnos_Tutorias.escolarDataSetTableAdapters.ReporteTutoriasCanalizacionesTableAdapter();
            this.ReporteListaDeFirmasTableAdapter = new Alumnos_Tutorias.escolarDataSetTableAdapters.ReporteListaDeFirmasTableAdapter();
            this.menuStrip1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panelEspera.SuspendLayout();
            this.panelRellenarFaltas.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEspera)).BeginInit();
            this.panelEncabezado.SuspendLayout();
            this.tabControlTutorias.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEsperaPeriodo2)).BeginInit();
            this.panelRellenarConFaltas.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelAlumnos.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelProfesores.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelAdministrarProfesor.SuspendLayout();
            this.panelMuestraAlumnos.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelSupervisor.SuspendLayout();
            this.panelReporteFirmas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEsperaListado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListado)).BeginInit();
            this.panelCapturaEntrevistas.SuspendLayout();
            this.panelNomenclaturaCanalizaciones.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panelEntrevistaRevisada.SuspendLayout();
            this.panelFiltros.SuspendLayout();
            this.panelSuper.SuspendLayout();
            this.panelOpciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEsperaCanalizacion)).BeginInit();
            this.panelRespuestaCanalizacion.SuspendLayout();
            this.panelRespXEntrevista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reporteTutoriasCanalizacionesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReporteListaDeFirmasBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panelEspera);
            this.panel11.Controls.Add(this.panelEncabezado);
            this.panel11.Controls.Add(this.tabControlTutorias);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 24);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1080, 836);
            // 
            // panelEspera
            // 
            this.panelEspera.Controls.Add(this.panelRellenarFaltas);
            this.panelEspera.Controls.Add(this.panel7);
            this.panelEspera.Controls.Add(this.panel6);
            this.panelEspera.Controls.Add(this.pictureBoxEspera);
            this.panelEspera.BackColor = System.Drawing.Color.White;
            this.panelEspera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEspera.Location = new System.Drawing.Point(35, 64);
            this.panelEspera.Name = "panelEspera";
            this.panelEspera.Size = new System.Drawing.Size(998, 760);
            this.panelEspera.Visible = false;
            this.panelEspera.VisibleChanged += new System.EventHandler(this.panelEspera_VisibleChanged);
            // 
            // panelRellenarFaltas
            // 
            this.panelRellenarFaltas.Controls.Add(this.label30);
            this.panelRellenarFaltas.Controls.Add(this.labelRellenarN);
            this.panelRellenarFaltas.Controls.Add(this.label34);
            this.panelRellenarFaltas.Controls.Add(this.labelRellenarM);
            this.panelRellenarFaltas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.panelRellenarFaltas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRellenarFaltas.Location = new System.Drawing.Point(274, 470);
            this.panelRellenarFaltas.Name = "panelRellenarFaltas";
            this.panelRellenarFaltas.Size = new System.Drawing.Size(450, 70);
            this.panelRellenarFaltas.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(10, 10);
            this.label30.Name = "label30";
            this.label30.Text = "Registrando faltas de entrevistas ya pasadas...";
            // 
            // labelRellenarN
            // 
            this.labelRellenarN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRellenarN.Location = new System.Drawing.Point(120, 38);
            this.labelRellenarN.Name = "labelRellenarN";
            this.labelRellenarN.Size = new System.Drawing.Size(60, 20);
            this.labelRellenarN.Text = "0";
            this.labelRellenarN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(190, 41);
            this.label34.Name = "label34";
            this.label34.Text = "de";
            // 
            // labelRellenarM
            // 
            this.labelRellenarM.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRellenarM.Location = new System.Drawing.Point(220, 38);
            this.labelRellenarM.Name = "labelRellenarM";
            this.labelRellenarM.Size = new System.Drawing.Size(60, 20);
            this.labelRellenarM.Text = "0";
            this.labelRellenarM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label15);
            this.panel7.Location = new System.Drawing.Point(199, 410);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(600, 30);
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Arial", 11.25F);
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(600, 30);
            this.label15.Text = "Espere un momento, por favor...";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label14);
            this.panel6.Location = new System.Drawing.Point(199, 370);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(600, 40);
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.SlateGray;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(600, 40);
            this.label14.Text = "CARGANDO INFORMACIÓN";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxEspera
            // 
            this.pictureBoxEspera.Location = new System.Drawing.Point(435, 230);
            this.pictureBoxEspera.Name = "pictureBoxEspera";
            this.pictureBoxEspera.Size = new System.Drawing.Size(128, 128);
            // 
            // panelEncabezado
            // 
            this.panelEncabezado.Controls.Add(this.textBoxPeriodoSelec);
            this.panelEncabezado.Controls.Add(this.textBoxTitulo);
            this.panelEncabezado.Controls.Add(this.panel9);
            this.panelEncabezado.BackColor = System.Drawing.Color.SlateGray;
            this.panelEncabezado.Location = new System.Drawing.Point(14, 9);
            this.panelEncabezado.Name = "panelEncabezado";
            this.panelEncabezado.Size = new System.Drawing.Size(1040, 38);
            // 
            // textBoxPeriodoSelec
            // 
            this.textBoxPeriodoSelec.BackColor = System.Drawing.Color.SlateGray;
            this.textBoxPeriodoSelec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPeriodoSelec.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPeriodoSelec.ForeColor = System.Drawing.Color.White;
            this.textBoxPeriodoSelec.Location = new System.Drawing.Point(13, 13);
            this.textBoxPeriodoSelec.Name = "textBoxPeriodoSelec";
            this.textBoxPeriodoSelec.ReadOnly = true;
            this.textBoxPeriodoSelec.Size = new System.Drawing.Size(140, 15);
            this.textBoxPeriodoSelec.TabIndex = 0;
            this.textBoxPeriodoSelec.Visible = false;
            this.textBoxPeriodoSelec.Enter += new System.EventHandler(this.textBoxPeriodoSelec_Enter);
            // 
            // textBoxTitulo
            // 
            this.textBoxTitulo.AutoSize = false;
            this.textBoxTitulo.BackColor = System.Drawing.Color.SlateGray;
            this.textBoxTitulo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitulo.ForeColor = System.Drawing.Color.White;
            this.textBoxTitulo.Location = new System.Drawing.Point(160, 4);
            this.textBoxTitulo.Name = "textBoxTitulo";
            this.textBoxTitulo.ReadOnly = true;
            this.textBoxTitulo.Size = new System.Drawing.Size(720, 30);
            this.textBoxTitulo.TabIndex = 1;
            this.textBoxTitulo.Text = "LISTA DE TUTORES Y SUS ALUMNOS";
            this.textBoxTitulo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxTitulo.Enter += new System.EventHandler(this.textBoxTitulo_Enter);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 35);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1040, 3);
            // 
            // tabControlTutorias
            // 
            this.tabControlTutorias.Controls.Add(this.tabPage1);
            this.tabControlTutorias.Controls.Add(this.tabPage2);
            this.tabControlTutorias.Controls.Add(this.tabPage3);
            this.tabControlTutorias.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlTutorias.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControlTutorias.Location = new System.Drawing.Point(0, 0);
            this.tabControlTutorias.Name = "tabControlTutorias";
            this.tabControlTutorias.SelectedIndex = 0;
            this.tabControlTutorias.Size = new System.Drawing.Size(1080, 836);
            this.tabControlTutorias.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlTutorias.TabIndex = 0;
            this.tabControlTutorias.SelectedIndexChanged += new System.EventHandler(this.tabControlTutorias_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBoxEsperaPeriodo2);
            this.tabPage1.Controls.Add(this.panelRellenarConFaltas);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.panelAlumnos);
            this.tabPage1.Controls.Add(this.panelProfesores);
            this.tabPage1.Controls.Add(this.panelAdministrarProfesor);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.buttonLiberarAlumnos);
            this.tabPage1.Controls.Add(this.buttonAsistencia);
            this.tabPage1.Controls.Add(this.buttonCambiarTutor);
            this.tabPage1.Controls.Add(this.buttonVerCanalizaciones);
            this.tabPage1.Controls.Add(this.panelMuestraAlumnos);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panelSupervisor);
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1072, 827);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Tutores y alumnos";
            // 
            // pictureBoxEsperaPeriodo2
            // 
            this.pictureBoxEsperaPeriodo2.Location = new System.Drawing.Point(147, 52);
            this.pictureBoxEsperaPeriodo2.Name = "pictureBoxEsperaPeriodo2";
            this.pictureBoxEsperaPeriodo2.Size = new System.Drawing.Size(136, 73);
            this.pictureBoxEsperaPeriodo2.Visible = false;
            // 
            // panelRellenarConFaltas
            // 
            this.panelRellenarConFaltas.Controls.Add(this.buttonRellenarConFaltas);
            this.panelRellenarConFaltas.Controls.Add(this.textBoxRellenarConFaltas);
            this.panelRellenarConFaltas.Controls.Add(this.label2);
            this.panelRellenarConFaltas.BackColor = System.Drawing.Color.LemonChiffon;
            this.panelRellenarConFaltas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRellenarConFaltas.Location = new System.Drawing.Point(23, 734);
            this.panelRellenarConFaltas.Name = "panelRellenarConFaltas";
            this.panelRellenarConFaltas.Size = new System.Drawing.Size(1027, 86);
            this.panelRellenarConFaltas.Visible = false;
            // 
            // buttonRellenarConFaltas
            // 
            this.buttonRellenarConFaltas.Location = new System.Drawing.Point(870, 22);
            this.buttonRellenarConFaltas.Name = "buttonRellenarConFaltas";
            this.buttonRellenarConFaltas.Size = new System.Drawing.Size(148, 50);
            this.buttonRellenarConFaltas.TabIndex = 0;
            this.buttonRellenarConFaltas.Text = "Registrar faltas ahora";
            this.buttonRellenarConFaltas.UseVisualStyleBackColor = true;
            this.buttonRellenarConFaltas.Click += new System.EventHandler(this.buttonRellenarConFaltas_Click);
            this.buttonRellenarConFaltas.Enter += new System.EventHandler(this.buttonRellenarConFaltas_Enter);
            // 
            // textBoxRellenarConFaltas
            // 
            this.textBoxRellenarConFaltas.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBoxRellenarConFaltas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRellenarConFaltas.Location = new System.Drawing.Point(8, 26);
            this.textBoxRellenarConFaltas.Multiline = true;
            this.textBoxRellenarConFaltas.Name = "textBoxRellenarConFaltas";
            this.textBoxRellenarConFaltas.ReadOnly = true;
            this.textBoxRellenarConFaltas.Size = new System.Drawing.Size(850, 52);
            this.textBoxRellenarConFaltas.TabIndex = 1;
            this.textBoxRellenarConFaltas.Text = "[sin descripción]";
            this.textBoxRellenarConFaltas.Enter += new System.EventHandler(this.textBoxRellenarConFaltas_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 5);
            this.label2.Name = "label2";
            this.label2.Text = "Entrevistas pasadas sin registrar";
            this.label2.DoubleClick += new System.EventHandler(this.label2_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonListadoAlumnos);
            this.panel1.Controls.Add(this.buttonBuscarAlumno);
            this.panel1.Controls.Add(this.labelTutor);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(23, 684);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(427, 42);
            // 
            // buttonListadoAlumnos
            // 
            this.buttonListadoAlumnos.Location = new System.Drawing.Point(236, 4);
            this.buttonListadoAlumnos.Name = "buttonListadoAlumnos";
            this.buttonListadoAlumnos.Size = new System.Drawing.Size(183, 32);
            this.buttonListadoAlumnos.TabIndex = 0;
            this.buttonListadoAlumnos.Text = "Listado de alumnos";
            this.toolTip1.SetToolTip(this.buttonListadoAlumnos, "Listados de alumnos por estado de sus tutorías");
            this.buttonListadoAlumnos.UseVisualStyleBackColor = true;
            this.buttonListadoAlumnos.Click += new System.EventHandler(this.buttonListadoAlumnos_Click);
            this.buttonListadoAlumnos.Enter += new System.EventHandler(this.buttonListadoAlumnos_Enter);
            // 
            // buttonBuscarAlumno
            // 
            this.buttonBuscarAlumno.Location = new System.Drawing.Point(80, 4);
            this.buttonBuscarAlumno.Name = "buttonBuscarAlumno";
            this.buttonBuscarAlumno.Size = new System.Drawing.Size(150, 32);
            this.buttonBuscarAlumno.TabIndex = 1;
            this.buttonBuscarAlumno.Text = "Buscar alumno";
            this.toolTip1.SetToolTip(this.buttonBuscarAlumno, "Busca un alumno por clave única o nombre");
            this.buttonBuscarAlumno.UseVisualStyleBackColor = true;
            this.buttonBuscarAlumno.Click += new System.EventHandler(this.buttonBuscarAlumno_Click);
            this.buttonBuscarAlumno.Enter += new System.EventHandler(this.buttonBuscarAlumno_Enter);
            // 
            // labelTutor
            // 
            this.labelTutor.AutoSize = true;
            this.labelTutor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTutor.Location = new System.Drawing.Point(6, 12);
            this.labelTutor.Name = "labelTutor";
            this.labelTutor.Text = "Alumnos:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(470, 684);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(580, 42);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.DimGray;
            this.label21.Location = new System.Drawing.Point(40, 12);
            this.label21.Name = "label21";
            this.label21.Text = "Doble clic sobre un alumno para ver el detalle de sus entrevistas.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 28);
            // 
            // panelAlumnos
            // 
            this.panelAlumnos.Controls.Add(this.exListBoxAlumnos);
            this.panelAlumnos.Controls.Add(this.panel4);
            this.panelAlumnos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAlumnos.Location = new System.Drawing.Point(470, 164);
            this.panelAlumnos.Name = "panelAlumnos";
            this.panelAlumnos.Size = new System.Drawing.Size(580, 512);
            // 
            // exListBoxAlumnos
            // 
            this.exListBoxAlumnos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exListBoxAlumnos.ItemHeight = 97;
            this.exListBoxAlumnos.Location = new System.Drawing.Point(0, 26);
            this.exListBoxAlumnos.Name = "exListBoxAlumnos";
            this.exListBoxAlumnos.Size = new System.Drawing.Size(578, 484);
            this.exListBoxAlumnos.TabIndex = 0;
            this.exListBoxAlumnos.SelectedIndexChanged += new System.EventHandler(this.exListBoxAlumnos_SelectedIndexChanged);
            this.exListBoxAlumnos.DoubleClick += new System.EventHandler(this.exListBoxAlumnos_DoubleClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label11);
            this.panel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(578, 26);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label11.Location = new System.Drawing.Point(6, 5);
            this.label11.Name = "label11";
            this.label11.Text = "ALUMNOS DEL TUTOR";
            // 
            // panelProfesores
            // 
            this.panelProfesores.Controls.Add(this.exListBoxProfesores);
            this.panelProfesores.Controls.Add(this.panel3);
            this.panelProfesores.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProfesores.Location = new System.Drawing.Point(23, 130);
            this.panelProfesores.Name = "panelProfesores";
            this.panelProfesores.Size = new System.Drawing.Size(427, 546);
            // 
            // exListBoxProfesores
            // 
            this.exListBoxProfesores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exListBoxProfesores.ItemHeight = 97;
            this.exListBoxProfesores.Location = new System.Drawing.Point(0, 26);
            this.exListBoxProfesores.Name = "exListBoxProfesores";
            this.exListBoxProfesores.Size = new System.Drawing.Size(425, 518);
            this.exListBoxProfesores.TabIndex = 0;
            this.exListBoxProfesores.SelectedIndexChanged += new System.EventHandler(this.exListBoxProfesores_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label6);
            this.panel3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(425, 26);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label6.Location = new System.Drawing.Point(6, 5);
            this.label6.Name = "label6";
            this.label6.Text = "TUTORES";
            // 
            // panelAdministrarProfesor
            // 
            this.panelAdministrarProfesor.Controls.Add(this.buttonQuitarTutor);
            this.panelAdministrarProfesor.Controls.Add(this.buttonCambiarSupervisor);
            this.panelAdministrarProfesor.Controls.Add(this.buttonAgregarTutor);
            this.panelAdministrarProfesor.Controls.Add(this.panel10);
            this.panelAdministrarProfesor.Controls.Add(this.label13);
            this.panelAdministrarProfesor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdministrarProfesor.Location = new System.Drawing.Point(23, 52);
            this.panelAdministrarProfesor.Name = "panelAdministrarProfesor";
            this.panelAdministrarProfesor.Size = new System.Drawing.Size(427, 72);
            this.panelAdministrarProfesor.VisibleChanged += new System.EventHandler(this.panelAdministrarProfesor_VisibleChanged);
            // 
            // buttonQuitarTutor
            // 
            this.buttonQuitarTutor.Location = new System.Drawing.Point(293, 32);
            this.buttonQuitarTutor.Name = "buttonQuitarTutor";
            this.buttonQuitarTutor.Size = new System.Drawing.Size(126, 32);
            this.buttonQuitarTutor.TabIndex = 0;
            this.buttonQuitarTutor.Text = "Quitar tutor";
            this.buttonQuitarTutor.UseVisualStyleBackColor = true;
            this.buttonQuitarTutor.Click += new System.EventHandler(this.buttonQuitarTutor_Click);
            this.buttonQuitarTutor.Enter += new System.EventHandler(this.buttonQuitarTutor_Enter);
            // 
            // buttonCambiarSupervisor
            // 
            this.buttonCambiarSupervisor.Location = new System.Drawing.Point(137, 32);
            this.buttonCambiarSupervisor.Name = "buttonCambiarSupervisor";
            this.buttonCambiarSupervisor.Size = new System.Drawing.Size(150, 32);
            this.buttonCambiarSupervisor.TabIndex = 1;
            this.buttonCambiarSupervisor.Text = "Cambiar supervisor";
            this.buttonCambiarSupervisor.UseVisualStyleBackColor = true;
            this.buttonCambiarSupervisor.Click += new System.EventHandler(this.buttonCambiarSupervisor_Click);
            this.buttonCambiarSupervisor.Enter += new System.EventHandler(this.buttonCambiarSupervisor_Enter);
            // 
            // buttonAgregarTutor
            // 
            this.buttonAgregarTutor.Location = new System.Drawing.Point(6, 32);
            this.buttonAgregarTutor.Name = "buttonAgregarTutor";
            this.buttonAgregarTutor.Size = new System.Drawing.Size(125, 32);
            this.buttonAgregarTutor.TabIndex = 2;
            this.buttonAgregarTutor.Text = "Agregar tutor";
            this.buttonAgregarTutor.UseVisualStyleBackColor = true;
            this.buttonAgregarTutor.Click += new System.EventHandler(this.buttonAgregarTutor_Click);
            this.buttonAgregarTutor.Enter += new System.EventHandler(this.buttonAgregarTutor_Enter);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel10.Location = new System.Drawing.Point(6, 25);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(413, 2);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 5);
            this.label13.Name = "label13";
            this.label13.Text = "Administrar tutores";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(470, 134);
            this.label4.Name = "label4";
            this.label4.Text = "Alumno:";
            // 
            // buttonLiberarAlumnos
            // 
            this.buttonLiberarAlumnos.Location = new System.Drawing.Point(535, 126);
            this.buttonLiberarAlumnos.Name = "buttonLiberarAlumnos";
            this.buttonLiberarAlumnos.Size = new System.Drawing.Size(140, 32);
            this.buttonLiberarAlumnos.TabIndex = 0;
            this.buttonLiberarAlumnos.Text = "Liberar Alumno";
            this.buttonLiberarAlumnos.UseVisualStyleBackColor = true;
            this.buttonLiberarAlumnos.Visible = false;
            this.buttonLiberarAlumnos.Click += new System.EventHandler(this.buttonLiberarAlumnos_Click);
            this.buttonLiberarAlumnos.Enter += new System.EventHandler(this.buttonLiberarAlumnos_Enter);
            // 
            // buttonAsistencia
            // 
            this.buttonAsistencia.Location = new System.Drawing.Point(681, 126);
            this.buttonAsistencia.Name = "buttonAsistencia";
            this.buttonAsistencia.Size = new System.Drawing.Size(115, 32);
            this.buttonAsistencia.TabIndex = 1;
            this.buttonAsistencia.Text = "Poner falta";
            this.buttonAsistencia.UseVisualStyleBackColor = true;
            this.buttonAsistencia.Visible = false;
            this.buttonAsistencia.Click += new System.EventHandler(this.buttonAsistencia_Click);
            this.buttonAsistencia.Enter += new System.EventHandler(this.buttonAsistencia_Enter);
            // 
            // buttonCambiarTutor
            // 
            this.buttonCambiarTutor.Location = new System.Drawing.Point(802, 126);
            this.buttonCambiarTutor.Name = "buttonCambiarTutor";
            this.buttonCambiarTutor.Size = new System.Drawing.Size(110, 32);
            this.buttonCambiarTutor.TabIndex = 2;
            this.buttonCambiarTutor.Text = "Cambiar tutor";
            this.toolTip1.SetToolTip(this.buttonCambiarTutor, "Asigna otro tutor al alumno seleccionado");
            this.buttonCambiarTutor.UseVisualStyleBackColor = true;
            this.buttonCambiarTutor.Visible = false;
            this.buttonCambiarTutor.Click += new System.EventHandler(this.buttonCambiarTutor_Click);
            this.buttonCambiarTutor.Enter += new System.EventHandler(this.buttonCambiarTutor_Enter);
            // 
            // buttonVerCanalizaciones
            // 
            this.buttonVerCanalizaciones.Location = new System.Drawing.Point(918, 126);
            this.buttonVerCanalizaciones.Name = "buttonVerCanalizaciones";
            this.buttonVerCanalizaciones.Size = new System.Drawing.Size(132, 32);
            this.buttonVerCanalizaciones.TabIndex = 3;
            this.buttonVerCanalizaciones.Text = "Ver canalizaciones";
            this.buttonVerCanalizaciones.UseVisualStyleBackColor = true;
            this.buttonVerCanalizaciones.Visible = false;
            this.buttonVerCanalizaciones.Click += new System.EventHandler(this.buttonVerCanalizaciones_Click);
            this.buttonVerCanalizaciones.Enter += new System.EventHandler(this.buttonVerCanalizaciones_Enter);
            // 
            // panelMuestraAlumnos
            // 
            this.panelMuestraAlumnos.Controls.Add(this.textBoxMuestraAlumnos);
            this.panelMuestraAlumnos.Controls.Add(this.comboBoxMuestraAlumnos);
            this.panelMuestraAlumnos.Controls.Add(this.label3);
            this.panelMuestraAlumnos.Location = new System.Drawing.Point(765, 88);
            this.panelMuestraAlumnos.Name = "panelMuestraAlumnos";
            this.panelMuestraAlumnos.Size = new System.Drawing.Size(285, 32);
            // 
            // textBoxMuestraAlumnos
            // 
            this.textBoxMuestraAlumnos.AutoSize = false;
            this.textBoxMuestraAlumnos.BackColor = System.Drawing.Color.White;
            this.textBoxMuestraAlumnos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMuestraAlumnos.Location = new System.Drawing.Point(77, 7);
            this.textBoxMuestraAlumnos.Name = "textBoxMuestraAlumnos";
            this.textBoxMuestraAlumnos.ReadOnly = true;
            this.textBoxMuestraAlumnos.Size = new System.Drawing.Size(184, 18);
            this.textBoxMuestraAlumnos.TabIndex = 0;
            this.textBoxMuestraAlumnos.Enter += new System.EventHandler(this.textBoxMuestraAlumnos_Enter);
            // 
            // comboBoxMuestraAlumnos
            // 
            this.comboBoxMuestraAlumnos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMuestraAlumnos.FormattingEnabled = true;
            this.comboBoxMuestraAlumnos.Items.AddRange(new object[] {
            "TODOS",
            "LIBERADOS",
            "POR LIBERAR"});
            this.comboBoxMuestraAlumnos.Location = new System.Drawing.Point(75, 4);
            this.comboBoxMuestraAlumnos.Name = "comboBoxMuestraAlumnos";
            this.comboBoxMuestraAlumnos.Size = new System.Drawing.Size(205, 24);
            this.comboBoxMuestraAlumnos.TabIndex = 1;
            this.comboBoxMuestraAlumnos.SelectedIndexChanged += new System.EventHandler(this.comboBoxMuestraAlumnos_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Text = "Mostrar:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxPeriodo);
            this.panel2.Controls.Add(this.comboBoxPeriodo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(470, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(285, 32);
            // 
            // textBoxPeriodo
            // 
            this.textBoxPeriodo.AutoSize = false;
            this.textBoxPeriodo.BackColor = System.Drawing.Color.White;
            this.textBoxPeriodo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPeriodo.Location = new System.Drawing.Point(97, 7);
            this.textBoxPeriodo.Name = "textBoxPeriodo";
            this.textBoxPeriodo.ReadOnly = true;
            this.textBoxPeriodo.Size = new System.Drawing.Size(164, 18);
            this.textBoxPeriodo.TabIndex = 0;
            this.textBoxPeriodo.Enter += new System.EventHandler(this.textBoxPeriodo_Enter);
            // 
            // comboBoxPeriodo
            // 
            this.comboBoxPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPeriodo.FormattingEnabled = true;
            this.comboBoxPeriodo.Location = new System.Drawing.Point(95, 4);
            this.comboBoxPeriodo.Name = "comboBoxPeriodo";
            this.comboBoxPeriodo.Size = new System.Drawing.Size(185, 24);
            this.comboBoxPeriodo.TabIndex = 1;
            this.comboBoxPeriodo.SelectedIndexChanged += new System.EventHandler(this.comboBoxPeriodo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Text = "Periodo:";
            // 
            // panelSupervisor
            // 
            this.panelSupervisor.Controls.Add(this.textBoxSupervisor);
            this.panelSupervisor.Controls.Add(this.comboBoxSupervisor);
            this.panelSupervisor.Controls.Add(this.labelSupervisor);
            this.panelSupervisor.Location = new System.Drawing.Point(470, 52);
            this.panelSupervisor.Name = "panelSupervisor";
            this.panelSupervisor.Size = new System.Drawing.Size(580, 32);
            this.panelSupervisor.Visible = false;
            // 
            // textBoxSupervisor
            // 
            this.textBoxSupervisor.AutoSize = false;
            this.textBoxSupervisor.BackColor = System.Drawing.Color.White;
            this.textBoxSupervisor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSupervisor.Location = new System.Drawing.Point(97, 7);
            this.textBoxSupervisor.Name = "textBoxSupervisor";
            this.textBoxSupervisor.ReadOnly = true;
            this.textBoxSupervisor.Size = new System.Drawing.Size(459, 18);
            this.textBoxSupervisor.TabIndex = 0;
            this.textBoxSupervisor.Enter += new System.EventHandler(this.textBoxSupervisor_Enter);
            // 
            // comboBoxSupervisor
            // 
            this.comboBoxSupervisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSupervisor.FormattingEnabled = true;
            this.comboBoxSupervisor.Location = new System.Drawing.Point(95, 4);
            this.comboBoxSupervisor.Name = "comboBoxSupervisor";
            this.comboBoxSupervisor.Size = new System.Drawing.Size(480, 24);
            this.comboBoxSupervisor.TabIndex = 1;
            this.comboBoxSupervisor.SelectedIndexChanged += new System.EventHandler(this.comboBoxSupervisor_SelectedIndexChanged);
            // 
            // labelSupervisor
            // 
            this.labelSupervisor.AutoSize = true;
            this.labelSupervisor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSupervisor.Location = new System.Drawing.Point(3, 8);
            this.labelSupervisor.Name = "labelSupervisor";
            this.labelSupervisor.Text = "Supervisor:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelReporteFirmas);
            this.tabPage2.Controls.Add(this.pictureBoxEsperaListado);
            this.tabPage2.Controls.Add(this.dataGridViewListado);
            this.tabPage2.Controls.Add(this.labelDobleClick);
            this.tabPage2.Controls.Add(this.labelAlumnosListado);
            this.tabPage2.Controls.Add(this.buttonRegresarDesdeListados);
            this.tabPage2.Controls.Add(this.buttonImprimirListaAsistencia);
            this.tabPage2.Controls.Add(this.buttonEnviarAExcel);
            this.tabPage2.Controls.Add(this.buttonGenararListado);
            this.tabPage2.Controls.Add(this.panelCapturaEntrevistas);
            this.tabPage2.Controls.Add(this.panelNomenclaturaCanalizaciones);
            this.tabPage2.Controls.Add(this.panelEntrevistaRevisada);
            this.tabPage2.Controls.Add(this.panelFiltros);
            this.tabPage2.Controls.Add(this.panelOpciones);
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1072, 827);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Listados";
            // 
            // panelReporteFirmas
            // 
            this.panelReporteFirmas.Controls.Add(this.reportViewerFirmas);
            this.panelReporteFirmas.Controls.Add(this.buttonCerrarReporte);
            this.panelReporteFirmas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReporteFirmas.Location = new System.Drawing.Point(26, 172);
            this.panelReporteFirmas.Name = "panelReporteFirmas";
            this.panelReporteFirmas.Size = new System.Drawing.Size(1021, 659);
            this.panelReporteFirmas.Visible = false;
            this.panelReporteFirmas.VisibleChanged += new System.EventHandler(this.panelReporteFirmas_VisibleChanged);
            // 
            // reportViewerFirmas
            // 
            this.reportViewerFirmas.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetFirmas", this.ReporteListaDeFirmasBindingSource));
            this.reportViewerFirmas.LocalReport.ReportEmbeddedResource = "Alumnos_Tutorias.ReporteListaDeFirmas.rdlc";
            this.reportViewerFirmas.Location = new System.Drawing.Point(0, 36);
            this.reportViewerFirmas.Name = "reportViewerFirmas";
            this.reportViewerFirmas.Size = new System.Drawing.Size(1019, 621);
            // 
            // buttonCerrarReporte
            // 
            this.buttonCerrarReporte.Location = new System.Drawing.Point(890, 3);
            this.buttonCerrarReporte.Name = "buttonCerrarReporte";
            this.buttonCerrarReporte.Size = new System.Drawing.Size(125, 30);
            this.buttonCerrarReporte.TabIndex = 0;
            this.buttonCerrarReporte.Text = "Cerrar reporte";
            this.buttonCerrarReporte.UseVisualStyleBackColor = true;
            this.buttonCerrarReporte.Click += new System.EventHandler(this.buttonCerrarReporte_Click);
            this.buttonCerrarReporte.Enter += new System.EventHandler(this.buttonCerrarReporte_Enter);
            // 
            // pictureBoxEsperaListado
            // 
            this.pictureBoxEsperaListado.BackColor = System.Drawing.Color.White;
            this.pictureBoxEsperaListado.Location = new System.Drawing.Point(26, 186);
            this.pictureBoxEsperaListado.Name = "pictureBoxEsperaListado";
            this.pictureBoxEsperaListado.Size = new System.Drawing.Size(1021, 600);
            this.pictureBoxEsperaListado.Visible = false;
            // 
            // dataGridViewListado
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewListado.AllowUserToAddRows = false;
            this.dataGridViewListado.AllowUserToDeleteRows = false;
            this.dataGridViewListado.AllowUserToResizeRows = false;
            this.dataGridViewListado.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewListado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewListado.ColumnHeadersHeight = 40;
            this.dataGridViewListado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewListado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Num,
            this.ClaveUnica,
            this.TipoDeCanalizacion,
            this.Nombre,
            this.Carrera,
            this.EstatusAcademico,
            this.Generacion,
            this.Tutor,
            this.Supervisor,
            this.rpe_tutor,
            this.clave_carrera,
            this.sexo});
            this.dataGridViewListado.Location = new System.Drawing.Point(26, 186);
            this.dataGridViewListado.MultiSelect = false;
            this.dataGridViewListado.Name = "dataGridViewListado";
            this.dataGridViewListado.ReadOnly = true;
            this.dataGridViewListado.RowHeadersVisible = false;
            this.dataGridViewListado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListado.Size = new System.Drawing.Size(1021, 600);
            this.dataGridViewListado.TabIndex = 0;
            this.dataGridViewListado.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewListado_CellDoubleClick);
            // 
            // Num
            // 
            this.Num.HeaderText = "Núm.";
            this.Num.Name = "Num";
            this.Num.ReadOnly = true;
            this.Num.Width = 50;
            // 
            // ClaveUnica
            // 
            this.ClaveUnica.HeaderText = "Clave Única";
            this.ClaveUnica.Name = "ClaveUnica";
            this.ClaveUnica.ReadOnly = true;
            this.ClaveUnica.Width = 75;
            // 
            // TipoDeCanalizacion
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TipoDeCanalizacion.DefaultCellStyle = dataGridViewCellStyle2;
            this.TipoDeCanalizacion.HeaderText = "Tipo de Canalización";
            this.TipoDeCanalizacion.Name = "TipoDeCanalizacion";
            this.TipoDeCanalizacion.ReadOnly = true;
            this.TipoDeCanalizacion.Visible = false;
            this.TipoDeCanalizacion.Width = 190;
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 240;
            // 
            // Carrera
            // 
            this.Carrera.HeaderText = "Carrera";
            this.Carrera.Name = "Carrera";
            this.Carrera.ReadOnly = true;
            this.Carrera.Width = 95;
            // 
            // EstatusAcademico
            // 
            this.EstatusAcademico.HeaderText = "Estatus Académico";
            this.EstatusAcademico.Name = "EstatusAcademico";
            this.EstatusAcademico.ReadOnly = true;
            this.EstatusAcademico.Width = 110;
            // 
            // Generacion
            // 
            this.Generacion.HeaderText = "Generación";
            this.Generacion.Name = "Generacion";
            this.Generacion.ReadOnly = true;
            this.Generacion.Width = 75;
            // 
            // Tutor
            // 
            this.Tutor.HeaderText = "Tutor";
            this.Tutor.Name = "Tutor";
            this.Tutor.ReadOnly = true;
            this.Tutor.Width = 170;
            // 
            // Supervisor
            // 
            this.Supervisor.HeaderText = "Supervisor";
            this.Supervisor.Name = "Supervisor";
            this.Supervisor.ReadOnly = true;
            this.Supervisor.Width = 170;
            // 
            // rpe_tutor
            // 
            this.rpe_tutor.HeaderText = "rpe_tutor";
            this.rpe_tutor.Name = "rpe_tutor";
            this.rpe_tutor.ReadOnly = true;
            this.rpe_tutor.Visible = false;
            this.rpe_tutor.Width = 60;
            // 
            // clave_carrera
            // 
            this.clave_carrera.HeaderText = "clave_carrera";
            this.clave_carrera.Name = "clave_carrera";
            this.clave_carrera.ReadOnly = true;
            this.clave_carrera.Visible = false;
            this.clave_carrera.Width = 60;
            // 
            // sexo
            // 
            this.sexo.HeaderText = "sexo";
            this.sexo.Name = "sexo";
            this.sexo.ReadOnly = true;
            this.sexo.Visible = false;
            this.sexo.Width = 40;
            // 
            // labelDobleClick
            // 
            this.labelDobleClick.Font = new System.Drawing.Font("Arial", 8.25F);
            this.labelDobleClick.ForeColor = System.Drawing.Color.DimGray;
            this.labelDobleClick.Location = new System.Drawing.Point(435, 167);
            this.labelDobleClick.Name = "labelDobleClick";
            this.labelDobleClick.Size = new System.Drawing.Size(200, 16);
            this.labelDobleClick.Text = "Doble clic en el nombre: ir al alumno";
            this.labelDobleClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDobleClick.Visible = false;
            // 
            // labelAlumnosListado
            // 
            this.labelAlumnosListado.AutoSize = true;
            this.labelAlumnosListado.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlumnosListado.Location = new System.Drawing.Point(180, 797);
            this.labelAlumnosListado.Name = "labelAlumnosListado";
            this.labelAlumnosListado.Text = "Lista de Alumnos: 0";
            // 
            // buttonRegresarDesdeListados
            // 
            this.buttonRegresarDesdeListados.Location = new System.Drawing.Point(26, 790);
            this.buttonRegresarDesdeListados.Name = "buttonRegresarDesdeListados";
            this.buttonRegresarDesdeListados.Size = new System.Drawing.Size(140, 30);
            this.buttonRegresarDesdeListados.TabIndex = 1;
            this.buttonRegresarDesdeListados.Text = "Regresar";
            this.buttonRegresarDesdeListados.UseVisualStyleBackColor = true;
            this.buttonRegresarDesdeListados.Click += new System.EventHandler(this.buttonRegresarDesdeListados_Click);
            // 
            // buttonImprimirListaAsistencia
            // 
            this.buttonImprimirListaAsistencia.Location = new System.Drawing.Point(847, 133);
            this.buttonImprimirListaAsistencia.Name = "buttonImprimirListaAsistencia";
            this.buttonImprimirListaAsistencia.Size = new System.Drawing.Size(200, 32);
            this.buttonImprimirListaAsistencia.TabIndex = 2;
            this.buttonImprimirListaAsistencia.Text = "Imprimir lista de asistencia";
            this.buttonImprimirListaAsistencia.UseVisualStyleBackColor = true;
            this.buttonImprimirListaAsistencia.Visible = false;
            this.buttonImprimirListaAsistencia.Click += new System.EventHandler(this.buttonImprimirListaAsistencia_Click);
            this.buttonImprimirListaAsistencia.VisibleChanged += new System.EventHandler(this.buttonImprimirListaAsistencia_VisibleChanged);
            // 
            // buttonEnviarAExcel
            // 
            this.buttonEnviarAExcel.Location = new System.Drawing.Point(877, 133);
            this.buttonEnviarAExcel.Name = "buttonEnviarAExcel";
            this.buttonEnviarAExcel.Size = new System.Drawing.Size(170, 32);
            this.buttonEnviarAExcel.TabIndex = 3;
            this.buttonEnviarAExcel.Text = "Enviar a Excel";
            this.toolTip1.SetToolTip(this.buttonEnviarAExcel, "Envía el listado a un libro de Excel");
            this.buttonEnviarAExcel.UseVisualStyleBackColor = true;
            this.buttonEnviarAExcel.Visible = false;
            this.buttonEnviarAExcel.Click += new System.EventHandler(this.buttonEnviarAExcel_Click);
            this.buttonEnviarAExcel.VisibleChanged += new System.EventHandler(this.buttonEnviarAExcel_VisibleChanged);
            // 
            // buttonGenararListado
            // 
            this.buttonGenararListado.Location = new System.Drawing.Point(450, 133);
            this.buttonGenararListado.Name = "buttonGenararListado";
            this.buttonGenararListado.Size = new System.Drawing.Size(170, 32);
            this.buttonGenararListado.TabIndex = 4;
            this.buttonGenararListado.Text = "Generar listado";
            this.buttonGenararListado.UseVisualStyleBackColor = true;
            this.buttonGenararListado.Click += new System.EventHandler(this.buttonGenararListado_Click);
            this.buttonGenararListado.LocationChanged += new System.EventHandler(this.buttonGenararListado_LocationChanged);
            // 
            // panelCapturaEntrevistas
            // 
            this.panelCapturaEntrevistas.Controls.Add(this.linkLabelEntrevistaNumero);
            this.panelCapturaEntrevistas.Controls.Add(this.label12);
            this.panelCapturaEntrevistas.Controls.Add(this.label18);
            this.panelCapturaEntrevistas.Controls.Add(this.label16);
            this.panelCapturaEntrevistas.Controls.Add(this.label19);
            this.panelCapturaEntrevistas.Controls.Add(this.label17);
            this.panelCapturaEntrevistas.Controls.Add(this.label20);
            this.panelCapturaEntrevistas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCapturaEntrevistas.Location = new System.Drawing.Point(26, 131);
            this.panelCapturaEntrevistas.Name = "panelCapturaEntrevistas";
            this.panelCapturaEntrevistas.Size = new System.Drawing.Size(500, 50);
            this.panelCapturaEntrevistas.Visible = false;
            this.panelCapturaEntrevistas.VisibleChanged += new System.EventHandler(this.panelCapturaEntrevistas_VisibleChanged);
            // 
            // linkLabelEntrevistaNumero
            // 
            this.linkLabelEntrevistaNumero.AutoSize = true;
            this.linkLabelEntrevistaNumero.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEntrevistaNumero.Location = new System.Drawing.Point(4, 4);
            this.linkLabelEntrevistaNumero.Name = "linkLabelEntrevistaNumero";
            this.linkLabelEntrevistaNumero.TabIndex = 0;
            this.linkLabelEntrevistaNumero.Text = "Ver detalle de Entrevista núm. 1";
            this.linkLabelEntrevistaNumero.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEntrevistaNumero_LinkClicked);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.LightBlue;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(4, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 14);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label18.Location = new System.Drawing.Point(22, 28);
            this.label18.Name = "label18";
            this.label18.Text = "Entrevista del tutor";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.LightGreen;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(170, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label19.Location = new System.Drawing.Point(188, 28);
            this.label19.Name = "label19";
            this.label19.Text = "Asistencia grupal (Departamento)";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Tomato;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(380, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 14);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label20.Location = new System.Drawing.Point(398, 28);
            this.label20.Name = "label20";
            this.label20.Text = "Falta asignada";
            // 
            // panelNomenclaturaCanalizaciones
            // 
            this.panelNomenclaturaCanalizaciones.Controls.Add(this.panel8);
            this.panelNomenclaturaCanalizaciones.Controls.Add(this.label27);
            this.panelNomenclaturaCanalizaciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNomenclaturaCanalizaciones.Location = new System.Drawing.Point(26, 131);
            this.panelNomenclaturaCanalizaciones.Name = "panelNomenclaturaCanalizaciones";
            this.panelNomenclaturaCanalizaciones.Size = new System.Drawing.Size(405, 50);
            this.panelNomenclaturaCanalizaciones.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.label26);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Controls.Add(this.label28);
            this.panel8.Controls.Add(this.label24);
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.label25);
            this.panel8.Controls.Add(this.label31);
            this.panel8.Location = new System.Drawing.Point(100, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(303, 48);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.LightGreen;
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Location = new System.Drawing.Point(4, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 14);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label26.Location = new System.Drawing.Point(22, 8);
            this.label26.Name = "label26";
            this.label26.Text = "Todas respondidas";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Yellow;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(146, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(14, 14);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label28.Location = new System.Drawing.Point(164, 8);
            this.label28.Name = "label28";
            this.label28.Text = "Pendientes de responder";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Tomato;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(4, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(14, 14);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label29.Location = new System.Drawing.Point(22, 28);
            this.label29.Name = "label29";
            this.label29.Text = "Sin respuesta";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Salmon;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(146, 28);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(14, 14);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label31.Location = new System.Drawing.Point(164, 28);
            this.label31.Name = "label31";
            this.label31.Text = "Respondidas en parte";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(4, 4);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(94, 40);
            this.label27.Text = "Estado de las canalizaciones:";
            // 
            // panelEntrevistaRevisada
            // 
            this.panelEntrevistaRevisada.Controls.Add(this.textBoxEntrevistaRevisada);
            this.panelEntrevistaRevisada.Controls.Add(this.comboBoxEntrevistaRevisada);
            this.panelEntrevistaRevisada.Controls.Add(this.labelEntrevistaRevisada);
            this.panelEntrevistaRevisada.Location = new System.Drawing.Point(26, 131);
            this.panelEntrevistaRevisada.Name = "panelEntrevistaRevisada";
            this.panelEntrevistaRevisada.Size = new System.Drawing.Size(418, 34);
            this.panelEntrevistaRevisada.Visible = false;
            // 
            // textBoxEntrevistaRevisada
            // 
            this.textBoxEntrevistaRevisada.AutoSize = false;
            this.textBoxEntrevistaRevisada.BackColor = System.Drawing.Color.White;
            this.textBoxEntrevistaRevisada.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEntrevistaRevisada.Location = new System.Drawing.Point(216, 8);
            this.textBoxEntrevistaRevisada.Name = "textBoxEntrevistaRevisada";
            this.textBoxEntrevistaRevisada.ReadOnly = true;
            this.textBoxEntrevistaRevisada.Size = new System.Drawing.Size(179, 18);
            this.textBoxEntrevistaRevisada.TabIndex = 0;
            this.textBoxEntrevistaRevisada.Enter += new System.EventHandler(this.textBoxEntrevistaRevisada_Enter);
            // 
            // comboBoxEntrevistaRevisada
            // 
            this.comboBoxEntrevistaRevisada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEntrevistaRevisada.FormattingEnabled = true;
            this.comboBoxEntrevistaRevisada.Location = new System.Drawing.Point(214, 5);
            this.comboBoxEntrevistaRevisada.Name = "comboBoxEntrevistaRevisada";
            this.comboBoxEntrevistaRevisada.Size = new System.Drawing.Size(200, 24);
            this.comboBoxEntrevistaRevisada.TabIndex = 1;
            this.comboBoxEntrevistaRevisada.SelectedIndexChanged += new System.EventHandler(this.comboBoxEntrevistaRevisada_SelectedIndexChanged);
            // 
            // labelEntrevistaRevisada
            // 
            this.labelEntrevistaRevisada.AutoSize = true;
            this.labelEntrevistaRevisada.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEntrevistaRevisada.Location = new System.Drawing.Point(2, 9);
            this.labelEntrevistaRevisada.Name = "labelEntrevistaRevisada";
            this.labelEntrevistaRevisada.Text = "Que ya tienen las entrevistas:";
            // 
            // panelFiltros
            // 
            this.panelFiltros.Controls.Add(this.panelSuper);
            this.panelFiltros.Controls.Add(this.textBoxGenero);
            this.panelFiltros.Controls.Add(this.comboBoxGenero);
            this.panelFiltros.Controls.Add(this.label5);
            this.panelFiltros.Controls.Add(this.textBoxTutor);
            this.panelFiltros.Controls.Add(this.comboBoxTutor);
            this.panelFiltros.Controls.Add(this.labelTutorAcademico);
            this.panelFiltros.Controls.Add(this.textBoxCarrera);
            this.panelFiltros.Controls.Add(this.comboBoxCarrera);
            this.panelFiltros.Controls.Add(this.label9);
            this.panelFiltros.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.panelFiltros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFiltros.Location = new System.Drawing.Point(522, 50);
            this.panelFiltros.Name = "panelFiltros";
            this.panelFiltros.Size = new System.Drawing.Size(525, 76);
            // 
            // panelSuper
            // 
            this.panelSuper.Controls.Add(this.textBoxSuper);
            this.panelSuper.Controls.Add(this.comboBoxSuper);
            this.panelSuper.Controls.Add(this.label7);
            this.panelSuper.Location = new System.Drawing.Point(2, 4);
            this.panelSuper.Name = "panelSuper";
            this.panelSuper.Size = new System.Drawing.Size(335, 30);
            this.panelSuper.Visible = false;
            // 
            // textBoxSuper
            // 
            this.textBoxSuper.AutoSize = false;
            this.textBoxSuper.BackColor = System.Drawing.Color.White;
            this.textBoxSuper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSuper.Location = new System.Drawing.Point(86, 6);
            this.textBoxSuper.Name = "textBoxSuper";
            this.textBoxSuper.ReadOnly = true;
            this.textBoxSuper.Size = new System.Drawing.Size(224, 18);
            this.textBoxSuper.TabIndex = 0;
            this.textBoxSuper.Enter += new System.EventHandler(this.textBoxSuper_Enter);
            // 
            // comboBoxSuper
            // 
            this.comboBoxSuper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSuper.FormattingEnabled = true;
            this.comboBoxSuper.Location = new System.Drawing.Point(84, 3);
            this.comboBoxSuper.Name = "comboBoxSuper";
            this.comboBoxSuper.Size = new System.Drawing.Size(245, 24);
            this.comboBoxSuper.TabIndex = 1;
            this.comboBoxSuper.SelectedIndexChanged += new System.EventHandler(this.comboBoxSuper_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 7);
            this.label7.Name = "label7";
            this.label7.Text = "Supervisor:";
            // 
            // textBoxGenero
            // 
            this.textBoxGenero.AutoSize = false;
            this.textBoxGenero.BackColor = System.Drawing.Color.White;
            this.textBoxGenero.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxGenero.Location = new System.Drawing.Point(408, 10);
            this.textBoxGenero.Name = "textBoxGenero";
            this.textBoxGenero.ReadOnly = true;
            this.textBoxGenero.Size = new System.Drawing.Size(91, 18);
            this.textBoxGenero.TabIndex = 0;
            this.textBoxGenero.Enter += new System.EventHandler(this.textBoxGenero_Enter);
            // 
            // comboBoxGenero
            // 
            this.comboBoxGenero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGenero.FormattingEnabled = true;
            this.comboBoxGenero.Items.AddRange(new object[] {
            "TODOS",
            "F",
            "M"});
            this.comboBoxGenero.Location = new System.Drawing.Point(406, 7);
            this.comboBoxGenero.Name = "comboBoxGenero";
            this.comboBoxGenero.Size = new System.Drawing.Size(112, 24);
            this.comboBoxGenero.TabIndex = 1;
            this.comboBoxGenero.SelectedIndexChanged += new System.EventHandler(this.comboBoxGenero_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(344, 11);
            this.label5.Name = "label5";
            this.label5.Text = "Género:";
            // 
            // textBoxTutor
            // 
            this.textBoxTutor.AutoSize = false;
            this.textBoxTutor.BackColor = System.Drawing.Color.White;
            this.textBoxTutor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTutor.Location = new System.Drawing.Point(88, 45);
            this.textBoxTutor.Name = "textBoxTutor";
            this.textBoxTutor.ReadOnly = true;
            this.textBoxTutor.Size = new System.Drawing.Size(224, 18);
            this.textBoxTutor.TabIndex = 2;
            this.textBoxTutor.Enter += new System.EventHandler(this.textBoxTutor_Enter);
            // 
            // comboBoxTutor
            // 
            this.comboBoxTutor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTutor.FormattingEnabled = true;
            this.comboBoxTutor.Location = new System.Drawing.Point(86, 42);
            this.comboBoxTutor.Name = "comboBoxTutor";
            this.comboBoxTutor.Size = new System.Drawing.Size(245, 24);
            this.comboBoxTutor.TabIndex = 3;
            this.comboBoxTutor.SelectedIndexChanged += new System.EventHandler(this.comboBoxTutor_SelectedIndexChanged);
            // 
            // labelTutorAcademico
            // 
            this.labelTutorAcademico.AutoSize = true;
            this.labelTutorAcademico.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTutorAcademico.Location = new System.Drawing.Point(4, 46);
            this.labelTutorAcademico.Name = "labelTutorAcademico";
            this.labelTutorAcademico.Text = "Tutor:";
            // 
            // textBoxCarrera
            // 
            this.textBoxCarrera.AutoSize = false;
            this.textBoxCarrera.BackColor = System.Drawing.Color.White;
            this.textBoxCarrera.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCarrera.Location = new System.Drawing.Point(408, 45);
            this.textBoxCarrera.Name = "textBoxCarrera";
            this.textBoxCarrera.ReadOnly = true;
            this.textBoxCarrera.Size = new System.Drawing.Size(91, 18);
            this.textBoxCarrera.TabIndex = 4;
            this.textBoxCarrera.Enter += new System.EventHandler(this.textBoxCarrera_Enter);
            // 
            // comboBoxCarrera
            // 
            this.comboBoxCarrera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarrera.DropDownWidth = 220;
            this.comboBoxCarrera.FormattingEnabled = true;
            this.comboBoxCarrera.Location = new System.Drawing.Point(406, 42);
            this.comboBoxCarrera.Name = "comboBoxCarrera";
            this.comboBoxCarrera.Size = new System.Drawing.Size(112, 24);
            this.comboBoxCarrera.TabIndex = 5;
            this.comboBoxCarrera.SelectedIndexChanged += new System.EventHandler(this.comboBoxCarrera_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(344, 46);
            this.label9.Name = "label9";
            this.label9.Text = "Carrera:";
            // 
            // panelOpciones
            // 
            this.panelOpciones.Controls.Add(this.radioButtonCumple);
            this.panelOpciones.Controls.Add(this.textBoxCumple);
            this.panelOpciones.Controls.Add(this.radioButtonNoCumple);
            this.panelOpciones.Controls.Add(this.textBoxNoCumple);
            this.panelOpciones.Controls.Add(this.radioButtonLiberado);
            this.panelOpciones.Controls.Add(this.textBoxLiberado);
            this.panelOpciones.Controls.Add(this.radioButtonNoLiberado);
            this.panelOpciones.Controls.Add(this.textBoxNoLiberado);
            this.panelOpciones.Controls.Add(this.radioButtonCanalizados);
            this.panelOpciones.Controls.Add(this.textBoxCanalizados);
            this.panelOpciones.Controls.Add(this.radioButtonAlumnos);
            this.panelOpciones.Controls.Add(this.textBoxAlumnos);
            this.panelOpciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.panelOpciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOpciones.Location = new System.Drawing.Point(26, 50);
            this.panelOpciones.Name = "panelOpciones";
            this.panelOpciones.Size = new System.Drawing.Size(490, 76);
            // 
            // radioButtonCumple
            // 
            this.radioButtonCumple.Checked = true;
            this.radioButtonCumple.Location = new System.Drawing.Point(6, 15);
            this.radioButtonCumple.Name = "radioButtonCumple";
            this.radioButtonCumple.Size = new System.Drawing.Size(14, 14);
            this.radioButtonCumple.TabIndex = 0;
            this.radioButtonCumple.TabStop = true;
            this.radioButtonCumple.UseVisualStyleBackColor = true;
            this.radioButtonCumple.CheckedChanged += new System.EventHandler(this.radioButtonCumple_CheckedChanged);
            // 
            // textBoxCumple
            // 
            this.textBoxCumple.BackColor = System.Drawing.Color.SlateGray;
            this.textBoxCumple.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCumple.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxCumple.ForeColor = System.Drawing.Color.White;
            this.textBoxCumple.Location = new System.Drawing.Point(24, 14);
            this.textBoxCumple.Name = "textBoxCumple";
            this.textBoxCumple.ReadOnly = true;
            this.textBoxCumple.Size = new System.Drawing.Size(142, 15);
            this.textBoxCumple.TabIndex = 1;
            this.textBoxCumple.Text = "Cumplen entrevistas";
            this.textBoxCumple.Click += new System.EventHandler(this.textBoxCumple_Click);
            this.textBoxCumple.Enter += new System.EventHandler(this.textBoxCumple_Enter);
            // 
            // radioButtonNoCumple
            // 
            this.radioButtonNoCumple.Location = new System.Drawing.Point(166, 15);
            this.radioButtonNoCumple.Name = "radioButtonNoCumple";
            this.radioButtonNoCumple.Size = new System.Drawing.Size(14, 14);
            this.radioButtonNoCumple.TabIndex = 2;
            this.radioButtonNoCumple.UseVisualStyleBackColor = true;
            this.radioButtonNoCumple.CheckedChanged += new System.EventHandler(this.radioButtonNoCumple_CheckedChanged);
            // 
            // textBoxNoCumple
            // 
            this.textBoxNoCumple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.textBoxNoCumple.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNoCumple.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxNoCumple.Location = new System.Drawing.Point(184, 14);
            this.textBoxNoCumple.Name = "textBoxNoCumple";
            this.textBoxNoCumple.ReadOnly = true;
            this.textBoxNoCumple.Size = new System.Drawing.Size(142, 15);
            this.textBoxNoCumple.TabIndex = 3;
            this.textBoxNoCumple.Text = "No cumplen entrevistas";
            this.textBoxNoCumple.Click += new System.EventHandler(this.textBoxNoCumple_Click);
            this.textBoxNoCumple.Enter += new System.EventHandler(this.textBoxNoCumple_Enter);
            // 
            // radioButtonLiberado
            // 
            this.radioButtonLiberado.Location = new System.Drawing.Point(326, 15);
            this.radioButtonLiberado.Name = "radioButtonLiberado";
            this.radioButtonLiberado.Size = new System.Drawing.Size(14, 14);
            this.radioButtonLiberado.TabIndex = 4;
            this.radioButtonLiberado.UseVisualStyleBackColor = true;
            this.radioButtonLiberado.CheckedChanged += new System.EventHandler(this.radioButtonLiberado_CheckedChanged);
            // 
            // textBoxLiberado
            // 
            this.textBoxLiberado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.textBoxLiberado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLiberado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxLiberado.Location = new System.Drawing.Point(344, 14);
            this.textBoxLiberado.Name = "textBoxLiberado";
            this.textBoxLiberado.ReadOnly = true;
            this.textBoxLiberado.Size = new System.Drawing.Size(142, 15);
            this.textBoxLiberado.TabIndex = 5;
            this.textBoxLiberado.Text = "Liberados";
            this.textBoxLiberado.Click += new System.EventHandler(this.textBoxLiberado_Click);
            this.textBoxLiberado.Enter += new System.EventHandler(this.textBoxLiberado_Enter);
            // 
            // radioButtonNoLiberado
            // 
            this.radioButtonNoLiberado.Location = new System.Drawing.Point(6, 47);
            this.radioButtonNoLiberado.Name = "radioButtonNoLiberado";
            this.radioButtonNoLiberado.Size = new System.Drawing.Size(14, 14);
            this.radioButtonNoLiberado.TabIndex = 6;
            this.radioButtonNoLiberado.UseVisualStyleBackColor = true;
            this.radioButtonNoLiberado.CheckedChanged += new System.EventHandler(this.radioButtonNoLiberado_CheckedChanged);
            // 
            // textBoxNoLiberado
            // 
            this.textBoxNoLiberado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.textBoxNoLiberado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNoLiberado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxNoLiberado.Location = new System.Drawing.Point(24, 46);
            this.textBoxNoLiberado.Name = "textBoxNoLiberado";
            this.textBoxNoLiberado.ReadOnly = true;
            this.textBoxNoLiberado.Size = new System.Drawing.Size(142, 15);
            this.textBoxNoLiberado.TabIndex = 7;
            this.textBoxNoLiberado.Text = "No liberados";
            this.textBoxNoLiberado.Click += new System.EventHandler(this.textBoxNoLiberado_Click);
            this.textBoxNoLiberado.Enter += new System.EventHandler(this.textBoxNoLiberado_Enter);
            // 
            // radioButtonCanalizados
            // 
            this.radioButtonCanalizados.Location = new System.Drawing.Point(166, 47);
            this.radioButtonCanalizados.Name = "radioButtonCanalizados";
            this.radioButtonCanalizados.Size = new System.Drawing.Size(14, 14);
            this.radioButtonCanalizados.TabIndex = 8;
            this.radioButtonCanalizados.UseVisualStyleBackColor = true;
            this.radioButtonCanalizados.CheckedChanged += new System.EventHandler(this.radioButtonCanalizados_CheckedChanged);
            // 
            // textBoxCanalizados
            // 
            this.textBoxCanalizados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.textBoxCanalizados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCanalizados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxCanalizados.Location = new System.Drawing.Point(184, 46);
            this.textBoxCanalizados.Name = "textBoxCanalizados";
            this.textBoxCanalizados.ReadOnly = true;
            this.textBoxCanalizados.Size = new System.Drawing.Size(142, 15);
            this.textBoxCanalizados.TabIndex = 9;
            this.textBoxCanalizados.Text = "Canalizados";
            this.textBoxCanalizados.Click += new System.EventHandler(this.textBoxCanalizados_Click);
            this.textBoxCanalizados.Enter += new System.EventHandler(this.textBoxCanalizados_Enter);
            // 
            // radioButtonAlumnos
            // 
            this.radioButtonAlumnos.Location = new System.Drawing.Point(326, 47);
            this.radioButtonAlumnos.Name = "radioButtonAlumnos";
            this.radioButtonAlumnos.Size = new System.Drawing.Size(14, 14);
            this.radioButtonAlumnos.TabIndex = 10;
            this.radioButtonAlumnos.UseVisualStyleBackColor = true;
            this.radioButtonAlumnos.CheckedChanged += new System.EventHandler(this.radioButtonAlumnos_CheckedChanged);
            // 
            // textBoxAlumnos
            // 
            this.textBoxAlumnos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.textBoxAlumnos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAlumnos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxAlumnos.Location = new System.Drawing.Point(344, 46);
            this.textBoxAlumnos.Name = "textBoxAlumnos";
            this.textBoxAlumnos.ReadOnly = true;
            this.textBoxAlumnos.Size = new System.Drawing.Size(142, 15);
            this.textBoxAlumnos.TabIndex = 11;
            this.textBoxAlumnos.Text = "Alumnos por entrevista";
            this.textBoxAlumnos.Click += new System.EventHandler(this.textBoxAlumnos_Click);
            this.textBoxAlumnos.Enter += new System.EventHandler(this.textBoxAlumnos_Enter);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pictureBoxEsperaCanalizacion);
            this.tabPage3.Controls.Add(this.buttonRegresarDesdeCanalizaciones);
            this.tabPage3.Controls.Add(this.panelRespuestaCanalizacion);
            this.tabPage3.Controls.Add(this.reportViewerCanalizacion);
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Location = new System.Drawing.Point(4, 5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1072, 827);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Canalización";
            // 
            // pictureBoxEsperaCanalizacion
            // 
            this.pictureBoxEsperaCanalizacion.BackColor = System.Drawing.Color.White;
            this.pictureBoxEsperaCanalizacion.Location = new System.Drawing.Point(24, 52);
            this.pictureBoxEsperaCanalizacion.Name = "pictureBoxEsperaCanalizacion";
            this.pictureBoxEsperaCanalizacion.Size = new System.Drawing.Size(1024, 735);
            this.pictureBoxEsperaCanalizacion.Visible = false;
            this.pictureBoxEsperaCanalizacion.VisibleChanged += new System.EventHandler(this.pictureBoxEsperaCanalizacion_VisibleChanged);
            // 
            // buttonRegresarDesdeCanalizaciones
            // 
            this.buttonRegresarDesdeCanalizaciones.Location = new System.Drawing.Point(908, 792);
            this.buttonRegresarDesdeCanalizaciones.Name = "buttonRegresarDesdeCanalizaciones";
            this.buttonRegresarDesdeCanalizaciones.Size = new System.Drawing.Size(140, 30);
            this.buttonRegresarDesdeCanalizaciones.TabIndex = 0;
            this.buttonRegresarDesdeCanalizaciones.Text = "Regresar";
            this.buttonRegresarDesdeCanalizaciones.UseVisualStyleBackColor = true;
            this.buttonRegresarDesdeCanalizaciones.Click += new System.EventHandler(this.buttonRegresarDesdeCanalizaciones_Click);
            // 
            // panelRespuestaCanalizacion
            // 
            this.panelRespuestaCanalizacion.Controls.Add(this.buttonGuardarRespuestaCanalizacion);
            this.panelRespuestaCanalizacion.Controls.Add(this.textBoxRespuestaCanalizacion);
            this.panelRespuestaCanalizacion.Controls.Add(this.panelRespXEntrevista);
            this.panelRespuestaCanalizacion.Controls.Add(this.labelRespCana);
            this.panelRespuestaCanalizacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRespuestaCanalizacion.Location = new System.Drawing.Point(24, 654);
            this.panelRespuestaCanalizacion.Name = "panelRespuestaCanalizacion";
            this.panelRespuestaCanalizacion.Size = new System.Drawing.Size(1024, 133);
            this.panelRespuestaCanalizacion.Visible = false;
            // 
            // buttonGuardarRespuestaCanalizacion
            // 
            this.buttonGuardarRespuestaCanalizacion.Location = new System.Drawing.Point(886, 34);
            this.buttonGuardarRespuestaCanalizacion.Name = "buttonGuardarRespuestaCanalizacion";
            this.buttonGuardarRespuestaCanalizacion.Size = new System.Drawing.Size(130, 44);
            this.buttonGuardarRespuestaCanalizacion.TabIndex = 0;
            this.buttonGuardarRespuestaCanalizacion.Text = "Guardar respuesta";
            this.buttonGuardarRespuestaCanalizacion.UseVisualStyleBackColor = true;
            this.buttonGuardarRespuestaCanalizacion.Visible = false;
            this.buttonGuardarRespuestaCanalizacion.Click += new System.EventHandler(this.buttonGuardarRespuestaCanalizacion_Click);
            // 
            // textBoxRespuestaCanalizacion
            // 
            this.textBoxRespuestaCanalizacion.BackColor = System.Drawing.Color.White;
            this.textBoxRespuestaCanalizacion.Location = new System.Drawing.Point(6, 34);
            this.textBoxRespuestaCanalizacion.Multiline = true;
            this.textBoxRespuestaCanalizacion.Name = "textBoxRespuestaCanalizacion";
            this.textBoxRespuestaCanalizacion.ReadOnly = true;
            this.textBoxRespuestaCanalizacion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRespuestaCanalizacion.Size = new System.Drawing.Size(870, 92);
            this.textBoxRespuestaCanalizacion.TabIndex = 1;
            // 
            // panelRespXEntrevista
            // 
            this.panelRespXEntrevista.Controls.Add(this.textBoxRespXEntrevista);
            this.panelRespXEntrevista.Controls.Add(this.comboBoxRespXEntrevista);
            this.panelRespXEntrevista.Location = new System.Drawing.Point(220, 1);
            this.panelRespXEntrevista.Name = "panelRespXEntrevista";
            this.panelRespXEntrevista.Size = new System.Drawing.Size(260, 30);
            this.panelRespXEntrevista.Visible = false;
            // 
            // textBoxRespXEntrevista
            // 
            this.textBoxRespXEntrevista.AutoSize = false;
            this.textBoxRespXEntrevista.BackColor = System.Drawing.Color.White;
            this.textBoxRespXEntrevista.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRespXEntrevista.Location = new System.Drawing.Point(4, 6);
            this.textBoxRespXEntrevista.Name = "textBoxRespXEntrevista";
            this.textBoxRespXEntrevista.ReadOnly = true;
            this.textBoxRespXEntrevista.Size = new System.Drawing.Size(229, 18);
            this.textBoxRespXEntrevista.TabIndex = 0;
            this.textBoxRespXEntrevista.Enter += new System.EventHandler(this.textBoxRespXEntrevista_Enter);
            // 
            // comboBoxRespXEntrevista
            // 
            this.comboBoxRespXEntrevista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRespXEntrevista.FormattingEnabled = true;
            this.comboBoxRespXEntrevista.Location = new System.Drawing.Point(2, 3);
            this.comboBoxRespXEntrevista.Name = "comboBoxRespXEntrevista";
            this.comboBoxRespXEntrevista.Size = new System.Drawing.Size(250, 24);
            this.comboBoxRespXEntrevista.TabIndex = 1;
            this.comboBoxRespXEntrevista.DropDown += new System.EventHandler(this.comboBoxRespXEntrevista_DropDown);
            this.comboBoxRespXEntrevista.SelectedIndexChanged += new System.EventHandler(this.comboBoxRespXEntrevista_SelectedIndexChanged);
            // 
            // labelRespCana
            // 
            this.labelRespCana.AutoSize = true;
            this.labelRespCana.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRespCana.Location = new System.Drawing.Point(6, 8);
            this.labelRespCana.Name = "labelRespCana";
            this.labelRespCana.Text = "Respuesta a la canalización:";
            // 
            // reportViewerCanalizacion
            // 
            this.reportViewerCanalizacion.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetCanalizaciones", this.reporteTutoriasCanalizacionesBindingSource));
            this.reportViewerCanalizacion.LocalReport.ReportEmbeddedResource = "Alumnos_Tutorias.ReporteTutoriasCanalizaciones.rdlc";
            this.reportViewerCanalizacion.Location = new System.Drawing.Point(24, 52);
            this.reportViewerCanalizacion.Name = "reportViewerCanalizacion";
            this.reportViewerCanalizacion.Size = new System.Drawing.Size(1024, 735);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configuraciónDelPeriodoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1080, 24);
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // configuraciónDelPeriodoToolStripMenuItem
            // 
            this.configuraciónDelPeriodoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verFechasDeEntrevistasToolStripMenuItem,
            this.generacionesActivasToolStripMenuItem,
            this.liberarEntrevistaAutomaticamenteToolStripMenuItem});
            this.configuraciónDelPeriodoToolStripMenuItem.Name = "configuraciónDelPeriodoToolStripMenuItem";
            this.configuraciónDelPeriodoToolStripMenuItem.Size = new System.Drawing.Size(166, 20);
            this.configuraciónDelPeriodoToolStripMenuItem.Text = "Configuración del periodo";
            // 
            // verFechasDeEntrevistasToolStripMenuItem
            // 
            this.verFechasDeEntrevistasToolStripMenuItem.Name = "verFechasDeEntrevistasToolStripMenuItem";
            this.verFechasDeEntrevistasToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.verFechasDeEntrevistasToolStripMenuItem.Text = "Ver fechas de entrevistas";
            this.verFechasDeEntrevistasToolStripMenuItem.Click += new System.EventHandler(this.verFechasDeEntrevistasToolStripMenuItem_Click);
            // 
            // generacionesActivasToolStripMenuItem
            // 
            this.generacionesActivasToolStripMenuItem.Name = "generacionesActivasToolStripMenuItem";
            this.generacionesActivasToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.generacionesActivasToolStripMenuItem.Text = "Generaciones activas";
            this.generacionesActivasToolStripMenuItem.Click += new System.EventHandler(this.generacionesActivasToolStripMenuItem_Click);
            // 
            // liberarEntrevistaAutomaticamenteToolStripMenuItem
            // 
            this.liberarEntrevistaAutomaticamenteToolStripMenuItem.Name = "liberarEntrevistaAutomaticamenteToolStripMenuItem";
            this.liberarEntrevistaAutomaticamenteToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.liberarEntrevistaAutomaticamenteToolStripMenuItem.Text = "Liberar entrevista automáticamente";
            this.liberarEntrevistaAutomaticamenteToolStripMenuItem.Click += new System.EventHandler(this.liberarEntrevistaAutomaticamenteToolStripMenuItem_Click);
            // 
            // timerCargaProfesoresDesdePeriodos
            // 
            this.timerCargaProfesoresDesdePeriodos.Tick += new System.EventHandler(this.timerCargaProfesoresDesdePeriodos_Tick);
            // 
            // timerCargaProfesoresDesdeSupervisor
            // 
            this.timerCargaProfesoresDesdeSupervisor.Tick += new System.EventHandler(this.timerCargaProfesoresDesdeSupervisor_Tick);
            // 
            // timerTerminaCargaProfesor
            // 
            this.timerTerminaCargaProfesor.Tick += new System.EventHandler(this.timerTerminaCargaProfesor_Tick);
            // 
            // timerCargaAlumnos_DesdeCambioProfesor
            // 
            this.timerCargaAlumnos_DesdeCambioProfesor.Tick += new System.EventHandler(this.timerCargaAlumnos_DesdeCambioProfesor_Tick);
            // 
            // timerCargaAlumnos_DesdeCambioTipo
            // 
            this.timerCargaAlumnos_DesdeCambioTipo.Tick += new System.EventHandler(this.timerCargaAlumnos_DesdeCambioTipo_Tick);
            // 
            // timerTerminaCargaAlumnos
            // 
            this.timerTerminaCargaAlumnos.Tick += new System.EventHandler(this.timerTerminaCargaAlumnos_Tick);
            // 
            // timerOcultaMsgEspera
            // 
            this.timerOcultaMsgEspera.Interval = 300;
            this.timerOcultaMsgEspera.Tick += new System.EventHandler(this.timerOcultaMsgEspera_Tick);
            // 
            // timerPeriodo
            // 
            this.timerPeriodo.Tick += new System.EventHandler(this.timerPeriodo_Tick);
            // 
            // timerGenerarListado
            // 
            this.timerGenerarListado.Tick += new System.EventHandler(this.timerGenerarListado_Tick);
            // 
            // timerReporteCanalizacion
            // 
            this.timerReporteCanalizacion.Tick += new System.EventHandler(this.timerReporteCanalizacion_Tick);
            // 
            // timerImprimirReporteFirmas
            // 
            this.timerImprimirReporteFirmas.Tick += new System.EventHandler(this.timerImprimirReporteFirmas_Tick);
            // 
            // timerRellenaFaltas
            // 
            this.timerRellenaFaltas.Interval = 10;
            this.timerRellenaFaltas.Tick += new System.EventHandler(this.timerRellenaFaltas_Tick);
            // 
            // escolarDataSet
            // 
            this.escolarDataSet.DataSetName = "escolarDataSet";
            // 
            // reporteTutoriasCanalizacionesBindingSource
            // 
            this.reporteTutoriasCanalizacionesBindingSource.DataMember = "ReporteTutoriasCanalizaciones";
            this.reporteTutoriasCanalizacionesBindingSource.DataSource = this.escolarDataSet;
            // 
            // ReporteListaDeFirmasBindingSource
            // 
            this.ReporteListaDeFirmasBindingSource.DataMember = "ReporteListaDeFirmas";
            this.ReporteListaDeFirmasBindingSource.DataSource = this.escolarDataSet;
            // 
            // FormAlumnosTutorias
            // 
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.menuStrip1);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1080, 860);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormAlumnosTutorias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tutorías";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAlumnosTutorias_FormClosing);
            this.Load += new System.EventHandler(this.FormAlumnosTutorias_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panelEspera.ResumeLayout(false);
            this.panelEspera.PerformLayout();
            this.panelRellenarFaltas.ResumeLayout(false);
            this.panelRellenarFaltas.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEspera)).EndInit();
            this.panelEncabezado.ResumeLayout(false);
            this.panelEncabezado.PerformLayout();
            this.tabControlTutorias.ResumeLayout(false);
            this.tabControlTutorias.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEsperaPeriodo2)).EndInit();
            this.panelRellenarConFaltas.ResumeLayout(false);
            this.panelRellenarConFaltas.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelAlumnos.ResumeLayout(false);
            this.panelAlumnos.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelProfesores.ResumeLayout(false);
            this.panelProfesores.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelAdministrarProfesor.ResumeLayout(false);
            this.panelAdministrarProfesor.PerformLayout();
            this.panelMuestraAlumnos.ResumeLayout(false);
            this.panelMuestraAlumnos.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelSupervisor.ResumeLayout(false);
            this.panelSupervisor.PerformLayout();
            this.panelReporteFirmas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEsperaListado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListado)).EndInit();
            this.panelCapturaEntrevistas.ResumeLayout(false);
            this.panelCapturaEntrevistas.PerformLayout();
            this.panelNomenclaturaCanalizaciones.ResumeLayout(false);
            this.panelNomenclaturaCanalizaciones.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panelEntrevistaRevisada.ResumeLayout(false);
            this.panelEntrevistaRevisada.PerformLayout();
            this.panelFiltros.ResumeLayout(false);
            this.panelFiltros.PerformLayout();
            this.panelSuper.ResumeLayout(false);
            this.panelSuper.PerformLayout();
            this.panelOpciones.ResumeLayout(false);
            this.panelOpciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEsperaCanalizacion)).EndInit();
            this.panelRespuestaCanalizacion.ResumeLayout(false);
            this.panelRespuestaCanalizacion.PerformLayout();
            this.panelRespXEntrevista.ResumeLayout(false);
            this.panelRespXEntrevista.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reporteTutoriasCanalizacionesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReporteListaDeFirmasBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAlumnosListado;
    }
}
