// Stand-in for Amazon's in-app purchasing, a billing service: the response types that src/ names,
// with no members, since src/ calls none.
using System;

namespace com.amazon.device.iap.cpt
{
    public class GetProductDataResponse
    {
    }

    public class GetPurchaseUpdatesResponse
    {
    }

    public class GetUserDataResponse
    {
    }

    public class PurchaseResponse
    {
    }

    public class AmazonException : Exception
    {
    }
}
