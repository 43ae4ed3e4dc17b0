// Does the sync service's part: hands ClientAccess a logger, creates it and calls it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using CORE.Data;
using CORE.Interfaces;
using PnP.SyncSide;
using Privolix.SyncSide;

// Reads a command from the first argument and runs the matching ClientAccess call, printing its
// result. The logger is static state on Common and is assigned before the client is constructed.
Common.Logger = new ConsoleLogger();
IClientAccess client = new ClientAccess();

// With no arguments the empty string falls through to the default case, which prints the usage
// text.
switch (args.Length > 0 ? args[0] : "")
{
    case "online":
        var status = client.IsOnline();
        Console.WriteLine($"IsGood: {status.IsGood}\nMessage: {status.Message}");
        break;
    // The when guards send a command that is missing its argument to the usage text as well.
    case "submit" when args.Length > 1:
        var order = JSON.LoadFromFile<Dictionary<string, object>>(args[1]);
        var response = client.SubmitNewOrder(order, order);
        Console.WriteLine($"IsGood: {response.IsGood}\nMessage: {response.Message}");
        break;
    case "receive":
        client.GetUpdatesFor("Results", "KeyField", null, 1);
        // InboxLocation creates the folder if it is absent, so listing does not fail on a missing
        // directory.
        foreach (var file in Directory.GetFiles(Common.InboxLocation))
            Console.WriteLine(file);
        break;
    case "archive" when args.Length > 1:
        client.SetArchiveJournalRecord(args[1]);
        break;
    case "static" when args.Length > 1:
        foreach (DataRow row in client.GetStaticDataFor(args[1]).Rows)
            Console.WriteLine(string.Join(" | ", row.ItemArray));
        break;
    case "run":
        Console.WriteLine("Uploading the outbox's *.Order files every UploadTimerInMinutes; Ctrl+C stops.");
        // Blocks the main thread indefinitely, so the process stays up until it is killed.
        Thread.Sleep(Timeout.Infinite);
        break;
    default:
        Console.WriteLine("Commands: online | submit FILE | receive | archive FILE | static CATEGORY | run");
        break;
}

class ConsoleLogger : ILogger
{
    public void LogError(string message) => Console.Error.WriteLine(message);

    public void LogError(Exception exception) => Console.Error.WriteLine(exception);
}
