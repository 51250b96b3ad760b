/*
 * Shows the starting and ending generation stored for one school cycle and period, and lets only
 * two user groups change them. On load, both boxes are filled from the newest verification row
 * returned by FormAlumnosTutorias.leeVerificacion, and the controls are locked for other groups.
 * On save, the two values are validated, that newest row is read again so its released-interview
 * list carries forward, and everything is passed to FormAlumnosTutorias.guardaVerificacion. The
 * permission flag is computed once in the constructor and checked both when the controls are set
 * up and at the start of saving.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    public partial class FormGeneracionesActivas : Form
    {
        /// <summary>
        /// The connection, display text and period keys are stored as the caller gives them and are
        /// used unchanged for every read and save.
        /// </summary>
        string CADENA_CONEXION = "";
        string PERIODO_TEXTO = "";
        string CLAVE_CICLO_ESCOLAR = "";
        string PERIODO = "";
        /// <summary>
        /// Solo COORDINACIONTUTORIA y PSICOLOGIA pueden cambiar el rango de generaciones.
        /// </summary>
        bool PUEDE_EDITAR = false;

        public FormGeneracionesActivas(string cadena_conexion, string periodo_texto, string ciclo, string periodo, string grupo_real)
        {
            this.CADENA_CONEXION = cadena_conexion;
            this.PERIODO_TEXTO = periodo_texto;
            this.CLAVE_CICLO_ESCOLAR = ciclo;
            this.PERIODO = periodo;
            // Null becomes empty, and surrounding spaces and letter case are ignored, so "
            // psicologia" grants editing while a null group does not.
            string grupo = (grupo_real ?? "").Trim().ToUpper();
            this.PUEDE_EDITAR = grupo == "COORDINACIONTUTORIA" || grupo == "PSICOLOGIA";

            InitializeComponent();
        }

        private void FormGeneracionesActivas_Load(object sender, EventArgs e)
        {
            this.labelTitulo.Text += this.PERIODO_TEXTO;

            //El registro más nuevo (id mayor) del periodo es el que vale, como lo lee obtenGeneracionesVisibles
            DataTable ultimo = FormAlumnosTutorias.leeVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO);
            // With no row yet for the period, both boxes stay empty and are typed fresh.
            if (ultimo.Rows.Count > 0)
            {
                textBoxGeneracionInicial.Text = ultimo.Rows[0]["generacion_inicial"].ToString();
                textBoxGeneracionFinal.Text = ultimo.Rows[0]["generacion_final"].ToString();
            }

            // Other groups can still read the stored range; only writing is blocked.
            textBoxGeneracionInicial.ReadOnly = !PUEDE_EDITAR;
            textBoxGeneracionFinal.ReadOnly = !PUEDE_EDITAR;
            buttonGuardar.Enabled = PUEDE_EDITAR;
            if (!PUEDE_EDITAR) buttonCancelar.Text = "Cerrar";
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // Repeats the permission test so that other groups store nothing, however the handler
            // is reached.
            if (!PUEDE_EDITAR) return;

            string inicial = textBoxGeneracionInicial.Text.Trim();
            string final = textBoxGeneracionFinal.Text.Trim();
            // The short-circuit order matters: Convert.ToInt32 runs only after both values are
            // exactly four digits, so it cannot throw. For example, 2024 and 2021 pass the pattern
            // but fail the order check, while 21 fails the pattern.
            if (!Regex.IsMatch(inicial, "^[0-9]{4}$") || !Regex.IsMatch(final, "^[0-9]{4}$") || Convert.ToInt32(inicial) > Convert.ToInt32(final))
            {
                MessageBox.Show("Escriba la generación inicial y la final con cuatro dígitos (por ejemplo 2021 y 2024); la inicial no puede ser mayor que la final.",
                                "Generaciones activas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //El nuevo registro conserva las entrevistas liberadas automáticamente del registro más nuevo
            DataTable ultimo = FormAlumnosTutorias.leeVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO);
            // Without a previous row there is nothing to keep, so DBNull is passed for the
            // released interviews.
            object entrevistas_liberadas = ultimo.Rows.Count > 0 ? ultimo.Rows[0]["entrevistas_liberadas"] : DBNull.Value;

            FormAlumnosTutorias.guardaVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO, Convert.ToInt32(inicial), Convert.ToInt32(final), entrevistas_liberadas);

            MessageBox.Show("Guardado", "Generaciones activas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes a dialog shown with ShowDialog and reports OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
