// Stand-in of the content server: for any method, the file at the request's path under the served
// folder (404 when there is none; a POST with no file gets 200 and an empty body). Each request is
// printed with its Authorization and X-Auth-PSK headers and its body, and each POST body is saved
// under <folder>/received/. It makes nothing up: the user writes every answer as a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class SignageServer
{
    static int received;
    /// <summary>Each request as "METHOD url | Header: value", kept for tests.</summary>
    public static readonly List<string> Requests = new List<string>();

    public static void Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: SignageServer <folder> --urls http://127.0.0.1:<port>");
            Environment.Exit(2);
        }
        Start(args[0], args[1..]).WaitForShutdown();
    }

    public static WebApplication Start(string folder, params string[] args)
    {
        folder = Path.GetFullPath(folder);
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.Run(async context =>
        {
            var request = context.Request;
            var body = await new StreamReader(request.Body).ReadToEndAsync();
            lock (Requests)
            {
                var entry = request.Method + " " + request.GetDisplayUrl();
                Console.WriteLine("server: " + entry);
                foreach (var header in new[] { "Authorization", "X-Auth-PSK", "Content-Type" })
                {
                    if (request.Headers.ContainsKey(header))
                    {
                        entry += " | " + header + ": " + request.Headers[header];
                        Console.WriteLine("server:   " + header + ": " + request.Headers[header]);
                    }
                }
                Requests.Add(entry);
                if (body.Length > 0)
                {
                    Console.WriteLine("server:   body: " + (body.Length > 300 ? body.Substring(0, 300) + "... (" + body.Length + " chars)" : body));
                }
            }
            if (request.Method == "POST")
            {
                Directory.CreateDirectory(Path.Combine(folder, "received"));
                var name = Interlocked.Increment(ref received) + request.Path.Value.Replace('/', '_');
                var saved = Path.Combine(folder, "received", name);
                await File.WriteAllTextAsync(saved + ".part", body);
                File.Move(saved + ".part", saved);
            }
            var file = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(request.Path.Value.TrimStart('/'))));
            if (file.StartsWith(folder + "/") && File.Exists(file))
            {
                await context.Response.SendFileAsync(file);
            }
            else if (request.Method != "POST")
            {
                context.Response.StatusCode = 404;
            }
        });
        app.Start();
        return app;
    }
}
