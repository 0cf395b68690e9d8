/*
 * Hosts the Web API: it registers controllers and makes the Token scheme the default
 * authentication, creates the SQLite schema if it is absent, then maps the controllers.
 */
using Divisima.DAL.EntityFramework;
using Divisima.WebAPI.Policy;
using Microsoft.AspNetCore.Authentication;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddAuthentication("Token").AddScheme<AuthenticationSchemeOptions, TokenHandler>("Token", null);
var app = builder.Build();
new DivisimaContext().Database.EnsureCreated();
app.MapControllers();
app.Run();

public partial class Program { }
