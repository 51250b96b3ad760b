/*
 * Shows the interview date ranges scheduled for one period and, in selection mode, lets the user
 * pick one of them. The constructor stores the period, the date matrix, the interview count, the
 * selection flag and the descriptions, and the Load handler reads them to size the form and reveal
 * the numbered controls. Those controls are found by name, with row i matching the suffix i+1. A
 * caller that enables selection reads NUMERO_ENTREVISTA_SELECCIONADA after the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    public partial class FormEntrevistasAlSemestre : Form
    {
        string PERIODO = "";
        int NUMERO_DE_ENTREVISTAS_AL_SEMESTRE = 0;
        /// <summary>
        /// One row per interview: column 0 holds the start of its range and column 1 the end.
        /// </summary>
        DateTime[,] FECHAS_ENTREVISTAS_PROGRAMADAS;
        bool SELECCIONAR_ENTREVISTA = false;
        /// <summary>
        /// Stays "" if the form closes without any interview button being pressed.
        /// </summary>
        public string NUMERO_ENTREVISTA_SELECCIONADA = "";
        string[] DESCRIPCION_ENTREVISTAS_PROGRAMADAS;

        public FormEntrevistasAlSemestre(string periodo, DateTime[,] fechas_entrevistas_programadas, int numero_de_entrevistas_al_semestre, bool seleccionar_entrevista, string[] descripcion_entrevistas_programadas)
        {
            this.PERIODO = periodo;
            this.FECHAS_ENTREVISTAS_PROGRAMADAS = fechas_entrevistas_programadas;
            this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE = numero_de_entrevistas_al_semestre;
            this.SELECCIONAR_ENTREVISTA = seleccionar_entrevista;
            this.DESCRIPCION_ENTREVISTAS_PROGRAMADAS = descripcion_entrevistas_programadas;

            // The fields are set before the controls exist, and the Load handler only reads them
            // later.
            InitializeComponent();
        }

        private void FormEntrevistasAlSemestre_Load(object sender, EventArgs e)
        {
            // The height shrinks by 22 for each unused row below six: 6 interviews give 260, and 2
            // give 260 - 4*22 = 172.
            this.Height = 260 - (6 - this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE) * 22;
            // Appends the period to the title text set in the designer.
            this.labelTitulo.Text += this.PERIODO;
            if (this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE > 0)
            {
                //Muestra hasta 6 entrevistas programadas si las hay o muestra la leyenda de Sin Entrevistas Programadas si no hay ninguna
                for (int i = 0; i < NUMERO_DE_ENTREVISTAS_AL_SEMESTRE; i++)
                {
                    //Muestro el rango de fechas de la entrevista
                    Label rango_fecha = this.Controls.Find("labelF" + (i + 1).ToString(), true).FirstOrDefault() as Label;
                    // Both ends use the same format and are joined by " - ".
                    rango_fecha.Text = formateaFecha(FECHAS_ENTREVISTAS_PROGRAMADAS[i, 0]) + " - " + formateaFecha(FECHAS_ENTREVISTAS_PROGRAMADAS[i, 1]);
                    rango_fecha.Visible = true;

                    //Muestro la descripción de la entrevista
                    Label descripcion = this.Controls.Find("labelD" + (i + 1).ToString(), true).FirstOrDefault() as Label;
                    // Descriptions use the same row index as the date matrix.
                    descripcion.Text = DESCRIPCION_ENTREVISTAS_PROGRAMADAS[i];
                    descripcion.Visible = true;


                    // Each button sits at the same position as its matching labelE, so only one of
                    // the pair is made visible.
                    if (this.SELECCIONAR_ENTREVISTA)
                    {
                        //Muestro el botón de la entrevita
                        Button boton = this.Controls.Find("buttonE" + (i + 1).ToString(), true).FirstOrDefault() as Button;
                        boton.Text = "Entrevista " + (i + 1).ToString();
                        boton.Visible = true;
                    }
                    else
                    {
                        //Muestro el label de la entrevista
                        Label label = this.Controls.Find("labelE" + (i + 1).ToString(), true).FirstOrDefault() as Label;
                        label.Text = "Entrevista " + (i + 1).ToString();
                        label.Visible = true;
                    }

                }
            }
            else
                this.labelSinEntrevistas.Visible = true;
        }

        string formateaFecha(DateTime fecha)
        {
            // Pads the day to two digits and the year to four, so day 5 becomes "05".
            return fecha.Day.ToString().PadLeft(2, '0') + " de " + obtenMes(fecha.Month) + " del " + fecha.Year.ToString().PadLeft(4, '0');
        }
        string obtenMes(int m)
        {
            // Any value that is not 1 to 11 falls through to "Dic.".
            if (m == 1) return "Ene.";
            else if (m == 2) return "Feb.";
            else if (m == 3) return "Mar.";
            else if (m == 4) return "Abr.";
            else if (m == 5) return "May.";
            else if (m == 6) return "Jun.";
            else if (m == 7) return "Jul.";
            else if (m == 8) return "Ago.";
            else if (m == 9) return "Sep.";
            else if (m == 10) return "Oct.";
            else if (m == 11) return "Nov.";
            else return "Dic.";
        }

        /// <summary>
        /// Records the 1-based number as a string, and the other five handlers follow the same
        /// pattern for their own numbers.
        /// </summary>
        private void buttonE1_Click(object sender, EventArgs e)
        {
            Close();
            NUMERO_ENTREVISTA_SELECCIONADA = "1";
        }

        private void buttonE2_Click(object sender, EventArgs e)
        {
            Close();
            NUMERO_ENTREVISTA_SELECCIONADA = "2";
        }

        private void buttonE3_Click(object sender, EventArgs e)
        {
            Close();
            NUMERO_ENTREVISTA_SELECCIONADA = "3";
        }

        private void buttonE4_Click(object sender, EventArgs e)
        {
            Close();
            NUMERO_ENTREVISTA_SELECCIONADA = "4";
        }

        private void buttonE5_Click(object sender, EventArgs e)
        {
            Close();
            NUMERO_ENTREVISTA_SELECCIONADA = "5";
        }

        private void buttonE6_Click(object sender, EventArgs e)
        {
            Close();
            NUMERO_ENTREVISTA_SELECCIONADA = "6";
        }
    }
}
