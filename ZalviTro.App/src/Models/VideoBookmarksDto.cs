/*
 * Stores a video's last playback position. MarcadoresDAO keeps one row per videoguid.
 */
using SQLite;
using System;

namespace ZalviTro.App.Models
{
    [Table("bookmarks")]
    public class VideoBookmarksDto
    {
        [PrimaryKey, AutoIncrement]
        public long id { get; set; }
        public Guid videoguid { get; set; }
        public float VideoPosition { get; set; }
    }
}
