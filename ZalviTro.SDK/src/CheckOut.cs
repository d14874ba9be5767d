/*
 * Checkout data serialized with Newtonsoft.Json; each attribute sets the property's lowercase JSON
 * key.
 */
using Newtonsoft.Json;
using System;

namespace App1.ViewModels
{
    public class CheckOut
    {

        [JsonProperty("userId")]
        public Guid UserId { get; set; }

        [JsonProperty("servicioId")]
        public long ServicioId { get; set; }

        [JsonProperty("nonce")]
        public string Nonce { get; set; }

        /// <summary>
        /// Subtotal, taxes and total are stored independently; nothing here computes or checks that
        /// they add up.
        /// </summary>
        [JsonProperty("subtotal")]
        public decimal Subtotal { get; set; }

        [JsonProperty("taxes")]
        public decimal Taxes { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

    }
}
