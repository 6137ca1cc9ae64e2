/*
 * Integer whose decimal digits miniCh7 reverses, keeping the sign.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh7Model
    {
        public int number { get; set; }
    }
}
