/*
 * Returns five sample forecasts, one per day starting today, each with a random temperature and
 * summary.
 */
using Microsoft.AspNetCore.Mvc;

namespace Divisima.WebAPI.Controllers;

[ApiController]
[Route("[controller]")]
public class WeatherForecastController : ControllerBase
{
    static readonly string[] Summaries = ["Freezing", "Cool", "Mild", "Warm", "Hot"];

    [HttpGet(Name = "GetWeatherForecast")]
    public IEnumerable<WeatherForecast> Get()
    {
        // The upper bound of Random.Next is exclusive, so temperatures fall between -20 and 54
        // Celsius.
        return Enumerable.Range(0, 5).Select(i => new WeatherForecast
        {
            Date = DateOnly.FromDateTime(DateTime.Now.AddDays(i)),
            TemperatureC = Random.Shared.Next(-20, 55),
            Summary = Summaries[Random.Shared.Next(Summaries.Length)]
        });
    }
}
