/*
 * Builds, in code, a DataSet of six tables for stored presets: Presets keyed by ID, and five child
 * tables keyed by ID plus a palette colour index or function number. Each table class names itself
 * and calls AddColumns with a space-separated "Name:Type" list, so its columns and key exist as
 * soon as it is created. The dataset constructor makes all six and adds them to Tables; it
 * declares no relations, so rows belong to a preset only through a matching ID value.
 */
using System;
using System.Data;

namespace WonderlandFlameFractal.Fractal
{
    /// <summary>
    /// The presets database in memory: one table for the presets and one for each of their parts,
    /// which carry the preset's ID (with the palette entry or function number) as their key.
    /// </summary>
    public class presetsDataSet : DataSet
    {
        public presetsDataSet()
        {
            Presets = new PresetsDataTable();
            Palette = new PaletteDataTable();
            Colors = new ColorsDataTable();
            Variations = new VariationsDataTable();
            Weights = new WeightsDataTable();
            Coefficients = new CoefficientsDataTable();
            // Tables must hold them for the dataset to see them, for example to find a table by
            // its name.
            Tables.AddRange(new DataTable[] { Presets, Palette, Colors, Variations, Weights, Coefficients });
        }

        /// <summary>
        /// The private setters leave the constructor as the only place these are assigned.
        /// </summary>
        public PresetsDataTable Presets { get; private set; }
        public PaletteDataTable Palette { get; private set; }
        public ColorsDataTable Colors { get; private set; }
        public VariationsDataTable Variations { get; private set; }
        public WeightsDataTable Weights { get; private set; }
        public CoefficientsDataTable Coefficients { get; private set; }

        /// <summary>
        /// Adds the columns written as "Name:Type" pairs, e.g. "ID:Int32 Color:Double"; the first
        /// keyLength columns make the primary key.
        /// </summary>
        private static void AddColumns(DataTable table, int keyLength, string columns)
        {
            // "ID:Int32 Color:Double" splits into "ID:Int32" and "Color:Double", giving column ID
            // of System.Int32 and Color of System.Double.
            foreach (string column in columns.Split(' '))
            {
                string[] nameAndType = column.Split(':');
                // Only short names of System types resolve this way; a misspelt name makes
                // Type.GetType return null.
                table.Columns.Add(nameAndType[0], Type.GetType("System." + nameAndType[1]));
            }
            // The key takes the first keyLength columns in order, so key columns must come first
            // in the list.
            DataColumn[] key = new DataColumn[keyLength];
            for (int i = 0; i < keyLength; i++)
                key[i] = table.Columns[i];
            table.PrimaryKey = key;
        }

        public class PresetsDataTable : DataTable
        {
            public PresetsDataTable() : base("Presets")
            {
                // Keyed by ID alone, so each preset has one row.
                AddColumns(this, 1, "ID:Int32 Name:String Description:String ImageWidth:Int32 ImageHeight:Int32 FunctionsQty:Int32 RandomSeed:Int32 Quality:Double OverSampling:Int32 CenterX:Double CenterY:Double ZoomLevel:Double MaxColor:Int32 PalSmooth:Int32 PalNodesQty:Int32 PalRotation:Int32 Vibrancy:Double Gamma:Double Brightness:Int32 MotionBlur:Int32");
            }

            /// <summary>
            /// foreach works on the table itself through this method and yields its DataRow
            /// objects.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }
        }

        public class PaletteDataTable : DataTable
        {
            public PaletteDataTable() : base("Palette")
            {
                // Keyed by (ID, ColorIndex), so a colour index appears once per preset; R, G and B
                // are Int16.
                AddColumns(this, 2, "ID:Int32 ColorIndex:Int32 R:Int16 G:Int16 B:Int16");
            }
        }

        public class ColorsDataTable : DataTable
        {
            public ColorsDataTable() : base("Colors")
            {
                // Colors, Variations, Weights and Coefficients are each keyed by (ID,
                // FunctionNumber), so each function has at most one row per preset.
                AddColumns(this, 2, "ID:Int32 FunctionNumber:Int32 Color:Double");
            }
        }

        public class VariationsDataTable : DataTable
        {
            public VariationsDataTable() : base("Variations")
            {
                AddColumns(this, 2, "ID:Int32 FunctionNumber:Int32 Variation:Int32");
            }
        }

        public class WeightsDataTable : DataTable
        {
            public WeightsDataTable() : base("Weights")
            {
                AddColumns(this, 2, "ID:Int32 FunctionNumber:Int32 Weight:Double");
            }
        }

        public class CoefficientsDataTable : DataTable
        {
            public CoefficientsDataTable() : base("Coefficients")
            {
                AddColumns(this, 2, "ID:Int32 FunctionNumber:Int32 A:Double B:Double C:Double D:Double E:Double F:Double");
            }
        }
    }
}
