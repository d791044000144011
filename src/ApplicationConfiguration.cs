using System;

namespace Evveto.SharedComponents.Applications.BlockModelConverter
{
    /// <summary>
    /// Contains the settings to use in the Block Model Converter. These settings can be defined at 
    /// application start-up using the InitializeFromCommandLineArguments method.
    /// </summary>
    public static class ApplicationConfiguration
    {
        /// <summary>
        /// Allows the application to configure itself from a set of parameters passed in as command 
        /// line arguements.
        /// </summary>
        /// <param name="commandArgs">The command line arguments.</param>
        public static void InitializeFromCommandLineArguments(CommandLineArgs commandArgs)
        {
            // Holding the lock for the whole update keeps readers from seeing a mix of old and new
            // values; the property accessors take the same lock, so they wait until all four
            // fields are set.
            lock (ApplicationConfiguration.LockThis)
            {
                try
                {
                    // With null arguments nothing changes and every setting keeps its current
                    // value, which is the empty-string default if no setter has run.
                    if (commandArgs != null)
                    {
                        // Each call resets the policy to None, so a value set earlier through the
                        // property is overwritten.
                        _garbageCollectionPolicy = GarbageCollectionPolicy.None;
                        _callerApplicationName   = commandArgs.ArgAsString("callername");
                        _blockmodelProject       = commandArgs.ArgAsString("project");
                        _blockmodelWorkspace     = commandArgs.ArgAsString("input");
                     }
                }
                catch (Exception e)
                {
                    // Any failure while reading the arguments is rethrown with the original
                    // exception kept as the inner exception.
                    throw new InvalidOperationException("Invalid command line arguments for Block Model Converter.", e);
                }
            }
        }
        /// <summary>
        /// One shared lock guards all four settings, so any read or write of one setting waits on
        /// the others.
        /// </summary>
        private static readonly object LockThis = new object();
         
        /// <summary>
        /// Gets or sets the GarbageCollection policy.
        /// </summary>
        /// <value>The garbage collection policy.</value>
        public static GarbageCollectionPolicy GarbageCollectionPolicy
        {
            get 
            {
                // The value is copied while the lock is held and returned after it is released.
                GarbageCollectionPolicy gcp;
                lock (ApplicationConfiguration.LockThis)
                {
                    gcp = ApplicationConfiguration._garbageCollectionPolicy;
                }
                return gcp;
            }

            set
            {
                lock (ApplicationConfiguration.LockThis)
                {
                    ApplicationConfiguration._garbageCollectionPolicy = value;
                }
            }
        }
        private static GarbageCollectionPolicy _garbageCollectionPolicy = GarbageCollectionPolicy.None;

        /// <summary>
        /// Gets or sets the name of the caller application.
        /// </summary>
        /// <value>The name of the caller application.</value>
        public static string CallerApplicationName
        {
            get 
            {
                string name;
                lock (ApplicationConfiguration.LockThis)
                {
                    name = ApplicationConfiguration._callerApplicationName;
                }
                return name;
            }

            set
            {
                lock (ApplicationConfiguration.LockThis)
                {
                    ApplicationConfiguration._callerApplicationName = value;
                }
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so it reads as empty until initialized; a
        /// setter or the initializer may still store null.
        /// </summary>
        private static string _callerApplicationName = string.Empty;

        /// <summary>
        /// Gets or sets the name of the BLock Model project to open.
        /// </summary>
        /// <value>The name of the BLock Model project.</value>
        public static string BlockModelProject
        {
            get 
            {
                string name;
                lock (ApplicationConfiguration.LockThis)
                {
                    name = ApplicationConfiguration._blockmodelProject;
                }
                return name;
            }

            set
            {
                lock (ApplicationConfiguration.LockThis)
                {
                    ApplicationConfiguration._blockmodelProject = value;
                }
            }
        }
        private static string _blockmodelProject = string.Empty;

        /// <summary>
        /// Gets or sets the name of the block model workspace to open.
        /// </summary>
        /// <value>The name of the block model workspace.</value>
        public static string BlockModelWorkspace
        {
            get 
            {
                string name;
                lock (ApplicationConfiguration.LockThis)
                {
                    name = ApplicationConfiguration._blockmodelWorkspace;
                }
                return name;
            }

            set
            {
                lock (ApplicationConfiguration.LockThis)
                {
                    ApplicationConfiguration._blockmodelWorkspace = value;
                }
            }
        }
        private static string _blockmodelWorkspace = string.Empty;
    }
}
