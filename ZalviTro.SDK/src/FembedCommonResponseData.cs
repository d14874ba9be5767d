/*
 * JSON shapes for a response with success and VR flags and an array of files, each with a URI,
 * label and type, mapped by Newtonsoft property names.
 */
using System;
using Newtonsoft.Json;

namespace ZalviTro.SDK
{
    public partial class FembedCommonResponseData
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("data")]
        public Datum[] Data { get; set; }

        [JsonProperty("is_vr")]
        public bool IsVr { get; set; }
    }

    public partial class Datum
    {
        [JsonProperty("file")]
        public Uri File { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
