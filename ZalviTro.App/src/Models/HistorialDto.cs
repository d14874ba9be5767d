/*
 * Maps one viewing-history row and derives a short elapsed-time label from its registration time.
 */
using SQLite;
using System;

namespace ZalviTro.App.Models
{
    [Table("historial")]
    public class HistorialDto
    {
        [PrimaryKey, AutoIncrement]
        public long id { get; set; }
    
        public DateTime fecharegistro { get; set; }
    
        public Guid videoguid { get; set; }

        public string titulo { get; set; }

        /// <summary>
        /// [Ignore] keeps this property out of the table. Only the largest whole unit is shown: 2
        /// days 5 hours gives "2 días", 3 hours 40 minutes gives "3 hrs.", and 45 minutes gives "45
        /// mins.".
        /// </summary>
        [Ignore]
        public string TiempoTranscurrido
        {
            get
            {
                var time = DateTime.Now - fecharegistro;
                if (time.Days > 0)
                {
                    return string.Format("{0} días", time.Days);
                }
                if (time.Hours > 0)
                {
                    return string.Format("{0} hrs.", time.Hours);
                }
                return string.Format("{0} mins.", time.Minutes);
            }
        }
    }
}
