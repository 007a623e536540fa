/*
 * A user enters a feedback code, and the page checks it in SQLite, shows that feedback's questions
 * as a grid of check boxes, and stores one chosen answer per question. btn_Submit_Click checks the
 * code and keeps the feedback id in Label2 and the code in App_no, because later postbacks read
 * them from there. Clickbtn_Click builds the sheet from the questions and choices of that
 * feedback. Each check box click posts back to FpSpread1_OnButtonCommand, which keeps at most one
 * box ticked per row. btn_save_Click needs an answer in every row, marks the code used, and then
 * inserts the answers.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using FarPoint.Web.Spread;
using Mono.Data.Sqlite;

public partial class Online_FeedBack : System.Web.UI.Page
{
    DataRowCollection Query(string sql, params object[] values)
    {
        SqliteCommand cmd = new SqliteCommand(sql, new SqliteConnection(ConfigurationManager.ConnectionStrings["feedback"].ConnectionString));
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("@" + i, values[i]);
        DataTable dt = new DataTable();
        new SqliteDataAdapter(cmd).Fill(dt);
        return dt.Rows;
    }

    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        // The lookup runs before the empty-text check, so an empty code is also queried.
        DataRowCollection rows = Query("select * from code join feedback on id = feedback where code = @0", txt_unic_fb.Text);
        lbl_loginalrt.Visible = true;
        if (txt_unic_fb.Text == "")
            lbl_loginalrt.Text = "Enter the feedback code";
        else if (rows.Count == 0)
            lbl_loginalrt.Text = "Invalid code";
        else if (rows[0]["used"].Equals(1L))
            lbl_loginalrt.Text = "Code already used";
        else
        {
            lbl_loginalrt.Visible = div1.Visible = false;
            questiondiv.Visible = true;
            lbl_Name.Text = rows[0]["name"].ToString();
            // This is the feedback id taken from the code row. Clickbtn_Click uses it to load
            // questions and choices.
            Label2.Text = rows[0]["feedback"].ToString();
            App_no.Text = txt_unic_fb.Text;
        }
    }

    protected void Clickbtn_Click(object sender, EventArgs e)
    {
        DataRowCollection questions = Query("select * from question where feedback = @0", Label2.Text);
        DataRowCollection choices = Query("select * from choice where feedback = @0", Label2.Text);
        SheetView sheet = FpSpread1.Sheets[0];
        MainDivPart.Visible = true;
        FpSpread1.Visible = btn_save.Visible = questions.Count > 0;
        lbl_alrt.Text = questions.Count > 0 ? "" : "No questions";
        lockNote.Visible = false;
        sheet.RowCount = questions.Count;
        // Columns 0 and 1 are fixed (S.No and Question), so choice c sits in column c + 2. Its
        // header Tag holds the choice id that btn_save_Click stores.
        sheet.ColumnCount = choices.Count + 2;
        sheet.ColumnHeader.Cells[0, 0].Text = "S.No";
        sheet.ColumnHeader.Cells[0, 1].Text = "Question";
        for (int c = 0; c < choices.Count; c++)
        {
            sheet.ColumnHeader.Cells[0, c + 2].Text = choices[c]["text"].ToString();
            sheet.ColumnHeader.Cells[0, c + 2].Tag = choices[c]["id"];
        }
        for (int r = 0; r < questions.Count; r++)
        {
            sheet.Cells[r, 0].Text = (r + 1).ToString();
            sheet.Cells[r, 1].Text = questions[r]["text"].ToString();
            sheet.Cells[r, 1].Tag = questions[r]["id"];
            // Commas around the list make Contains match whole ids. For example, "3,12" becomes
            // ",3,12,": choice 12 matches ",12,", but choice 2 finds no ",2," and is locked. An
            // empty or null list gives ",,", which leaves every choice open.
            string offers = "," + questions[r]["choices"] + ",";
            for (int c = 0; c < choices.Count; c++)
            {
                Cell cell = sheet.Cells[r, c + 2];
                cell.CellType = new CheckBoxCellType { AutoPostBack = true };
                cell.Value = false;
                cell.Locked = offers != ",," && !offers.Contains("," + choices[c]["id"] + ",");
                cell.BackColor = cell.Locked ? Color.Lavender : Color.Empty;
                // The note about locked choices shows if any cell in the sheet is locked.
                lockNote.Visible |= cell.Locked;
            }
        }
    }

    protected void FpSpread1_OnButtonCommand(object sender, EventArgs e)
    {
        SheetView sheet = FpSpread1.Sheets[0];
        FpSpread1.SaveChanges();
        // SaveChanges first reads the posted boxes. If the clicked box is now ticked, every other
        // choice in its row is cleared. Unticking a box leaves the row as it is.
        if (Convert.ToBoolean(sheet.Cells[sheet.ActiveRow, sheet.ActiveColumn].Value))
            for (int c = 2; c < sheet.ColumnCount; c++)
                sheet.Cells[sheet.ActiveRow, c].Value = c == sheet.ActiveColumn;
    }

    protected void btn_save_Click(object sender, EventArgs e)
    {
        SheetView sheet = FpSpread1.Sheets[0];
        FpSpread1.SaveChanges();
        imgdiv2.Visible = true;
        int[] answers = new int[sheet.RowCount];
        for (int r = 0; r < sheet.RowCount; r++)
        {
            // answers[r] ends as the last ticked column. It stays 0 when nothing is ticked, since
            // choice columns start at 2.
            for (int c = 2; c < sheet.ColumnCount; c++)
                if (Convert.ToBoolean(sheet.Cells[r, c].Value))
                    answers[r] = c;
            if (answers[r] == 0)
            {
                lbl_alert1.Text = "Answer question " + (r + 1);
                // Stops at the first unanswered question, before anything is written.
                return;
            }
        }
        // The update returns a row only while the code is still unused. A second save of the same
        // code gets no rows and stops before inserting duplicate answers.
        if (Query("update code set used = 1 where code = @0 and used = 0 returning 1", App_no.Text).Count == 0)
        {
            lbl_alert1.Text = "Code already used";
            return;
        }
        for (int r = 0; r < sheet.RowCount; r++)
            Query("insert into answer values (@0, @1, @2)", App_no.Text, sheet.Cells[r, 1].Tag, sheet.ColumnHeader.Cells[0, answers[r]].Tag);
        lbl_alert1.Text = "Saved";
        txt_unic_fb.Text = "";
        div1.Visible = true;
        questiondiv.Visible = MainDivPart.Visible = false;
    }

    protected void btn_errorclose_Click(object sender, EventArgs e)
    {
        // Hides the message panel shown by btn_save_Click.
        imgdiv2.Visible = false;
    }
}
