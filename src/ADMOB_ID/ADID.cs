/*
 * Holds the banner and interstitial ad unit IDs that the ad scripts read.
 */
using UnityEngine;
using ADMOB_ID;

namespace ADMOB_ID
{
    public class ADID : MonoBehaviour
    {
        public const string Banner_Id = "YOUR_ADMOB_BANNER_ID";
        public const string Inters_Id = "YOUR_ADMOB_INTERSTITIAL_ID";
    }
}
