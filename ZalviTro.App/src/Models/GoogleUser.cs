/*
 * Holds a signed-in user's name, email address and picture URI.
 */
using System;

namespace ZalviTro.App.Models
{
    public class GoogleUser
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public Uri Picture { get; set; }
    }
}
