// Stand-in for GoogleMobileAds.Api.AdRequest and AdRequest.Builder (Google Mobile Ads, not here):
// holds the targeting the game sets; nothing is sent anywhere.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest(DateTime? birthday, bool? tagForChildDirectedTreatment)
        {
            Birthday = birthday;
            TagForChildDirectedTreatment = tagForChildDirectedTreatment;
        }

        public DateTime? Birthday { get; private set; }

        public bool? TagForChildDirectedTreatment { get; private set; }

        public class Builder
        {
            private DateTime? birthday;
            private bool? childDirected;

            public Builder SetBirthday(DateTime birthday)
            {
                this.birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                childDirected = tagForChildDirectedTreatment;
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(birthday, childDirected);
            }
        }
    }
}
