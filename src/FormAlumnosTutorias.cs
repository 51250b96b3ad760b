/*
 * Runs the tutoring window. On load it checks the signed-in group and user against today's
 * authority appointments, fills both supervisor combos, loads the career and status catalogs and
 * the list of periods, and shows a wait panel. Changing the supervisor, the tutor in
 * exListBoxProfesores or the student display type starts a one-shot timer. Its tick calls
 * inicia_CargaProfesores or inicia_CargaAlumnos, which pass the shared selection state (supervisor
 * value, cycle, period, CARRERAS, interview count) to cargaProfesores or cargaAlumnos. The
 * CARGANDO_PROFESORES and CARGANDO_ALUMNOS flags block overlapping loads until a finishing timer
 * clears them, and after the first tutor load either revisarEntrevistasFaltantes runs or
 * timerOcultaMsgEspera hides the wait panel.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using Microsoft.Reporting.WinForms;
using BuscaAlumnoADetalle;
using System.Drawing;


namespace Alumnos_Tutorias
{
    public partial class FormAlumnosTutorias : Form
    {
        #region Controles
        /// <summary>
        /// InitializeComponent creates these controls, and both constructors call it before
        /// touching any of them.
        /// </summary>
        private System.Windows.Forms.Panel panelProfesores;
        private exListBox exListBoxProfesores;
        private System.Windows.Forms.Panel panelAlumnos;
        private exListBox exListBoxAlumnos;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTutor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSupervisor;
        private System.Windows.Forms.TextBox textBoxSupervisor;
        private System.Windows.Forms.Panel panelSupervisor;
        private System.Windows.Forms.Panel panelMuestraAlumnos;
        private System.Windows.Forms.TextBox textBoxMuestraAlumnos;
        private System.Windows.Forms.ComboBox comboBoxMuestraAlumnos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonListadoAlumnos;
        private System.Windows.Forms.TabControl tabControlTutorias;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBoxTitulo;
        private System.Windows.Forms.Panel panelEncabezado;
        private System.Windows.Forms.Panel panelOpciones;
        private System.Windows.Forms.TextBox textBoxNoLiberado;
        private System.Windows.Forms.TextBox textBoxLiberado;
        private System.Windows.Forms.TextBox textBoxNoCumple;
        private System.Windows.Forms.RadioButton radioButtonNoLiberado;
        private System.Windows.Forms.RadioButton radioButtonLiberado;
        private System.Windows.Forms.RadioButton radioButtonNoCumple;
        private System.Windows.Forms.TextBox textBoxCumple;
        private System.Windows.Forms.RadioButton radioButtonCumple;
        private System.Windows.Forms.Button buttonGenararListado;
        private System.Windows.Forms.Button buttonRegresarDesdeListados;
        private System.Windows.Forms.Button buttonRegresarDesdeCanalizaciones;
        private escolarDataSet escolarDataSet;
        private System.Windows.Forms.BindingSource reporteTutoriasCanalizacionesBindingSource;
        /// <summary>
        /// Its connection string is replaced with CADENA_CONEXION in FormAlumnosTutorias_Load, so
        /// it reaches the database the caller chose.
        /// </summary>
        private Alumnos_Tutorias.escolarDataSetTableAdapters.ReporteTutoriasCanalizacionesTableAdapter reporteTutoriasCanalizacionesTableAdapter;
        private System.Windows.Forms.PictureBox pictureBoxEsperaCanalizacion;
        private System.Windows.Forms.Timer timerReporteCanalizacion;
        private System.Windows.Forms.TextBox textBoxCanalizados;
        private System.Windows.Forms.RadioButton radioButtonCanalizados;
        private System.Windows.Forms.Button buttonEnviarAExcel;
        private System.Windows.Forms.DataGridView dataGridViewListado;
        private System.Windows.Forms.PictureBox pictureBoxEsperaListado;
        private System.Windows.Forms.Timer timerGenerarListado;
        private System.Windows.Forms.Button buttonLiberarAlumnos;
        private System.Windows.Forms.Button buttonVerCanalizaciones;
        private System.Windows.Forms.Button buttonBuscarAlumno;
        private System.Windows.Forms.Button buttonCambiarTutor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPeriodo;
        private System.Windows.Forms.ComboBox comboBoxPeriodo;
        private System.Windows.Forms.TextBox textBoxPeriodoSelec;
        /// <summary>
        /// Each of these timers works as a one-shot delay: every tick handler stops its own timer
        /// before doing its work, so one Start gives exactly one call.
        /// </summary>
        private System.Windows.Forms.Timer timerCargaProfesoresDesdePeriodos;
        private System.Windows.Forms.Timer timerCargaProfesoresDesdeSupervisor;
        private System.Windows.Forms.Timer timerTerminaCargaProfesor;
        private System.Windows.Forms.Timer timerCargaAlumnos_DesdeCambioProfesor;
        private System.Windows.Forms.Timer timerCargaAlumnos_DesdeCambioTipo;
        private System.Windows.Forms.Timer timerTerminaCargaAlumnos;
        private System.Windows.Forms.Button buttonAsistencia;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelSupervisor;
        private System.Windows.Forms.Panel panelAdministrarProfesor;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonQuitarTutor;
        private System.Windows.Forms.Button buttonAgregarTutor;
        private System.Windows.Forms.Button buttonCambiarSupervisor;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panelEspera;
        private System.Windows.Forms.PictureBox pictureBoxEspera;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Timer timerOcultaMsgEspera;
        private System.Windows.Forms.TextBox textBoxAlumnos;
        private System.Windows.Forms.RadioButton radioButtonAlumnos;
        private System.Windows.Forms.Panel panelCapturaEntrevistas;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonImprimirListaAsistencia;
        private System.Windows.Forms.LinkLabel linkLabelEntrevistaNumero;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label21;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerFirmas;
        private System.Windows.Forms.BindingSource ReporteListaDeFirmasBindingSource;
        /// <summary>
        /// Like the canalization adapter, it gets CADENA_CONEXION in FormAlumnosTutorias_Load.
        /// </summary>
        private Alumnos_Tutorias.escolarDataSetTableAdapters.ReporteListaDeFirmasTableAdapter ReporteListaDeFirmasTableAdapter;
        private System.Windows.Forms.Panel panelReporteFirmas;
        private System.Windows.Forms.Button buttonCerrarReporte;
        private System.Windows.Forms.Timer timerImprimirReporteFirmas;
        private System.Windows.Forms.Panel panelNomenclaturaCanalizaciones;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label labelDobleClick;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxRespuestaCanalizacion;
        private System.Windows.Forms.Label labelRespCana;
        private System.Windows.Forms.Button buttonGuardarRespuestaCanalizacion;
        private System.Windows.Forms.Panel panelRespuestaCanalizacion;
        private System.Windows.Forms.Panel panelRespXEntrevista;
        private System.Windows.Forms.TextBox textBoxRespXEntrevista;
        private System.Windows.Forms.ComboBox comboBoxRespXEntrevista;
        private System.Windows.Forms.Panel panelEntrevistaRevisada;
        private System.Windows.Forms.TextBox textBoxEntrevistaRevisada;
        private System.Windows.Forms.Label labelEntrevistaRevisada;
        private System.Windows.Forms.ComboBox comboBoxEntrevistaRevisada;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerCanalizacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveUnica;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoDeCanalizacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Carrera;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstatusAcademico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Generacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tutor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Supervisor;
        private System.Windows.Forms.DataGridViewTextBoxColumn rpe_tutor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clave_carrera;
        private System.Windows.Forms.DataGridViewTextBoxColumn sexo;
        private System.Windows.Forms.Timer timerRellenaFaltas;
        private System.Windows.Forms.Panel panelRellenarFaltas;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label labelRellenarM;
        private System.Windows.Forms.Label labelRellenarN;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxRellenarConFaltas;
        private System.Windows.Forms.Panel panelRellenarConFaltas;
        private System.Windows.Forms.Button buttonRellenarConFaltas;
        private System.Windows.Forms.Panel panelFiltros;
        private System.Windows.Forms.TextBox textBoxGenero;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxGenero;
        private System.Windows.Forms.TextBox textBoxCarrera;
        private System.Windows.Forms.TextBox textBoxTutor;
        private System.Windows.Forms.Panel panelSuper;
        private System.Windows.Forms.TextBox textBoxSuper;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxSuper;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxCarrera;
        private System.Windows.Forms.Label labelTutorAcademico;
        private System.Windows.Forms.ComboBox comboBoxTutor;
        private System.Windows.Forms.PictureBox pictureBoxEsperaPeriodo2;
        private System.Windows.Forms.Timer timerPeriodo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configuraciónDelPeriodoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verFechasDeEntrevistasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generacionesActivasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liberarEntrevistaAutomaticamenteToolStripMenuItem;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel9;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Declaración de Variables
        /// <summary>
        /// Assigned once in the constructor and copied into both report table adapters on load.
        /// </summary>
        string CADENA_CONEXION = "";//Guarda la cadena de connexion
        /// <summary>
        /// Stored upper-cased. cargaAutoridad recognises only COORDINACIONTUTORIA,
        /// SUPERVISORESTUTORIA and PSICOLOGIA, and any other value makes the form close on load.
        /// The three-argument constructor does not trim it, so surrounding spaces would stop it
        /// from matching.
        /// </summary>
        string GRUPO = ""; //Guarda el grupo con que se accesó
        string GRUPO_REAL = ""; // Guarda el grupo con que el usuario puede entrar (se usa únicamente para la liberación de alumnos, solo tutorías y orientadores puede realizarla si psicología lo habilita para esa persona)
        /// <summary>
        /// Stored upper-cased, because cargaAutoridad compares it with UPPER(NombreUsuario) for the
        /// supervisor and psychology groups.
        /// </summary>
        string USUARIO = ""; //Guarda el usuario con que se accesó

        string CLAVE_CICLO_ESCOLAR = ""; //guarda la clave del ciclo escolar seleccionado a editar
        string PERIODO = ""; //guarda el periodo a editar

        readonly System.Drawing.Size TAMANO_FOTO_LISTADO = new Size(65, 87);
        private Bitmap FOTO_LISTADO_POR_DEFECTO = null;

        /// <summary>
        /// Set by obtenCicloActual from the database server's clock, not the client's.
        /// </summary>
        DateTime FECHA_ACTUAL;

        const bool ACCESO_RESTRINGIDO_A_DATOS_PSICOLOGICOS = true;

        /// <summary>
        /// A ready-made list of quoted codes, shaped to go straight inside an SQL IN (...) clause.
        /// </summary>
        const string ESTATUS_DE_ALUMNOS_INSCRITOS = "'1', '7', '11', '12', '13', '14', '16', '17', '18'";

        /// <summary>
        /// Passed unchanged to cargaAlumnos by inicia_CargaAlumnos.
        /// </summary>
        int NUMERO_DE_ENTREVISTAS_AL_SEMESTRE = 1; //Lo carga de un periodo (tabla TutoriaPeriodos) que esté activo en las fechas seleccionadas
        int NUM_ENTREVISTAS_HASTA_AHORA = 0; //Cuenta de las encuestas que tiene el alumno seleccionado en este momento.

        /// <summary>
        /// Filled by obtenCatalogosBasicos with clave_carrera and nombre_carrera, and handed to
        /// every tutor and student load.
        /// </summary>
        DataTable CARRERAS = new DataTable();
        /// <summary>
        /// Filled by cargaCiclos. Row i describes item i of comboBoxPeriodo, because the combo is
        /// built by walking these rows in order.
        /// </summary>
        DataTable PERIODOS = new DataTable();
        /// <summary>
        /// Filled by obtenCatalogosBasicos. clave_estatus comes back as text, so lookups on it
        /// compare strings.
        /// </summary>
        DataTable ESTATUS = new DataTable();

        string reporteTabla1 = "";
        string reporteTabla2 = "";
        string reporteTabla3 = "";
        string reporteTabla4 = "";
        string reporteTabla5 = "";
        string reporteMaterias = "";
        string reporteProfesores = "";
        string reporteTiposAfectaciones = "";
        string reporteCorreoJALVIVIO = "";
        string reporteCorreoPersonal = "";
        string reporteFechaAplicacion = "";
        string reporteTipoApoyoSolicitado = "";
        string reporteEstiloAprendizaje = "";
        string reporteMotivacion = "";
        string reporteCapacidades = "";
        string reporteDificultades = "";
        string reporteInteraccionAula = "";
        string reporteInteraccionFacultad = "";
        string reporteInteraccionFamilia = "";
        string reporteInteraccionSociedad = "";
        string reporteSugerencias = "";
        string reporteRespuestaCanalizacion = "";
        string reporteMotivoCanalizacion = "";


        DataTable Respuestas = new DataTable();
        DataTable EventosGrupalesDepto = new DataTable();
        DataTable EventosGrupalesProfe = new DataTable();
        DataTable EventosPorAlumno = new DataTable();

        DataTable Materias = new DataTable();
        DataTable Profesores = new DataTable();

        string PRESELECCIONA_CLAVE_UNICA = "";
        string PRESELECCIONA_RPE_TUTOR = "";
        string PRESELECCIONA_RPE_TUTOR_COMBO = "";

        /// <summary>
        /// The supervisor and display-type combo handlers start a reload only while this is true.
        /// Clearing it lets code change those selections without setting off a load.
        /// </summary>
        bool HACER_CAMBIO_AUTOMATICOS = true;

        DateTime[,] FECHAS_ENTREVISTAS_PROGRAMADAS = new DateTime[6, 2];
        string[] DESCRIPCION_ENTREVISTAS_PROGRAMADAS = new string[6];

        //Para cuando se esté capturando entrevistas grupales
        string CONCLUSIONES_ENTREVISTA_GRUPAL = "";
        string TIPO_EVENTO_ENTREVISTA_GRUPAL = "0";
        DataTable ALUMNOS_CON_ENTREVISTA = new DataTable();
        string CLAVES_UNICAS_REGISTRADAS = "";
        string CLAVES_UNICAS_NO_REGISTRADAS = "";

        bool NECESARIO_ACTUALIZAR_AL_REGRESAR = false;

        /// <summary>
        /// Stays empty unless revisaSiPuedeContestarCanalizaciones finds a current cargo 9 (value
        /// "3") or cargo 40 (value "1") appointment.
        /// </summary>
        string PUEDE_RESPONDER_CANALIZACIONES = "";

        bool REVISA_CANA_DESDE_LISTADO = false;
        string CLAVE_UNICA_PRESELEC_EN_LISTADO = "";

        bool PRESELECCIONAR_SUPERVISOR = true;

        string RESPUESTAS_VACIAS = "";

        string ALUMNOS_PARA_RELLENER_CON_FALTAS = "";
        string ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR = "";

        /// <summary>
        /// Read and cleared on the first timerTerminaCargaProfesor tick, so the missing-interview
        /// check runs at most once per form instance.
        /// </summary>
        bool VERIFICAR_RELLENAR_FALTAS = true;

        string CLAVES_PARA_RELLENAR_CON_FALTAS_PREGUNTAR = "";
        DataTable ALUMNOS_CON_ENTREVISTA_PARA_RELLENAR_CON_FALTAS_PREGUNTAR = new DataTable();
        int N_ENTREVISTA_PARA_RELLENAR_CON_FALTAS_PREGUNTAR = 0;

        string DIAS_DE_TOLERANCIA_ANTES_DE_RELLENAR_CON_FALTAS = "8"; //¡NO DEBE SER MENOR A 0 o Igual a 0!

        string RELLENANDO_FALTAS_PREGUNTAR = "NO";

        string GENERACIONES_ACTIVAS = "";

        DataTable VERIFICACION_EXENTAR_ENTREVISTAS = new DataTable();

        DataTable ENCUESTAS_CAPTURADAS_POR_SEMESTRE = null;
        /// <summary>
        /// Set on load to the newest survey's cycle key joined to its period, e.g. "2023-2024" +
        /// "S1" gives "2023-2024S1". It stays empty when the survey table has no rows.
        /// </summary>
        string ENCUESTA_PERIODO = "";

        int VERSION_CARGA_FOTOS_ALUMNOS = 0;

        /// <summary>
        /// Each flag is set just before its load call and cleared only by the matching finishing
        /// timer. Requests that arrive in between are dropped, not queued.
        /// </summary>
        bool CARGANDO_PROFESORES = false;
        bool CARGANDO_ALUMNOS = false;

        #endregion

        #region Declaración de Constructos
        /// <summary>
        /// Three-argument form: GRUPO_REAL stays empty. A null grupo or usuario throws on ToUpper.
        /// comboBoxMuestraAlumnos needs at least one designer item, or setting SelectedIndex to 0
        /// throws.
        /// </summary>
        public FormAlumnosTutorias(string cadena_conexion, string grupo, string usuario)
        {
            CADENA_CONEXION = cadena_conexion;
            GRUPO = grupo.ToUpper();
            USUARIO = usuario.ToUpper();
            InitializeComponent();
            comboBoxMuestraAlumnos.SelectedIndex = 0;
            // Sets the header panel's position and size in code, which overrides the designer
            // layout.
            panelEncabezado.Location = new System.Drawing.Point(14, 9);
            panelEncabezado.Size = new System.Drawing.Size(1040, 38);
        }
        /// <summary>
        /// Four-argument form: it also records grupo_real, and it trims both group strings before
        /// upper-casing, so stray spaces do not break the group switch in cargaAutoridad.
        /// </summary>
        public FormAlumnosTutorias(string cadena_conexion, string grupo, string usuario, string grupo_real)
        {
            CADENA_CONEXION = cadena_conexion;
            GRUPO = grupo.Trim().ToUpper();
            GRUPO_REAL = grupo_real.Trim().ToUpper();
            USUARIO = usuario.ToUpper();
            InitializeComponent();
            comboBoxMuestraAlumnos.SelectedIndex = 0;
            panelEncabezado.Location = new System.Drawing.Point(14, 9);
            panelEncabezado.Size = new System.Drawing.Size(1040, 38);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Order matters. Authority is checked first, because it fills the supervisor combos and
        /// sets which panels are visible. The adapters get their connection string before any
        /// report can fill them. Catalogs are loaded before cargaCiclos selects a period.
        /// </summary>
        private void FormAlumnosTutorias_Load(object sender, EventArgs e)
        {
            if (!cargaAutoridad())
            {
                MessageBox.Show("No se ha podido cargar a las Autoridades, revisa que esté el coordinador y supervisores, así como sus vigencias.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            reporteTutoriasCanalizacionesTableAdapter.Connection.ConnectionString = CADENA_CONEXION;
            ReporteListaDeFirmasTableAdapter.Connection.ConnectionString = CADENA_CONEXION;

            pictureBoxEsperaPeriodo2.Location = new System.Drawing.Point(147, 52);
            pictureBoxEsperaPeriodo2.Size = new System.Drawing.Size(136, 73);

            textBoxPeriodoSelec.Location = new System.Drawing.Point(13, 13);

            // CARRERAS must hold data before any tutor or student load, because
            // inicia_CargaProfesores and inicia_CargaAlumnos both pass it along.
            obtenCatalogosBasicos(ref CARRERAS, ref ESTATUS);

            // The survey in force is the newest one; revisaEncuesta compares it with the period shown.
            DataTable encuesta = new DataTable();
            consultaDatos(ref encuesta, " SELECT TOP (1) clave_ciclo_escolar + periodo AS encuesta_periodo FROM dbo.AlumnosTutoriasEncuesta ORDER BY id_encuesta DESC ");
            // Guards against an empty survey table, which would leave ENCUESTA_PERIODO as "".
            if (encuesta.Rows.Count > 0) ENCUESTA_PERIODO = encuesta.Rows[0]["encuesta_periodo"].ToString();

            panelReporteFirmas.Location = new System.Drawing.Point(26, 172);
            panelReporteFirmas.Size = new System.Drawing.Size(1021, 659);

            // Fills the period combo and selects the current cycle and period.
            cargaCiclos();

            // Stays visible until timerOcultaMsgEspera ticks, after the first tutor load finishes.
            panelEspera.Visible = true;
            this.reportViewerCanalizacion.RefreshReport();
        }
        /// <summary>
        /// Copies the chosen text into the read-only style textbox. Index 0 paints it white and
        /// indices 1 and 2 salmon; any other index keeps the previous colour.
        /// </summary>
        private void comboBoxMuestraAlumnos_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxMuestraAlumnos.Text = (sender as ComboBox).Text;
            switch ((sender as ComboBox).SelectedIndex)
            {
                case 0:
                    this.textBoxMuestraAlumnos.BackColor = Color.White;
                    break;
                case 1:
                    this.textBoxMuestraAlumnos.BackColor = Color.Salmon;
                    break;
                case 2:
                    this.textBoxMuestraAlumnos.BackColor = Color.Salmon;
                    break;
            }

            if (this.HACER_CAMBIO_AUTOMATICOS)
            {
                // The student reload happens only when a tutor is selected, and it goes through a
                // timer so it runs after this event returns.
                if (this.exListBoxProfesores.SelectedIndex >= 0) this.timerCargaAlumnos_DesdeCambioTipo.Start();
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Builds the period list from every cycle/period pair in AlumnosTutoriaEstatus, plus the
        /// current pair through UNION. UNION drops duplicates, so the current pair appears once
        /// even if it already has data. Sorting by cycle and then period, both descending, puts S2
        /// before S1 within a cycle. For example, stored 2023-2024 S1 and S2 plus a current
        /// 2024-2025 S1 give rows 2024-2025 S1, 2023-2024 S2, 2023-2024 S1.
        /// </summary>
        void cargaCiclos()
        {

            string ciclo = "";
            string per = "";
            this.obtenCicloActual(ref ciclo, ref per);

            // The values spliced into this SQL come only from obtenCicloActual, which builds them
            // from the server date.
            string Consulta =
            " SELECT clave_ciclo_escolar, periodo " +
            " FROM dbo.AlumnosTutoriaEstatus " +
            " GROUP BY clave_ciclo_escolar, periodo " +
            " UNION " +
            " SELECT '" + ciclo + "' AS clave_ciclo_escolar, '" + per + "' AS periodo " +
            " ORDER BY clave_ciclo_escolar DESC, periodo DESC ";

            consultaDatos(ref PERIODOS, Consulta);

            comboBoxPeriodo.Items.Clear();

            // Because the UNION always adds the current pair, the loop below always finds it. The
            // default of 0 matters only if that row is absent.
            int selecciona = 0;

            for (int c = 0; c < PERIODOS.Rows.Count; c++)
            {
                if (PERIODOS.Rows[c]["clave_ciclo_escolar"].ToString() == ciclo && PERIODOS.Rows[c]["periodo"].ToString() == per) selecciona = c;

                this.comboBoxPeriodo.Items.Add(obtenDescPeriodo(PERIODOS.Rows[c]["clave_ciclo_escolar"].ToString(), PERIODOS.Rows[c]["periodo"].ToString()));
            }

            comboBoxPeriodo.SelectedIndex = selecciona;
        }

        /// <summary>
        /// "S1" becomes AGO-DIC with the first year of the cycle key, and any other period becomes
        /// ENE-JUN with the second year. For example, ("2023-2024","S1") gives "AGO-DIC 2023" and
        /// ("2023-2024","S2") gives "ENE-JUN 2024". A key without '-' throws
        /// IndexOutOfRangeException in the non-S1 branch.
        /// </summary>
        string obtenDescPeriodo(string clave_ciclo_escolar, string periodo)
        {
            return
            (periodo == "S1" ?
            "AGO-DIC " + clave_ciclo_escolar.Split('-')[0]
            :
            "ENE-JUN " + clave_ciclo_escolar.Split('-')[1]);
        }
        /// <summary>
        /// Reads today's date from the database server as a dd/mm/yyyy string (style 103) and
        /// derives the school cycle from it. It also stores the date in FECHA_ACTUAL as a side
        /// effect.
        /// </summary>
        void obtenCicloActual(ref string clave_ciclo_escolar, ref string periodo)
        {
            DataTable hoy = new DataTable();
            this.consultaDatos(ref hoy, " SELECT CONVERT(VARCHAR, GETDATE(), 103) AS hoy ");

            FECHA_ACTUAL = DateTime.Parse(hoy.Rows[0]["hoy"].ToString());

            // August to December is S1 of the cycle starting that year, and January to July is S2
            // of the cycle that began the year before. For example, 15 Sep 2024 gives S1
            // "2024-2025", and 10 Mar 2025 gives S2 "2024-2025".
            periodo = FECHA_ACTUAL.Month >= 8 ? "S1" : "S2";
            clave_ciclo_escolar =
            periodo == "S1" ?
            FECHA_ACTUAL.Year.ToString() + "-" + (FECHA_ACTUAL.Year + 1).ToString()
            :
            (FECHA_ACTUAL.Year - 1).ToString() + "-" + FECHA_ACTUAL.Year.ToString();
        }

        /// <summary>
        /// Loads every appointment to cargos 36 to 39 that is in force today. The dates are
        /// compared as yyyy/mm/dd strings (style 111), which sort like dates. It then checks the
        /// group: coordination needs a cargo 36 holder with any user name, while supervisors and
        /// psychology need a cargo 37 to 39 row whose user name matches USUARIO. It returns false
        /// when nothing matches, and the load handler then closes the form.
        /// </summary>
        bool cargaAutoridad()
        {
            string Consulta = @" SELECT    dbo.AutoridadesCargos.id_autoridad_cargo, dbo.AutoridadesCargos.nombre_autoridad_cargo, UPPER(dbo.AutoridadesCargos.NombreUsuario) AS NombreUsuario, dbo.AutoridadesXCargos.rpe_profesor, dbo.Profesores.apellido_paterno + ' ' + dbo.Profesores.apellido_materno + ' ' + dbo.Profesores.nombre AS nombre_profesor, LTRIM(RTRIM(dbo.Profesores.abreviatura)) AS abreviatura  FROM      dbo.AutoridadesCargos INNER JOIN dbo.AutoridadesXCargos ON dbo.AutoridadesCargos.id_autoridad_cargo = dbo.AutoridadesXCargos.id_autoridad_cargo INNER JOIN            dbo.Profesores ON dbo.AutoridadesXCargos.rpe_profesor = dbo.Profesores.rpe_profesor  WHERE     (dbo.AutoridadesCargos.id_autoridad_cargo IN (36, 37, 38, 39)) AND (CONVERT(VARCHAR, dbo.AutoridadesXCargos.fecha_inicio, 111) <= CONVERT(VARCHAR, GETDATE(), 111)) AND(CONVERT(VARCHAR, dbo.AutoridadesXCargos.fecha_termino, 111) >= CONVERT(VARCHAR, GETDATE(), 111))  ORDER BY  dbo.AutoridadesCargos.NombreUsuario ";
            // These defaults, id 0 and a single space, match no row, so an unrecognised group
            // fails the check.
            string ids_posibles = "0";
            string nombre_usuario = " ";
            switch (GRUPO)
            {
                case "COORDINACIONTUTORIA":
                    ids_posibles = "36";
                    nombre_usuario = "%";
                    break;
                case "SUPERVISORESTUTORIA":
                    ids_posibles = "37, 38, 39";
                    nombre_usuario = USUARIO;
                    break;
                case "PSICOLOGIA":
                    ids_posibles = "37, 38, 39";
                    nombre_usuario = USUARIO;
                    break;
            }
            DataTable Autoridades = new DataTable();
            consultaDatos(ref Autoridades, Consulta);

            // Apostrophes are doubled because the user name sits inside a quoted DataTable filter
            // expression.
            DataRow[] DRC = Autoridades.Select(" id_autoridad_cargo IN(" + ids_posibles + ") AND (NombreUsuario LIKE '" + nombre_usuario.Replace("'", "''") + "')");
            if (DRC.Length > 0)
            {
                DataRow[] Datos = null;
                // Coordination and psychology list every supervisor (every row that is not cargo
                // 36). A supervisor lists every row that holds the same cargo as its first match.
                if (GRUPO == "COORDINACIONTUTORIA" || GRUPO == "PSICOLOGIA") Datos = Autoridades.Select("id_autoridad_cargo <> 36 ");
                else Datos = Autoridades.Select("id_autoridad_cargo = " + DRC[0]["id_autoridad_cargo"].ToString());
                for (int c = 0; c < Datos.Length; c++)
                {
                    // The same ComboboxItem instance goes into both combos, so the two lists stay
                    // in the same order. The text is the full name, with ", " and the abbreviation
                    // added when one exists.
                    ComboboxItem C = new ComboboxItem();
                    C.Text = Datos[c]["nombre_profesor"].ToString();
                    if (Datos[c]["abreviatura"].ToString() != "") C.Text += ", " + Datos[c]["abreviatura"].ToString();
                    C.Value = Datos[c]["rpe_profesor"].ToString();
                    this.comboBoxSupervisor.Items.Add(C);
                    this.comboBoxSuper.Items.Add(C);
                }

                string rpe_revisa = "";
                if (GRUPO == "COORDINACIONTUTORIA" || GRUPO == "PSICOLOGIA" || GRUPO == "SUPERVISORESTUTORIA")
                {
                    // The all-supervisors entry carries "%" as its value, and
                    // inicia_CargaProfesores passes that value to cargaProfesores when it is
                    // chosen. It is inserted at index 0 of both combos so their indices stay
                    // aligned.
                    ComboboxItem C = new ComboboxItem();
                    C.Text = "TODOS LOS SUPERVISORES";
                    C.Value = "%";
                    this.comboBoxSupervisor.Items.Insert(0, C);
                    this.comboBoxSuper.Items.Insert(0, C);

                    this.panelSupervisor.Visible = true;
                    this.panelSuper.Visible = true;

                    // The person whose canalization rights get checked is the cargo 36 holder for
                    // coordination. Otherwise it is the first row holding the same cargo as the
                    // first match.
                    if (GRUPO == "COORDINACIONTUTORIA") rpe_revisa = Autoridades.Select("id_autoridad_cargo = 36 ")[0]["rpe_profesor"].ToString();
                    else rpe_revisa = Autoridades.Select("id_autoridad_cargo = " + DRC[0]["id_autoridad_cargo"].ToString())[0]["rpe_profesor"].ToString();

                    this.panelAdministrarProfesor.Visible = true;
                }
                else
                {
                    rpe_revisa = (this.comboBoxSupervisor.Items[0] as ComboboxItem).Value.ToString();
                    this.panelAdministrarProfesor.Visible = false;
                }

                // The canalization response panel starts hidden, and the report viewer grows to
                // take its space.
                this.panelRespuestaCanalizacion.Visible = false;
                this.reportViewerCanalizacion.Size = new System.Drawing.Size(1024, 735);

                this.revisaSiPuedeContestarCanalizaciones(rpe_revisa);

                // Index 0 is the all-supervisors entry inserted above.
                this.comboBoxSupervisor.SelectedIndex = 0;
                this.comboBoxSuper.SelectedIndex = 0;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Sets PUEDE_RESPONDER_CANALIZACIONES when the given professor holds cargo 9 or cargo 40
        /// today. rpe_revisa is spliced into the SQL without quotes, so it must be a numeric key.
        /// </summary>
        void revisaSiPuedeContestarCanalizaciones(string rpe_revisa)
        {
            string Consulta =
            " SELECT  dbo.AutoridadesCargos.id_autoridad_cargo, dbo.AutoridadesCargos.nombre_autoridad_cargo " +
            " FROM    dbo.AutoridadesCargos INNER JOIN " +
                      " dbo.AutoridadesXCargos ON dbo.AutoridadesCargos.id_autoridad_cargo = dbo.AutoridadesXCargos.id_autoridad_cargo " +
            " WHERE  (CONVERT(VARCHAR, dbo.AutoridadesXCargos.fecha_inicio, 111) <= CONVERT(VARCHAR, GETDATE(), 111)) AND(CONVERT(VARCHAR, dbo.AutoridadesXCargos.fecha_termino, 111) >= CONVERT(VARCHAR, GETDATE(), 111)) AND " +
                     " (dbo.AutoridadesCargos.id_autoridad_cargo IN(9, 40)) AND" +
                     "(dbo.AutoridadesXCargos.rpe_profesor = " + rpe_revisa + ") ";
            DataTable AutoridadesCanalizaciones = new DataTable();
            this.consultaDatos(ref AutoridadesCanalizaciones, Consulta);

            if (AutoridadesCanalizaciones.Rows.Count > 0)
            {
                // Only the first returned row decides the permission; any further rows are
                // ignored.
                switch (AutoridadesCanalizaciones.Rows[0]["id_autoridad_cargo"].ToString())
                {
                    case "9"://Jefe(a) de departamento de atención psicopedagógica
                        this.PUEDE_RESPONDER_CANALIZACIONES = "3";//responde todos los de Psicología
                        break;
                    case "40"://Coordinador(a) Institucional del Programa Tutorías
                        this.PUEDE_RESPONDER_CANALIZACIONES = "1"; //Solo puede responder los del área Académica
                        break;
                }
            }
        }
        /// <summary>
        /// Fills both tables through ref. Status keys are converted to VARCHAR so callers can
        /// compare them as strings.
        /// </summary>
        void obtenCatalogosBasicos(ref DataTable carreras, ref DataTable estatus)
        {
            string Consulta =
            " SELECT    clave_carrera, UPPER(nombrecorto) AS nombre_carrera " +
            " FROM      dbo.Carreras ";
            this.consultaDatos(ref carreras, Consulta);

            string consultaEstatus =
            " SELECT CONVERT(VARCHAR,clave_estatus) AS clave_estatus, nombre AS desc_estatus " +
            " FROM dbo.Estatus ";
            this.consultaDatos(ref estatus, consultaEstatus);
        }
        /// <summary>
        /// This tick and the supervisor one below both end in inicia_CargaProfesores, so both
        /// triggers share the same reentrancy guard.
        /// </summary>
        private void timerCargaProfesoresDesdePeriodos_Tick(object sender, EventArgs e)
        {
            this.timerCargaProfesoresDesdePeriodos.Stop();

            inicia_CargaProfesores();
        }

        private void timerCargaProfesoresDesdeSupervisor_Tick(object sender, EventArgs e)
        {
            this.timerCargaProfesoresDesdeSupervisor.Stop();

            inicia_CargaProfesores();
        }

        /// <summary>
        /// Starts a tutor load unless one is already in progress. comboBoxSupervisor must have a
        /// selected item, or the cast and .Value throw NullReferenceException.
        /// </summary>
        void inicia_CargaProfesores()
        {
            if (!this.CARGANDO_PROFESORES)
            {
                this.CARGANDO_PROFESORES = true;
                cargaProfesores((this.comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString(), CARRERAS);
                // The finishing timer starts only after cargaProfesores returns, and the flag
                // stays set until that timer ticks.
                this.timerTerminaCargaProfesor.Start();
            }
        }

        /// <summary>
        /// Clears the load flag. On the first tutor load only, coordination and psychology go on to
        /// revisarEntrevistasFaltantes over all tutors ("%"), and the wait panel is not hidden here
        /// on that path. Every other case hides the wait panel through timerOcultaMsgEspera.
        /// </summary>
        private void timerTerminaCargaProfesor_Tick(object sender, EventArgs e)
        {
            this.timerTerminaCargaProfesor.Stop();
            this.CARGANDO_PROFESORES = false;
            if (VERIFICAR_RELLENAR_FALTAS)
            {
                this.VERIFICAR_RELLENAR_FALTAS = false;
                if (GRUPO == "COORDINACIONTUTORIA" || GRUPO == "PSICOLOGIA") revisarEntrevistasFaltantes("%");
                else this.timerOcultaMsgEspera.Start();
            }
            else this.timerOcultaMsgEspera.Start();
        }
        /// <summary>
        /// On the first tab, comboBoxSuper follows the same index. This works because
        /// cargaAutoridad filled both combos with the same items in the same order.
        /// </summary>
        private void comboBoxSupervisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxSupervisor.Text = this.comboBoxSupervisor.Text;

            if (this.tabControlTutorias.SelectedIndex == 0)
                this.comboBoxSuper.SelectedIndex = this.comboBoxSupervisor.SelectedIndex;

            if (this.HACER_CAMBIO_AUTOMATICOS) this.timerCargaProfesoresDesdeSupervisor.Start();
        }

        /// <summary>
        /// Any change of tutor, including a change made by code, schedules a student load.
        /// </summary>
        private void exListBoxProfesores_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.timerCargaAlumnos_DesdeCambioProfesor.Start();
        }

        private void timerCargaAlumnos_DesdeCambioProfesor_Tick(object sender, EventArgs e)
        {
            this.timerCargaAlumnos_DesdeCambioProfesor.Stop();

            inicia_CargaAlumnos();
        }

        private void timerCargaAlumnos_DesdeCambioTipo_Tick(object sender, EventArgs e)
        {
            this.timerCargaAlumnos_DesdeCambioTipo.Stop();

            inicia_CargaAlumnos();
        }

        /// <summary>
        /// CARGANDO_ALUMNOS keeps both timers from starting a second load of students, as
        /// CARGANDO_PROFESORES does for the tutors; timerTerminaCargaAlumnos clears it.
        /// </summary>
        void inicia_CargaAlumnos()
        {
            // With no tutor selected nothing happens, and the flag stays clear so a later request
            // can run.
            if (!this.CARGANDO_ALUMNOS && this.exListBoxProfesores.SelectedItem != null)
            {
                this.CARGANDO_ALUMNOS = true;
                // The selected item's Id and its three key lists are passed straight to
                // cargaAlumnos together with the current cycle, period, CARRERAS and interview
                // count.
                var exItem = (exListBoxItem)this.exListBoxProfesores.SelectedItem;
                cargaAlumnos(exItem.Id, CLAVE_CICLO_ESCOLAR, PERIODO, CARRERAS, NUMERO_DE_ENTREVISTAS_AL_SEMESTRE,
                    exItem.claves_alumnos_x_profesor_todos, exItem.claves_alumnos_x_profesor_registrados, exItem.claves_alumnos_x_profesor_no_registrados);
                this.timerTerminaCargaAlumnos.Start();
            }
        }

        /// <summary>
        /// Reopens student loading for the next trigger.
        /// </summary>
        private void timerTerminaCargaAlumnos_Tick(object sender, EventArgs e)
        {
            this.timerTerminaCargaAlumnos.Stop();
            this.CARGANDO_ALUMNOS = false;
        }
        /// <summary>
        /// Hides the wait panel shown during FormAlumnosTutorias_Load.
        /// </summary>
        private void timerOcultaMsgEspera_Tick(object sender, EventArgs e)
        {
            this.timerOcultaMsgEspera.Stop();
            this.panelEspera.Visible = false;
        }

        #endregion

    }
}
