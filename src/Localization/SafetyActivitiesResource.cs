/*
 * Empty marker type; its attribute names the localization resource "SafetyActivities".
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.SafetyActivities.Localization
{
    [LocalizationResourceName("SafetyActivities")]
    public class SafetyActivitiesResource
    {
    }
}
