/*
 * Edits the conclusions and event type of one group interview in a dialog. The constructor stores
 * the connection string, cycle, period, interview number and starting values before the controls
 * are built. Load fills the labels and text box, then reads the event types from the database into
 * the combo box and preselects the one matching the starting value. Guardar checks both inputs,
 * updates that interview's group rows, and only when no SqlException is raised copies the values
 * into the public fields and closes, so the caller reads CONCLUSIONES and TIPO_EVENTO afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    public partial class FormEntrevistaGrupal : Form
    {
        string CADENA_CONEXION = "";
        string CICLO = "";
        string PERIODO = "";
        /// <summary>
        /// Kept as text for the title and converted to int only when it goes into the query.
        /// </summary>
        string N_ENTREVISTA = "";
        /// <summary>
        /// Empiezan con lo recibido, así que cerrar sin guardar devuelve lo mismo.
        /// </summary>
        public string CONCLUSIONES = "";
        /// <summary>
        /// If no event row has this value, nothing is preselected and Guardar asks for a choice.
        /// </summary>
        public int TIPO_EVENTO = 0;

        public FormEntrevistaGrupal(string cadena_conexion, string ciclo, string periodo, string n_entrevista, string conclusiones, int tipo_evento)
        {
            this.CADENA_CONEXION = cadena_conexion;
            this.CICLO = ciclo;
            this.PERIODO = periodo;
            this.N_ENTREVISTA = n_entrevista;
            this.CONCLUSIONES = conclusiones;
            this.TIPO_EVENTO = tipo_evento;

            InitializeComponent();
        }

        private void FormEntrevistaGrupal_Load(object sender, EventArgs e)
        {
            // Appends to the designer text, so "7" gives "ENTREVISTA GRUPAL NÚM. 7".
            labelTitulo.Text += N_ENTREVISTA;
            labelPeriodo.Text = "Ciclo escolar " + CICLO + ", periodo " + PERIODO;
            textBoxConclusiones.Text = CONCLUSIONES;

            DataTable eventos = new DataTable();
            FormAlumnosTutorias.consultaDatos(CADENA_CONEXION, ref eventos, " SELECT tipo_evento, descripcion FROM dbo.TiposTutoria_Evento ORDER BY tipo_evento ");
            foreach (DataRow evento in eventos.Rows)
            {
                ComboboxItem item = new ComboboxItem();
                item.Text = evento["descripcion"].ToString();
                item.Value = Convert.ToInt32(evento["tipo_evento"]);
                comboBoxEvento.Items.Add(item);
                if ((int)item.Value == TIPO_EVENTO) comboBoxEvento.SelectedItem = item;
            }
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // Whitespace alone counts as empty.
            if (textBoxConclusiones.Text.Trim() == "")
            {
                MessageBox.Show("Escribe las conclusiones o recomendaciones de la entrevista grupal.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (comboBoxEvento.SelectedItem == null)
            {
                MessageBox.Show("Selecciona el tipo de evento.", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string conclusiones = textBoxConclusiones.Text.Trim();
            // Every item added in Load is a ComboboxItem, so the as-cast yields one with an int
            // Value.
            int tipo_evento = (int)(comboBoxEvento.SelectedItem as ComboboxItem).Value;

            //Se guardan en las asistencias grupales (tipo_entrevista 2) ya registradas de esa entrevista
            try
            {
                DataTable resultado = new DataTable();
                // The row count is not checked, so an update matching zero rows still counts as
                // saved.
                FormAlumnosTutorias.consultaDatos(CADENA_CONEXION, ref resultado,
                    " UPDATE dbo.AlumnosTutoria SET ConclusionesRecomenaciones = @conclusiones, tipo_evento = @tipo_evento " +
                    " WHERE (clave_ciclo_escolar = @ciclo) AND (periodo = @periodo) AND (numero_entrevista = @n_entrevista) AND (tipo_entrevista = 2) ",
                    new SqlParameter("@conclusiones", conclusiones),
                    new SqlParameter("@tipo_evento", tipo_evento),
                    new SqlParameter("@ciclo", CICLO),
                    new SqlParameter("@periodo", PERIODO),
                    new SqlParameter("@n_entrevista", Convert.ToInt32(N_ENTREVISTA)));
            }
            catch (SqlException ex)
            {
                MessageBox.Show("No se pudo guardar: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Reached only after the update, so closing any other way keeps the values passed in.
            CONCLUSIONES = conclusiones;
            TIPO_EVENTO = tipo_evento;
            Close();
        }
    }
}
