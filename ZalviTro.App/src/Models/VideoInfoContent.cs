/*
 * Bundles the playable options for a video with a start position, and decides from the first
 * option's URL whether it is a direct stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static ZalviTro.App.DataAccess.Utils;

namespace ZalviTro.App.Models
{
    public class VideoInfoContent
    {
        public float Posicion { get; set; }
        public List<RespuestaProcesoVideo> Content { get; set; }

        /// <summary>
        /// Only the first entry is checked, in lower case. A URL ending in mp4 or m3u8, or
        /// containing googleusercontent, gives true; a null or empty list gives false.
        /// </summary>
        public bool EsMp4
        {
            get
            {
                if (Content!= null && Content.Any())
                {
                    var firstElem = Content.FirstOrDefault().Url.AbsoluteUri.ToLower(); 
                    if (firstElem.EndsWith("mp4")
                        || firstElem.Contains("googleusercontent")
                        || firstElem.EndsWith("m3u8")               
                        )
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool PermiteVLC { get; set; }
        /// <summary>
        /// True only when the content is a direct stream and PermiteVLC is set.
        /// </summary>
        public bool UsarVLCPlayer
        {
            get { return EsMp4 && PermiteVLC; }
        }
    }
}
