// Stand-in for FarPoint Spread: one sheet of text and check box cells.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    [Serializable]
    public class CheckBoxCellType { public bool AutoPostBack; }

    [Serializable]
    public class Cell { public string Text; public object Tag, Value; public bool Locked; public Color BackColor; public CheckBoxCellType CellType; }

    [Serializable]
    public class Cells
    {
        Dictionary<string, Cell> cells = new Dictionary<string, Cell>();
        public Cell this[int row, int column] => cells.TryGetValue(row + "," + column, out Cell cell) ? cell : cells[row + "," + column] = new Cell();
    }

    [Serializable]
    public class ColumnHeader { public Cells Cells = new Cells(); }

    [Serializable]
    public class SheetView
    {
        public string SheetName { get; set; }
        public int RowCount, ColumnCount, ActiveRow, ActiveColumn;
        public Cells Cells = new Cells();
        public ColumnHeader ColumnHeader = new ColumnHeader();
    }

    [ParseChildren(true)]
    public class FpSpread : WebControl, IPostBackEventHandler
    {
        public List<SheetView> Sheets => (List<SheetView>)(ViewState["Sheets"] ?? (ViewState["Sheets"] = new List<SheetView>()));
        public bool ShowHeaderSelection { get; set; }
        public event EventHandler ButtonCommand;

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Table;
        protected override object SaveViewState() { ViewState.SetItemDirty("Sheets", true); return base.SaveViewState(); }

        public void RaisePostBackEvent(string cell)
        {
            string[] at = cell.Split(',');
            Sheets[0].ActiveRow = int.Parse(at[0]);
            Sheets[0].ActiveColumn = int.Parse(at[1]);
            // Passes EventArgs.Empty, so handlers find the clicked cell only through ActiveRow and
            // ActiveColumn. The FarPoint control passes a SpreadCommandEventArgs.
            ButtonCommand(this, EventArgs.Empty);
        }

        public void SaveChanges()
        {
            SheetView sheet = Sheets[0];
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (sheet.Cells[r, c].CellType != null)
                        sheet.Cells[r, c].Value = Page.Request.Form[UniqueID + "_" + r + "_" + c] != null;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = Sheets[0];
            for (int r = -1; r < sheet.RowCount; r++)
            {
                writer.Write("<tr>");
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    Cell cell = r < 0 ? sheet.ColumnHeader.Cells[0, c] : sheet.Cells[r, c];
                    writer.Write("<td bgcolor='" + ColorTranslator.ToHtml(cell.BackColor) + "'>");
                    if (cell.CellType == null) writer.WriteEncodedText(cell.Text);
                    else writer.Write("<input type=checkbox name=\"" + UniqueID + "_" + r + "_" + c + (true.Equals(cell.Value) ? "\" checked" : "\"")
                        + (cell.Locked ? " disabled" : cell.CellType.AutoPostBack ? " onclick=\"" + Page.ClientScript.GetPostBackEventReference(this, r + "," + c) + "\"" : "") + ">");
                }
            }
        }
    }
}
