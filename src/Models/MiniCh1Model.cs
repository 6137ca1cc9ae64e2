/*
 * Request body for miniCh1; the string constructor sets userName directly.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh1Model
    {
        public string  userName { get; set; }

        public MiniCh1Model()
        { }

        public MiniCh1Model(string name)
        {
            userName = name;
        }
    }
}
