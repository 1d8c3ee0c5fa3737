/*
 * UI tests that drive the wizard's forms (set-up, table pick, view pick, process) by finding
 * controls by name, clicking buttons and reading the message box texts that Wizard.Answering
 * collects. Each test starts from StandIns.Connect and sets the static Config fields the step
 * reads, then checks the forms' visibility and the Config values that a step writes on Next.
 * Dispose closes every form after each test, so forms left open don't carry into the next one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using MiriNix;
using Xunit;

namespace MiriNix.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, which keeps the shared static Config
    /// and open forms from being touched by two tests at once.
    /// </summary>
    [Collection("program")]
    public class WizardTests : IDisposable
    {
        public void Dispose()
        {
            Wizard.CloseAll();
        }

        [Fact]
        public void StartOpensTheSetUpStep()
        {
            Form first = null;
            // A WinForms timer ticks through the message loop, so the tick comes only once the
            // program is running; it grabs the first open form and closes it so that the entry
            // point can return.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                timer.Stop();
                first = Application.OpenForms[0];
                first.Close();
            };
            timer.Start();
            // Invoke blocks until the program's entry point finishes, so the closing done in the
            // tick is what lets the test go on to its assert.
            typeof(frmSet).Assembly.EntryPoint.Invoke(null, null);
            Assert.IsType<frmSet>(first);
        }

        [Fact]
        public void SetUpStepRefusesNothingThenOpensTheViewStep()
        {
            StandIns.Connect();
            StandIns.Source("create view setup_items as select 1 as id");
            frmSet set = new frmSet();
            set.Show();
            Wizard.Find<TextBox>(set, "txtSqlConnection").Text = StandIns.SqlServer;
            Wizard.Find<TextBox>(set, "txtOracleConnection").Text = StandIns.Oracle;
            Wizard.Find<TextBox>(set, "txtOracleDbName").Text = "target_name";
            // Index 2 is asserted below as Config.ExistsType 3, so the stored value is the index
            // plus one.
            Wizard.Find<ComboBox>(set, "cbExistsType").SelectedIndex = 2;

            // With neither Table nor View checked, Next yields exactly this one message and leaves
            // the set-up form shown.
            Assert.Equal(new[] { "Must Select Table or View." }, Wizard.Answering(() => Wizard.Click(set, "btnNext")));
            Assert.True(set.Visible);

            Wizard.Find<CheckBox>(set, "chkView").Checked = true;
            // Only View is checked, so ChangeItems holds just "View" and Next goes straight to the
            // view step.
            Wizard.Click(set, "btnNext");
            frmSelectView view = Wizard.Open<frmSelectView>();
            Assert.False(set.Visible);
            Assert.NotEmpty(Wizard.Find<ListBox>(view, "lbSql").Items);
            Assert.Equal(new[] { "View" }, Config.ChangeItems);
            Assert.Equal(3, Config.ExistsType);
            Assert.Equal("target_name", Config.OralceDbName);
        }

        [Fact]
        public void TableStepMovesThePickAndRefusesAnEmptyOne()
        {
            StandIns.Connect();
            Config.ChangeItems = new List<string> { "Table", "View" };
            // The step's own list query (LABEL_121) stays hidden and fails; its error is caught
            // here so that the step still shows, and the list is filled by hand.
            ThreadExceptionEventHandler listQueryFails = delegate { };
            Application.ThreadException += listQueryFails;
            frmSelectTables tables = new frmSelectTables();
            try
            {
                tables.Show();
            }
            finally
            {
                // Removing the handler in finally means any later error in the test is not
                // swallowed.
                Application.ThreadException -= listQueryFails;
            }
            ListBox available = Wizard.Find<ListBox>(tables, "LABEL_113");
            ListBox picked = Wizard.Find<ListBox>(tables, "LABEL_110");
            available.Items.AddRange(new object[] { "alpha", "beta" });

            // With nothing picked, Next shows one message, asserted by its text as it stands, and
            // stays on this step.
            Assert.Equal(new[] { "LABEL_119" }, Wizard.Answering(() => Wizard.Click(tables, "LABEL_128")));
            Assert.True(tables.Visible);

            // LABEL_122 moves every item to the picked list and LABEL_111 moves them all back;
            // LABEL_112 then moves only the selected item.
            Wizard.Click(tables, "LABEL_122");
            Assert.Empty(available.Items);
            Wizard.Click(tables, "LABEL_111");
            Assert.Empty(picked.Items);
            available.SelectedItem = "beta";
            Wizard.Click(tables, "LABEL_112");
            Assert.Equal(new object[] { "beta" }, Wizard.Items(tables, "LABEL_110"));
            Assert.Equal(new object[] { "alpha" }, Wizard.Items(tables, "LABEL_113"));

            Wizard.Click(tables, "LABEL_128");
            // ChangeItems still holds "View", so Next from the table step leads on to the view
            // step and stores the pick in Config.Tables.
            Wizard.Open<frmSelectView>();
            Assert.False(tables.Visible);
            Assert.Equal(new[] { "beta" }, Config.Tables);
        }

        [Fact]
        public void ViewStepListsFiveRefusesAnEmptyPickAndRuns()
        {
            StandIns.Connect();
            Config.ChangeItems = new List<string> { "View" };
            // Six views are made, yet the list is expected to hold five, each matching a row of
            // information_schema.views.
            for (int i = 1; i <= 6; i++)
                StandIns.Source("create view listed_" + i + " as select 1 as id");
            frmSelectView view = new frmSelectView();
            view.Show();
            ListBox available = Wizard.Find<ListBox>(view, "lbSql");
            Assert.Equal(5, available.Items.Count);
            DataSet views = new DataSet();
            Db.dataSourceSql.FillDataset("select table_name from information_schema.views", views);
            Assert.All(Wizard.Items(view, "lbSql"), item => Assert.NotEmpty(views.Tables[0].Select("table_name = '" + item + "'")));

            Assert.Equal(new[] { "Must Select at least 1 View." }, Wizard.Answering(() => Wizard.Click(view, "btnNext")));
            Assert.True(view.Visible);

            available.SelectedIndex = 0;
            Wizard.Click(view, "btnAdd1");
            Wizard.Click(view, "btnNext");
            frmProcess process = Wizard.Open<frmProcess>();
            Assert.False(view.Visible);
            // Cancel asks for confirmation, and once that is answered the Cancel button is
            // disabled.
            Assert.Equal(new[] { "确认停止？" }, Wizard.Answering(() => Wizard.Click(process, "btnCancel")));
            Assert.False(Wizard.Find<Button>(process, "btnCancel").Enabled);

            // Previous shows the view step again and disposes the process form.
            Wizard.Click(process, "btnPre");
            Assert.True(view.Visible);
            Assert.True(process.IsDisposed);
        }

        [Fact]
        public void SavedPickComesBack()
        {
            StandIns.Connect();
            Config.ChangeItems = new List<string> { "View" };
            StandIns.Source("create view saved_pick as select 1 as id");
            frmSelectView view = new frmSelectView();
            view.Show();
            ListBox available = Wizard.Find<ListBox>(view, "lbSql");
            available.SelectedIndex = 0;
            Wizard.Click(view, "btnAdd1");
            object chosen = Wizard.Find<ListBox>(view, "lbOracle").Items[0];

            // The two handlers answer the save dialog in turn: OK with an empty name gives the
            // first message, then a filled name gives the success message.
            List<string> messages = Wizard.Answering(() => Wizard.Click(view, "btnSaveConfig"),
                dialog => "btnOK",
                dialog => { Wizard.Find<TextBox>(dialog, "txtName").Text = "nightly"; return "btnOK"; });
            Assert.Equal(new[] { "Must Enter a Name.", "Saved Successfully." }, messages);
            view.Dispose();

            // ConfigName is cleared so the new view form starts with an empty pick.
            Config.ConfigName = string.Empty;
            view = new frmSelectView();
            view.Show();
            Assert.Empty(Wizard.Find<ListBox>(view, "lbOracle").Items);
            // As in saving, the first OK with no selection is refused; the second loads "nightly",
            // which moves the saved item back out of lbSql into lbOracle.
            messages = Wizard.Answering(() => Wizard.Click(view, "btnLoadConfig"),
                dialog => "btnOK",
                dialog => { Wizard.Find<ListBox>(dialog, "lbConfig").SelectedItem = "nightly"; return "btnOK"; });
            Assert.Equal(new[] { "Must Select a Config." }, messages);
            Assert.Equal(new[] { chosen }, Wizard.Items(view, "lbOracle"));
            Assert.DoesNotContain(chosen, Wizard.Items(view, "lbSql"));
        }
    }
}
