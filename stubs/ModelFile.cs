// Part of the stand-in block model library: the one plain text layout that the stand-in reads and
// writes for every model type (README.md, "The stand-in's model file").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SharedBlockModelManaged;

namespace SharedBlockModelWrapper
{
    internal static class ModelFile
    {
        private static readonly string[] Vectors = { "origin", "extents", "blocksize", "rotation", "rotationorigin" };

        /// <summary>
        /// Reads a model; a file that is not in the layout throws FormatException naming the line.
        /// </summary>
        /// <param name="fileName">The model file.</param>
        /// <param name="attributes">The attributes to keep, or null for all.</param>
        internal static Model3 Read(string fileName, IList<string> attributes)
        {
            var model = new Model3();
            var all = new AttrList();
            var blocks = new List<KeyValuePair<int, string[]>>();
            var lines = File.ReadAllLines(fileName);
            for (var number = 1; number <= lines.Length; number++)
            {
                var line = lines[number - 1];
                var fields = line.Split(',');
                var keyword = fields[0].Trim().ToLowerInvariant();
                var rest = line.Substring(fields[0].Length + (fields.Length > 1 ? 1 : 0));
                if (keyword.Length == 0 || keyword.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }

                if (keyword == "name")
                {
                    model.ModelName = rest;
                }
                else if (keyword == "description")
                {
                    model.ModelDescription = rest;
                }
                else if (Array.IndexOf(Vectors, keyword) >= 0)
                {
                    Numbers(fields, 3, number).CopyTo(Vector(model, keyword), 0);
                }
                else if (keyword == "attribute" && fields.Length >= 4)
                {
                    TrueValueType type;
                    if (!Enum.TryParse("TVT_" + fields[2].Trim(), true, out type) || type == TrueValueType.TVT_NULL || type == TrueValueType.TVT_CALCULATED)
                    {
                        throw new FormatException(Where(number) + "unknown attribute type '" + fields[2] + "'.");
                    }

                    var attribute = new Attr(fields[1].Trim(), type, fields[3], string.Join(",", fields.Skip(4)));
                    Check(attribute, attribute.DefaultValue.GetString(), number);
                    all.Add(attribute);
                }
                else if (keyword == "block" && fields.Length == 4 + all.Count)
                {
                    blocks.Add(new KeyValuePair<int, string[]>(number, fields.Skip(1).ToArray()));
                }
                else
                {
                    throw new FormatException(Where(number) + "'" + line + "' is not a line of a block model.");
                }
            }

            for (var axis = 0; axis < 3; axis++)
            {
                var count = model.UserExtents[axis] / model.BlockSize[axis];
                if (!(model.BlockSize[axis] > 0) || !(count >= 1) || Math.Abs(count - Math.Round(count)) > 1e-9)
                {
                    throw new FormatException(fileName + ": the extents must be a whole number (at least 1) of blocks of a size above 0.");
                }
            }

            var kept = all.Where(a => attributes == null || attributes.Contains(a.Name)).ToList();
            model.Attributes.AddRange(kept);
            foreach (var block in blocks)
            {
                var cell = model.CellAt(Numbers(block.Value, 3, block.Key, 0));
                if (cell < 0 || model.Blocks.ContainsKey(cell))
                {
                    throw new FormatException(Where(block.Key) + "the block lies outside the model or on another block.");
                }

                var values = block.Value.Skip(3).Select(v => v.Length == 0 ? null : v).ToArray();
                for (var i = 0; i < all.Count; i++)
                {
                    Check(all[i], values[i], block.Key);
                }

                model.Blocks[cell] = kept.Select(a => values[all.IndexOf(a)]).ToArray();
            }

            return model;
        }

        internal static void Write(Model3 model, string fileName)
        {
            var lines = new List<string>
                {
                    "name," + model.ModelName,
                    "description," + model.ModelDescription
                };
            lines.AddRange(Vectors.Select(keyword => keyword + "," + Join(Vector(model, keyword))));
            lines.AddRange(model.Attributes.Select(a => string.Join(
                ",",
                "attribute",
                a.Name,
                a.GetTrueValueType().ToString().Substring(4).ToLowerInvariant(),
                a.DefaultValue.GetString(),
                a.Description)));
            lines.AddRange(model.Blocks.Select(b => "block," + Join(model.Centre(b.Key)) + "," + string.Join(",", b.Value)));
            File.WriteAllLines(fileName, lines);
        }

        private static double[] Vector(Model3 model, string keyword)
        {
            switch (keyword)
            {
                case "origin":
                    return model.Origin;
                case "extents":
                    return model.UserExtents;
                case "blocksize":
                    return model.BlockSize;
                case "rotation":
                    return model.Rotation;
                default:
                    return model.RotationOrigin;
            }
        }

        private static double[] Numbers(string[] fields, int count, int number, int first = 1)
        {
            var numbers = new double[count];
            if (fields.Length < first + count)
            {
                throw new FormatException(Where(number) + "expected " + count + " numbers.");
            }

            for (var i = 0; i < count; i++)
            {
                if (!double.TryParse(fields[first + i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    throw new FormatException(Where(number) + "'" + fields[first + i] + "' is not a number.");
                }
            }

            return numbers;
        }

        private static void Check(Attr attribute, string value, int number)
        {
            try
            {
                if (value != null)
                {
                    new Value(value).As(attribute.GetTrueValueType());
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                throw new FormatException(Where(number) + "'" + value + "' is no " + attribute.GetTrueValueType().ToString().Substring(4).ToLowerInvariant() + " value of " + attribute.Name + ".");
            }
        }

        private static string Where(int number)
        {
            return "line " + number + ": ";
        }

        private static string Join(IEnumerable<double> numbers)
        {
            return string.Join(",", numbers.Select(n => n.ToString("R", CultureInfo.InvariantCulture)));
        }
    }
}
