using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace solratro.web.Tests;

public class PageTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly WebApplicationFactory<Program> _factory;

    public PageTests(WebApplicationFactory<Program> factory) => _factory = factory;

    [Fact]
    public async Task ClientsPageListsClientsInsideTheLayout()
    {
        var html = await _factory.CreateClient().GetStringAsync("/Clients");

        Assert.Contains("<title>Our clients</title>", html);
        Assert.Contains("href=\"/Contact\"", html);
        Assert.Contains("Contoso Industrial Group", html);
    }

    [Fact]
    public async Task AboutPageIsServedFromItsCompiledForm()
    {
        var html = await _factory.CreateClient().GetStringAsync("/About");

        Assert.Contains("<title>About</title>", html);
        Assert.Contains("Who we are", html);
        Assert.Contains("Our team strength", html);
    }
}
