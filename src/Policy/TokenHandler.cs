/*
 * Authentication handler that succeeds only when the Authorization header exactly equals one fixed
 * bearer string; any other request gets no result and stays anonymous.
 */
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Options;

namespace Divisima.WebAPI.Policy;

// Accepts the token that /api/login hands out; any other request stays anonymous.
public class TokenHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    /// <summary>
    /// Passing the scheme name as the identity's authentication type marks it authenticated.
    /// NoResult, unlike Fail, lets open endpoints still run.
    /// </summary>
    protected override Task<AuthenticateResult> HandleAuthenticateAsync() =>
        Task.FromResult(Request.Headers.Authorization == "Bearer TOKEN_PLACEHOLDER"
            ? AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(Scheme.Name)), Scheme.Name))
            : AuthenticateResult.NoResult());
}
