/*
 * Reads and writes the local "historial" table of watched videos, newest first by registration
 * time. RegistrarHistorial stops consecutive entries for the same video from piling up: if the
 * newest row already has the incoming videoguid, that row is deleted before the new one is
 * inserted with the current time. Both methods open a fresh connection per call, then log and
 * rethrow any failure.
 */
using ZalviTro.App.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZalviTro.App.DataAccess
{
    public class HistorialDAO
    {
        public async Task<List<HistorialDto>>ObtenerHistorial(int take=50)
        {
            try
            {
                var cnx = await App.GetNewConnection();
                // The take value goes straight into the LIMIT clause, so the default of 50 returns
                // the 50 most recent rows.
                var historial = await cnx.QueryAsync<HistorialDto>($"select * from historial order by fecharegistro desc limit {take}");
                return historial;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task RegistrarHistorial(HistorialDto item)
        {
            try
            {
                var cnx = await App.GetNewConnection();
                var lastOne =
                    (await cnx.QueryAsync<HistorialDto>("select * from historial order by fecharegistro desc limit 1")).FirstOrDefault();

                // Only the single newest row is compared. Playing video A twice in a row leaves
                // one row, while A, B, A leaves three.
                if (lastOne != null && lastOne.videoguid == item.videoguid)
                {
                    await cnx.DeleteAsync(lastOne);
                }
                // The timestamp is set here and overwrites whatever the caller passed, so ordering
                // reflects insert time.
                item.fecharegistro=DateTime.Now;
                
                await cnx.InsertAsync(item);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
