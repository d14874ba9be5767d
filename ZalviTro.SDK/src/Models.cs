/*
 * Small SDK models: the Tipo enum, two JSON contracts that each pair a name with a URL, and a
 * generic wrapper that puts any payload under a single data key.
 */
using Newtonsoft.Json;
using System;

namespace ZalviTro.SDK
{
    public class BaseModel
    {
    }

    public enum Tipo
    {
        Pelicula,
        Serie
    }

    public enum VideoProvider
    {
    }

    public class PelisVipData
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }

    public class ServidoresopcionalDTO
    {
        [JsonProperty("nombre")]
        public string Nombre { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }

    /// <summary>
    /// Data is get-only, so Json.NET fills it by passing the data value to this constructor.
    /// </summary>
    public class FembedCommonRequestData<T>
    {
        public FembedCommonRequestData(T data)
        {
            Data = data;
        }

        [JsonProperty("data")]
        public T Data { get; }
    }
}
