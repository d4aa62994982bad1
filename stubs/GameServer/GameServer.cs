// Plain stand-in for the game's web server: answers HTTP GET on 127.0.0.1 with the file under its
// data folder whose path is the request's path, whatever host name the request names (the game
// reaches it as a proxy, through HTTP_PROXY); 404 when there is none. The game only downloads.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class GameServer
{
    readonly TcpListener listener;
    readonly string folder;

    public GameServer(int port, string folder)
    {
        this.folder = Path.GetFullPath(folder);
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public void Start()
    {
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Answer(client));
            }
        });
    }

    public void Stop() => listener.Stop();

    void Answer(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            string file = request.Length > 1 ? FileFor(request[1]) : null;
            byte[] body = file != null && File.Exists(file) ? File.ReadAllBytes(file) : null;
            string status = body != null ? "200 OK" : request[0] == "GET" ? "404 Not Found" : "405 Method Not Allowed";
            body ??= Encoding.ASCII.GetBytes(status);
            Console.WriteLine($"{request[0]} {(request.Length > 1 ? request[1] : "")} -> {status}");
            byte[] head = Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Length: {body.Length}\r\nContent-Type: text/plain\r\nConnection: close\r\n\r\n");
            stream.Write(head);
            if (request[0] == "GET") stream.Write(body);
        }
    }

    /// <summary>The data file for a request target, an absolute URI or a path.</summary>
    string FileFor(string target)
    {
        string path = Uri.TryCreate(target, UriKind.Absolute, out Uri uri) && uri.Scheme.StartsWith("http") ? uri.AbsolutePath : target.Split('?')[0];
        return Path.Combine(folder, Uri.UnescapeDataString(path).TrimStart('/'));
    }

    public static void Main(string[] args)
    {
        int port = 0;
        if (args.Length < 1 || !int.TryParse(args[0], out port))
        {
            Console.Error.WriteLine("usage: GameServer PORT [DATA-FOLDER]");
            Environment.Exit(2);
        }
        var server = new GameServer(port, args.Length > 1 ? args[1] : "DATA");
        server.Start();
        Console.WriteLine($"serving {server.folder} on 127.0.0.1:{server.Port}");
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
    }
}
