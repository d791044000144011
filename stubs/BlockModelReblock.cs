// Stand-in for the maker's reblocking engine: builds a model over a new regular grid from the source
// blocks whose centres lie in each new block, and writes and reads its settings as XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Evveto.SharedComponents.Libraries.BlockModels;
using SharedBlockModelManaged;

namespace SharedBlockModelWrapper
{
    public sealed class BlockModelReblock : IDisposable
    {
        private static readonly string[] Axes = { "X", "Y", "Z" };
        private readonly Model3 _source;
        private readonly List<ReblockAttribute> _attributes = new List<ReblockAttribute>();
        private readonly List<string> _classificationAttributes = new List<string>();
        private double[] _blockSize = new double[3];
        private double[] _minExtents = new double[3];
        private double[] _maxExtents = new double[3];
        private BmSaveModelType _outputType;
        private BmRptType _reportType;
        private bool _isDisposed;

        public BlockModelReblock(Model3 source)
        {
            _source = source;
        }

        public void SetBlockSize(double[] blockSize)
        {
            _blockSize = (double[])blockSize.Clone();
        }

        public void SetExtents(double[] minExtents, double[] maxExtents)
        {
            _minExtents = (double[])minExtents.Clone();
            _maxExtents = (double[])maxExtents.Clone();
        }

        public void SetOutputType(BmSaveModelType outputType)
        {
            _outputType = outputType;
        }

        public BmSaveModelType GetOutputType()
        {
            return _outputType;
        }

        public void SetReportType(BmRptType reportType)
        {
            _reportType = reportType;
        }

        /// <summary>
        /// When weighted, averages are weighted by the weight attribute, whose replacement value
        /// stands in where a block lacks a weight.
        /// </summary>
        public void AddAttribute(string name, bool isWeighted, string weightBy, BmReportAttributeCalculation method, double replacementValue, double weightReplacementValue, string type = null)
        {
            _attributes.Add(new ReblockAttribute { Name = name, IsWeighted = isWeighted, WeightBy = weightBy, Method = method, ReplacementValue = replacementValue, WeightReplacementValue = weightReplacementValue, Type = type });
        }

        /// <summary>
        /// Each category of the attribute becomes an attribute holding its fraction.
        /// </summary>
        public void AddClassificationAttribute(string name)
        {
            _classificationAttributes.Add(name);
        }

        public double[] GetMinExtents()
        {
            return (double[])_minExtents.Clone();
        }

        public double[] GetMaxExtents()
        {
            return (double[])_maxExtents.Clone();
        }

        public double[] GetMinBlockSize()
        {
            return (double[])_blockSize.Clone();
        }

        /// <summary>
        /// A regular target has one block size at every level.
        /// </summary>
        public double[] GetUserBlockSize()
        {
            return (double[])_blockSize.Clone();
        }

        /// <summary>
        /// Each attribute as the grid shows it: name, method text, weight-by, replacement value (in
        /// the current culture, as typed there) and type. Weight attributes come first, so that a
        /// weight has its replacement value before an attribute is weighted by it.
        /// </summary>
        public IList<Tuple<string, string, string, string, string>> GetAttributes()
        {
            return _attributes.OrderBy(a => _attributes.Any(o => o.IsWeighted && o.WeightBy == a.Name) ? 0 : 1).Select(a => Tuple.Create(
                a.Name,
                CultureInfo.InvariantCulture.TextInfo.ToTitleCase(a.Method.ToString().Substring("CALCULATION_".Length).Replace('_', ' ').ToLowerInvariant()),
                a.WeightBy,
                a.ReplacementValue.ToString(CultureInfo.CurrentCulture),
                a.Type)).ToList();
        }

        public IList<string> GetClassificationAttributes()
        {
            return _classificationAttributes.ToList();
        }

        /// <summary>
        /// Checks that the target is a grid and that the source has every attribute named; each
        /// fault is reported through the library's error channel.
        /// </summary>
        public bool validate()
        {
            var errors = new List<string>();
            for (var axis = 0; axis < 3; axis++)
            {
                if (!(_blockSize[axis] > 0))
                {
                    errors.Add("The block size in " + Axes[axis] + " must be greater than 0.");
                }

                if (!(_maxExtents[axis] > _minExtents[axis]))
                {
                    errors.Add("The upper " + Axes[axis] + " must be greater than the lower " + Axes[axis] + ".");
                }
            }

            var names = _attributes.Select(a => a.Name).Concat(_attributes.Where(a => a.IsWeighted).Select(a => a.WeightBy)).Concat(_classificationAttributes);
            errors.AddRange(names.Where(name => SourceAttribute(name) == null).Distinct().Select(name => "The model has no attribute " + name + "."));
            errors.ForEach(BlockModelling.ReportError);
            return errors.Count == 0;
        }

        /// <summary>
        /// A block for each new block that holds source block centres, with each attribute worked
        /// out from those source blocks.
        /// </summary>
        public Model3 reblock()
        {
            var result = new Model3 { ModelName = _source.ModelName, ModelDescription = _source.ModelDescription };
            _minExtents.CopyTo(result.Origin, 0);
            _blockSize.CopyTo(result.BlockSize, 0);
            _source.Rotation.CopyTo(result.Rotation, 0);
            _source.RotationOrigin.CopyTo(result.RotationOrigin, 0);
            for (var axis = 0; axis < 3; axis++)
            {
                result.UserExtents[axis] = _maxExtents[axis] - _minExtents[axis];
            }

            var groups = _source.Blocks.Keys.GroupBy(cell => result.CellAt(_source.Centre(cell))).Where(group => group.Key >= 0).ToList();
            var columns = new List<Func<List<int>, string>>();
            foreach (var attribute in _attributes)
            {
                var source = SourceAttribute(attribute.Name);
                var isAverage = attribute.Method != BmReportAttributeCalculation.CALCULATION_PROPORTION_HIGHEST_FREQUENCY
                                && attribute.Method != BmReportAttributeCalculation.CALCULATION_MAJORITY_ORDERED;
                result.Attributes.Add(new Attr(source.Name, isAverage ? TrueValueType.TVT_DOUBLE : source.GetTrueValueType(), source.DefaultValue.GetString(), source.Description));
                columns.Add(cells => isAverage ? Average(attribute, source, cells) : MostFrequent(attribute, source, cells));
            }

            foreach (var name in _classificationAttributes)
            {
                var source = SourceAttribute(name);
                foreach (var category in groups.SelectMany(group => group).Select(cell => ValueOf(cell, source, null)).Distinct().OrderBy(c => c, StringComparer.Ordinal))
                {
                    result.Attributes.Add(new Attr(name + "_" + category, TrueValueType.TVT_DOUBLE, "0", "Fraction of blocks whose " + name + " is " + category));
                    columns.Add(cells => Text(cells.Count(cell => ValueOf(cell, source, null) == category) / (double)cells.Count));
                }
            }

            foreach (var group in groups)
            {
                var cells = group.ToList();
                result.Blocks[group.Key] = columns.Select(column => column(cells)).ToArray();
            }

            return result;
        }

        public int WriteParameters(string fileName)
        {
            try
            {
                new XElement(
                    "Reblocking",
                    new XAttribute("outputType", _outputType),
                    new XAttribute("reportType", _reportType),
                    Vector("BlockSize", _blockSize),
                    Vector("MinExtents", _minExtents),
                    Vector("MaxExtents", _maxExtents),
                    _attributes.Select(a => new XElement(
                        "Attribute",
                        new XAttribute("name", a.Name),
                        new XAttribute("method", a.Method),
                        new XAttribute("weighted", a.IsWeighted),
                        new XAttribute("weightBy", a.WeightBy ?? string.Empty),
                        new XAttribute("replacementValue", a.ReplacementValue),
                        new XAttribute("weightReplacementValue", a.WeightReplacementValue),
                        new XAttribute("type", a.Type ?? string.Empty))),
                    _classificationAttributes.Select(name => new XElement("ClassificationAttribute", new XAttribute("name", name)))).Save(fileName);
                return 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                BlockModelling.ReportError("Cannot write " + fileName + ": " + e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Reads what WriteParameters wrote: 0 on success; when validating, the settings must also
        /// pass validate().
        /// </summary>
        public int ReadParameters(string fileName, bool isValidating)
        {
            try
            {
                var root = XElement.Load(fileName);
                _outputType = (BmSaveModelType)Enum.Parse(typeof(BmSaveModelType), (string)root.Attribute("outputType"));
                _reportType = (BmRptType)Enum.Parse(typeof(BmRptType), (string)root.Attribute("reportType"));
                _blockSize = Vector(root, "BlockSize");
                _minExtents = Vector(root, "MinExtents");
                _maxExtents = Vector(root, "MaxExtents");
                _attributes.Clear();
                foreach (var e in root.Elements("Attribute"))
                {
                    AddAttribute(
                        (string)e.Attribute("name"),
                        (bool)e.Attribute("weighted"),
                        (string)e.Attribute("weightBy"),
                        (BmReportAttributeCalculation)Enum.Parse(typeof(BmReportAttributeCalculation), (string)e.Attribute("method")),
                        (double)e.Attribute("replacementValue"),
                        (double)e.Attribute("weightReplacementValue"),
                        (string)e.Attribute("type"));
                }

                _classificationAttributes.Clear();
                _classificationAttributes.AddRange(root.Elements("ClassificationAttribute").Select(e => (string)e.Attribute("name")));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException || e is FormatException || e is ArgumentException)
            {
                BlockModelling.ReportError("Cannot read reblocking parameters from " + fileName + ": " + e.Message);
                return 1;
            }

            return isValidating && !validate() ? 1 : 0;
        }

        /// <summary>
        /// A second call throws ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(nameof(BlockModelReblock));
            }

            _isDisposed = true;
        }

        private static XElement Vector(string name, double[] values)
        {
            return new XElement(name, values.Select((value, axis) => new XAttribute(Axes[axis], value)));
        }

        private static double[] Vector(XElement root, string name)
        {
            var element = root.Element(name) ?? throw new FormatException("no " + name + " element.");
            return Axes.Select(axis => (double)element.Attribute(axis)).ToArray();
        }

        private static string Text(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private Attr SourceAttribute(string name)
        {
            return _source?.Attributes.FirstOrDefault(a => a.Name == name);
        }

        /// <summary>
        /// A block's own value, else the replacement where one is given, else the default.
        /// </summary>
        private string ValueOf(int cell, Attr attribute, double? replacement)
        {
            return _source.Blocks[cell][_source.Attributes.IndexOf(attribute)] ?? (replacement.HasValue ? Text(replacement.Value) : attribute.DefaultValue.GetString());
        }

        private string Average(ReblockAttribute attribute, Attr source, List<int> cells)
        {
            var weight = attribute.IsWeighted ? SourceAttribute(attribute.WeightBy) : null;
            var replacement = attribute.Method == BmReportAttributeCalculation.CALCULATION_AVERAGE_REPLACE_MISSING ? attribute.ReplacementValue : (double?)null;
            double sum = 0, weights = 0;
            foreach (var cell in cells)
            {
                var w = weight == null ? 1 : new Value(ValueOf(cell, weight, attribute.WeightReplacementValue)).GetReal();
                sum += w * new Value(ValueOf(cell, source, replacement)).GetReal();
                weights += w;
            }

            return weights == 0 ? null : Text(sum / weights);
        }

        /// <summary>
        /// The most frequent value; ties go to the first met, or for the ordered majority to the lowest.
        /// </summary>
        private string MostFrequent(ReblockAttribute attribute, Attr source, List<int> cells)
        {
            var counts = cells.Select(cell => ValueOf(cell, source, null)).GroupBy(value => value).OrderByDescending(group => group.Count());
            if (attribute.Method == BmReportAttributeCalculation.CALCULATION_MAJORITY_ORDERED)
            {
                counts = counts.ThenBy(group => new Value(group.Key).As(source.GetTrueValueType()));
            }

            return counts.First().Key;
        }

        private sealed class ReblockAttribute
        {
            public string Name, WeightBy, Type;
            public bool IsWeighted;
            public BmReportAttributeCalculation Method;
            public double ReplacementValue, WeightReplacementValue;
        }
    }
}
