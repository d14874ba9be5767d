/*
 * A view model for data binding that declares the PropertyChanged event binding listens to.
 */
using BraintreeXFSample.Models;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using App1.ViewModels;

namespace BraintreeXFSample.ViewModels
{
    public class PaymentPageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
