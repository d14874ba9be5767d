/*
 * Maps a saved film in the favoritos table. The unique index allows at most one row per
 * peliculaid.
 */
using SQLite;
using System;

namespace ZalviTro.App.Models
{
    [Table("favoritos")]
    public class FavoritoAppDto
    {
        [PrimaryKey, AutoIncrement]
        public long id { get; set; }

        [Indexed(Name = "PeliculaIdUQ", Order = 1, Unique = true)]
        public long peliculaid { get; set; }
        public DateTime fecharegistro { get; set; }
    }
}
