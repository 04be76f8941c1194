/*
 * Builds a typed DataSet by hand. The constructor adds a single table with two string columns. The
 * table's GetRowType and NewRowFromBuilder overrides make every row it creates a PlaylistRow, so
 * the indexer and AddPlaylistRow can cast entries of Rows to that type.
 */
using System;
using System.Data;

namespace Elegant.Grid.Samples.MediaPlayer
{
	/// <summary>
	/// The Media Player's typed DataSet: one table, Playlist, of the tracks' short and full file names.
	/// </summary>
	public class PlaylistDataSet : DataSet
	{
		public PlaylistDataSet()
		{
			Tables.Add(Playlist = new PlaylistDataTable());
		}

		/// <summary>
		/// Set once, in the constructor, to the same table that Tables holds.
		/// </summary>
		public PlaylistDataTable Playlist { get; private set; }

		public class PlaylistDataTable : DataTable
		{
			public PlaylistDataTable()
				: base("Playlist")
			{
				Columns.Add("ShortFileName", typeof(string));
				Columns.Add("FullFileName", typeof(string));
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public PlaylistRow this[int index]
			{
				get { return (PlaylistRow)Rows[index]; }
			}

			public PlaylistRow AddPlaylistRow(string ShortFileName, string FullFileName)
			{
				// The values fill the columns in the order they were added, so the short name goes
				// first. A null argument is stored as DBNull.
				return (PlaylistRow)Rows.Add(ShortFileName, FullFileName);
			}

			public void RemovePlaylistRow(PlaylistRow row)
			{
				Rows.Remove(row);
			}

			protected override Type GetRowType()
			{
				return typeof(PlaylistRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PlaylistRow(builder);
			}
		}

		public class PlaylistRow : DataRow
		{
			internal PlaylistRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string ShortFileName
			{
				// The cast throws InvalidCastException when the cell holds DBNull, for example on
				// a row added with a null short name.
				get { return (string)this["ShortFileName"]; }
				set { this["ShortFileName"] = value; }
			}

			public string FullFileName
			{
				get { return (string)this["FullFileName"]; }
				set { this["FullFileName"] = value; }
			}
		}
	}
}
