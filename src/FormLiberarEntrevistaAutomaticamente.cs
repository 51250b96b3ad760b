/*
 * Shows which of the semester's interviews, up to six, are marked for automatic release in one
 * school cycle and period, and lets only two user groups change that list. Load shrinks the form
 * to the interview count, shows one check box per interview, and ticks those listed in the newest
 * verification row from FormAlumnosTutorias.leeVerificacion. Saving requires that row to already
 * hold both generation bounds, turns the ticked boxes into a comma-separated list, and passes it
 * with those bounds to FormAlumnosTutorias.guardaVerificacion. Both steps use obtenCasilla to map
 * interview numbers to the designer's check boxes by name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    public partial class FormLiberarEntrevistaAutomaticamente : Form
    {
        string CADENA_CONEXION = "";
        string PERIODO_TEXTO = "";
        string CLAVE_CICLO_ESCOLAR = "";
        string PERIODO = "";
        /// <summary>
        /// Clamped to 0..6 in the constructor, so 8 becomes 6 and -1 becomes 0; every loop runs
        /// from 1 up to this value.
        /// </summary>
        int NUMERO_DE_ENTREVISTAS_AL_SEMESTRE = 0;
        /// <summary>
        /// Solo COORDINACIONTUTORIA y PSICOLOGIA pueden liberar entrevistas automáticamente.
        /// </summary>
        bool PUEDE_EDITAR = false;

        public FormLiberarEntrevistaAutomaticamente(string cadena_conexion, string periodo_texto, string ciclo, string periodo, int numero_entrevistas, string grupo_real)
        {
            this.CADENA_CONEXION = cadena_conexion;
            this.PERIODO_TEXTO = periodo_texto;
            this.CLAVE_CICLO_ESCOLAR = ciclo;
            this.PERIODO = periodo;
            // Solo existen seis casillas (checkBoxE1 a checkBoxE6), como en FormEntrevistasAlSemestre
            this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE = Math.Max(0, Math.Min(6, numero_entrevistas));
            // Null becomes empty, and surrounding spaces and letter case are ignored before
            // comparing against the two allowed groups.
            string grupo = (grupo_real ?? "").Trim().ToUpper();
            this.PUEDE_EDITAR = grupo == "COORDINACIONTUTORIA" || grupo == "PSICOLOGIA";

            InitializeComponent();
        }

        private void FormLiberarEntrevistaAutomaticamente_Load(object sender, EventArgs e)
        {
            // Cada entrevista que falta acorta el diálogo 30 px
            this.Height -= (6 - this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE) * 30;
            this.labelTitulo.Text += this.PERIODO_TEXTO;

            //Entrevistas liberadas del registro más nuevo del periodo, p. ej. '1,3'
            DataTable ultimo = FormAlumnosTutorias.leeVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO);
            // The stored list is split on commas and each piece is trimmed, so "1, 3" ticks boxes
            // 1 and 3; a null column becomes an empty string and ticks nothing, as does a missing
            // row.
            string[] liberadas = ultimo.Rows.Count > 0 ? ultimo.Rows[0]["entrevistas_liberadas"].ToString().Split(',').Select(s => s.Trim()).ToArray() : new string[0];

            // The designer starts every box hidden and only the first N are shown here, so with
            // four interviews boxes 5 and 6 stay hidden and the form is 60 px shorter.
            for (int i = 1; i <= NUMERO_DE_ENTREVISTAS_AL_SEMESTRE; i++)
            {
                CheckBox casilla = obtenCasilla(i);
                casilla.Checked = liberadas.Contains(i.ToString());
                casilla.Enabled = PUEDE_EDITAR;
                casilla.Visible = true;
            }

            buttonGuardar.Enabled = PUEDE_EDITAR;
            if (!PUEDE_EDITAR) buttonCancelar.Text = "Cerrar";
        }

        CheckBox obtenCasilla(int numero)
        {
            // Searches child controls recursively by name and returns null when there is no match
            // or the match is not a CheckBox; callers stay within 1..6, which always match.
            return this.Controls.Find("checkBoxE" + numero.ToString(), true).FirstOrDefault() as CheckBox;
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (!PUEDE_EDITAR) return;

            //El nuevo registro conserva el rango de generaciones del registro más nuevo; sin él no hay
            //generaciones que guardar (obtenGeneracionesVisibles no admite un rango vacío)
            DataTable ultimo = FormAlumnosTutorias.leeVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO);
            // Both bounds are copied unchanged from that row into the new one, so a missing row or
            // a null bound stops the save.
            if (ultimo.Rows.Count == 0 || ultimo.Rows[0]["generacion_inicial"] == DBNull.Value || ultimo.Rows[0]["generacion_final"] == DBNull.Value)
            {
                MessageBox.Show("Primero registre las generaciones activas del periodo " + PERIODO_TEXTO + " (menú Generaciones activas).",
                                "Liberar entrevista automáticamente", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string entrevistas_liberadas = "";
            for (int i = 1; i <= NUMERO_DE_ENTREVISTAS_AL_SEMESTRE; i++)
                if (obtenCasilla(i).Checked) entrevistas_liberadas += i.ToString() + ",";
            // Ticking 1 and 3 builds "1,3," and trimming the trailing comma gives "1,3"; with
            // nothing ticked the list is empty.
            entrevistas_liberadas = entrevistas_liberadas.TrimEnd(',');

            FormAlumnosTutorias.guardaVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO, ultimo.Rows[0]["generacion_inicial"], ultimo.Rows[0]["generacion_final"], entrevistas_liberadas);

            MessageBox.Show("Guardado", "Liberar entrevista automáticamente", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes a dialog shown with ShowDialog and reports OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
