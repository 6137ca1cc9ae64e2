/*
 * Two integers that miniCh4 compares in both directions.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh4Model
    {
        public int x { get; set; }
        public int y { get; set; }
    }
}
