/*
 * Runs the site in memory through one shared WebApplicationFactory and checks the HTML of the
 * Clients, About and Contact pages. The enquiry tests go through PostEnquiryAsync, which loads the
 * Contact form to read its antiforgery token, posts on the same client and decodes the reply.
 * ErrorFor then pulls one field's validation message out of that page.
 */
using System.Net;
using System.Text.RegularExpressions;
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
        var client = _factory.CreateClient();
        var html = await client.GetStringAsync("/Clients");

        Assert.Contains("<title>Our clients</title>", html);
        Assert.Contains("href=\"/Contact\"", html);
        Assert.Contains("Contoso Industrial Group", html);
        // Takes the first img tag's source, so the first image on the page must be the client
        // logo.
        var logo = Regex.Match(html, "<img src=\"([^\"]+)\"").Groups[1].Value;
        Assert.Equal("/img/clients/client-1.png", logo);
        // Requests the logo path to show that static file serving answers it with a PNG type.
        var image = await client.GetAsync(logo);
        image.EnsureSuccessStatusCode();
        Assert.Equal("image/png", image.Content.Headers.ContentType?.MediaType);
    }

    [Fact]
    public async Task AboutPageIsServedFromItsCompiledForm()
    {
        var html = await _factory.CreateClient().GetStringAsync("/About");

        Assert.Contains("<title>About</title>", html);
        Assert.Contains("Who we are", html);
        Assert.Contains("Our team strength", html);
    }

    [Fact]
    public async Task ContactPageShowsTheAddressAndTheEnquiryForm()
    {
        var html = await _factory.CreateClient().GetStringAsync("/Contact");

        Assert.Contains("<title>Contact us</title>", html);
        Assert.Contains("12 Market Street, Sample Town", html);
        Assert.Contains("<form method=\"post\">", html);
        foreach (var field in new[] { "Name", "ContactNumber", "Email", "Subject", "Message" })
            Assert.Contains($"name=\"{field}\"", html);
    }

    [Fact]
    public async Task FaultyEnquiryComesBackWithTheModelsMessagesAndItsValues()
    {
        // The email has five characters, under the minimum of ten, so the length message appears
        // instead of the format one.
        var html = await PostEnquiryAsync("", "+91 98765 43210", "a@b.c");

        Assert.Equal("Enter your name", ErrorFor(html, "Name"));
        Assert.Equal("Entered phone format is not valid.", ErrorFor(html, "ContactNumber"));
        Assert.Equal("The field Email must be a string with a minimum length of 10 and a maximum length of 150.", ErrorFor(html, "Email"));
        // Rejected submissions echo the posted values back into their inputs.
        Assert.Contains("value=\"+91 98765 43210\"", html);
        Assert.Contains("value=\"a@b.c\"", html);

        // Here the email is long enough, so only its format check fails.
        html = await PostEnquiryAsync("Asha Rao", "123.456.7890", "not an email at all");
        Assert.Equal("Your email address is incorrect!", ErrorFor(html, "Email"));
    }

    [Fact]
    public async Task ValidEnquiryWithoutEmailShowsNoError()
    {
        var html = await PostEnquiryAsync("Asha Rao", "123.456.7890", "");

        Assert.Contains("value=\"123.456.7890\"", html);
        // An empty email passes, since no validation error is rendered at all.
        Assert.DoesNotContain("field-validation-error", html);
    }

    private async Task<string> PostEnquiryAsync(string name, string contactNumber, string email)
    {
        var client = _factory.CreateClient();
        // Reusing this client matters: the scraped token pairs with the antiforgery cookie the
        // client keeps from this request.
        var form = await client.GetStringAsync("/Contact");
        var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        var response = await client.PostAsync("/Contact", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["__RequestVerificationToken"] = token,
            ["Name"] = name,
            ["ContactNumber"] = contactNumber,
            ["Email"] = email,
            ["Subject"] = "Wiring for a new office",
            ["Message"] = "",
        }));
        response.EnsureSuccessStatusCode();
        // Razor encodes characters like '+' in attribute values, so decoding lets assertions match
        // the literal text.
        return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// Returns an empty string when the field has no error span, because a failed match yields an
    /// empty group.
    /// </summary>
    private static string ErrorFor(string html, string field) =>
        Regex.Match(html, $"class=\"field-validation-error\" data-valmsg-for=\"{field}\"[^>]*>([^<]*)<").Groups[1].Value;
}
