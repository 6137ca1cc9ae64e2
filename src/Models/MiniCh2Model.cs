/*
 * Two integers that miniCh2 adds and reports in a sentence.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh2Model
    {
        public int x { get; set; }
        public int y { get; set; }
    }
}
