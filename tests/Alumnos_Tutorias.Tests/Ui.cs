using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Alumnos_Tutorias;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Alumnos_Tutorias.Tests
{
    /// <summary>
    /// Runs every test body on one UI thread, opens the program's forms as Program does, answers
    /// its modal dialogs and message boxes, and reloads the stand-in database.
    /// </summary>
    static class Ui
    {
        /// <summary>The stand-in's connection string; ESCOLAR_DB names another database, as for stubs/start-db.sh.</summary>
        public static readonly string Cadena = "Data Source=127.0.0.1,14330;Initial Catalog="
            + (Environment.GetEnvironmentVariable("ESCOLAR_DB") ?? "escolar") + ";User ID=sa;Password=sa;";

        static readonly BlockingCollection<Action> cola = new BlockingCollection<Action>();

        static Ui()
        {
            Thread hilo = new Thread(() => { foreach (Action a in cola.GetConsumingEnumerable()) a(); });
            hilo.IsBackground = true;
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
        }

        public static void Run(Action prueba)
        {
            Exception error = null;
            using (ManualResetEvent listo = new ManualResetEvent(false))
            {
                cola.Add(() =>
                {
                    try { prueba(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                        listo.Set();
                    }
                });
                listo.WaitOne();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Reloads the schema and the demo data, for the tests that write.</summary>
        public static void RecargaBase()
        {
            string script = Path.Combine(Raiz(), "stubs", "start-db.sh");
            ProcessStartInfo inicio = new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            inicio.EnvironmentVariables["LANG"] = "C.UTF-8"; // PostgreSQL's perl tools need a locale the system has
            Process p = Process.Start(inicio);
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("start-db.sh failed");
        }

        static string Raiz()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "Alumnos_Tutorias.csproj"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        /// <summary>Opens the main window as Program.Main does and waits for its load chain.</summary>
        public static FormAlumnosTutorias Abre(string grupo, string usuario, string grupo_real = null)
        {
            FormAlumnosTutorias f = grupo_real == null ? new FormAlumnosTutorias(Cadena, grupo, usuario) : new FormAlumnosTutorias(Cadena, grupo, usuario, grupo_real);
            f.Show();
            Espera(() => f.IsDisposed || !Campo<Panel>(f, "panelEspera").Visible);
            Quieta(f);
            return f;
        }

        /// <summary>
        /// Waits until none of the form's timers is running: the load chain goes on after the wait
        /// panel hides (the tutors reload after the absence fill-in).
        /// </summary>
        public static void Quieta(Form f)
        {
            List<System.Windows.Forms.Timer> timers = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(c => c.FieldType == typeof(System.Windows.Forms.Timer)).Select(c => (System.Windows.Forms.Timer)c.GetValue(f)).ToList();
            Espera(() => f.IsDisposed || timers.All(t => !t.Enabled));
        }

        /// <summary>Selects the tutor's card and then the student, as clicks in both lists do.</summary>
        public static exListBoxItem EligeAlumno(FormAlumnosTutorias f, string tutor, string alumno)
        {
            exListBox tutores = Campo<exListBox>(f, "exListBoxProfesores"), alumnos = Campo<exListBox>(f, "exListBoxAlumnos");
            Quieta(f);
            tutores.SelectedIndex = tutores.Items.Cast<exListBoxItem>().ToList().FindIndex(i => i.Id == tutor);
            Quieta(f);
            alumnos.SelectedIndex = alumnos.Items.Cast<exListBoxItem>().ToList().FindIndex(i => i.Id == alumno);
            return (exListBoxItem)alumnos.SelectedItem;
        }

        /// <summary>Reads the database the program works on.</summary>
        public static DataTable Consulta(string sql, params SqlParameter[] parametros)
        {
            DataTable tabla = new DataTable();
            using (SqlDataAdapter adaptador = new SqlDataAdapter(sql, Cadena))
            {
                adaptador.SelectCommand.Parameters.AddRange(parametros);
                adaptador.Fill(tabla);
            }
            return tabla;
        }

        public static object Valor(string sql, params SqlParameter[] parametros)
        {
            DataTable tabla = Consulta(sql, parametros);
            return tabla.Rows.Count == 0 ? null : tabla.Rows[0][0];
        }

        /// <summary>Pumps the UI thread's messages until the condition holds.</summary>
        public static void Espera(Func<bool> condicion, int segundos = 30)
        {
            Stopwatch reloj = Stopwatch.StartNew();
            while (!condicion())
            {
                if (reloj.Elapsed.TotalSeconds > segundos) throw new TimeoutException("La condición no se cumplió");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>Lets the pending timers run.</summary>
        public static void Pausa(int ms = 600)
        {
            Stopwatch reloj = Stopwatch.StartNew();
            while (reloj.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public static T Campo<T>(object o, string nombre)
        {
            return (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Llama(object o, string metodo, params object[] argumentos)
        {
            try
            {
                return o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, argumentos);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Text of a message box (Mono keeps it in a private field) or a form's caption.</summary>
        public static string Texto(Form f)
        {
            FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return campo != null ? (string)campo.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Runs the action that opens modal windows, answering each new one with the next responder;
        /// returns the texts of the windows answered.
        /// </summary>
        public static List<string> Responde(Action accion, params Action<Form>[] respuestas)
        {
            List<string> textos = new List<string>();
            List<Form> contestadas = new List<Form>();
            HashSet<Form> abiertas = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int siguiente = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                Form nueva = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !abiertas.Contains(f) && f.Visible);
                if (nueva == null) return;
                abiertas.Add(nueva);
                contestadas.Add(nueva);
                textos.Add(Texto(nueva));
                // Answered after the tick returns: Mono does not tick a timer again while its
                // handler sits in a modal loop (a click that opens another message box).
                Action<Form> respuesta = siguiente < respuestas.Length ? respuestas[siguiente++] : (f => f.Close());
                nueva.BeginInvoke((Action)(() => respuesta(nueva)));
            };
            timer.Start();
            try { accion(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Disposed while their owner lives: under Mono the finalizer of a dialog the program
            // left undisposed detaches it from an owner already gone, and that ends the process.
            contestadas.ForEach(d => d.Dispose());
            return textos;
        }

        public static Action<Form> Con(DialogResult r)
        {
            return f => f.DialogResult = r;
        }
    }
}
