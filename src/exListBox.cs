/*
 * Draws a vertically scrolling, single-selection list in which every row has the same pixel height
 * and each exListBoxItem paints its own contents. The scroll position is a pixel offset
 * (scrollOffset). The private helpers derive content height, visible height, drawing width and the
 * largest allowed offset from that offset and itemHeight, and the scroll bar is kept in step with
 * it. Mouse, wheel and keyboard input all select through the SelectedIndex setter, which clamps
 * the index, scrolls the row into view and raises SelectedIndexChanged. The item collection calls
 * notificaItemsCambiaron after each change so the selection and scroll range are rebuilt before
 * repainting.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    [System.ComponentModel.DefaultEvent("SelectedIndexChanged")]
    public class exListBox : UserControl
    {
        /// <summary>
        /// Docked on the right; its width is taken out of the drawing area only while it is
        /// visible, which happens only when the content is taller than the control.
        /// </summary>
        private readonly VScrollBar barraVertical;
        private readonly exListBoxObjectCollection items;
        private readonly exListBoxSelectedCollection selectedItems;
        private Size imageSize;
        private StringFormat textFormatTitle;
        private StringFormat textFormatDetails;
        private Font fontTitle;
        private Font fontDetails;
        /// <summary>
        /// Shared height of every row; it is a divisor in painting, hit testing and paging, so the
        /// setter never lets it drop below 1.
        /// </summary>
        private int itemHeight;
        private int selectedIndex;
        private DrawMode drawMode;
        private bool formattingEnabled;
        /// <summary>
        /// Pixels of content scrolled above the top edge, kept between 0 and maximoScroll() by
        /// asignaScroll and actualizaBarraScroll.
        /// </summary>
        private int scrollOffset;

        public exListBox()
        {
            InitializeComponent();
            // With UserPaint and double buffering, OnPaint does all drawing without flicker;
            // Selectable lets the control take focus so key events reach OnKeyDown.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);

            this.TabStop = true;

            items = new exListBoxObjectCollection(this);
            selectedItems = new exListBoxSelectedCollection(this);
            imageSize = new Size(65, 87);
            // Row height is the photo height plus the top and bottom margins, so the photo fits
            // inside a row with margin above and below it.
            itemHeight = imageSize.Height + this.Margin.Vertical;
            selectedIndex = -1;
            drawMode = DrawMode.OwnerDrawVariable;
            formattingEnabled = true;

            textFormatTitle = new StringFormat();
            textFormatTitle.Alignment = StringAlignment.Far;
            textFormatTitle.LineAlignment = StringAlignment.Near;

            textFormatDetails = new StringFormat();
            textFormatDetails.Alignment = StringAlignment.Near;
            textFormatDetails.LineAlignment = StringAlignment.Near;
            fontTitle = new Font("Calibri", 10, FontStyle.Regular);
            fontDetails = new Font("Calibri", 9, FontStyle.Regular);

            barraVertical = new VScrollBar();

            barraVertical.Dock = DockStyle.Right;
            barraVertical.SmallChange = 24;
            barraVertical.LargeChange = itemHeight;
            barraVertical.Scroll += barraVertical_Scroll;
            this.Controls.Add(barraVertical);

            this.BackColor = Color.WhiteSmoke;
            this.ForeColor = Color.Black;

            // Runs last because it needs the items, itemHeight and the scroll bar to exist; with
            // no items the maximum scroll is 0, so the bar starts hidden.
            actualizaBarraScroll();
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Browsable(false)]
        public exListBoxObjectCollection Items
        {
            get { return items; }
        }

        [System.ComponentModel.Browsable(false)]
        public exListBoxSelectedCollection SelectedItems
        {
            get { return selectedItems; }
        }

        [System.ComponentModel.Browsable(false)]
        public object SelectedItem
        {
            // Returns null when nothing is selected or when the stored index no longer fits the
            // collection.
            get { return selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex] : null; }
        }

        [System.ComponentModel.DefaultValue(-1)]
        [System.ComponentModel.Browsable(false)]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // Clamps instead of throwing: anything below -1 becomes -1 (no selection), and
                // anything past the end becomes the last index, e.g. 10 with 4 items becomes 3.
                // Equal values return early, so the event fires only on a real change.
                int nuevoValor = value;
                if (nuevoValor < -1) nuevoValor = -1;
                if (nuevoValor >= items.Count) nuevoValor = items.Count - 1;

                if (selectedIndex == nuevoValor)
                    return;

                selectedIndex = nuevoValor;
                // The row is scrolled into view before the event is raised, so handlers see it
                // visible.
                aseguraElementoVisible(selectedIndex);
                OnSelectedIndexChanged(EventArgs.Empty);
                this.Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(93)]
        public int ItemHeight
        {
            get { return itemHeight; }
            set
            {
                // Values below 1 become 1 so the divisions by itemHeight elsewhere cannot divide
                // by zero.
                itemHeight = value < 1 ? 1 : value;
                barraVertical.LargeChange = itemHeight;
                actualizaBarraScroll();
                this.Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue((typeof(DrawMode)), "OwnerDrawVariable")]
        public DrawMode DrawMode
        {
            get { return drawMode; }
            set
            {
                drawMode = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool FormattingEnabled
        {
            get { return formattingEnabled; }
            set
            {
                formattingEnabled = value;
            }
        }

        /// <summary>
        /// Raised on every mouse double click anywhere in the control, including below the last
        /// row.
        /// </summary>
        public event EventHandler DoubleClick;
        public event EventHandler SelectedIndexChanged;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.Clear(this.BackColor);
            // Clipping stops row drawing from spilling under the scroll bar column.
            e.Graphics.SetClip(new Rectangle(0, 0, anchoAreaDibujo(), this.Height));

            if (items.Count == 0)
                return;

            // With itemHeight 93 and scrollOffset 200, drawing starts at row 200/93 = 2, and
            // yInicial is -(200 % 93) = -14, so row 2 starts 14 px above the top edge and is
            // partly visible.
            int indiceVisibleInicial = scrollOffset / itemHeight;
            int yInicial = -(scrollOffset % itemHeight);

            int y = yInicial;

            for (int i = indiceVisibleInicial; i < items.Count; i++)
            {
                Rectangle rectItem = new Rectangle(0, y, anchoAreaDibujo(), itemHeight);
                // Stops at the first row that starts below the bottom edge. Rows whose bottom is
                // at or above 0 are skipped but still advance y.
                if (rectItem.Top >= this.Height)
                    break;

                if (rectItem.Bottom > 0)
                {
                    // Entries that are not exListBoxItem are left as blank rows showing only the
                    // cleared background.
                    exListBoxItem item = items[i] as exListBoxItem;
                    if (item != null)
                        item.drawItem(e.Graphics, rectItem, i == selectedIndex, this.Margin, fontTitle, fontDetails, textFormatTitle, textFormatDetails, imageSize);
                }

                y += itemHeight;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel notch (Delta 120) moves max(12, itemHeight/4) pixels, 23 px for a 93 px
            // row; a positive delta scrolls toward the top. Deltas under 120 round to zero through
            // integer division.
            int scrollAux = -(e.Delta / 120) * Math.Max(12, itemHeight / 4);
            asignaScroll(scrollOffset + scrollAux);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Focus is taken so later arrow and page keys arrive here; clicks below the last row
            // or over the scroll bar column leave the selection unchanged.
            this.Focus();

            int indice = indiceDesdePunto(e.Location);
            if (indice >= 0)
                SelectedIndex = indice;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClick != null)
                DoubleClick(this, EventArgs.Empty);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // These keys would otherwise be used for focus navigation; returning true sends them
            // to OnKeyDown. The exact comparison means combinations with modifier keys fall
            // through to the base class.
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Next ||
                keyData == Keys.Prior || keyData == Keys.Home || keyData == Keys.End)
            {
                return true;
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (items.Count == 0)
                return;

            // With no selection (-1), Down selects row 0 and Up does nothing. PageDown and PageUp
            // move by the number of whole rows that fit in the height, at least one; a 300 px
            // control with 93 px rows moves 3 rows, and PageUp from -1 lands on 0.
            if (e.KeyCode == Keys.Down && SelectedIndex < items.Count - 1)
                SelectedIndex = SelectedIndex + 1;
            else if (e.KeyCode == Keys.Up && SelectedIndex > 0)
                SelectedIndex = SelectedIndex - 1;
            else if (e.KeyCode == Keys.Home)
                SelectedIndex = 0;
            else if (e.KeyCode == Keys.End)
                SelectedIndex = items.Count - 1;
            else if (e.KeyCode == Keys.Next)
                SelectedIndex = Math.Min(items.Count - 1, SelectedIndex + Math.Max(1, altoVisible() / itemHeight));
            else if (e.KeyCode == Keys.Prior)
                SelectedIndex = Math.Max(0, SelectedIndex - Math.Max(1, altoVisible() / itemHeight));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            actualizaBarraScroll();
        }

        /// <summary>
        /// Returns the row in client coordinates; for rows scrolled out of view the Y is negative
        /// or past the bottom edge.
        /// </summary>
        public Rectangle GetItemRectangle(int index)
        {
            if (index < 0 || index >= items.Count)
                return Rectangle.Empty;

            int y = index * itemHeight - scrollOffset;
            return new Rectangle(0, y, anchoAreaDibujo(), itemHeight);
        }

        /// <summary>
        /// Called by exListBoxObjectCollection after every change. It pulls a selection that is out
        /// of range back to the last row, or to -1 when the list is empty, without raising
        /// SelectedIndexChanged.
        /// </summary>
        internal void notificaItemsCambiaron()
        {
            if (selectedIndex >= items.Count)
                selectedIndex = items.Count - 1;
            if (items.Count == 0)
                selectedIndex = -1;

            actualizaBarraScroll();
            this.Invalidate();
        }

        private int indiceDesdePunto(Point punto)
        {
            if (punto.X >= anchoAreaDibujo())
                return -1;

            // Adds the scroll offset to turn a client Y into a content Y; Y 50 with offset 200 and
            // 93 px rows gives 250/93 = row 2.
            int idx = (punto.Y + scrollOffset) / itemHeight;
            return (idx >= 0 && idx < items.Count) ? idx : -1;
        }

        private void barraVertical_Scroll(object sender, ScrollEventArgs e)
        {
            asignaScroll(e.NewValue);
        }

        /// <summary>
        /// Clamps any requested offset to 0..maximoScroll(), stores it and mirrors it into the bar
        /// only when the bar differs. Wheel input, the bar's Scroll event and
        /// aseguraElementoVisible all go through it.
        /// </summary>
        private void asignaScroll(int nuevoValor)
        {
            int maximo = maximoScroll();
            if (nuevoValor < 0) nuevoValor = 0;
            if (nuevoValor > maximo) nuevoValor = maximo;

            if (scrollOffset == nuevoValor)
                return;

            scrollOffset = nuevoValor;

            if (barraVertical.Value != nuevoValor)
                barraVertical.Value = nuevoValor;

            this.Invalidate();
        }

        private void actualizaBarraScroll()
        {
            int maximoScroll = this.maximoScroll();

            barraVertical.Visible = maximoScroll > 0;
            barraVertical.Minimum = 0;
            // A scroll bar's highest reachable Value is Maximum - LargeChange + 1. With Maximum =
            // content - 1 and LargeChange = visible height, that is content - visible, the same as
            // maximoScroll(); e.g. 10 rows of 93 px in 300 px gives Maximum 929, LargeChange 300,
            // top value 630.
            barraVertical.LargeChange = Math.Max(1, altoVisible());
            barraVertical.SmallChange = Math.Max(12, itemHeight / 4);
            barraVertical.Maximum = Math.Max(0, contenidoTotal() - 1);

            // When the control grows or rows are removed, the offset shrinks so no empty space is
            // left below the last row.
            if (scrollOffset > maximoScroll)
                scrollOffset = maximoScroll;

            int valorBarra = scrollOffset;
            if (valorBarra > barraVertical.Maximum - barraVertical.LargeChange + 1)
                valorBarra = Math.Max(0, barraVertical.Maximum - barraVertical.LargeChange + 1);

            // Final clamp into Minimum..Maximum, because assigning a Value outside that range
            // makes the scroll bar throw ArgumentOutOfRangeException.
            barraVertical.Value = Math.Max(barraVertical.Minimum, Math.Min(valorBarra, Math.Max(barraVertical.Minimum, barraVertical.Maximum)));
        }

        /// <summary>
        /// Scrolls as little as possible: a row above the top is aligned to the top, and a row
        /// below the bottom is aligned to the bottom. Row 5 at 93 px spans 465..558, so with offset
        /// 0 and height 300 the offset becomes 258.
        /// </summary>
        private void aseguraElementoVisible(int index)
        {
            if (index < 0 || index >= items.Count)
                return;

            int yini = index * itemHeight;
            int yend = yini + itemHeight;

            if (yini < scrollOffset)
                asignaScroll(yini);
            else if (yend > scrollOffset + altoVisible())
                asignaScroll(yend - altoVisible());
        }

        private int contenidoTotal()
        {
            return items.Count * itemHeight;
        }

        private int altoVisible()
        {
            // At least 1, so a collapsed control still gives a positive LargeChange and page size.
            return Math.Max(1, this.Height);
        }

        private int anchoAreaDibujo()
        {
            return barraVertical.Visible ? this.Width - barraVertical.Width : this.Width;
        }

        private int maximoScroll()
        {
            return Math.Max(0, contenidoTotal() - altoVisible());
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The fonts and string formats are created in the constructor and owned by the
            // control, so they are released here.
            if (disposing)
            {
                fontTitle.Dispose();
                fontDetails.Dispose();
                textFormatTitle.Dispose();
                textFormatDetails.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
