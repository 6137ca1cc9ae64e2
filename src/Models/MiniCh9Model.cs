/*
 * Restaurant category that miniCh9 matches exactly and case-sensitively.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh9Model
    {
        public string restaurantType { get; set; }
    }
}
