/*
 * Name, time and AM/PM strings that miniCh3 echoes back.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh3Model
    {
        public string name { get; set; }
        public string time { get; set; }
        public string AMorPM { get; set; }
    }
}
