// Stand-in for the tax authority's (ANAF) VAT-payer web service: the console entry point.
namespace AnafService;

internal static class Program
{
    /// <summary>Usage: AnafService.exe PORT REGISTRY_JSON_FILE; runs until stopped (Ctrl+C).</summary>
    private static int Main(string[] args)
    {
        if (args.Length != 2 || !int.TryParse(args[0], out var port))
        {
            Console.Error.WriteLine("Usage: AnafService.exe PORT REGISTRY_JSON_FILE");
            return 2;
        }

        using var service = AnafRegistryService.Start(port, args[1]);
        Console.WriteLine($"ANAF stand-in on http://127.0.0.1:{port}/api/PlatitorTvaRest/v9/tva, registry {args[1]}");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
