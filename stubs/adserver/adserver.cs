// Stand-in for the game's ad server, not to be had here: on 127.0.0.1 it serves a folder's files by the
// path of the address asked for, so that http_proxy can point the ad's host at it.
using System.Net;
using System.Net.Sockets;
using System.Text;

adServer.Serve("stubs/adserver/files", 8090);
Console.WriteLine("Ad server on 127.0.0.1:8090");
Thread.Sleep(Timeout.Infinite);

public static class adServer {
	public static void Serve(string folder, int port) {
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(() => {
			while (true)
				using (var client = listener.AcceptTcpClient()) {
					var stream = client.GetStream();
					var reader = new StreamReader(stream);
					// Through a proxy the request names the whole address; its path picks the file.
					var file = folder + new Uri(new Uri("http://localhost"), reader.ReadLine().Split(' ')[1]).AbsolutePath;
					while (reader.ReadLine() is { Length: > 0 }) { }
					bool found = File.Exists(file);
					var body = found ? File.ReadAllBytes(file) : [];
					var status = found ? "200 OK" : "404 Not Found";
					stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.0 {status}\r\nContent-Length: {body.Length}\r\n\r\n"));
					stream.Write(body);
				}
		}) { IsBackground = true }.Start();
	}
}
