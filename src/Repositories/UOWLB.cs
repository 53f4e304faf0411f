/*
 * Holds the user and tournament repositories. The constructor leaves both null until they are
 * assigned through the setters.
 */
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Web.Helper;
using Web.Pages;
using Web.Services;

namespace Web.Repositories;

public class UOWLB : BaseRepository, IUOWLB
{
    public UOWLB(IHttpService http) : base(http)
    {
    }

    public IUserRepository User { get ; set; }
    public ITournamentRepository Tournament { get ; set; }
}
