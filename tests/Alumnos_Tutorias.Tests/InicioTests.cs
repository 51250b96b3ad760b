using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    public class InicioTests
    {
        [Fact]
        public void CoordinacionAbreYListaLosSupervisores()
        {
            Ui.Run(() =>
            {
                // Coordination must see the catch-all entry first and selected, followed by at
                // least two real supervisors.
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "usuario");
                ComboBox supervisores = Ui.Campo<ComboBox>(f, "comboBoxSupervisor");
                string[] textos = supervisores.Items.Cast<ComboboxItem>().Select(i => i.Text).ToArray();
                Assert.Equal("TODOS LOS SUPERVISORES", textos[0]);
                Assert.True(textos.Length >= 3);
                Assert.Equal(0, supervisores.SelectedIndex);
            });
        }
    }
}
