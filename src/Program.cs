using System;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    static class Program
    {
        /// <summary>
        /// Arranque del módulo: cadena de conexión, grupo, usuario y, opcionalmente, el grupo real.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                MessageBox.Show("Uso: Alumnos_Tutorias.exe \"cadena de conexión\" GRUPO USUARIO [GRUPO_REAL]", "Alumnos_Tutorias");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 3 ? new FormAlumnosTutorias(args[0], args[1], args[2], args[3]) : new FormAlumnosTutorias(args[0], args[1], args[2]));
        }
    }
}
