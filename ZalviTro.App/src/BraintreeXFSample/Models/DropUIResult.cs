/*
 * Holds a payment nonce string together with its type string.
 */
namespace BraintreeXFSample.Models
{
    public class DropUIResult
    {
        public string Nonce { get; set; }
        public string Type { get; set; }
    }
}
