/*
 * Holds display text and two untyped values; ToString returns Text for display.
 */
namespace Alumnos_Tutorias
{
    public  class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public object PuedeModificar { get; set; }
        public override string ToString()
        {
            // Returns null when Text is unset.
            return Text;
        }
    }
}
