/*
 * Single integer that miniCh6 classifies as odd or even.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh6Model
    {
        public int num1 { get; set; }
    }
}
