/*
 * Holds the data for one row of exListBox and paints it. drawItem fills the background and border,
 * draws the photo at the left, then lays out text from the detalles string: DibujaProfesor when
 * Caso is "Profesor", otherwise DibujaAlumno. detalles holds fields separated by '▓', and each
 * field is a label and a value separated by '░'; both layouts place these at fixed pixel offsets
 * from the text area. The same file holds exListBoxObjectCollection, the list behind
 * exListBox.Items, which reports each change to its owner, and exListBoxSelectedCollection, a view
 * of zero or one item derived from the owner's SelectedIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace Alumnos_Tutorias
{
    /// <summary>
    /// Object representativo de un Item que se coloca en la coleccion de Items de un objeto ListBox
    /// </summary>
    public class exListBoxItem
    {
        private string id;
        private Image foto;
        private string caso;
        private string detalles;
        private string nombre;

        /// <summary>
        /// Drawn as the row number at the left edge of the row, over the photo column.
        /// </summary>
        private int numero;
        /// <summary>
        /// Stored from the constructor; the drawing code does not read them.
        /// </summary>
        public string claves_alumnos_x_profesor_todos, claves_alumnos_x_profesor_registrados, claves_alumnos_x_profesor_no_registrados;

        //constructor
        public exListBoxItem(int num, string _id, string _caso,string _detalles, Image _foto, string _nombre, string _claves_alumnos_x_profesor_todos, string _claves_alumnos_x_profesor_registrados, string _claves_alumnos_x_profesor_no_registrados)
        {
            id = _id;
            caso = _caso;
            detalles = _detalles;
            foto = _foto;
            nombre = _nombre;
            numero = num;
            claves_alumnos_x_profesor_todos = _claves_alumnos_x_profesor_todos;
            claves_alumnos_x_profesor_registrados = _claves_alumnos_x_profesor_registrados;
            claves_alumnos_x_profesor_no_registrados = _claves_alumnos_x_profesor_no_registrados;
        }

        #region Propiedades

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Caso
        {
            get { return caso; }
            set { caso = value; }
        }

        public string Detalles
        {
            get { return detalles; }
            set { detalles = value; }
        }

        public Image Foto
        {
            get { return foto; }
            set { foto = value; }
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        #endregion

        #region Metodos

        #region drawItem
        /// <summary>
        /// Metodo para poder pintar el item en un ListBox/
        /// </summary>
        /// <param name="graphics">Cuadro para poder pintar</param>
        /// <param name="bounds">Rectangulo del cuadro</param>
        /// <param name="selected">Parametro si esta seleccionado o no el item</param>
        /// <param name="margin">Margenes del item</param>
        /// <param name="titleFont">Lleva el estilo de la fuente para el titulo</param>
        /// <param name="detailsFont">Lleva el estilo de la fuente para los detalles</param>
        /// <param name="imageSize">Lleva el tamaño de la imagen que se ingreso</param>
        public void drawItem(Graphics graphics, Rectangle bounds, bool selected, Padding margin, Font titleFont, Font detailsFont, StringFormat aligmentTitle, StringFormat aligmentDetails, Size imageSize)
        {
            // Selected rows get a khaki background. The border is drawn 2 px narrower and 1 px
            // shorter than bounds because DrawRectangle covers width + 1 and height + 1 pixels.
            if (selected)
                graphics.FillRectangle(Brushes.Khaki, bounds);
            else
                graphics.FillRectangle(Brushes.WhiteSmoke, bounds);
            //Aqui se muestra las lineas 
            graphics.DrawRectangle(Pens.MediumBlue, bounds.X, bounds.Y, bounds.Width - 2, bounds.Height - 1);

            // The photo is stretched to imageSize at the top-left margin; without a photo that
            // area shows only the background.
            if (Foto != null)
                graphics.DrawImage(Foto, bounds.X + margin.Left, bounds.Y + margin.Top, imageSize.Width, imageSize.Height);

            // The text area starts after the left margin, the photo and the right margin. With 3
            // px margins on every side, a 65 px photo and a 500 px row, x is bounds.X + 71 and
            // widthDrawText is 500 - 3 - 65 - 6 = 426.
            int x = bounds.X + margin.Horizontal + imageSize.Width;
            int y = bounds.Y + margin.Top;
            int widthDrawText = bounds.Width - margin.Right - imageSize.Width - margin.Horizontal;

            // Exact, case-sensitive match; any other value, null included, uses the student
            // layout.
            if(Caso=="Profesor")
                DibujaProfesor(graphics, x, y, widthDrawText, titleFont, detailsFont, aligmentTitle, aligmentDetails);
            else
                DibujaAlumno(graphics, x, y, widthDrawText, titleFont, detailsFont, aligmentTitle, aligmentDetails);

            // The dotted focus rectangle is drawn last so it sits on top of the row contents.
            if (selected)
                ControlPaint.DrawFocusRectangle(graphics, bounds);
        }

        #endregion

        #endregion

        /// <summary>
        /// Needs at least 11 '▓' fields, each containing a '░'; fewer fields or a field without '░'
        /// raises IndexOutOfRangeException, and a null detalles raises NullReferenceException. Text
        /// lines sit at y, y+15, y+30, y+45, y+60 and y+75, with light gray separators between
        /// them. Most labels use the right-aligned title format, so they end against their value
        /// column.
        /// </summary>
        private void DibujaAlumno(Graphics g, int x, int y, int width, Font titleFont, Font detailsFont, StringFormat aligmentTitle, StringFormat aligmentDetails)
        {
            string[] datos = detalles.Split('▓');

            // At x - 70 the number lands near the left edge of the row, which the caller's x
            // places over the photo.
            RectangleF rectDraw2 = new Rectangle(x - 70, y + 2, 27, 17);
            g.DrawString(numero.ToString(), detailsFont, Brushes.Black, rectDraw2, aligmentDetails);

            string[] datos1 = datos[0].Split('░');
            RectangleF rectDraw = new Rectangle(x, y, 87, 18);
            g.DrawString(datos1[0], titleFont, Brushes.RoyalBlue, rectDraw, aligmentTitle);
            RectangleF rectTextDraw = new Rectangle(x + 87, y+2, 50, 18);
            g.DrawString(datos1[1], detailsFont, Brushes.Black, rectTextDraw, aligmentDetails);

            string[] datos2 = datos[1].Split('░');
            RectangleF rectDraw2a = new Rectangle(x + 137, y, 60, 18);
            g.DrawString(datos2[0], titleFont, Brushes.RoyalBlue, rectDraw2a, aligmentTitle);
            // This value box is three times the text width, so long text is cut off only by the
            // control's clip.
            RectangleF rectTextDraw2 = new Rectangle(x + 195, y+2, (width * 3), 18);
            g.DrawString(datos2[1], detailsFont, Brushes.Black, rectTextDraw2, aligmentDetails);
            g.DrawLine(Pens.LightGray, x, y + 16, x + width, y + 16);

            string[] datos3 = datos[2].Split('░');
            RectangleF rectDraw3a = new Rectangle(x, y + 15, 87, 18);
            g.DrawString(datos3[0], titleFont, Brushes.RoyalBlue, rectDraw3a, aligmentTitle);
            RectangleF rectTextDraw3 = new Rectangle(x + 87, y+16, 50, 18);
            g.DrawString(datos3[1], detailsFont, Brushes.Black, rectTextDraw3, aligmentDetails);

            string[] datos4 = datos[3].Split('░');
            RectangleF rectDraw4a = new Rectangle(x + 144, y + 15, 50, 18);
            g.DrawString(datos4[0], titleFont, Brushes.RoyalBlue, rectDraw4a, aligmentTitle);
            // The color is chosen from the upper-cased, trimmed status, while the text is drawn
            // exactly as given.
            Brush PintaEstatus = obtenColorDeEstatus(datos4[1].ToUpper().Trim());
            RectangleF rectTextDraw4 = new Rectangle(x + 197, y+16, width, 18);
            g.DrawString(datos4[1], detailsFont, PintaEstatus, rectTextDraw4, aligmentDetails);

            g.DrawLine(Pens.LightGray, x, y + 30, x + width, y + 30);

            string[] datos5 = datos[4].Split('░');
            RectangleF rectDraw5a = new Rectangle(x, y + 30, 87, 18);
            g.DrawString(datos5[0], titleFont, Brushes.RoyalBlue, rectDraw5a, aligmentTitle);
            RectangleF rectTextDraw5 = new Rectangle(x + 87, y + 31, 50, 18);
            g.DrawString(datos5[1], detailsFont, Brushes.Black, rectTextDraw5, aligmentDetails);

            g.DrawLine(Pens.LightGray, x, y + 45, x + width, y + 45);

            string[] datos6 = datos[5].Split('░');
            RectangleF rectDraw6a = new Rectangle(x + 125, y + 30, 120, 18);
            g.DrawString(datos6[0], titleFont, Brushes.RoyalBlue, rectDraw6a, aligmentTitle);
            RectangleF rectTextDraw6 = new Rectangle(x + 245, y + 31, 50, 18);
            g.DrawString(datos6[1], detailsFont, Brushes.Black, rectTextDraw6, aligmentDetails);

            g.DrawLine(Pens.LightGray, x, y + 60, x + width, y + 60);

            string[] datos7 = datos[6].Split('░');
            // These two labels use the left-aligned details format rather than the title format.
            RectangleF rectDraw7a = new Rectangle(x-4, y+45, 212, 18);
            g.DrawString(datos7[0], titleFont, Brushes.RoyalBlue, rectDraw7a, aligmentDetails);
            RectangleF rectTextDraw7 = new Rectangle(x + 87, y+46, width, 18);
            g.DrawString(datos7[1], detailsFont, Brushes.Black, rectTextDraw7, aligmentDetails);

            string[] datos8 = datos[7].Split('░');
            RectangleF rectDraw8a = new Rectangle(x+148, y + 45, 212, 18);
            g.DrawString(datos8[0], titleFont, Brushes.RoyalBlue, rectDraw8a, aligmentDetails);
            RectangleF rectTextDraw8 = new Rectangle(x + 250, y+46, width, 18);
            g.DrawString(datos8[1], detailsFont, Brushes.Black, rectTextDraw8, aligmentDetails);

            string[] datos9 = datos[8].Split('░');
            RectangleF rectDraw9a = new Rectangle(x, y + 60, 87, 18);
            g.DrawString(datos9[0], titleFont, Brushes.RoyalBlue, rectDraw9a, aligmentTitle);
            RectangleF rectTextDraw9 = new Rectangle(x + 87, y+61, 300, 18);
            g.DrawString(datos9[1], detailsFont, Brushes.Black, rectTextDraw9, aligmentDetails);

            string[] datos10 = datos[9].Split('░');
            RectangleF rectDraw10a = new Rectangle(x-20, y + 75, 109, 18);
            g.DrawString(datos10[0], titleFont, Brushes.RoyalBlue, rectDraw10a, aligmentTitle);
            RectangleF rectTextDraw10 = new Rectangle(x + 87, y+77, 200, 18);
            g.DrawString(datos10[1], detailsFont, Brushes.Black, rectTextDraw10, aligmentDetails);
            g.DrawLine(Pens.LightGray, x, y + 76, x + width, y + 76);

            string[] datos11 = datos[10].Split('░');
            RectangleF rectDraw11a = new Rectangle(x + 169, y + 75, 87, 18);
            g.DrawString(datos11[0], titleFont, Brushes.RoyalBlue, rectDraw11a, aligmentTitle);
            // Only the exact, case-sensitive text "Liberado" turns green.
            Brush PintaLiberado = datos11[1] == "Liberado" ? Brushes.Green : Brushes.Black;
            RectangleF rectTextDraw11 = new Rectangle(x + 255, y+77, width, 18);
            g.DrawString(datos11[1], detailsFont, PintaLiberado, rectTextDraw11, aligmentDetails);
        }

        /// <summary>
        /// Returns black for the listed enrolment statuses and red for anything else, including an
        /// empty string. The caller upper-cases first, but accented letters must still match
        /// exactly.
        /// </summary>
        private Brush obtenColorDeEstatus(string descripcion_estatus)
        {
            if (descripcion_estatus == "INSCRITO"
                            || descripcion_estatus == "INSCRITO (MOVILIDAD)"
                            || descripcion_estatus == "INSCRITO (NO CURSA MATERIAS)"
                            || descripcion_estatus == "NUEVO INGRESO"
                            || descripcion_estatus == "INSCRITO (SERVICIO SOCIAL)"
                            || descripcion_estatus == "INSCRITO (PRÁCTICAS PROFESIONALES)"
                            || descripcion_estatus == "INSCRITO (CONDICIONADO)"
                            || descripcion_estatus == "REINSCRIPCION")
                return Brushes.Black;
            return Brushes.Red;
        }

        /// <summary>
        /// Needs at least 6 '▓' fields, each with a '░'. Lines sit at y+3, y+23, y+43 (three label
        /// and value pairs side by side) and y+63. The last value box is 30 px tall, so its text
        /// can wrap onto a second line.
        /// </summary>
        private void DibujaProfesor(Graphics g, int x, int y, int width, Font titleFont, Font detailsFont, StringFormat aligmentTitle, StringFormat aligmentDetails)
        {
            RectangleF rectDraw2 = new Rectangle(x - 70, y + 2, 27, 17);
            g.DrawString(numero.ToString(), detailsFont, Brushes.Black, rectDraw2, aligmentDetails);

            string[] datos = detalles.Split('▓');
            string[] datos1 = datos[0].Split('░');
            RectangleF rectDraw = new Rectangle(x, y+3, 70, 18);
            g.DrawString(datos1[0], titleFont, Brushes.RoyalBlue, rectDraw, aligmentTitle);
            RectangleF rectTextDraw = new Rectangle(x + 70, y+4, 70, 18);
            g.DrawString(datos1[1], detailsFont, Brushes.Black, rectTextDraw, aligmentDetails);
            g.DrawLine(Pens.LightGray, x, y + 18, x + width, y + 18);

            string[] datos2 = datos[1].Split('░');
            RectangleF rectDraw2a = new Rectangle(x, y + 23, 70, 18);
            g.DrawString(datos2[0], titleFont, Brushes.RoyalBlue, rectDraw2a, aligmentTitle);
            RectangleF rectTextDraw2 = new Rectangle(x + 70, y+24, (width * 3), 18);
            g.DrawString(datos2[1], detailsFont, Brushes.Black, rectTextDraw2, aligmentDetails);
            g.DrawLine(Pens.LightGray, x, y + 42, x + width, y + 42);

            string[] datos3 = datos[2].Split('░');
            RectangleF rectDraw3a = new Rectangle(x, y + 43, 70, 18);
            g.DrawString(datos3[0], titleFont, Brushes.RoyalBlue, rectDraw3a, aligmentTitle);
            RectangleF rectTextDraw3 = new Rectangle(x + 75, y+44, 70, 18);
            g.DrawString(datos3[1], detailsFont, Brushes.Black, rectTextDraw3, aligmentDetails);

            string[] datos4 = datos[3].Split('░');
            RectangleF rectDraw4a = new Rectangle(x + 110, y + 43, 75, 18);
            g.DrawString(datos4[0], titleFont, Brushes.RoyalBlue, rectDraw4a, aligmentTitle);
            RectangleF rectTextDraw4 = new Rectangle(x + 190, y+44, 70, 18);
            g.DrawString(datos4[1], detailsFont, Brushes.Black, rectTextDraw4, aligmentDetails);

            string[] datos5 = datos[4].Split('░');
            RectangleF rectDraw5a = new Rectangle(x + 225, y + 43, 75, 18);
            g.DrawString(datos5[0], titleFont, Brushes.RoyalBlue, rectDraw5a, aligmentTitle);
            RectangleF rectTextDraw5 = new Rectangle(x + 305, y+44, 75, 18);
            g.DrawString(datos5[1], detailsFont, Brushes.Black, rectTextDraw5, aligmentDetails);

            g.DrawLine(Pens.LightGray, x, y + 61, x + width, y + 61);
            string[] datos6 = datos[5].Split('░');
            RectangleF rectDraw6a = new Rectangle(x, y + 63, 85, 18);
            g.DrawString(datos6[0], titleFont, Brushes.RoyalBlue, rectDraw6a, aligmentTitle);
            RectangleF rectTextDraw6 = new Rectangle(x + 86, y+64, width - 85, 30);
            g.DrawString(datos6[1], detailsFont, Brushes.Black, rectTextDraw6, aligmentDetails);
        }
    }

    /// <summary>
    /// Each member that changes the list calls owner.notificaItemsCambiaron after the change;
    /// read-only members pass straight through to the inner list. Any object is accepted, but only
    /// exListBoxItem entries are painted. After inserts and removals the selection stays on the
    /// same index, not on the same object.
    /// </summary>
    public class exListBoxObjectCollection : IList, ICollection, IEnumerable
    {
        private readonly exListBox owner;
        private readonly List<object> innerList = new List<object>();

        internal exListBoxObjectCollection(exListBox owner)
        {
            this.owner = owner;
        }
        #region Campos

        public int Add(object value)
        {
            // Returns the index of the appended item, as IList.Add requires.
            innerList.Add(value);

            // you need to notify the owner that it is required to redraw
            owner.notificaItemsCambiaron();

            // return the index of the new item
            return innerList.Count - 1;
        }

        public void Clear()
        {
            innerList.Clear();

            // you need to notify the owner that it is required to redraw
            owner.notificaItemsCambiaron();
        }

        /// <summary>
        /// Metodo para poder consultar si contiene cierto identificador de item
        /// </summary>
        public bool Contains(object value)
        {
            // Uses Equals; exListBoxItem does not override it, so a match means the same instance.
            return innerList.Contains(value);
        }

        public int IndexOf(object value)
        {
            return innerList.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            innerList.Insert(index, value);

            // you need to notify the owner that it is required to redraw
            owner.notificaItemsCambiaron();
        }

        public void Remove(object value)
        {
            // The owner is notified even when the value was not in the list.
            innerList.Remove(value);

            // you need to notify the owner that it is required to redraw
            owner.notificaItemsCambiaron();
        }

        public void RemoveAt(int index)
        {
            innerList.RemoveAt(index);

            // you need to notify the owner that it is required to redraw
            owner.notificaItemsCambiaron();
        }

        public object this[int index]
        {
            get { return innerList[index]; }
            set
            {
                innerList[index] = value;

                // you need to notify the owner that it is required to redraw
                owner.notificaItemsCambiaron();
            }
        }

        public int Count
        {
            get { return innerList.Count; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)innerList).CopyTo(array, index);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            // The collection itself serves as the lock object.
            get { return this; }
        }

        public IEnumerator GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        #endregion
    }

    /// <summary>
    /// Coleccion para poder contener los items que se tengan seleccionados en el ListBox
    /// </summary>
    public class exListBoxSelectedCollection : ICollection
    {

        /// <summary>
        /// Keeps no state of its own; Count, CopyTo and enumeration read the owner's selection each
        /// time they run.
        /// </summary>
        private readonly exListBox owner;

        internal exListBoxSelectedCollection(exListBox owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get
            {
                // Only one row can be selected, so the count is 0 or 1.
                return owner.SelectedIndex < 0 ? 0 : 1;
            }
        }


        public void CopyTo(Array array, int index)
        {
            // Writes at most one element, at the given index.
            if (owner.SelectedIndex >= 0)
                array.SetValue(owner.SelectedItem, index);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // As an iterator, it reads the selection when enumeration starts, not when
            // GetEnumerator is called.
            if (owner.SelectedIndex >= 0)
                yield return owner.SelectedItem;
        }
    }
}
