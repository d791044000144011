// Stand-in for the maker's block model wrapper: a regular grid model holding, for each block it
// has, one text value per attribute. ModelFile.cs reads and writes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SharedBlockModelManaged;

namespace SharedBlockModelWrapper
{
    public enum Colour
    {
        VOXEL,
        DISCRETE
    }

    // The two hidden names of the model types that the controls cast a Model3 to.
    public interface __nbf3d8b730ae93b7a647b21dc
    {
        double[] Origin { get; }
        double[] UserExtents { get; }
    }

    public interface __n3e43cb8b09251fbe89d9b86c
    {
        AttrList GetAttributeList();
    }

    /// <summary>
    /// A block's value or an attribute's default, kept as invariant text.
    /// </summary>
    public class Value
    {
        private readonly string _text;

        public Value(string text)
        {
            _text = text ?? string.Empty;
        }

        public bool GetBoolean()
        {
            return bool.Parse(_text);
        }

        public int GetInteger()
        {
            return int.Parse(_text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public double GetReal()
        {
            return double.Parse(_text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public string GetString()
        {
            return _text;
        }

        // Throws FormatException when the text is no value of the type.
        internal IComparable As(TrueValueType type)
        {
            switch (type)
            {
                case TrueValueType.TVT_BOOLEAN:
                    return GetBoolean();
                case TrueValueType.TVT_INTEGER:
                case TrueValueType.TVT_BYTE:
                    return GetInteger();
                case TrueValueType.TVT_DOUBLE:
                case TrueValueType.TVT_FLOAT:
                    return GetReal();
                default:
                    return _text;
            }
        }
    }

    public class Attr
    {
        private readonly TrueValueType _type;

        internal Attr(string name, TrueValueType type, string defaultValue, string description)
        {
            Name = name;
            _type = type;
            DefaultValue = new Value(defaultValue);
            Description = description;
        }

        public string Name { get; }
        public string Description { get; }
        public Value DefaultValue { get; }

        public bool IsCalculated
        {
            get { return _type == TrueValueType.TVT_CALCULATED; }
        }

        public TrueValueType GetTrueValueType()
        {
            return _type;
        }

        public BaseValueType GetBaseValueType()
        {
            switch (_type)
            {
                case TrueValueType.TVT_BOOLEAN:
                    return BaseValueType.BVT_BOOLEAN;
                case TrueValueType.TVT_INTEGER:
                case TrueValueType.TVT_BYTE:
                    return BaseValueType.BVT_INTEGER;
                case TrueValueType.TVT_DOUBLE:
                case TrueValueType.TVT_FLOAT:
                    return BaseValueType.BVT_DOUBLE;
                default:
                    return BaseValueType.BVT_STRING;
            }
        }
    }

    public class AttrList : List<Attr> { }

    // A block's position: its cell number in the grid.
    public class Index
    {
        internal int Cell;
    }

    public class BlockIterator
    {
        private readonly IEnumerator<int> _cells;

        internal BlockIterator(IEnumerable<int> cells)
        {
            _cells = cells.ToList().GetEnumerator();
        }

        public bool GetNext(Index index)
        {
            if (!_cells.MoveNext())
            {
                return false;
            }

            index.Cell = _cells.Current;
            return true;
        }
    }

    public class Model3 : IDisposable, __nbf3d8b730ae93b7a647b21dc, __n3e43cb8b09251fbe89d9b86c
    {
        // The blocks held, by cell number (x fastest, then y, then z); null is a value the block lacks.
        internal readonly SortedDictionary<int, string[]> Blocks = new SortedDictionary<int, string[]>();
        internal readonly AttrList Attributes = new AttrList();

        public string ModelName { get; set; } = string.Empty;
        public string ModelDescription { get; set; } = string.Empty;
        public double[] Origin { get; } = new double[3];
        public double[] UserExtents { get; } = new double[3];
        public double[] RotationOrigin { get; } = new double[3];

        // Rotation angles about X, Y and Z.
        internal double[] Rotation { get; } = new double[3];
        internal double[] BlockSize { get; } = new double[3];

        // Set on a model loaded from a GEMS project: the project's file, and the workspace's model
        // file that a save to the project writes.
        internal string GemsProjectFile { get; set; }
        internal string GemsWorkspaceFile { get; set; }

        // A regular model has one level of blocks.
        public int UserLevel
        {
            get { return 0; }
        }

        public int MaxLevel
        {
            get { return 0; }
        }

        public int NumberBlocks
        {
            get { return Blocks.Count; }
        }

        // A model read from nothing, or from a file that failed, has no grid.
        public bool IsNULL()
        {
            return !(BlockSize[0] > 0);
        }

        public ModelArchitectureT GetModelType()
        {
            return ModelArchitectureT.moArchitecture_Regular;
        }

        public void GetRotation(ref double aboutZ, ref double aboutY, ref double aboutX)
        {
            aboutX = Rotation[0];
            aboutY = Rotation[1];
            aboutZ = Rotation[2];
        }

        public void GetBlockExtents(double[] blockDimensions, int level)
        {
            BlockSize.CopyTo(blockDimensions, 0);
        }

        public AttrList GetAttributeList()
        {
            return Attributes;
        }

        public Index CreateIndex()
        {
            return new Index();
        }

        public BlockIterator GetIterator()
        {
            return new BlockIterator(Blocks.Keys);
        }

        // A regular model's block has no sub-blocks: the block itself is its only voxel.
        public BlockIterator GetVoxelIterator(Index index)
        {
            return new BlockIterator(new[] { index.Cell });
        }

        public Colour ClassifyIndex(Index index)
        {
            return Colour.DISCRETE;
        }

        // The block's value, or the attribute's default where the block lacks one.
        public Value Get(Index index, Attr attribute)
        {
            return new Value(Blocks[index.Cell][Attributes.IndexOf(attribute)] ?? attribute.DefaultValue.GetString());
        }

        public void SaveModel(string fileName)
        {
            Evveto.SharedComponents.Libraries.BlockModels.BlockModelling.Save(this, fileName);
        }

        public void Dispose()
        {
            // Holds nothing but managed memory.
        }

        internal int Count(int axis)
        {
            return (int)Math.Round(UserExtents[axis] / BlockSize[axis]);
        }

        // The cell whose block holds the point, or -1 outside the model.
        internal int CellAt(double[] point)
        {
            var cell = 0;
            for (var axis = 2; axis >= 0; axis--)
            {
                var i = (int)Math.Floor((point[axis] - Origin[axis]) / BlockSize[axis]);
                if (i < 0 || i >= Count(axis))
                {
                    return -1;
                }

                cell = (cell * Count(axis)) + i;
            }

            return cell;
        }

        internal double[] Centre(int cell)
        {
            var centre = new double[3];
            for (var axis = 0; axis < 3; axis++)
            {
                centre[axis] = Origin[axis] + ((cell % Count(axis)) + 0.5) * BlockSize[axis];
                cell /= Count(axis);
            }

            return centre;
        }
    }
}
