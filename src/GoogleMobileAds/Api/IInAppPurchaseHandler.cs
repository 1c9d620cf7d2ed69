/*
 * App-supplied purchase hooks: validate a SKU, receive finished results, supply an Android public
 * key.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey
        {
            get;
        }
    }
}
