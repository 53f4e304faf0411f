/*
 * Factsheet details of one tournament: entry deadline, main, qualifying and doubles draw sizes,
 * official ball and hospitality; the nullable values may be absent.
 */
namespace App.ViewModel.Tournament
{
    public class TournamentFactsheetViewModel
    {
        public DateTime? EntryDeadline { get; set; }
        public int? SingleMainDrawSize { get; set; }
        public int? SingleQualifyDrawSize { get; set; }
        public int? DoublesDrawSize { get; set; }
        public string OfficialBall { get; set; }
        public string Hospitality { get; set; }
    }
}
