/*
 * Runs the remoting host and client as mono child processes and checks their console output and
 * exit codes. StartHost reads the host's output up to its exit prompt, so a test goes on only once
 * the host is ready. EndHost answers that prompt with a newline and expects exit code zero within
 * ten seconds. RunClient closes the client's input and reads stderr asynchronously while it reads
 * stdout, so a full pipe on either cannot stall the client.
 */
using System.Diagnostics;
using Xunit;

// One class: every test uses the host's fixed ports, so none may run beside another.
public class RemotingTests
{
    static Process Start(string part, string exe)
    {
        // Climbs four folders from the test output folder to the folder that holds the program
        // projects.
        var root = Path.Combine(AppContext.BaseDirectory, "../../../..");
        var info = new ProcessStartInfo("mono", Path.Combine(root, part, "bin/Debug/net48", exe))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        return Process.Start(info)!;
    }

    static (Process, string) StartHost()
    {
        var host = Start("001_NetRemotingHost", "NetRemotingHost.exe");
        var output = "";
        string line;
        while ((line = host.StandardOutput.ReadLine()) != null && line != "Press any key to exit!")
            output += line + "\n";
        // A null line means the host's output ended before the prompt appeared.
        Assert.NotNull(line);
        return (host, output);
    }

    static void EndHost(Process host)
    {
        host.StandardInput.WriteLine();
        Assert.True(host.WaitForExit(10000));
        Assert.Equal(0, host.ExitCode);
    }

    static (int, string, string) RunClient()
    {
        var client = Start("002_RemoteClient", "RemoteClient.exe");
        client.StandardInput.Close();
        var error = client.StandardError.ReadToEndAsync();
        var output = client.StandardOutput.ReadToEnd();
        Assert.True(client.WaitForExit(30000));
        return (client.ExitCode, output, error.Result);
    }

    [Fact]
    public void HostOpensThreeChannelsAndEndsOnEnter()
    {
        var (host, output) = StartHost();
        foreach (var name in new[] { "TCPChannel is tcp.", "HttpChannel is http.", "IpcChannel is ipc." })
            Assert.Contains("The name of the " + name, output);
        EndHost(host);
    }

    [Fact]
    public void ClientCallsHostOverEachChannel()
    {
        var (host, _) = StartHost();
        var (code, output, _) = RunClient();
        EndHost(host);
        Assert.Equal(0, code);
        foreach (var result in new[] { "100+200 = 300", "100-200 = -100", "100*200 = 20000" })
            Assert.Contains(result, output);
    }

    [Fact]
    public void ClientFailsWithoutHost()
    {
        // No host is started here, so the client's remote calls have nothing to connect to.
        var (code, _, error) = RunClient();
        Assert.NotEqual(0, code);
        Assert.Contains("RemotingException", error);
    }
}
