// Stand-in for the game's server, which is not rebuilt: serves the saves of one folder as
// GET /EAW2/<save name> on 127.0.0.1; a missing save answers 404 with an empty body.
// A request sent through it as a proxy (http_proxy) carries the whole URL and is served by its path.
// Usage: GameServer <folder> <port>
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;

public static class GameServer
{
	public static WebApplication Start(string folder, int port)
	{
		WebApplication app = WebApplication.Create();
		app.Urls.Add("http://127.0.0.1:" + port);
		app.MapGet("/EAW2/{name}", (string name) =>
		{
			string save = Path.Combine(folder, name);
			return File.Exists(save) ? Results.Text(File.ReadAllText(save)) : Results.NotFound();
		});
		app.Start();
		return app;
	}

	public static void Main(string[] args) => Start(args[0], int.Parse(args[1])).WaitForShutdown();
}
