/*
 * Declares the analytics calls an Answers implementation must provide: one method per predefined
 * event kind, plus LogCustom for any named event. Every method also takes a customAttributes
 * dictionary of extra key/value pairs alongside its event-specific fields. Nullable parameters
 * such as success, score, itemPrice, itemCount and rating let a caller omit a value instead of
 * passing a default.
 */
using System.Collections.Generic;

namespace Fabric.Answers.Internal
{
    internal interface IAnswers
    {
        void LogSignUp(string method, bool? success, Dictionary<string, object> customAttributes);

        void LogLogin(string method, bool? success, Dictionary<string, object> customAttributes);

        void LogShare(string method, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes);

        void LogInvite(string method, Dictionary<string, object> customAttributes);

        void LogLevelStart(string levelName, Dictionary<string, object> customAttributes);

        void LogLevelEnd(string levelName, double? score, bool? success, Dictionary<string, object> customAttributes);

        /// <summary>
        /// Price is a nullable decimal and currency a separate string, so amount and currency are
        /// passed as two values; totalPrice in LogStartCheckout follows the same pattern.
        /// </summary>
        void LogPurchase(decimal? itemPrice, string currency, bool? success, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes);

        void LogAddToCart(decimal? itemPrice, string currency, string itemName, string itemType, string itemId, Dictionary<string, object> customAttributes);

        void LogStartCheckout(decimal? totalPrice, string currency, int? itemCount, Dictionary<string, object> customAttributes);

        void LogRating(int? rating, string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes);

        void LogContentView(string contentName, string contentType, string contentId, Dictionary<string, object> customAttributes);

        void LogSearch(string query, Dictionary<string, object> customAttributes);

        void LogCustom(string eventName, Dictionary<string, object> customAttributes);
    }
}
