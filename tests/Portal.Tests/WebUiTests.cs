/*
 * Renders controls from NORSATIX.Isor.Web.UI through a real ASP.NET page lifecycle without a web
 * server, then checks their HTML or the values they expose. Each test passes a build delegate to
 * Render. Render creates a TestPage, runs it against a request whose response writes into a
 * StringWriter, and returns the captured markup. The delegate runs during the page's Init, so its
 * controls go through the rest of the lifecycle and get rendered. A test that reads a control
 * after rendering keeps it in a local variable. Tests that need no lifecycle create the control
 * directly and assert on its properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using Xunit;

namespace Portal.Tests
{
    /// <summary>
    /// Controls of the web UI library (019) rendered in-process on a page built by each test.
    /// </summary>
    public class WebUiTests
    {
        private class TestPage : Page
        {
            /// <summary>
            /// Render sets this before the request runs; OnInit calls it without a check, so a
            /// TestPage without it throws a NullReferenceException.
            /// </summary>
            public Action<Page> Build;

            /// <summary>
            /// Left empty so GridView and other controls that demand a server form render straight
            /// onto the page instead of throwing.
            /// </summary>
            public override void VerifyRenderingInServerForm(Control control)
            {
            }

            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                // Runs after base.OnInit, so the controls added here then go through Load and
                // Render with the page.
                Build(this);
            }
        }

        public class Row
        {
            public string Name { get; set; }
        }

        private static string Render(Action<Page> build)
        {
            TestPage page = new TestPage { Build = build };
            StringWriter output = new StringWriter();
            // The response writes into output, so everything the page renders ends up in the
            // returned string; the request carries no query string.
            HttpContext context = new HttpContext(new HttpRequest("t.aspx", "http://localhost/t.aspx", ""), new HttpResponse(output));
            ((IHttpHandler)page).ProcessRequest(context);
            return output.ToString();
        }

        private static void AddTextBoxInMode(Page page, string id, ControlMode mode)
        {
            // The text box is nested in the overrider so its mode comes from this parent, as
            // EditorsFollowTheModeOfTheirParent expects.
            ControlModeOverrider overrider = new ControlModeOverrider { Mode = mode };
            overrider.Controls.Add(new ExtendedTextBox { ID = id, Text = "abc" });
            page.Controls.Add(overrider);
        }

        [Fact]
        public void EditorsFollowTheModeOfTheirParent()
        {
            string html = Render(page =>
            {
                AddTextBoxInMode(page, "tbRead", ControlMode.ReadOnly);
                AddTextBoxInMode(page, "tbEdit", ControlMode.Editable);
            });

            // Each regex picks out the whole input tag carrying that id, so the asserts look only
            // at that element's attributes.
            string read = Regex.Match(html, "<input[^>]*id=\"tbRead\"[^>]*>").Value;
            string edit = Regex.Match(html, "<input[^>]*id=\"tbEdit\"[^>]*>").Value;
            Assert.Contains(" readonly=", read);
            Assert.Contains("readonlyfield", read);
            // Checking for no readonly text at all also rules out a readonlyfield class on the
            // editable box.
            Assert.DoesNotContain("readonly", edit);
            Assert.Contains("editablefield", edit);
        }

        [Fact]
        public void MultiLineBoxWithoutMaxLengthKeepsItsText()
        {
            // MaxLength 0 must not cut the multi-line text to nothing; the box is never rendered,
            // so this checks the property alone.
            ExtendedTextBox box = new ExtendedTextBox { TextMode = TextBoxMode.MultiLine, MaxLength = 0, Text = "abc" };

            Assert.Equal("abc", box.Text);
        }

        [Fact]
        public void OneSelectedItemByIdReplacesTheSelection()
        {
            string html = Render(page =>
            {
                ExtendedDropDownList ddl = new ExtendedDropDownList { ID = "ddl" };
                ddl.Items.Add(new ListItem("Jedna", "1") { Selected = true });
                // The item built from the text and the id 2 must end up as the only selected one,
                // with the earlier selection of Jedna gone.
                ddl.SetOneSelectedItem("Dva", 2);
                page.Controls.Add(ddl);
            });

            // Matches the order the option tag is rendered with, selected before value.
            Assert.Contains("selected=\"selected\" value=\"2\"", html);
        }

        [Fact]
        public void GroupedIntegerIsReadBackAsTheNumber()
        {
            ExtendedTextBox box = new ExtendedTextBox { ID = "tb", Type = TextBoxType.Integer, DigitsGrouping = true, Text = "1234567" };
            // The box is created outside the delegate so its properties can still be read once the
            // page has rendered.
            Render(page => page.Controls.Add(box));

            // After rendering, Text holds the grouped form rather than the raw digits, while
            // LongValue and IntegerValue still parse it back to 1234567.
            Assert.NotEqual("1234567", box.Text);
            Assert.Equal(1234567L, box.LongValue);
            Assert.Equal(1234567, box.IntegerValue);
        }

        [Fact]
        public void SelectedIdWithoutACodeGivesAnEmptyCode()
        {
            ExtendedDropDownList ddl = new ExtendedDropDownList { UseCodeDictionary = true };
            ddl.Items.Add(new ListItem("Jedna", "1") { Selected = true });

            // Value 1 has no code to map to, and the expected result is an empty string, not null.
            Assert.Equal(string.Empty, ddl.SelectedCode);
        }

        [Fact]
        public void SortableGridViewSortsByTheClickedColumnAndReversesOnTheNextClick()
        {
            SortableGridView grid = null;
            List<string> orders = new List<string>();
            Render(page =>
            {
                grid = new SortableGridView { ID = "gv", AutoGenerateColumns = false, AllowSorting = true };
                grid.Columns.Add(new BoundField { DataField = "Name", HeaderText = "Jméno", SortExpression = "Name" });
                // An in-memory list with no data source control; the asserts expect the grid
                // itself to reorder it.
                grid.DataSource = new List<Row> { new Row { Name = "Cyril" }, new Row { Name = "Adam" }, new Row { Name = "Bedřich" } };
                page.Controls.Add(grid);
                grid.DataBind();

                // Both calls ask for ascending, yet the second gives descending order: a repeated
                // sort of the same column flips the direction instead of using the requested one.
                grid.Sort("Name", SortDirection.Ascending);
                // Rows are read between the sorts because the grid's rows only hold the latest
                // order.
                orders.Add(Names(grid));
                grid.Sort("Name", SortDirection.Ascending);
                orders.Add(Names(grid));
            });

            Assert.Equal("Adam,Bedřich,Cyril", orders[0]);
            Assert.Equal("Cyril,Bedřich,Adam", orders[1]);
        }

        private static string Names(GridView grid)
        {
            List<string> names = new List<string>();
            foreach (GridViewRow row in grid.Rows)
                names.Add(row.Cells[0].Text);
            return string.Join(",", names);
        }
    }
}
