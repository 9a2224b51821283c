// Stand-in for the ad server: answers houseadnew's requests with the banner file and link it is given.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class AdServer {
	public static void Start(string bannerFile, string link) {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + port + "/");
		listener.Start();
		// houseadnew's ad host is fixed: the web proxy is the setting that points it here.
		System.Net.Http.HttpClient.DefaultProxy = new WebProxy("127.0.0.1", port);
		System.Threading.Tasks.Task.Run(() => {
			while (true) {
				HttpListenerContext context = listener.GetContext();
				string path = context.Request.Url.PathAndQuery, host = "http://" + context.Request.Url.Host;
				context.Response.OutputStream.Write(path == "/banner.png" ? File.ReadAllBytes(bannerFile) : Encoding.UTF8.GetBytes(
					path == "/click?ad=1&givelink=1" ? link : "ad-vg-" + host + "/click?ad=1-vg-" + host + "/banner.png"));
				context.Response.Close();
			}
		});
	}
}
