/*
 * Integration tests that host the API in memory through WebApplicationFactory and call it over
 * HTTP. The class fixture shares one factory, while xUnit builds a new test instance, and so a new
 * client, for each test.
 */
using System.Net;
using System.Net.Http.Json;
using Divisima.DAL.Entities;
using Divisima.WebAPI;
using Divisima.WebAPI.Controllers;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class ApiTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    readonly HttpClient client = factory.CreateClient();

    [Fact]
    public async Task BrandsNeedTheLoginToken()
    {
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/api/home")).StatusCode);
        // A rejected login answers with an empty body instead of a token.
        Assert.Equal("", await Login("wrong"));
    }

    [Fact]
    public async Task LoggedInUserManagesABrand()
    {
        var token = await Login("PASSWORD_PLACEHOLDER");
        client.DefaultRequestHeaders.Authorization = new("Bearer", token);
        // A fresh GUID name finds this test's own row, because the SQLite file outlives test runs.
        var name = Guid.NewGuid().ToString();
        await client.PostAsJsonAsync("/api/home", new Brand { Name = name });
        var brand = (await client.GetFromJsonAsync<List<Brand>>("/api/home"))!.Single(b => b.Name == name);
        brand.Name += "!";
        await client.PutAsJsonAsync("/api/home", brand);
        Assert.Equal(name + "!", (await client.GetFromJsonAsync<Brand>($"/api/home/{brand.Id}"))!.Name);
        // Deletion uses its own route rather than DELETE on /api/home.
        await client.DeleteAsync($"/api/markasil/{brand.Id}");
        Assert.DoesNotContain((await client.GetFromJsonAsync<List<Brand>>("/api/home"))!, b => b.Id == brand.Id);
    }

    /// <summary>
    /// Posts the credentials as form fields and returns the raw response body, which the caller
    /// then sends as the bearer token.
    /// </summary>
    async Task<string> Login(string password) => await (await client.PostAsync("/api/login",
        new FormUrlEncodedContent(new Dictionary<string, string> { ["username"] = "adminOk", ["password"] = password }))).Content.ReadAsStringAsync();

    [Fact]
    public async Task ForecastGivesFiveDays()
    {
        var forecasts = (await client.GetFromJsonAsync<WeatherForecast[]>("/WeatherForecast"))!;
        Assert.Equal(5, forecasts.Length);
        Assert.All(forecasts, f => Assert.NotNull(f.Summary));
    }

    [Fact]
    public void Md5IsLowercaseHex() => Assert.Equal("900150983cd24fb0d6963f7d28e17f72", HomeController.getMD5("abc"));
}
