// Stands in for the payment drop-in UI on Android (a billing service, not rebuilt here): it never completes a payment.
using System;
using BraintreeXFSample.Models;
using BraintreeXFSample.Services;

namespace ZalviTro.App.Droid.Services
{
    public class PayService : IPayService
    {
        public event EventHandler<DropUIResult> OnDropUISuccessful { add { } remove { } }
        public event EventHandler<string> OnDropUIError { add { } remove { } }
    }
}
