/*
 * Parses name=value pairs into a lookup, first from a semicolon-separated defaults string and then
 * from the command-line arguments, so an argument overrides a default with the same name.
 */
using System.Collections.Generic;

namespace Evveto.SharedComponents.Applications.BlockModelConverter
{
    public class CommandLineArgs
    {
        private readonly Dictionary<string, string> _args;

        public CommandLineArgs(IEnumerable<string> args)
            : this(args, "")
        { }

        public CommandLineArgs(IEnumerable<string> args, string defaultArgs)
        {
            _args = new Dictionary<string, string>();
            ParseDefaults(defaultArgs);
            if (args != null)
            {
                foreach (var arg in args)
                {
                    // Arguments without '=' are skipped; for "a=b=c" the split gives three parts
                    // and only "b" is stored under "a".
                    if (arg.Contains("="))
                    {
                        var splitAtEquals = arg.Split('=');
                        // Uses indexer assignment rather than Add, so a repeated name keeps its
                        // last value instead of throwing.
                        _args[splitAtEquals[0]] = splitAtEquals[1];
                    }
                }
            }
        }

        private void ParseDefaults(string defaultArgs)
        {
            if (string.IsNullOrEmpty(defaultArgs))
            {
                return;
            }
            var values = defaultArgs.Split(';');
            foreach (var value in values)
            {
                if (value.Contains("="))
                {
                    var splitAtEquals = value.Split('=');
                    _args[splitAtEquals[0]] = splitAtEquals[1];
                }
            }
        }

        public string ArgAsString(string argName)
        {
            // A missing name yields an empty string rather than null; lookups are case-sensitive.
            return _args.ContainsKey(argName) ? _args[argName] : "";
        }
    }
}
