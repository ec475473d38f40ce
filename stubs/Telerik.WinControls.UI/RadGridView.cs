// Stand-in for Telerik.WinControls.UI (Telerik UI for WinForms), which no package registry serves.
// It is a working grid over WinForms' DataGridView with only the members DraraVik calls:
// bound rows, a combo, a decimal (spin-edited) and a command column, the CellFormatting text and
// image drawn in the cell, CellEditorInitialized and CommandCellClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class RadGridView : Panel
    {
        internal readonly DataGridView grade = new DataGridView();
        private GridSpinEditor editorAtivo;

        public event EventHandler CommandCellClick;
        public event CellFormattingEventHandler CellFormatting;
        public event GridViewCellEventHandler CellEditorInitialized;

        public RadGridView()
        {
            Columns = new GridViewColumnCollection(this);
            grade.Dock = DockStyle.Fill;
            grade.AllowUserToAddRows = false;
            grade.AllowUserToDeleteRows = false;
            grade.RowHeadersVisible = false;
            grade.CellFormatting += grade_CellFormatting;
            grade.CellPainting += grade_CellPainting;
            grade.EditingControlShowing += grade_EditingControlShowing;
            grade.CellEndEdit += (s, e) => editorAtivo = null;
            grade.CellContentClick += grade_CellContentClick;
            grade.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(grade);
        }

        public object DataSource
        {
            get { return grade.DataSource; }
            set { grade.DataSource = value; }
        }

        public bool AutoGenerateColumns
        {
            get { return grade.AutoGenerateColumns; }
            set { grade.AutoGenerateColumns = value; }
        }

        public GridViewColumnCollection Columns { get; private set; }

        /// <summary>
        /// Only a spin editor of a GridViewDecimalColumn cell is returned here. While any other
        /// cell is being edited, this stub gives null, whereas Telerik's RadGridView returns the
        /// editor in use for every column type.
        /// </summary>
        public object ActiveEditor
        {
            get { return editorAtivo; }
        }

        internal GridViewRowInfo Linha(int indice)
        {
            return new GridViewRowInfo(this, grade.Rows[indice]);
        }

        private void grade_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || CellFormatting == null) return;

            string texto = Convert.ToString(e.Value);
            GridCellElement elemento = new GridCellElement(e.ColumnIndex, Linha(e.RowIndex)) { Text = texto };
            CellFormatting(this, new CellFormattingEventArgs(elemento));

            grade.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = elemento;
            if (elemento.Text != texto)
            {
                e.Value = elemento.Text;
                e.FormattingApplied = true;
            }
        }

        private void grade_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            GridCellElement elemento = grade.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as GridCellElement;
            if (elemento == null || elemento.Image == null) return;

            bool selecionada = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.ClipBounds, selecionada);
            Rectangle area = e.CellBounds;
            Image imagem = elemento.Image;
            int altura = Math.Min(imagem.Height, area.Height - 2);
            int largura = imagem.Height == 0 ? 0 : imagem.Width * altura / imagem.Height;
            e.Graphics.DrawImage(imagem, area.X + 2, area.Y + (area.Height - altura) / 2, largura, altura);
            Rectangle areaTexto = new Rectangle(area.X + largura + 4, area.Y, Math.Max(0, area.Width - largura - 4), area.Height);
            Color cor = selecionada ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, elemento.Text, e.CellStyle.Font, areaTexto, cor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.Handled = true;
        }

        private void grade_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell celula = grade.CurrentCell;
            NumericUpDown spin = e.Control as NumericUpDown;
            editorAtivo = spin != null ? new GridSpinEditor(spin) : null;

            if (CellEditorInitialized != null)
                CellEditorInitialized(this, new GridViewCellEventArgs(Linha(celula.RowIndex), celula.ColumnIndex));
        }

        private void grade_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(Columns[e.ColumnIndex] is GridViewCommandColumn) || CommandCellClick == null) return;
            CommandCellClick(new GridCellElement(e.ColumnIndex, Linha(e.RowIndex)), EventArgs.Empty);
        }
    }

    public class GridViewColumnCollection
    {
        private readonly RadGridView grid;
        private readonly List<GridViewDataColumn> colunas = new List<GridViewDataColumn>();

        internal GridViewColumnCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        public GridViewDataColumn this[int indice]
        {
            get { return colunas[indice]; }
        }

        public void AddRange(params GridViewDataColumn[] novas)
        {
            foreach (GridViewDataColumn coluna in novas)
            {
                colunas.Add(coluna);
                grid.grade.Columns.Add(coluna.Coluna);
            }
        }
    }

    public abstract class GridViewDataColumn
    {
        internal readonly DataGridViewColumn Coluna;

        protected GridViewDataColumn(DataGridViewColumn coluna)
        {
            Coluna = coluna;
        }

        public string Name
        {
            get { return Coluna.Name; }
            set { Coluna.Name = value; }
        }

        public string HeaderText
        {
            get { return Coluna.HeaderText; }
            set { Coluna.HeaderText = value; }
        }

        public string FieldName
        {
            get { return Coluna.DataPropertyName; }
            set { Coluna.DataPropertyName = value; }
        }

        public int Width
        {
            get { return Coluna.Width; }
            set { Coluna.Width = value; }
        }

        public bool ReadOnly
        {
            get { return Coluna.ReadOnly; }
            set { Coluna.ReadOnly = value; }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxColumn()) { }
    }

    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() : base(new DataGridViewComboBoxColumn() { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing }) { }

        private DataGridViewComboBoxColumn Combo
        {
            get { return (DataGridViewComboBoxColumn)Coluna; }
        }

        public object DataSource
        {
            get { return Combo.DataSource; }
            set { Combo.DataSource = value; }
        }

        public string ValueMember
        {
            get { return Combo.ValueMember; }
            set { Combo.ValueMember = value; }
        }

        public string DisplayMember
        {
            get { return Combo.DisplayMember; }
            set { Combo.DisplayMember = value; }
        }
    }

    /// <summary>Its cells are edited with a GridSpinEditor; an empty cell reads as null.</summary>
    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() : base(new DataGridViewColumn(new CelulaSpin())) { }
    }

    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() : base(new DataGridViewButtonColumn() { UseColumnTextForButtonValue = true }) { }

        public string DefaultText
        {
            get { return ((DataGridViewButtonColumn)Coluna).Text; }
            set { ((DataGridViewButtonColumn)Coluna).Text = value; }
        }
    }

    public class GridViewRowInfo
    {
        private readonly RadGridView grid;
        private readonly DataGridViewRow linha;

        internal GridViewRowInfo(RadGridView grid, DataGridViewRow linha)
        {
            this.grid = grid;
            this.linha = linha;
        }

        public GridViewCellInfoCollection Cells
        {
            get { return new GridViewCellInfoCollection(grid, linha); }
        }

        public object DataBoundItem
        {
            get { return linha.DataBoundItem; }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly RadGridView grid;
        private readonly DataGridViewRow linha;

        internal GridViewCellInfoCollection(RadGridView grid, DataGridViewRow linha)
        {
            this.grid = grid;
            this.linha = linha;
        }

        public GridViewCellInfo this[int indice]
        {
            get { return new GridViewCellInfo(grid, linha.Cells[indice]); }
        }

        public GridViewCellInfo this[string nome]
        {
            get { return new GridViewCellInfo(grid, linha.Cells[nome]); }
        }
    }

    public class GridViewCellInfo
    {
        private readonly RadGridView grid;
        private readonly DataGridViewCell celula;

        internal GridViewCellInfo(RadGridView grid, DataGridViewCell celula)
        {
            this.grid = grid;
            this.celula = celula;
        }

        public object Value
        {
            get
            {
                if (celula is CelulaSpin && string.IsNullOrEmpty(Convert.ToString(celula.Value)))
                    return null;
                return celula.Value;
            }
            set
            {
                object item = celula.OwningRow.DataBoundItem;
                PropertyDescriptor propriedade = item == null ? null : TypeDescriptor.GetProperties(item)[celula.OwningColumn.DataPropertyName];
                celula.Value = value == null || propriedade == null ? value : Convert.ChangeType(value, propriedade.PropertyType);
                if (grid.grade.CurrentCell == celula && grid.grade.IsCurrentCellInEditMode)
                    grid.grade.RefreshEdit();
            }
        }

        public void BeginEdit()
        {
            grid.grade.CurrentCell = celula;
            grid.grade.BeginEdit(true);
        }
    }

    public class GridCellElement
    {
        internal GridCellElement(int columnIndex, GridViewRowInfo rowInfo)
        {
            ColumnIndex = columnIndex;
            RowInfo = rowInfo;
        }

        public int ColumnIndex { get; private set; }
        public GridViewRowInfo RowInfo { get; private set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// TextImageRelation and ImageAlignment are stored but never read in this stub.
        /// grade_CellPainting always draws the image at the left, scaled to the cell height, with
        /// the text after it. Telerik instead arranges the image and text by these properties.
        /// </summary>
        public TextImageRelation TextImageRelation { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        internal CellFormattingEventArgs(GridCellElement cellElement)
        {
            CellElement = cellElement;
        }

        public GridCellElement CellElement { get; private set; }

        public int ColumnIndex
        {
            get { return CellElement.ColumnIndex; }
        }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        internal GridViewCellEventArgs(GridViewRowInfo row, int columnIndex)
        {
            Row = row;
            ColumnIndex = columnIndex;
        }

        public GridViewRowInfo Row { get; private set; }
        public int ColumnIndex { get; private set; }
    }

    public class GridSpinEditor
    {
        internal GridSpinEditor(NumericUpDown spin)
        {
            EditorElement = new RadSpinEditorElement(spin);
        }

        public RadSpinEditorElement EditorElement { get; private set; }
    }

    public class RadSpinEditorElement
    {
        private readonly NumericUpDown spin;

        internal RadSpinEditorElement(NumericUpDown spin)
        {
            this.spin = spin;
        }

        public bool InterceptArrowKeys
        {
            get { return spin.InterceptArrowKeys; }
            set { spin.InterceptArrowKeys = value; }
        }
    }

    internal class CelulaSpin : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(EditorSpin); }
        }

        // The base (text box) version is not called: Mono's version casts the editing control to a text box.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ((EditorSpin)DataGridView.EditingControl).EditingControlFormattedValue = initialFormattedValue;
        }
    }

    internal class EditorSpin : NumericUpDown, IDataGridViewEditingControl
    {
        public EditorSpin()
        {
            Maximum = decimal.MaxValue;
            DecimalPlaces = 0;
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        // The typed text is parsed here: Mono's NumericUpDown may not have taken it into Value yet.
        public object EditingControlFormattedValue
        {
            get
            {
                ParseEditText();
                return Value.ToString();
            }
            set
            {
                decimal valor;
                Value = decimal.TryParse(Convert.ToString(value), out valor) && valor >= Minimum ? valor : Minimum;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            Keys tecla = keyData & Keys.KeyCode;
            return (tecla == Keys.Up || tecla == Keys.Down) ? InterceptArrowKeys : !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        // As the grid's own text editor does: it takes the keys, and the key that opened it replaces the value.
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            Focus();
            if (selectAll)
                Select(0, Text.Length);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }
    }
}
