// Stand-in for the Telveza API: runs the stand-in service until the process is stopped.
namespace TelvezaService;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length is < 3 or > 4 || !int.TryParse(args[0], out var port))
        {
            Console.Error.WriteLine("Usage: TelvezaService.exe PORT API_KEY_ID API_KEY_SECRET [DATA_FOLDER]");
            return 2;
        }
        using var server = TelvezaServer.Start(port, args[1], args[2], args.Length > 3 ? args[3] : null);
        Console.WriteLine($"Telveza stand-in listening on http://127.0.0.1:{port}/");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
