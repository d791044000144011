// Stand-in for the maker's block model library (Evveto.SharedComponents.Libraries.BlockModels):
// opens and saves models in the stand-in's one text layout (ModelFile.cs) and reports its errors
// through the AppUtilsCallback that the program hands in. Plug-ins, translations and the GEMS
// user interface are not rebuilt: those calls do nothing.
using System;
using System.Collections.Generic;
using System.IO;
using SharedBlockModelManaged;
using SharedBlockModelWrapper;
using SharedUtilitiesManaged;

namespace Evveto.SharedComponents.Libraries.BlockModels
{
    public static class BlockModelling
    {
        private static AppUtilsCallback _appUtils;

        public static void SetBlockModelWrapper(BlockModelCallback callback)
        {
        }

        public static void SetAppUtils(SharedUIManager manager)
        {
        }

        /// <summary>
        /// The channel through which the library reports its errors.
        /// </summary>
        public static void SetSharedUtilitiesWrapper(AppUtilsCallback callback)
        {
            _appUtils = callback;
        }

        public static void EnsurePluginsLoaded()
        {
        }

        public static void InitPlugins()
        {
        }

        public static void InitTranslations(string folder)
        {
        }

        /// <summary>
        /// Reads a model file; one that cannot be read is reported and gives a null model.
        /// </summary>
        public static Model3 OpenModel(string fileName)
        {
            return Open(fileName, null);
        }

        /// <summary>
        /// Writes the model in the stand-in layout, whatever the type. Given a folder, as the GEMS
        /// type is, it writes the model there under its name.
        /// </summary>
        public static bool SaveModel(Model3 model, string path, BmSaveModelType modelType)
        {
            return Save(model, Directory.Exists(path) ? Path.Combine(path, model.ModelName) : path);
        }

        public static void CloseModel(Model3 model)
        {
        }

        public static void SetCurrentModel(Model3 model)
        {
        }

        internal static bool Save(Model3 model, string path)
        {
            try
            {
                if (model.GemsProjectFile != null && Path.GetFullPath(path) == model.GemsProjectFile)
                {
                    path = model.GemsWorkspaceFile;
                }

                ModelFile.Write(model, path);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                ReportError("Cannot save " + path + ": " + e.Message);
                return false;
            }
        }

        internal static Model3 Open(string fileName, IList<string> attributes)
        {
            try
            {
                return ModelFile.Read(fileName, attributes);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException)
            {
                ReportError("Cannot read " + fileName + ": " + e.Message);
                return new Model3();
            }
        }

        internal static void ReportError(string message)
        {
            _appUtils?.AddError(message);
        }
    }

    /// <summary>
    /// Collects the errors reported from StartErrorCapture on; they stay readable after
    /// EndErrorCapture until the next capture starts.
    /// </summary>
    public sealed class AppUtilsCallback : IDisposable
    {
        public string ErrorMessage { get; set; } = string.Empty;

        public bool IsErrors
        {
            get { return !string.IsNullOrEmpty(ErrorMessage); }
        }

        public void StartErrorCapture()
        {
            ErrorMessage = string.Empty;
        }

        public void EndErrorCapture()
        {
        }

        public void AddError(string message)
        {
            ErrorMessage = IsErrors ? ErrorMessage + Environment.NewLine + message : message;
        }

        public void DisplayMessage(SSIMSG_SEVERITY severity, string message)
        {
            AddError(message);
        }

        public void Dispose()
        {
        }
    }

    public sealed class BlockModelCallback : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public sealed class SharedUIManager : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A GEMS project: its file stands beside one model file per workspace, named
    /// "workspace name.bm". A loaded model saved to the project's file is written to its workspace's.
    /// </summary>
    public class GEMSBlockModel
    {
        public GEMSBlockModel(string projectFileName)
        {
            ProjectFileName = projectFileName;
        }

        public string ProjectFileName { get; }

        public Model3 Model { get; private set; }

        /// <summary>
        /// Loads the workspace's model, keeping only the listed attributes when a list is given.
        /// </summary>
        public void LoadBlockModel(string workspaceName, object progress, IList<string> attributes)
        {
            var projectFile = Path.GetFullPath(ProjectFileName);
            var workspaceFile = Path.Combine(Path.GetDirectoryName(projectFile), workspaceName + ".bm");
            if (!File.Exists(ProjectFileName) || !File.Exists(workspaceFile))
            {
                BlockModelling.ReportError("Project " + ProjectFileName + " has no workspace " + workspaceName + ".");
                return;
            }

            Model = BlockModelling.Open(workspaceFile, attributes);
            Model.GemsProjectFile = projectFile;
            Model.GemsWorkspaceFile = workspaceFile;
        }
    }
}
