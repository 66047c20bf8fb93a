// Stand-in for the Flickr service, on loopback (--urls), for the FlickrNet stand-in in stubs/FlickrNet.
// It hands out frobs, approves a frob when its authorization page is opened, gives a token only
// for an approved frob, and takes an upload only with a valid token. Each photo is kept in the folder
// FLICKR_PHOTOS (an environment variable or --FLICKR_PHOTOS; default "photos") as <id><extension>, with <id>.xml holding its title, description,
// tags and access flags; tokens are kept there too, in tokens.txt.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Xml.Linq;

var app = WebApplication.Create(args);
string folder = Directory.CreateDirectory(app.Configuration["FLICKR_PHOTOS"] ?? "photos").FullName;
string tokensFile = Path.Combine(folder, "tokens.txt");
var frobs = new ConcurrentDictionary<string, bool>();
var tokens = new ConcurrentDictionary<string, bool>(
    (File.Exists(tokensFile) ? File.ReadAllLines(tokensFile) : []).Select(t => KeyValuePair.Create(t, true)));
string[] fields = ["title", "description", "tags", "is_public", "is_family", "is_friend", "hidden"];
object uploadLock = new();

IResult Answer(XElement? content, int code = 0, string message = "") =>
    Results.Content(new XElement("rsp", new XAttribute("stat", content == null ? "fail" : "ok"),
        content ?? new XElement("err", new XAttribute("code", code), new XAttribute("msg", message))).ToString(), "text/xml");

string NewKey() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

// No api_key or api_sig is checked here, unlike Flickr, which refuses unsigned auth calls.
app.MapGet("/services/rest/", (string method, string? frob) => {
    switch (method) {
        case "flickr.auth.getFrob":
            string newFrob = NewKey();
            frobs[newFrob] = false;
            return Answer(new XElement("frob", newFrob));
        case "flickr.auth.getToken":
            if (frob == null || !frobs.TryGetValue(frob, out bool approved) || !approved) return Answer(null, 108, "Invalid frob");
            frobs.TryRemove(frob, out _);
            string token = NewKey();
            File.AppendAllLines(tokensFile, [token]);
            tokens[token] = true;
            return Answer(new XElement("auth", new XElement("token", token), new XElement("perms", "write")));
        default:
            return Answer(null, 112, "Method \"" + method + "\" not found");
    }
});

// Opening the page approves the frob at once, unlike Flickr, where the user must confirm first.
app.MapGet("/services/auth/", (string frob) => {
    if (!frobs.ContainsKey(frob)) return Results.NotFound("Unknown frob.");
    frobs[frob] = true;
    return Results.Content("<html><body><h1>Authorized</h1><p>Return to Social Screen Capture and click 'Complete Authorization'.</p></body></html>", "text/html");
});

app.MapPost("/services/upload/", async (HttpRequest request) => {
    IFormCollection form = await request.ReadFormAsync();
    if (!tokens.ContainsKey(form["auth_token"].ToString())) return Answer(null, 98, "Invalid auth token");
    IFormFile? photo = form.Files["photo"];
    if (photo == null) return Answer(null, 2, "No photo specified");
    lock (uploadLock) {
        string id = (Directory.GetFiles(folder, "*.xml").Length + 1).ToString();
        using (FileStream file = File.Create(Path.Combine(folder, id + Path.GetExtension(photo.FileName)))) photo.CopyTo(file);
        new XElement("photo", new XAttribute("id", id), new XAttribute("file", photo.FileName),
            fields.Select(f => new XElement(f, form[f].ToString()))).Save(Path.Combine(folder, id + ".xml"));
        return Answer(new XElement("photoid", id));
    }
});

app.Run();
