// Stands in for the Android head's activities (SplashActivity, MainActivity.LoadApplication): starts the app
// on the host, then runs commands from standard input or the file given, printing the screen after each.
using System.Collections.Concurrent;
using System.Text;
using ZalviTro.Host;

var file = args.FirstOrDefault(a => !a.StartsWith("--"));
var input = file != null ? File.OpenText(file) : Console.In;
var o = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true };
using var s = new HostSession(() => new ZalviTro.App.App()) { Echo = file != null || Console.IsInputRedirected };
if (int.TryParse(Environment.GetEnvironmentVariable("ZALVITRO_HOST_ITEMS"), out var max)) s.MaxItems = max;
HostServices.Register(s);
s.OpenPopups = () => Syncfusion.XForms.PopupLayout.SfPopupLayout.OpenPopups;
o.WriteLine($"[host] API {ZalviTro.SDK.WSConstants.UrlEndPoint}, data {HostServices.DataDir}. {HostSession.Help}");
o.Write(s.Start());

var lines = new BlockingCollection<string>();
new Thread(() =>
{
    for (string l; (l = input.ReadLine()) != null;) lines.Add(l);
    lines.CompleteAdding();
}) { IsBackground = true }.Start();

while (!s.Quitting)
{
    if (lines.TryTake(out var line)) { o.Write(s.Execute(line)); continue; }
    if (lines.IsCompleted) break;
    s.Loop.Step(DateTime.UtcNow.AddMilliseconds(100));
    o.Write(s.Poll());
}
return 0;
