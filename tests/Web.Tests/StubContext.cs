using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;

namespace Web.Tests;

/// <summary>
/// A bUnit context whose services are registered as Program registers them, over an HttpClient on
/// the stub API hosted in-process. Requests lists each URL the repositories sent.
/// </summary>
public class StubContext : BunitContext
{
    static readonly WebApplicationFactory<global::Program> Stub = new();

    static StubContext() => _ = Stub.Server;

    public List<string> Requests { get; } = new();

    public StubContext() : this(Stub)
    {
    }

    public StubContext(WebApplicationFactory<global::Program> stub)
    {
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        Helper.BaseRepository.rootApi = "http://localhost/api";
        var client = stub.CreateDefaultClient(new Recorder(Requests));
        Services.AddScoped(_ => client);
        Program.AddServices(Services);
        JSInterop.Mode = JSRuntimeMode.Loose;
    }

    /// <summary>Clicks the first element that matches the selector and holds the text.</summary>
    public static Task Click(IRenderedComponent<IComponent> cut, string selector, string text)
    {
        cut.WaitForAssertion(() => Assert.Contains(cut.FindAll(selector), e => e.TextContent.Contains(text)));
        return cut.InvokeAsync(() => cut.FindAll(selector).First(e => e.TextContent.Contains(text)).ClickAsync(new()));
    }

    class Recorder(List<string> requests) : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            requests.Add(request.RequestUri.PathAndQuery);
            return base.SendAsync(request, cancellationToken);
        }
    }
}
