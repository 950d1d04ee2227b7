// Stand-in for DevExpress: a pivot field: a data column placed in the row, column, data or filter area.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridField
    {
        private string caption;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";

        public string Caption
        {
            get => string.IsNullOrEmpty(caption) ? FieldName : caption;
            set => caption = value;
        }

        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public bool Visible { get; set; } = true;
        public PivotSummaryType SummaryType { get; set; }

        /// <summary>Format of the data cells of a data field.</summary>
        public FormatInfo CellFormat { get; } = new FormatInfo();

        /// <summary>Format of the values of a row or column field.</summary>
        public FormatInfo ValueFormat { get; } = new FormatInfo();

        public int Width { get; set; } = 100;
        public int MinWidth { get; set; } = 20;

        public override string ToString()
        {
            return Caption;
        }
    }

    public class PivotGridFieldCollection : IEnumerable<PivotGridField>
    {
        private readonly List<PivotGridField> items = new List<PivotGridField>();

        public int Count => items.Count;
        public PivotGridField this[int index] => items[index];

        public PivotGridField this[string fieldName] =>
            items.FirstOrDefault(f => string.Equals(f.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
            ?? items.FirstOrDefault(f => string.Equals(f.Name, fieldName, StringComparison.OrdinalIgnoreCase));

        public void Add(PivotGridField field)
        {
            items.Add(field);
        }

        public void AddRange(PivotGridField[] fields)
        {
            items.AddRange(fields);
        }

        public IEnumerator<PivotGridField> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
