/*
 * Holds the engine's directions and templates as two tables of one DataSet, both created in the
 * constructor and filled through AddDirectionsRow and AddTemplatesRow. Direction rows are typed,
 * with id and name as properties; template rows stay plain DataRows.
 */
using System.Data;

namespace SmartoolX.BaseAddin
{
	/// <summary>
	/// The engine's directions (id, name) and templates (id, direction id, name).
	/// </summary>
	public class PromtDataSet : DataSet
	{
		public PromtDataSet()
		{
			Directions = new DirectionsDataTable();
			Templates = new TemplatesDataTable();
			Tables.Add(Directions);
			Tables.Add(Templates);
		}

		public DirectionsDataTable Directions { get; private set; }
		public TemplatesDataTable Templates { get; private set; }

		public class DirectionsDataTable : DataTable
		{
			public DirectionsDataTable() : base("Directions")
			{
				Columns.Add("id", typeof(int));
				Columns.Add("name", typeof(string));
			}

			public DirectionsRow AddDirectionsRow(int id, string name)
			{
				// NewRow yields a DirectionsRow because NewRowFromBuilder below builds one, which
				// makes this cast succeed.
				DirectionsRow row = (DirectionsRow)NewRow();
				row["id"] = id;
				row["name"] = name;
				Rows.Add(row);
				return row;
			}

			protected override System.Type GetRowType()
			{
				return typeof(DirectionsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DirectionsRow(builder);
			}
		}

		public class DirectionsRow : DataRow
		{
			internal DirectionsRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Both getters cast the stored object, so a DBNull in the column throws
			/// InvalidCastException.
			/// </summary>
			public int id { get { return (int)this["id"]; } }
			public string name { get { return (string)this["name"]; } }
		}

		public class TemplatesDataTable : DataTable
		{
			public TemplatesDataTable() : base("Templates")
			{
				Columns.Add("id", typeof(string));
				Columns.Add("dirId", typeof(int));
				Columns.Add("name", typeof(string));
			}

			public DataRow AddTemplatesRow(string id, int dirId, string name)
			{
				// Values go in column order id, dirId, name, and no key is set, so a repeated id
				// adds a second row.
				return Rows.Add(id, dirId, name);
			}
		}
	}
}
