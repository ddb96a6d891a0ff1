/*
 * Tests the licensing entry points on Module1. One group builds the service client from a URL, a
 * user:password credential, a timeout and a semicolon-separated proxy, and another parses proxy
 * strings into WebProxy objects. The last checks the codes that other entries return for empty or
 * null input. Failures come back as negative HRESULT-style codes such as E_INVALIDARG.
 */
using System;
using System.Net;
using clm_win32.services.flexnet.LicenseService;
using clm_win32.services.sap;
using Xunit;

public unsafe class LicenceTests
{
    const int E_INVALIDARG = unchecked((int)0x80070057);

    [Fact]
    public void InitSapServiceSetsUpTheClientFromUrlCredentialAndProxy()
    {
        ZFNOCLMService service = null;
        // The proxy text host;port becomes an http address, and the credential splits at its colon
        // into user name and password, with pre-authentication turned on.
        Assert.Equal(0, Module1.InitSapService(Native.Ansi("https://localhost/sap"), Native.Ansi("user:secret"), 5000, Native.Ansi("127.0.0.1;8080"), ref service));
        Assert.Equal("https://localhost/sap", service.Url);
        Assert.Equal(5000, service.Timeout);
        NetworkCredential credential = (NetworkCredential)service.Credentials;
        Assert.Equal("user", credential.UserName);
        Assert.Equal("secret", credential.Password);
        Assert.True(service.PreAuthenticate);
        Assert.Equal(new Uri("http://127.0.0.1:8080"), ((WebProxy)service.Proxy).Address);
    }

    [Fact]
    public void InitSapServiceRefusesAnEmptyUrlAndACredentialThatIsNotUserColonPassword()
    {
        ZFNOCLMService service = null;
        // Refused before the client is created, so service stays null.
        Assert.Equal(E_INVALIDARG, Module1.InitSapService(Native.Ansi(""), Native.Ansi("user:secret"), 1, null, ref service));
        Assert.Null(service);
        // Each credential lacks a user or a password, or has a second colon; the client is still
        // created, but without pre-authentication.
        foreach (string credential in new[] { "user", "user:", ":secret", "user:se:cret" })
        {
            Assert.Equal(E_INVALIDARG, Module1.InitSapService(Native.Ansi("https://localhost"), Native.Ansi(credential), 1, null, ref service));
            Assert.NotNull(service);
            Assert.False(service.PreAuthenticate);
        }
    }

    [Fact]
    public void CreateWebProxyReadsHostPortUserAndPassword()
    {
        // Empty leading and trailing fields are skipped, and with no user the proxy keeps the
        // default credentials.
        WebProxy plain = Module1.createWebProxy(Native.Ansi(";proxy;3128;"));
        Assert.Equal(new Uri("http://proxy:3128"), plain.Address);
        Assert.Same(CredentialCache.DefaultCredentials, plain.Credentials);

        Uri address = new Uri("http://proxy:3128");
        // A user without a password is stored for Basic authentication with an empty password.
        NetworkCredential user = ((CredentialCache)Module1.createWebProxy(Native.Ansi("proxy;3128;anna")).Credentials).GetCredential(address, "Basic");
        Assert.Equal("anna", user.UserName);
        Assert.Equal("", user.Password);
        CredentialCache both = (CredentialCache)Module1.createWebProxy(Native.Ansi("proxy;3128;anna;pw")).Credentials;
        // With a password present, the credential is also registered for Digest.
        Assert.Equal("pw", both.GetCredential(address, "Digest").Password);

        // A host without a port, or no text at all, yields no proxy.
        Assert.Null(Module1.createWebProxy(Native.Ansi("proxy")));
        Assert.Null(Module1.createWebProxy(null));
    }

    [Fact]
    public void TheLicenceEntriesRefuse()
    {
        NativeLayouts.bc url = default(NativeLayouts.bc), error = default(NativeLayouts.bc);
        // An empty id is refused with E_INVALIDARG; a non-empty one still fails with a null client
        // and leaves the URL length at zero.
        Assert.Equal(E_INVALIDARG, Module1.ResolveEntitlementUrl(null, Native.Ansi(""), &url, &error));
        Assert.True(Module1.ResolveEntitlementUrl(null, Native.Ansi("ENT-1"), &url, &error) < 0);
        Assert.Equal(0ul, url.Length);

        getFulfillmentsQueryResponseType response = new getFulfillmentsQueryResponseType();
        // A response without data gives the fixed value checked here, and one holding a single
        // empty entry still fails.
        Assert.Equal(-1878983661, Module1.FilterFulfillmentResponse(response, true, null, null));
        response.responseData = new[] { new fulfillmentDataType() };
        Assert.True(Module1.FilterFulfillmentResponse(response, true, null, null) < 0);

        // With null input, trusted-name validation gives -1, the flags are 0, and
        // GetLicenseServerTools returns the pointer it was given, 16 here.
        Assert.Equal(-1, Module1.ValidateTrustedName(null, null));
        Assert.Equal(0, Module1.GetLicenseFlags(null));
        Assert.True(Module1.GetLicenseServerTools((clm_win32.LicenseServerTools*)16) == (clm_win32.LicenseServerTools*)16);
    }
}
