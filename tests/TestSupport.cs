using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Tests
{
    /// <summary>
    /// The main window with its messages recorded instead of shown.
    /// </summary>
    internal sealed class TestMainForm : MainForm
    {
        public readonly List<string> Messages = new List<string>();

        public TestMainForm(params string[] args)
            : base(new CommandLineArgs(args))
        {
        }

        public BlockModelService Service
        {
            get { return (BlockModelService)typeof(MainForm).GetField("_service", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        public DataGridView ReblockingGrid
        {
            get { return Find<DataGridView>("attributesDataGrid"); }
        }

        protected override void ShowMessage(string text)
        {
            Messages.Add(text);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Controls.Find(name, true).Single();
        }

        public string Text(string textBox)
        {
            return Find<TextBox>(textBox).Text;
        }

        public IEnumerable<object> Column(string grid, int column)
        {
            return Find<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value);
        }

        public void SetTargetBlockSize(string size)
        {
            foreach (var axis in "XYZ")
            {
                Find<TextBox>("txtBoxTargetBlockSize" + axis).Text = size;
            }
        }

        /// <summary>
        /// Ticks a row of the reblocking grid and sets its method (and weight-by), as a user would.
        /// </summary>
        public void Include(string attribute, string method, string weightBy = null)
        {
            var row = ReblockingGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == attribute).Index;
            SetCell(row, 0, true); // a click on the include box stores a bool under Mono
            SetCell(row, 5, method);
            if (weightBy != null)
            {
                SetCell(row, 6, weightBy);
            }
        }

        /// <summary>
        /// Types into a cell of the reblocking grid and leaves it, which validates the text.
        /// </summary>
        public void EditCell(int row, int column, string text)
        {
            Show();
            Find<TabControl>("tabControl").SelectedIndex = 2;
            ReblockingGrid.CurrentCell = ReblockingGrid.Rows[row].Cells[column];
            ReblockingGrid.BeginEdit(true);
            Assert.NotNull(ReblockingGrid.EditingControl);
            ReblockingGrid.EditingControl.Text = text;
            ReblockingGrid.CurrentCell = null;
        }

        /// <summary>
        /// Sets a cell of the reblocking grid with no other cell being edited, as after a click.
        /// </summary>
        public void SetCell(int row, int column, object value)
        {
            ReblockingGrid.CurrentCell = null;
            ReblockingGrid.Rows[row].Cells[column].Value = value;
        }
    }

    internal static class TestModel
    {
        /// <summary>
        /// A 4 x 4 x 2 model of 10 m blocks from the origin: au = i + 4j + 16k; density 1 on the
        /// lower level, 2 on the upper, and none in block (0,0,1); rock 1 in column (0,0), else 2.
        /// </summary>
        public static string Write(string folder, string fileName = "sample.mdl", string densityName = "density")
        {
            var lines = new List<string> { "name,Sample", "description,Hand-written sample", "origin,0,0,0", "extents,40,40,20", "blocksize,10,10,10", "attribute,au,double,0,Gold grade", "attribute," + densityName + ",double,2.5,Dry density", "attribute,rock,integer,0,Rock code" };
            for (var n = 0; n < 32; n++)
            {
                int i = n % 4, j = n / 4 % 4, k = n / 16;
                lines.Add(string.Join(",", "block", (10 * i) + 5, (10 * j) + 5, (10 * k) + 5, n, n == 16 ? string.Empty : (k + 1).ToString(), i + j == 0 ? 1 : 2));
            }

            var path = Path.Combine(folder, fileName);
            File.WriteAllLines(path, lines);
            return path;
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bmc-tests", Guid.NewGuid().ToString("N"))).FullName;
        }
    }
}
