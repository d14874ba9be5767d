using System;
using BraintreeXFSample.Models;

namespace BraintreeXFSample.Services
{
    /// <summary>The platform's Braintree drop-in UI: raises its result when the user finishes it.</summary>
    public interface IPayService
    {
        event EventHandler<DropUIResult> OnDropUISuccessful;
        event EventHandler<string> OnDropUIError;
    }
}
