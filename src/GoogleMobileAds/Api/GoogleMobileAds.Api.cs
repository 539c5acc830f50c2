/*
 * Public value types and callback interfaces of the mobile ads API: banner positions, a gender
 * value and the in-app purchase hooks. A custom processor receives an ICustomInAppPurchase and
 * reports the outcome through RecordResolution as a PurchaseResolutionType. A default processor
 * checks a SKU with IsValidPurchase and receives an IInAppPurchaseResult, which it completes with
 * FinishPurchase.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies an ad's position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The values are set explicitly, so code that stores or passes positions as integers
        /// relies on these numbers.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }

    /// <summary>
    /// Describes a user's gender.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Custom in-app purchase interface.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Processes a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Processes in app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// Describes the result of an in app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product id.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Completes the in app purchase.
        /// </summary>
        void FinishPurchase();
    }

    public enum NativeAdType
    {
        /// <summary>
        /// This is the only native ad type defined.
        /// </summary>
        CustomTemplate
    }

    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is the first member, so a default(PurchaseResolutionType) reads as Failure.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
