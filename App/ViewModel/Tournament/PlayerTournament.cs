/*
 * One tournament in a player's record, with RoundName, DrawName and Point for that player's entry;
 * Start, End and Point are nullable, so any of them may be missing.
 */
namespace App.ViewModel.Tournament
{
    public class PlayerTournament
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string AgeGroup { get; set; }
        public string Category { get; set; }
        public string City { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public string Surface { get; set; }
        public string RoundName { get; set; }
        public string DrawName { get; set; }
        public int? Point { get; set; }
    }
}
