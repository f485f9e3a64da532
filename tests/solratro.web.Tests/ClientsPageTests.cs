using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace solratro.web.Tests;

public class ClientsPageTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly WebApplicationFactory<Program> _factory;

    public ClientsPageTests(WebApplicationFactory<Program> factory) => _factory = factory;

    [Fact]
    public async Task ClientsPageListsClientsInsideTheLayout()
    {
        var html = await _factory.CreateClient().GetStringAsync("/Clients");

        Assert.Contains("<title>Our clients</title>", html);
        Assert.Contains("href=\"/Contact\"", html);
        Assert.Contains("Contoso Industrial Group", html);
    }
}
