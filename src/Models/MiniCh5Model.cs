/*
 * Ten words that miniCh5 places into a fixed tour paragraph, in the order their numeric suffixes
 * give. Every field, including Number5, is a string.
 */
namespace AllMiniChallengesWebService.Models
{
    public class MiniCh5Model
    {
        public string ProperName1 { get; set; }
        public string Adjective2 { get; set; }
        public string FamousPerson3 { get; set; }
        public string Noun4 { get; set; }
        public string Number5 { get; set; }
        public string Adjective6 { get; set; }
        public string Plant7 { get; set; }
        public string Place8 { get; set; }
        public string Adverb9 { get; set; }
        public string ProperName10 { get; set; }
    }
}
