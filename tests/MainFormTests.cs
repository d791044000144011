/*
 * These tests drive the converter's main window through TestMainForm, which records each message
 * instead of showing it, against small models written by TestModel. Each test opens a model file,
 * changes controls or reblocking grid cells the way a user would, then calls the form's open,
 * save, reblock or parameter methods. It then checks the text boxes, the grid columns and the
 * recorded messages. Some tests call Show and select tab 2 first, because grid editing and group
 * visibility are only exercised on a shown window with the reblocking tab in front.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Evveto.SharedComponents.Applications.BlockModelConverter.Properties;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
using Xunit;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test writes its files
        /// into its own fresh temporary folder.
        /// </summary>
        private readonly string _folder = TestModel.NewFolder();

        [Fact]
        public void OpenShowsTheModelOnEveryTab()
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));

                // An empty message list shows the open went through without any error being
                // reported.
                Assert.Empty(form.Messages);
                Assert.Equal("Sample", form.Text("txtBoxName"));
                // The sample has 4 x 4 x 2 blocks, so 32 in total.
                Assert.Equal("32", form.Text("txtBoxTotalBlockCount"));
                Assert.Equal("40.00", form.Text("txtBoxUpperX"));
                // 40 m of X extent over 10 m blocks gives 4 blocks along X.
                Assert.Equal("4", form.Text("txtBoxBlockCountX"));
                Assert.Equal(new[] { "au", "density", "rock" }, form.Column("attributesGrid", 0));
                Assert.Equal("10.00", form.Text("txtBoxSourceBlockSizeX"));
                // The target fields start from the source model: an upper X of 40 and, below, a
                // block size of 10.
                Assert.Equal("40", form.Text("txtBoxTargetUpperX"));
                Assert.Equal(new[] { "double", "double", "integer" }, form.Column("attributesDataGrid", 2));
                // Column 5 holds each row's method list: the two double attributes offer 4
                // methods, and the integer rock offers 6.
                Assert.Equal(new[] { 4, 4, 6 }, form.ReblockingGrid.Rows.Cast<DataGridViewRow>().Select(r => ((DataGridViewComboBoxCell)r.Cells[5]).Items.Count));
            }
        }

        [Fact]
        public void OpeningAMissingOrUntypedFileAnswersWithItsMessage()
        {
            using (var form = new TestMainForm())
            {
                var missing = Path.Combine(_folder, "missing.mdl");
                // Neither file exists; the second path also has no extension, and its message
                // reports an unknown type rather than a missing file.
                form.OpenModel(missing);
                var untyped = Path.Combine(_folder, "model");
                form.OpenModel(untyped);

                Assert.Equal(new[] { "Cannot find file: " + missing, "Unknown block model type: " + untyped }, form.Messages);
                // After both failures nothing is loaded, so the name box stays empty.
                Assert.Equal(string.Empty, form.Text("txtBoxName"));
            }
        }

        [Fact]
        public void SaveAsWritesTheModelAsTheChosenFilesType()
        {
            using (var form = new TestMainForm())
            {
                var source = TestModel.Write(_folder);
                form.OpenModel(source);
                var copy = Path.Combine(_folder, "copy.csv");

                // The .csv extension of the target path decides the output type.
                form.SaveModelAs(copy);

                Assert.Empty(form.Messages);
                // A separate service reads the source and then the copy, so the saved values are
                // compared with the original file rather than with what the form holds.
                using (var service = new BlockModelService())
                {
                    service.OpenModel(source);
                    var values = service.AttributesValuesList();
                    Assert.True(service.OpenModel(copy));
                    Assert.Equal(values, service.AttributesValuesList());
                }
            }
        }

        [Fact]
        public void ReblockShowsTheNewModel()
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));
                // A 20 m target on every axis turns 40 x 40 x 20 into 2 x 2 x 1 blocks, so 4
                // blocks are expected.
                form.SetTargetBlockSize("20");
                form.Include("au", "Average");

                form.Reblock();

                Assert.Empty(form.Messages);
                Assert.Equal(Resources.Label_ReblockedModel, form.Text("txtBoxName"));
                Assert.Equal("4", form.Text("txtBoxTotalBlockCount"));
                Assert.Equal("20.00", form.Text("txtBoxBlockSizeX"));
                // Only au was ticked, so the reblocked model carries that attribute alone.
                Assert.Equal(new[] { "au" }, form.Column("attributesGrid", 0));
            }
        }

        [Fact]
        public void ReblockKeepsTheWholeGridOfAModelWithAFractionalOrigin()
        {
            var file = Path.Combine(_folder, "offset.mdl");
            // From an X origin of 1000.1, the 40 m extent holds four 10 m columns, and the only
            // block sits at 1035.1, the centre of the fourth column.
            File.WriteAllLines(file, new[] { "origin,1000.1,0,0", "extents,40,10,10", "blocksize,10,10,10", "attribute,au,double,0,Gold", "block,1035.1,5,5,1" });
            using (var form = new TestMainForm())
            {
                form.OpenModel(file);
                form.Include("au", "Average");

                form.Reblock();

                Assert.Empty(form.Messages);
                // A count of 1 means the one block still falls inside the reblocked grid despite
                // the fractional origin.
                Assert.Equal("1", form.Text("txtBoxTotalBlockCount"));
            }
        }

        [Fact]
        public void ChoosingSurpacAgainShowsItsUserBlockSize()
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));
                // The window is shown so the tab and combo box events run and Visible reflects the
                // real state.
                form.Show();
                form.Find<TabControl>("tabControl").SelectedIndex = 2;
                var targetType = form.Find<ComboBox>("comboBoxTargetType");
                targetType.SelectedItem = "CSV";
                // Switching to CSV and back to Surpac checks that the Surpac group and its values
                // come back.
                targetType.SelectedItem = "Surpac";

                Assert.True(form.Find<GroupBox>("surpacGroupBox").Visible);
                // The user block size shows the source model's 10 m block.
                Assert.Equal("10.00", form.Text("userBlockSizeXText"));
            }
        }

        [Fact]
        public void SelectAllAndDeselectAllReachTheCurrentRowToo()
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));
                form.Show();
                form.Find<TabControl>("tabControl").SelectedIndex = 2;
                // Row 0 is made the current cell, so the buttons must also change the row the grid
                // is positioned on.
                form.ReblockingGrid.CurrentCell = form.ReblockingGrid.Rows[0].Cells[0];
                var attributes = form.Find<Controls.ReblockingAttributesControl>("reblockingAttributesControl");

                form.Find<Button>("selectAllDataGridItemsButton").PerformClick();
                Assert.Equal(new[] { "au", "density", "rock" }, attributes.PopulateReblockingAttributes().Select(a => a.Name));

                form.Find<Button>("deselectAllDataGridItemsButton").PerformClick();
                Assert.Empty(attributes.PopulateReblockingAttributes());
            }
        }

        /// <summary>
        /// Each case puts one wrong value into a single target field; a lone "-" or "." counts as
        /// empty, as a blank does.
        /// </summary>
        [Theory]
        [InlineData("txtBoxTargetLowerX", "", "MsgValidationError_TextBoxEmpty")]
        [InlineData("txtBoxTargetLowerX", "-", "MsgValidationError_TextBoxEmpty")]
        [InlineData("txtBoxTargetBlockSizeY", ".", "MsgValidationError_TextBoxEmpty")]
        [InlineData("txtBoxTargetLowerY", "-10", "MsgValidationError_ValueBetweenRange")]
        [InlineData("txtBoxTargetBlockSizeZ", "0", "MsgValidationError_ValueGreaterThanZero")]
        public void ReblockIsRefusedWhileATargetFieldIsWrong(string field, string text, string message)
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));
                form.Find<TextBox>(field).Text = text;

                form.Reblock();

                Assert.Equal("Sample", form.Text("txtBoxName"));
                // The refusal is reported once, and the model name still shows "Sample", so the
                // model was not replaced.
                Assert.StartsWith("Correct the reblocking fields", Assert.Single(form.Messages));
                // The error provider is a private field, so it is read by reflection to check the
                // text set on the field.
                var errorProvider = (ErrorProvider)typeof(Controls.ReblockingPropertiesControl)
                    .GetField("errorProviderReblockingProperties", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(form.Find<Controls.ReblockingPropertiesControl>("reblockingPropertiesControl"));
                // The resource text is formatted with the range 0.00 to 40.00; this formatting
                // also serves the messages that do not use the range.
                Assert.Equal(
                    string.Format(Resources.ResourceManager.GetString(message), "0.00", "40.00"),
                    errorProvider.GetError(form.Find<TextBox>(field)));
            }
        }

        [Fact]
        public void ReblockIsRefusedWithTheGridsMessageForAWeightWithoutAReplacementValue()
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));
                // au is weighted by density; density is row 1 and has no replacement value set.
                form.Include("au", "Weighted Average", "density");
                form.Reblock();

                // Text that is no number, typed on the weight's row, and there when it is chosen again.
                form.EditCell(1, 4, "abc");
                // Each of the four Reblock calls is expected to give the same refusal naming
                // density on row 1, whether the text is "abc", the weight was chosen again, or
                // another row was ticked and unticked.
                form.Reblock();
                form.SetCell(0, 6, Resources.ComboNoSelection);
                form.SetCell(0, 6, "density");
                form.Reblock();

                // Ticking and unticking another row leaves the weight's error.
                form.Include("rock", "Average");
                // Unticking rock in column 0 leaves only the au and density rows in play.
                form.SetCell(2, 0, false);
                form.Reblock();

                var refusal = "Attribute density, row 1 - " + Resources.MsgValidationError_ReplacementValueGreaterThanZero + System.Environment.NewLine;
                Assert.Equal(new[] { refusal, refusal, refusal, refusal }, form.Messages);
            }
        }

        [Fact]
        public void AReplacementValueIsReadInTheUsersCultureAndLoadsBackInIt()
        {
            var model = TestModel.Write(_folder);
            var parameters = Path.Combine(_folder, "parameters.xml");
            // The culture is switched to German, where a comma is the decimal separator, and put
            // back in the finally block so later tests are not affected.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var form = new TestMainForm())
                {
                    form.OpenModel(model);
                    form.Include("density", "Average Replace Missing");
                    // "3,5" is read as 3.5 under de-DE, then written to the parameter file and
                    // read back.
                    form.SetCell(1, 4, "3,5");
                    form.SaveReblockingParameters(parameters);
                    // The model is opened again to clear the grid before the saved parameters are
                    // loaded.
                    form.OpenModel(model);
                    form.LoadReblockingParameters(parameters);

                    form.Reblock();

                    Assert.Empty(form.Messages);
                    // Block (0,0,1) lacks a density, so it takes the replacement value.
                    Assert.Equal(3.5, form.Service.AttributesValuesList()["density"][16]);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SavedParametersLoadBackIntoBothReblockingControls()
        {
            using (var form = new TestMainForm())
            {
                form.OpenModel(TestModel.Write(_folder));
                form.SetTargetBlockSize("20");
                form.Find<ComboBox>("comboBoxTargetType").SelectedItem = "Datamine";
                form.Include("au", "Average Replace Missing", "density");
                form.SetCell(0, 4, "1.5");
                form.EditCell(1, 4, "2.5");
                form.Include("rock", "Fractional Category");
                var parameters = Path.Combine(_folder, "parameters.xml");
                form.SaveReblockingParameters(parameters);

                form.OpenModel(TestModel.Write(_folder));
                // Opening the model again resets the target size to the source's 10 m, so the 20 m
                // seen later can only come from the loaded file.
                Assert.Equal("10.00", form.Text("txtBoxTargetBlockSizeX"));
                form.LoadReblockingParameters(parameters);

                Assert.Empty(form.Messages);
                Assert.Equal("Datamine", form.Find<ComboBox>("comboBoxTargetType").Text);
                Assert.Equal("20.00", form.Text("txtBoxTargetBlockSizeX"));
                // The loaded 20 m size is applied to the 40 m extent, giving 2 blocks along X.
                Assert.Equal("2", form.Text("txtBoxTargetBlockCountX"));
                Assert.Equal(new object[] { CheckState.Checked, CheckState.Checked, CheckState.Checked }, form.Column("attributesDataGrid", 0));
                Assert.Equal(new object[] { "Average Replace Missing", "Average", "Fractional Category" }, form.Column("attributesDataGrid", 5));
                Assert.Equal(new object[] { "1.5", "2.5" }, form.Column("attributesDataGrid", 4).Take(2));
                Assert.Equal("density", form.Column("attributesDataGrid", 6).First());

                form.Reblock();

                Assert.Empty(form.Messages);
                // Fractional Category on rock, whose codes are 1 and 2, yields the two attributes
                // rock_1 and rock_2.
                Assert.Equal(new[] { "au", "density", "rock_1", "rock_2" }, form.Column("attributesGrid", 0));
            }
        }

        [Fact]
        public void FileExitClosesAWindowWithNoModelShown()
        {
            System.Exception thrown = null;
            // Exceptions raised while handling the menu click are caught here instead of escaping,
            // so the test can assert that none occurred.
            ThreadExceptionEventHandler record = (sender, e) => thrown = e.Exception;
            Application.ThreadException += record;
            try
            {
                using (var form = new TestMainForm())
                {
                    // The last item of the first menu is clicked while no model is open.
                    form.Show();
                    ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Last().PerformClick();

                    Assert.Null(thrown);
                    Assert.False(form.Visible);
                }
            }
            finally
            {
                // The handler is removed so it cannot record exceptions from other tests.
                Application.ThreadException -= record;
            }
        }

        [Fact]
        public void AWindowStartedWithProjectAndInputShowsThatWorkspace()
        {
            var project = Path.Combine(_folder, "mine.gpr");
            // The project file only needs to exist; the workspace named by input= is read from the
            // Pit.bm model written next to it.
            File.WriteAllText(project, "GEMS project");
            TestModel.Write(_folder, "Pit.bm");

            using (var form = new TestMainForm("project=" + project, "input=Pit"))
            {
                Assert.Empty(form.Messages);
                Assert.Equal("Sample", form.Text("txtBoxName"));
            }

            using (var form = new TestMainForm("project=" + project, "input=Stockpile"))
            {
                // No Stockpile workspace exists beside the project, so one message reports it and
                // no model is loaded.
                Assert.Contains("no workspace Stockpile", Assert.Single(form.Messages));
                Assert.Equal(string.Empty, form.Text("txtBoxName"));
            }
        }
    }
}
