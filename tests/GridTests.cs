/*
 * Drives a GridEX through the CommonClass and GridExHelper helpers, checking the report-filter
 * strings they build and the colours they paint. ShownGrid binds a source, builds its columns and
 * sizes a right-to-left grid. ColoursDown renders the grid and reads its colours from top to
 * bottom, so header, filter row and row backgrounds each appear as one entry. Most checks call
 * both helper classes with the same input and expect the same output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using Janus.Windows.FilterEditor;
using Janus.Windows.GridEX;
using Xunit;

namespace Tests
{
    public class GridTests
    {
        /// <summary>
        /// Amounts 50, 150 and 70 are chosen so that only the second row, Sara, is over 100. Code
        /// and Name are string columns and Amount is an int.
        /// </summary>
        static DataTable Customers()
        {
            DataTable table = new DataTable("Customers");
            table.Columns.Add("Code");
            table.Columns.Add("Name");
            table.Columns.Add("Amount", typeof(int));
            table.Rows.Add("1", "Ali", 50);
            table.Rows.Add("2", "Sara", 150);
            table.Rows.Add("3", "Reza", 70);
            return table;
        }

        static GridEX ShownGrid(object source)
        {
            GridEX grid = new GridEX();
            grid.DataSource = source;
            // RetrieveStructure creates one grid column per source column, which the tests then
            // use by index or by key.
            grid.RetrieveStructure();
            grid.Size = new Size(300, 150);
            grid.RightToLeft = RightToLeft.Yes;
            return grid;
        }

        /// <summary>
        /// The background colours down the grid's first pixel column, from the top, each run once.
        /// </summary>
        static List<Color> ColoursDown(GridEX grid)
        {
            List<Color> colours = new List<Color>();
            using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
            {
                // The grid is drawn to a bitmap, so no window has to be shown.
                grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                for (int y = 0; y < grid.Height; y++)
                {
                    Color colour = bitmap.GetPixel(3, y);
                    // Pixels in the ControlDark colour are skipped, so lines of that colour
                    // between bands neither add entries nor split one band into two.
                    if (colour.ToArgb() == SystemColors.ControlDark.ToArgb()) continue;
                    // Only a change of colour adds an entry. Neighbouring rows with the same
                    // background merge into one, so the list has no fixed length and tests compare
                    // fixed ranges of it.
                    if (colours.Count == 0 || colours[colours.Count - 1].ToArgb() != colour.ToArgb())
                        colours.Add(colour);
                }
            }
            return colours;
        }

        [Fact]
        public void FilterRowTextBecomesTheReportFilter()
        {
            DataSet data = new DataSet();
            data.Tables.Add(Customers());
            GridEX grid = ShownGrid(new BindingSource(data, "Customers"));
            // The filter-row cells set below are expected to be available once this call has run.
            CommonClass.GridSetting(grid, true);
            // With no filter text entered, the filter is an empty string.
            Assert.Equal("", new CommonClass().SetCRReportFilterByJanusGrid(grid));
            grid.FilterRow.Cells[1].Text = "ab";
            // Cells[1] is Name. Its text is wrapped as a Crystal-style Like '*…*', with the table
            // and column names in braces.
            Assert.Equal("{Customers.Name} Like '*ab*'", new CommonClass().SetCRReportFilterByJanusGrid(grid));
            grid.FilterRow.Cells[0].Text = "7";
            // Two filled cells are joined with And in column order, Code before Name, and
            // GridExHelper must build the same string.
            Assert.Equal("{Customers.Code} Like '*7*' And {Customers.Name} Like '*ab*'", new GridExHelper().SetCRReportFilterByJanusGrid(grid));
        }

        [Fact]
        public void FilterEditorConditionsBecomeTheReportFilter()
        {
            // The root holds Name = 'Ali'. The four children must follow it in list order, with
            // each child's LogicalOperator coming before it in the output.
            FilterCondition root = new FilterCondition();
            root.Field.Key = "Name";
            root.Field.DataTypeCode = TypeCode.String;
            root.ConditionOperator = Janus.Data.ConditionOperator.Equal;
            root.Value1 = "Ali";
            FilterCondition amount = new FilterCondition();
            amount.Field.Key = "Amount";
            amount.Field.DataTypeCode = TypeCode.Int32;
            amount.ConditionOperator = Janus.Data.ConditionOperator.GreaterThan;
            // A decimal value on an Int32 field is expected to be written as 100.5 with a point,
            // even under the fa-IR culture set below.
            amount.Value1 = 100.5m;
            FilterCondition code = new FilterCondition();
            code.Field.Key = "Code";
            code.Field.DataTypeCode = TypeCode.String;
            // BeginsWith becomes Left({T.Code},2), where 2 is the length of "ab".
            code.ConditionOperator = Janus.Data.ConditionOperator.BeginsWith;
            code.Value1 = "ab";
            code.LogicalOperator = Janus.Data.LogicalOperator.Or;
            FilterCondition paid = new FilterCondition();
            paid.Field.Key = "Paid";
            paid.Field.DataTypeCode = TypeCode.DateTime;
            // No operator is set here, and the expected output writes = with a Crystal
            // DateTime(...) built from the value's parts.
            paid.Value1 = new DateTime(2024, 1, 15);
            FilterCondition empty = new FilterCondition();
            // A condition with an empty key is expected to be left out of the string altogether.
            empty.Field.Key = "";
            root.Conditions.AddRange(new[] { amount, empty, code, paid });
            FilterEditor editor = new FilterEditor();
            editor.FilterCondition = root;
            // Spacing must match exactly, including no space between > and 100.5.
            string expected = "{T.Name} = 'Ali' And {T.Amount} >100.5 Or Left({T.Code},2) = 'ab' And {T.Paid} = DateTime(2024,1,15,0,0,0)";
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Running under fa-IR checks that numbers and dates are formatted independently of the
            // culture. The finally block puts the culture back, so other tests are not affected.
            CultureInfo.CurrentCulture = new CultureInfo("fa-IR");
            try
            {
                Assert.Equal(expected, new CommonClass().SetCRReportFilterByJanusFilterEdit(editor, "T"));
                Assert.Equal(expected, new GridExHelper().SetCRReportFilterByJanusFilterEdit(editor, "T"));
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void GridSettingColoursTheHeaderFilterRowAndAlternateRows()
        {
            GridEX grid = ShownGrid(Customers());
            // Before any styling, entry 1 is the row background under the header, the colour that
            // unstyled rows keep afterwards.
            Color window = ColoursDown(grid)[1];
            CommonClass.GridSetting(grid, true, true);
            Assert.Equal(RightToLeft.Yes, grid.RightToLeft);
            // The header is expected in DarkSalmon, then the filter row, then data rows
            // alternating between the window colour and a pale yellow.
            Assert.Equal(new[] { Color.DarkSalmon.ToArgb(), Color.FromArgb(255, 224, 192).ToArgb(), window.ToArgb(), Color.FromArgb(255, 255, 192).ToArgb(), window.ToArgb() },
                ColoursDown(grid).ConvertAll(c => c.ToArgb()).GetRange(0, 5));
            // The overload taking 2 is expected to change the header to LightSalmon.
            GridExHelper.GridSetting(grid, 2);
            Assert.Equal(Color.LightSalmon.ToArgb(), ColoursDown(grid)[0].ToArgb());
        }

        [Fact]
        public void FormatConditionHighlightsTheMatchingRows()
        {
            GridEX grid = ShownGrid(Customers());
            Color window = ColoursDown(grid)[1];
            CommonClass.GridFormatConditionSetting(grid, grid.RootTable.Columns["Amount"], 100, ConditionOperator.GreaterThan);
            // Only Sara's row, 150, turns GreenYellow. Reza's window-coloured row merges with the
            // empty area below it, so three entries cover the rest of the grid.
            Assert.Equal(new[] { window.ToArgb(), Color.GreenYellow.ToArgb(), window.ToArgb() }, ColoursDown(grid).ConvertAll(c => c.ToArgb()).GetRange(1, 3));
            GridExHelper.GridFormatConditionSetting(grid, grid.RootTable.Columns["Name"], "Reza", ConditionOperator.Equal, Color.Red);
            // The first condition stays in place and Reza turns Red. Because of that, the empty
            // area below now shows as a fourth, window-coloured entry.
            Assert.Equal(new[] { window.ToArgb(), Color.GreenYellow.ToArgb(), Color.Red.ToArgb(), window.ToArgb() }, ColoursDown(grid).ConvertAll(c => c.ToArgb()).GetRange(1, 4));
        }
    }
}
