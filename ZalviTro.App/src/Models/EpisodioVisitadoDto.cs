/*
 * One row of the episodiovisitado table, recording that an episode of a series was opened.
 */
using SQLite;

namespace ZalviTro.App.Models
{
    [Table("episodiovisitado")]
   public class EpisodioVisitadoDto
    {
        [PrimaryKey, AutoIncrement]
        public long idvisita { get; set; }
        public long serieid { get; set; }
        public long episodioid { get; set; }
    }
}
