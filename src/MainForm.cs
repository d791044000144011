/*
 * Hosts one block model in a tabbed window whose menu commands open, save and reblock it, and save
 * or load reblocking settings, each handing the work to a single BlockModelService created in the
 * constructor. Every service call goes through Run, which clears the service's ErrorMessage, shows
 * a progress dialog while the operation runs on the UI thread, and then shows any error the
 * service left behind. The four controls and the title are refreshed by ShowModel, which the
 * service's BlockModelChanged event calls with the new model. Commands that need a model first
 * pass HasModel, and the reblock and save-parameters commands must also pass IsReblockingValid.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Evveto.SharedComponents.Applications.BlockModelConverter.Controls;
using Evveto.SharedComponents.Applications.BlockModelConverter.Properties;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
using Evveto.SharedComponents.Applications.BlockModelConverter.Windows;
using Evveto.SharedComponents.Libraries.BlockModels;

namespace Evveto.SharedComponents.Applications.BlockModelConverter
{
    /// <summary>
    /// The main window: opens, shows, saves and reblocks one block model through the service.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Put above the attribute control's messages whenever the properties control reports field
        /// errors.
        /// </summary>
        private const string InvalidReblockingFields = "Correct the reblocking fields marked with an error sign.";

        /// <summary>
        /// Created in the constructor and disposed in OnFormClosed; it holds the current model, the
        /// file dialogs and the ErrorMessage that Run reads.
        /// </summary>
        private readonly BlockModelService _service;

        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem saveAsMenuItem;
        private ToolStripSeparator fileSeparator;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem reblockingMenuItem;
        private ToolStripMenuItem reblockMenuItem;
        private ToolStripMenuItem saveParametersMenuItem;
        private ToolStripMenuItem loadParametersMenuItem;
        private TabControl tabControl;
        private TabPage propertiesTabPage;
        private TabPage attributesTabPage;
        private TabPage reblockingTabPage;
        private BlockModelPropertiesControl blockModelPropertiesControl;
        private BlockModelAttributesControl blockModelAttributesControl;
        private ReblockingPropertiesControl reblockingPropertiesControl;
        private ReblockingAttributesControl reblockingAttributesControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        /// <param name="commandArgs">The command line arguments, or null when there were none.</param>
        public MainForm(CommandLineArgs commandArgs)
        {
            // Must come before ShowModel(null) below, which initializes these controls, and the
            // configuration must be read before BlockModelProject is tested.
            InitializeComponent();
            ApplicationConfiguration.InitializeFromCommandLineArguments(commandArgs);

            _service = new BlockModelService();
            _service.InitDialogBoxes();
            _service.FileCacheFolder = Path.Combine(Path.GetTempPath(), "BlockModelConverter");
            // Directory.CreateDirectory does nothing when the folder exists, so later starts reuse
            // the same cache folder under the temp path.
            Directory.CreateDirectory(_service.FileCacheFolder);
            // Subscribed before any open, so a change raised by a later service call, including
            // the open below, refreshes the controls and title.
            _service.BlockModelChanged += (sender, e) => ShowModel(e.Payload);
            // Puts every control in its empty state before any model exists.
            ShowModel(null);

            // The model opens at start only when both project and workspace are non-empty;
            // otherwise the window starts empty.
            if (!string.IsNullOrEmpty(ApplicationConfiguration.BlockModelProject) && !string.IsNullOrEmpty(ApplicationConfiguration.BlockModelWorkspace))
            {
                _service.GemsBlockModelProject = ApplicationConfiguration.BlockModelProject;
                Run("Opening the block model...", () => _service.OpenModel(new GEMSBlockModel(_service.GemsBlockModelProject), ApplicationConfiguration.BlockModelWorkspace, null));
            }
        }

        internal void OpenModel(string fileName)
        {
            // An unknown extension is rejected before any progress dialog appears, and the message
            // names the file.
            if (!_service.IsFileExtensionKnown(fileName))
            {
                ShowMessage("Unknown block model type: " + fileName);
                return;
            }

            Run("Opening the block model...", () => _service.OpenModel(fileName));
        }

        internal void SaveModelAs(string fileName)
        {
            // The model type comes from the chosen file name, so the extension picked in Save As
            // decides the output format.
            Run("Saving the block model...", () => _service.SaveModelAs(fileName, BlockModelService.LookupFileModelType(fileName)));
        }

        internal void Reblock()
        {
            // HasModel runs first, so with no model only the no-model message appears and the
            // fields are not validated.
            if (HasModel() && IsReblockingValid())
            {
                // The lambda reads all six arguments when Run invokes it, after the progress
                // dialog is shown, not when this line is reached.
                Run("Reblocking...", () => _service.Reblock(
                    BlockModelService.LookupModelType(reblockingPropertiesControl.ReblockingTargetType),
                    reblockingPropertiesControl.TargetBlockSize,
                    reblockingPropertiesControl.TargetMinExtents,
                    reblockingPropertiesControl.TargetMaxExtents,
                    reblockingAttributesControl.PopulateReblockingAttributes(),
                    reblockingAttributesControl.PopulateReblockingClassificationAttributes()));
            }
        }

        internal void SaveReblockingParameters(string fileName)
        {
            if (HasModel() && IsReblockingValid())
            {
                Run("Saving the reblocking parameters...", () => _service.WriteReblockParameters(
                    fileName,
                    BlockModelService.LookupModelType(reblockingPropertiesControl.ReblockingTargetType),
                    reblockingPropertiesControl.TargetBlockSize,
                    reblockingPropertiesControl.TargetMinExtents,
                    reblockingPropertiesControl.TargetMaxExtents,
                    reblockingAttributesControl.PopulateReblockingAttributes(),
                    reblockingAttributesControl.PopulateReblockingClassificationAttributes()));
                // Run cleared ErrorMessage before the write, so the file name is remembered only
                // when this write reported no error.
                if (string.IsNullOrEmpty(_service.ErrorMessage))
                {
                    _service.ReblockingParametersFileName = fileName;
                }
            }
        }

        internal void LoadReblockingParameters(string fileName)
        {
            // Unlike saving, loading does not validate the current fields, since the loaded values
            // replace them.
            if (HasModel())
            {
                Run("Loading the reblocking parameters...", () =>
                    {
                        // Zero means success; on any other result the controls and the remembered
                        // file name keep their previous values.
                        if (_service.ReadReblockParameters(fileName) == 0)
                        {
                            reblockingPropertiesControl.PopulateUserInterfaceWithReblockingProperties(_service.Reblocking);
                            reblockingAttributesControl.PopulateUserInterfaceWithStandardAttributes(_service.Reblocking);
                            reblockingAttributesControl.PopulateUserInterfaceWithClassificationAttributes(_service.Reblocking);
                            _service.ReblockingParametersFileName = fileName;
                        }
                    });
            }
        }

        /// <summary>
        /// Shows a message to the user, captioned with the program's title.
        /// </summary>
        protected virtual void ShowMessage(string text)
        {
            // Every message the form shows, including service errors and validation text, appears
            // with the error icon.
            MessageBox.Show(this, text, Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Models are cleaned only when one is loaded, but the service is disposed in every
            // case, before the base handler runs.
            if (_service.CurrentModel.Data != null)
            {
                _service.CleanAllBlockModelsWithException();
            }

            _service.Dispose();
            base.OnFormClosed(e);
        }

        private void ShowModel(ModelData model)
        {
            // A null model and one without data both reset the window to its empty state with the
            // bare title.
            if (model == null || model.Data == null)
            {
                blockModelPropertiesControl.Initialize();
                blockModelAttributesControl.Initialize();
                reblockingPropertiesControl.Initialize();
                // Creates the target fields' validation flags, which closing the window reads.
                reblockingPropertiesControl.Initialize(null);
                reblockingAttributesControl.Initialize();
                Text = Resources.AppTitle;
                return;
            }

            blockModelPropertiesControl.Initialize(model);
            blockModelAttributesControl.Initialize(model);
            reblockingPropertiesControl.Initialize(model);
            reblockingAttributesControl.Initialize(model);
            // The title becomes the program title, a spaced hyphen and the model name, such as
            // "AppTitle - Pit1" for a model named Pit1.
            Text = Resources.AppTitle + " - " + model.Data.ModelName;
        }

        private bool HasModel()
        {
            // Both a missing Data object and one whose IsNULL returns true count as no model, and
            // the user is told so.
            if (_service.CurrentModel.Data == null || _service.CurrentModel.Data.IsNULL())
            {
                ShowMessage(Resources.Error_NoModel);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the reblocking fields and shows what the two reblocking controls report.
        /// </summary>
        private bool IsReblockingValid()
        {
            // ValidationConstraints.None validates every child control regardless of visibility or
            // enabled state, so fields on hidden tabs are checked too; the result is ignored and
            // the controls are read instead.
            ValidateChildren(ValidationConstraints.None);
            var messages = reblockingAttributesControl.FormatAllMessagesFromErrorProvider();
            if (reblockingPropertiesControl.HasErrorMessages())
            {
                // If the attributes control reports nothing, the text still ends with the prefix
                // and a newline, so its length is non-zero and validation fails.
                messages = InvalidReblockingFields + Environment.NewLine + messages;
            }

            // An empty combined text is the only passing case.
            if (messages.Length == 0)
            {
                return true;
            }

            // Switching to the Reblocking tab first makes the marked fields visible behind the
            // message.
            tabControl.SelectedTab = reblockingTabPage;
            ShowMessage(messages);
            return false;
        }

        /// <summary>
        /// Runs an operation of the service behind the progress dialog, then shows its errors.
        /// </summary>
        private void Run(string caption, Action operation)
        {
            // Cleared first so only this operation's errors are shown, and so callers such as
            // SaveReblockingParameters can test ErrorMessage afterwards.
            _service.ErrorMessage = string.Empty;
            using (var progressDialog = new ProgressDialog(this, null))
            {
                progressDialog.SetLabel(caption);
                progressDialog.Show();
                // The dialog is modeless and the operation blocks the UI thread, so DoEvents lets
                // the dialog paint its caption before the work starts.
                Application.DoEvents();
                try
                {
                    operation();
                }
                finally
                {
                    // Closed even when the operation throws; the exception then propagates and the
                    // error check below is skipped.
                    progressDialog.Close();
                }
            }

            // Errors the service recorded are shown only after the progress dialog has closed.
            if (!string.IsNullOrEmpty(_service.ErrorMessage))
            {
                ShowMessage(_service.ErrorMessage);
            }
        }

        private void OpenMenuItemClick(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current model untouched.
            if (_service.BlockModelOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenModel(_service.BlockModelOpenFileDialog.FileName);
            }
        }

        private void SaveMenuItemClick(object sender, EventArgs e)
        {
            // A dirty model, such as a reblocked one, has no file of its own yet: it goes through
            // Save As, which then gives it the chosen file.
            if (_service.CurrentModel.IsDirty)
            {
                SaveAsMenuItemClick(sender, e);
            }
            else if (HasModel())
            {
                // Reached only for a model that is not dirty, which is saved back to the file name
                // the service holds for it.
                Run("Saving the block model...", () => _service.SaveModel(_service.CurrentModel.FileName));
            }
        }

        private void SaveAsMenuItemClick(object sender, EventArgs e)
        {
            if (HasModel())
            {
                // The filter is preset from the target type chosen on the Reblocking tab, even
                // when the model was never reblocked.
                _service.BlockModelSaveFileDialog.FilterIndex = _service.FileExtensionIndexLookup(reblockingPropertiesControl.ReblockingTargetType);
                if (_service.BlockModelSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveModelAs(_service.BlockModelSaveFileDialog.FileName);
                }
            }
        }

        private void ReblockMenuItemClick(object sender, EventArgs e)
        {
            Reblock();
        }

        private void SaveParametersMenuItemClick(object sender, EventArgs e)
        {
            // Preselects the last parameters file used, with null turned into an empty name; this
            // happens before HasModel, so it runs even when no model is open.
            _service.ReblockingSaveFileDialog.FileName = _service.ReblockingParametersFileName ?? string.Empty;
            // Without a model the dialog never opens.
            if (HasModel() && _service.ReblockingSaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveReblockingParameters(_service.ReblockingSaveFileDialog.FileName);
            }
        }

        private void LoadParametersMenuItemClick(object sender, EventArgs e)
        {
            // Preselects the last parameters file used, in the same way as saving, before HasModel
            // is checked.
            _service.ReblockingOpenFileDialog.FileName = _service.ReblockingParametersFileName ?? string.Empty;
            if (HasModel() && _service.ReblockingOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadReblockingParameters(_service.ReblockingOpenFileDialog.FileName);
            }
        }

        private void ExitMenuItemClick(object sender, EventArgs e)
        {
            // Closing the form leads to OnFormClosed, which cleans up the models and disposes the
            // service.
            Close();
        }

        /// <summary>
        /// Builds the menus and tabs and connects each menu item to its handler. On the Reblocking
        /// tab and on the form, the Fill-docked control is added before the edge-docked one, so
        /// WinForms docks the later-added edge control first and the Fill control takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.fileMenuItem = new ToolStripMenuItem();
            this.openMenuItem = new ToolStripMenuItem();
            this.saveMenuItem = new ToolStripMenuItem();
            this.saveAsMenuItem = new ToolStripMenuItem();
            this.fileSeparator = new ToolStripSeparator();
            this.exitMenuItem = new ToolStripMenuItem();
            this.reblockingMenuItem = new ToolStripMenuItem();
            this.reblockMenuItem = new ToolStripMenuItem();
            this.saveParametersMenuItem = new ToolStripMenuItem();
            this.loadParametersMenuItem = new ToolStripMenuItem();
            this.tabControl = new TabControl();
            this.propertiesTabPage = new TabPage();
            this.attributesTabPage = new TabPage();
            this.reblockingTabPage = new TabPage();
            this.blockModelPropertiesControl = new BlockModelPropertiesControl();
            this.blockModelAttributesControl = new BlockModelAttributesControl();
            this.reblockingPropertiesControl = new ReblockingPropertiesControl();
            this.reblockingAttributesControl = new ReblockingAttributesControl();
            this.menuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.reblockingMenuItem });

            this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.openMenuItem, this.saveMenuItem, this.saveAsMenuItem, this.fileSeparator, this.exitMenuItem });
            this.fileMenuItem.Text = "&File";

            this.openMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openMenuItem.Text = "&Open...";
            this.openMenuItem.Click += new EventHandler(this.OpenMenuItemClick);

            this.saveMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.Click += new EventHandler(this.SaveMenuItemClick);

            this.saveAsMenuItem.Text = "Save &As...";
            this.saveAsMenuItem.Click += new EventHandler(this.SaveAsMenuItemClick);

            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new EventHandler(this.ExitMenuItemClick);

            this.reblockingMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.reblockMenuItem, this.saveParametersMenuItem, this.loadParametersMenuItem });
            this.reblockingMenuItem.Text = "&Reblocking";

            this.reblockMenuItem.Text = "&Reblock";
            this.reblockMenuItem.Click += new EventHandler(this.ReblockMenuItemClick);

            this.saveParametersMenuItem.Text = "&Save Parameters...";
            this.saveParametersMenuItem.Click += new EventHandler(this.SaveParametersMenuItemClick);

            this.loadParametersMenuItem.Text = "&Load Parameters...";
            this.loadParametersMenuItem.Click += new EventHandler(this.LoadParametersMenuItemClick);

            this.tabControl.Controls.Add(this.propertiesTabPage);
            this.tabControl.Controls.Add(this.attributesTabPage);
            this.tabControl.Controls.Add(this.reblockingTabPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";

            this.propertiesTabPage.Controls.Add(this.blockModelPropertiesControl);
            this.propertiesTabPage.Text = "Properties";

            this.attributesTabPage.Controls.Add(this.blockModelAttributesControl);
            this.attributesTabPage.Text = "Attributes";

            this.reblockingTabPage.Controls.Add(this.reblockingAttributesControl);
            this.reblockingTabPage.Controls.Add(this.reblockingPropertiesControl);
            this.reblockingTabPage.Text = "Reblocking";

            this.blockModelPropertiesControl.Dock = DockStyle.Fill;
            this.blockModelPropertiesControl.Name = "blockModelPropertiesControl";

            this.blockModelAttributesControl.Dock = DockStyle.Fill;
            this.blockModelAttributesControl.Name = "blockModelAttributesControl";

            this.reblockingPropertiesControl.Dock = DockStyle.Left;
            this.reblockingPropertiesControl.Name = "reblockingPropertiesControl";

            this.reblockingAttributesControl.Dock = DockStyle.Fill;
            this.reblockingAttributesControl.Name = "reblockingAttributesControl";

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1500, 690);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
