// Stand-in for the Infragistics UltraDataSource, which no package registry serves: it holds
// Form1's bands, columns and rows, with only the members that Form1 and the tree stand-in call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// Keeps bands, columns and rows in memory: the constructor registers the source with the
    /// container and makes an unkeyed root band with its own row list, Rows.Add fills a row's
    /// values in column order, and a row's child rows for a band key are made on first request and
    /// reused after.
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            container.Add(this);
            Band = new UltraDataBand("") { DataSource = this };
            Rows = new UltraDataRowsCollection(Band);
        }

        public UltraDataBand Band { get; }

        public UltraDataRowsCollection Rows { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraDataBand
    {
        public UltraDataBand(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public UltraDataSource DataSource { get; internal set; }

        public List<UltraDataColumn> Columns { get; } = new List<UltraDataColumn>();

        public List<UltraDataBand> ChildBands { get; } = new List<UltraDataBand>();
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public Type DataType { get; set; } = typeof(string);

        public object DefaultValue { get; set; }

        public DefaultableBoolean ReadOnly { get; set; }
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly UltraDataBand band;
        private readonly List<UltraDataRow> rows = new List<UltraDataRow>();

        internal UltraDataRowsCollection(UltraDataBand band)
        {
            this.band = band;
        }

        public int Count => rows.Count;

        /// <summary>
        /// Adds a row of the band, the values in the band's column order; a column given no
        /// value takes its DefaultValue.
        /// </summary>
        public UltraDataRow Add(object[] values)
        {
            UltraDataRow row = new UltraDataRow(band);
            for (int i = 0; i < band.Columns.Count; i++)
            {
                row[band.Columns[i].Key] = i < values.Length ? values[i] : band.Columns[i].DefaultValue;
            }
            rows.Add(row);
            return row;
        }

        public void Clear()
        {
            rows.Clear();
        }

        public IEnumerator<UltraDataRow> GetEnumerator() => rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraDataRow
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, UltraDataRowsCollection> childRows = new Dictionary<string, UltraDataRowsCollection>();

        internal UltraDataRow(UltraDataBand band)
        {
            Band = band;
        }

        public UltraDataBand Band { get; }

        public object this[string columnKey]
        {
            get { return values[columnKey]; }
            set { values[columnKey] = value; }
        }

        /// <summary>
        /// The rows of the child band childBandKey under this row.
        /// </summary>
        public UltraDataRowsCollection GetChildRows(string childBandKey)
        {
            UltraDataRowsCollection rows;
            if (!childRows.TryGetValue(childBandKey, out rows))
            {
                UltraDataBand childBand = Band.ChildBands.Find(b => b.Key == childBandKey);
                if (childBand == null)
                {
                    throw new ArgumentException("'" + childBandKey + "' is not a child band of band '" + Band.Key + "'.");
                }
                rows = childRows[childBandKey] = new UltraDataRowsCollection(childBand);
            }
            return rows;
        }
    }
}
