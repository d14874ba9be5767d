using SQLite;
using System;

namespace ZalviTro.App.Models
{
    [Table("favoritos")]
    public class FavoritoAppDto
    {
        [PrimaryKey, AutoIncrement]
        public long id { get; set; }

        [Indexed("PeliculaIdUQ", 1, true)]
        public long peliculaid { get; set; }
        public DateTime fecharegistro { get; set; }
    }
}
