/*
 * Forces the current activity's pending fragment transactions to run now; Clear removes no
 * fragments from the back stack.
 */
using Android.App;
using ZalviTro.App.Services;

namespace ZalviTro.App.Droid.Services
{
    class ClearFragmentManagerService : IClearFragmentManager
    {
        public void Clear()
        {
            FragmentManager fragmentManager = MainActivity.ActivityCurrentActivity.FragmentManager;
            fragmentManager.ExecutePendingTransactions();
        }
    }
}
