/*
 * SQLite row for a visited film, keyed by numeric id, with its guid.
 */
using SQLite;
using System;

namespace ZalviTro.App.Models
{
    [Table("peliculavisitada")]
    public class PeliculaVisitadaDto
    {
        [PrimaryKey]
        public long peliculaid { get; set; }
        public Guid guid { get; set; }
    }
}
