namespace BraintreeXFSample.Services
{
    public interface IPayService
    {
    }
}
