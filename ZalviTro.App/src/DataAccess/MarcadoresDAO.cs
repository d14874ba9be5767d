/*
 * Keeps per-device data in SQLite: saved films in "favoritos", playback positions in "bookmarks",
 * and visited episodes and films. Toggling a favourite also mirrors the change to a remote gallery
 * through PeliculasClient when a user is logged in, then shows a toast. Lookups by film or video
 * load the whole table and filter in memory rather than in SQL. Each method opens its own
 * connection. Several log and rethrow errors, while ObtenerPosicionVideo falls back to 0.
 */
using ZalviTro.App.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZalviTro.SDK;
using Xamarin.Forms;

namespace ZalviTro.App.DataAccess
{
    public class MarcadoresDAO
    {
        /// <summary>
        /// A single client for the remote gallery calls, created with each DAO instance.
        /// </summary>
        PeliculasClient _client=new PeliculasClient(WSConstants.HttpClientPelisFree);
        public async Task<bool> TieneMarcador(long peliculaid)
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var elementos = await cnx.QueryAsync<FavoritoAppDto>("select * from favoritos");
                // Returns true if any stored favourite has this film id. The full table is read on
                // every call.
                return elementos.Any(w => w.peliculaid == peliculaid);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
        public async Task ClearMarcadores()
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var elementos = await cnx.QueryAsync<FavoritoAppDto>("select * from favoritos");
                // Rows are deleted one at a time by primary key, each as its own awaited call.
                foreach (var favoritoAppDto in elementos)
                {
                    await cnx.DeleteAsync(favoritoAppDto);
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task AgregarQuitarMarcador(long peliculaid)
        {
            try
            {
                // Acts as a toggle: an existing favourite is removed, otherwise one is added, so
                // two calls with the same id return to the starting state.
                if (await TieneMarcador(peliculaid))
                {
                    //quitarlo de la bd
                    var cnx = await App.GetNewConnection();
                    // The row is read back here to get its primary key, which DeleteAsync uses to
                    // find the row to remove.
                    var favorito = (await cnx.QueryAsync<FavoritoAppDto>("select * from favoritos")).FirstOrDefault(w => w.peliculaid == peliculaid);
                    await cnx.DeleteAsync(favorito);
                    // The remote gallery is updated only after the local delete has completed, and
                    // only for a logged-in user, so a guest's favourites stay on the device.
                    if (App.UserManager.IsUserLogged)
                    {
                        await _client.UpdateUserGalleryAsync(new UpdateUserGalleryCommand() { Accion = TipoAccionGallery.Quitar, PeliculaId = peliculaid ,UserId = App.UserManager.LoggedUserId});
                    }

                    App.MensajeToast("Retirada de la Galería");
                }
                else
                {
                    var cnx = await App.GetNewConnection();
                    // The unique index on peliculaid rejects a second row for the same film. The
                    // TieneMarcador check above keeps the normal path from inserting one.
                    var marcador = new FavoritoAppDto()
                    {
                        peliculaid = peliculaid,
                        fecharegistro = DateTime.Now
                    };
                    await cnx.InsertAsync(marcador);

                    if (App.UserManager.IsUserLogged)
                    {
                        await _client.UpdateUserGalleryAsync(new UpdateUserGalleryCommand() { Accion = TipoAccionGallery.Agregar, PeliculaId = peliculaid, UserId = App.UserManager.LoggedUserId});
                    }
                    App.MensajeToast("Agregada a la Galería");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task GuardarPosicionVideo(Guid videoGuid, float position)
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var bookmark = (await cnx.QueryAsync<VideoBookmarksDto>("select * from bookmarks")).FirstOrDefault(w => w.videoguid == videoGuid);

                // Works as an upsert. With no row for this video a new one is inserted; otherwise
                // the existing row's position is updated in place, so this method keeps one
                // bookmark row per video.
                if (bookmark == null)
                {
                    await cnx.InsertAsync(new VideoBookmarksDto { videoguid = videoGuid, VideoPosition = position });
                    return;
                }
                bookmark.VideoPosition = position;
                await cnx.UpdateAsync(bookmark);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        public async Task<float> ObtenerPosicionVideo(Guid videoGuid)
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var bookmark = (await cnx.QueryAsync<VideoBookmarksDto>("select * from bookmarks")).FirstOrDefault(w => w.videoguid == videoGuid);
                if (bookmark == null)
                {
                    // 0 means start from the beginning, both for a missing bookmark and for any
                    // read error below.
                    return 0;
                }
                return bookmark.VideoPosition;
            }
            catch (Exception e)
            {
                // Errors are swallowed here so playback can still begin from the start instead of
                // failing.
                return 0;
            }
        }

        public async Task RegistrarEpisodioVisitado(EpisodioVisitadoDto ep)
        {
            var cnx = await App.GetNewConnection();
            // This is a plain insert with an autoincrement key, so visiting the same episode again
            // adds another row.
            await cnx.InsertAsync(ep);
        }

        public async Task RegistrarPeliculaVisitada(PeliculaVisitadaDto peli)
        {
            var cnx = await App.GetNewConnection();
            // With "insert or replace", SQLite replaces an existing row instead of failing only
            // when these values collide with a unique or primary key on the table.
            await cnx.ExecuteAsync("insert or replace into peliculavisitada (peliculaid, guid) values (?, ?)", peli.peliculaid, peli.guid);
        }

        public async Task<List<long>> ObtenerEpisodiosVisitados(long serieid)
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var elementos = await cnx.QueryAsync<EpisodioVisitadoDto>("select * from episodiovisitado where serieid = ?", serieid);
                // Only episode ids are returned, and duplicates from repeat visits are kept.
                return elementos.Select(s => s.episodioid).ToList();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task<List<FavoritoAppDto>> ObtenerPeliculasGuardadas()
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var favoritos = await cnx.QueryAsync<FavoritoAppDto>("select * from favoritos");
                // Every favourite is returned, with no ordering applied by the query.
                return favoritos.ToList();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
