/*
 * Checks sign-in and sign-out against the fixture hub. A good login must give a token and the data
 * file's version, "test-1". A wrong password must give no token and must bring back the hub's
 * "Credenziali non valide". After Terminate, the token must be refused by the hub's token check.
 * The request and response bodies must be written to the temp folder only once WriteRequest and
 * WriteResponse are set.
 */
using System.Diagnostics;

namespace B2BWebservice.Tests;

public class LoginTests(HubFixture hub) : IClassFixture<HubFixture>
{
    [Fact]
    public void Login_gives_token_and_service_version()
    {
        var ws = hub.Client();
        string version = "", token = "", error = "";
        ws.Login(ref version, ref token, ref error);
        Assert.Equal("", error);
        Assert.NotEqual("", token);
        Assert.Equal("test-1", version);
    }

    [Fact]
    public void Login_with_wrong_password_tries_LoginRetry_times_and_brings_back_the_hub_message()
    {
        var ws = hub.Client("wrong");
        ws.LoginRetry = 3;
        ws.LoginDelay = 150;
        string version = "", token = "", error = "";
        var watch = Stopwatch.StartNew();
        ws.Login(ref version, ref token, ref error);
        // With LoginDelay at 150 ms, a 300 ms lower bound allows for two waits, as between three
        // tries.
        Assert.True(watch.ElapsedMilliseconds >= 300);
        Assert.Equal("", token);
        Assert.Equal("Credenziali non valide", error);
    }

    [Fact]
    public void After_Terminate_the_token_is_refused_by_the_hub()
    {
        var ws = hub.LoggedIn();
        ws.Terminate();
        string agyoId = "", error = "";
        ws.getAgyoID("VATA", ref agyoId, ref error);
        Assert.Equal("Token non valido o scaduto", error);
    }

    [Fact]
    public void WriteRequest_and_WriteResponse_write_the_bodies_only_when_set()
    {
        string request = Path.Combine(Path.GetTempPath(), "Login_Request.json"), response = Path.Combine(Path.GetTempPath(), "Login_Response.json");
        // The files are deleted first so that a copy left by an earlier run cannot satisfy the
        // assertions.
        File.Delete(request);
        File.Delete(response);
        var ws = hub.Client();
        string version = "", token = "", error = "";
        ws.Login(ref version, ref token, ref error);
        Assert.False(File.Exists(request) || File.Exists(response));

        ws.WriteRequest = ws.WriteResponse = true;
        ws.Login(ref version, ref token, ref error);
        Assert.Contains("\"secret\":\"pw\"", File.ReadAllText(request));
        Assert.Contains(token, File.ReadAllText(response));
    }
}
