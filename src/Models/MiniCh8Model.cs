/*
 * One directory record. It is returned by the student endpoints, and a lookup endpoint reads only
 * the field it searches on.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh8Model
    {
        public string name { get; set; }
        public string email { get; set; }
        public string slackName { get; set; }
        public string hobbies { get; set; }
    }
}
