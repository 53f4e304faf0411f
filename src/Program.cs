/*
 * Starts the Blazor WebAssembly app: mounts the root components, stores the RootApi setting in
 * BaseRepository.rootApi, registers an HttpClient on the host's base address and the repositories,
 * then runs. AddServices is public and kept apart so tests can register the same services over
 * their own HttpClient, as ComponentsTests does.
 */
namespace Web;

public class Program
{
    public static async Task Main(string[] args)
    {
        var builder = WebAssemblyHostBuilder.CreateDefault(args);
        builder.RootComponents.Add<Shared.App>("#app");
        builder.RootComponents.Add<HeadOutlet>("head::after");

        // Set in a static field before the host is built, so every repository sees the same root;
        // a missing RootApi key leaves it null.
        Helper.BaseRepository.rootApi = builder.Configuration["RootApi"];
        // Points at the host site, not at RootApi; in WebAssembly a scoped service lives as long
        // as the app.
        builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
        AddServices(builder.Services);

        await builder.Build().RunAsync();
    }

    /// <summary>
    /// Registers HttpService and every repository by interface, all scoped; it adds no HttpClient,
    /// so the caller must register one.
    /// </summary>
    public static void AddServices(IServiceCollection services)
    {
        services.AddScoped<IHttpService, HttpService>();
        services.AddScoped<ISponsorRepository, SponsorRepository>();
        services.AddScoped<INewsRepository, NewsRepository>();
        services.AddScoped<IRulesRepository, RulesRepository>();
        services.AddScoped<IAnnouncementRepository, AnnouncementRepository>();
        services.AddScoped<IGalleryRepository, GalleryRepository>();
        services.AddScoped<IRankingRepository, RankingRepository>();
        services.AddScoped<ITournamentRepository, TournamentRepository>();
        services.AddScoped<ICategoryRepository, CategoryRepository>();
        services.AddScoped<IAgeGroupRepository, AgeGroupRepository>();
        services.AddScoped<IInstitutionRepository, InstitutionRepository>();
        services.AddScoped<IUserRepository, UserRepository>();
    }
}
