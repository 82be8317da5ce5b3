/*
 * Checks the app's project file, manifest, XAML and C# sources for wiring that the phone build or
 * runtime would fail on. FindSrc locates src once. The helpers list project items by kind, read
 * x:Class names, and confirm that a code-behind declares the matching partial class and is
 * compiled. The tests cover the startup class, navigated pages, handler signatures, images, and
 * the category tags MainPage maps to text files.
 */
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

// Reads the app's own files and fails where a job would break on the phone.
public class ProjectFilesTests
{
    static readonly string Src = FindSrc();
    static readonly XDocument Csproj = XDocument.Load(Path.Combine(Src, "duanxinzhufu.csproj"));

    static string FindSrc()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        // If no ancestor folder holds the project, dir becomes null and the loop throws.
        while (!File.Exists(Path.Combine(dir.FullName, "src", "duanxinzhufu.csproj")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "src");
    }

    static string Read(string name) => File.ReadAllText(Path.Combine(Src, name));

    /// <summary>
    /// Matching by local name ignores the MSBuild namespace; Items("Content") lists content files.
    /// </summary>
    static string[] Items(string kind) =>
        Csproj.Descendants().Where(e => e.Name.LocalName == kind).Select(e => (string)e.Attribute("Include")).ToArray();

    static string XClass(string xaml) =>
        (string)XDocument.Load(Path.Combine(Src, xaml)).Root.Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml"));

    static void AssertCodeBehind(string xaml)
    {
        // An x:Class of "duanxinzhufu.App" splits into namespace duanxinzhufu and class App, and
        // that namespace must precede the partial class.
        var parts = XClass(xaml).Split('.');
        Assert.Matches(@"namespace " + parts[0] + @"\s*\{[\s\S]*partial class " + parts[1] + @"\b", Read(xaml + ".cs"));
        Assert.Contains(xaml + ".cs", Items("Compile"));
    }

    [Fact]
    public void AppStartsAndEveryNavigatedPageExists()
    {
        var app = Items("ApplicationDefinition").Single();
        Assert.Equal(Csproj.Descendants().Single(e => e.Name.LocalName == "SilverlightAppEntry").Value, XClass(app));
        AssertCodeBehind(app);

        var start = (string)XDocument.Load(Path.Combine(Src, "Properties", "WMAppManifest.xml"))
            .Descendants("DefaultTask").Single().Attribute("NavigationPage");
        var code = string.Join("\n", Directory.GetFiles(Src, "*.cs").Select(File.ReadAllText));
        // A literal such as "/Detail.xaml?..." yields Detail.xaml; together with the manifest's
        // start page, each one must be a Page item with a code-behind.
        var targets = Regex.Matches(code, @"""/(\w+\.xaml)").Select(m => m.Groups[1].Value).ToList();
        Assert.NotEmpty(targets);
        foreach (var page in targets.Append(start).Distinct())
        {
            Assert.Contains(page, Items("Page"));
            AssertCodeBehind(page);
        }
    }

    [Fact]
    public void EveryXamlHandlerIsAMethodOfItsCodeBehind()
    {
        var args = new Dictionary<string, string> {
            ["Tap"] = "GestureEventArgs", ["SelectionChanged"] = "SelectionChangedEventArgs",
            ["Loaded"] = "RoutedEventArgs", ["Click"] = "RoutedEventArgs" };
        foreach (var xaml in Directory.GetFiles(Src, "*.xaml"))
        {
            var code = File.ReadAllText(xaml + ".cs");
            // Only Tap, SelectionChanged, Loaded and Click values are checked, and each needs a
            // void method whose argument type may be namespace-qualified, as zhufu_Tap is.
            foreach (var a in XDocument.Load(xaml).Descendants().Attributes().Where(a => args.ContainsKey(a.Name.LocalName)))
                Assert.Matches(@"void " + a.Value + @"\(object \w+, [\w.]*\b" + args[a.Name.LocalName] + @" \w+\)", code);
        }
    }

    [Fact]
    public void EveryNamedImageIsContent()
    {
        var text = string.Join("\n", Directory.GetFiles(Src, "*.*", SearchOption.AllDirectories)
            .Where(f => f.EndsWith(".cs") || f.EndsWith(".xaml") || f.EndsWith(".xml")).Select(File.ReadAllText));
        // Names are captured without folders, so every png or jpg must sit directly in src and be
        // listed as Content.
        var images = Regex.Matches(text, @"[\w.-]+\.(?:png|jpg)").Select(m => m.Value).Distinct().ToList();
        Assert.NotEmpty(images);
        foreach (var image in images)
        {
            Assert.True(File.Exists(Path.Combine(Src, image)), image);
            Assert.Contains(image, Items("Content"));
        }
    }

    [Fact]
    public void EveryCategoryOpensItsBlessings()
    {
        var main = Read("MainPage.xaml.cs");
        var detail = Read("Detail.xaml.cs");
        var key = Regex.Match(main, @"\.xaml\?(\w+)=").Groups[1].Value;
        Assert.Contains("QueryString[\"" + key + "\"]", detail);

        // The extension is the literal Detail appends to the key; pinyin maps each value MainPage
        // compares to the name it then assigns.
        var extension = Regex.Match(detail, key + @" \+ ""([^""]+)""").Groups[1].Value;
        var pinyin = Regex.Matches(main, key + @" == ""(\w+)""\) \{ " + key + @" = ""(\w+)""")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        var tags = Regex.Matches(main, @"tag\s*=\s*""(\w+)""").Select(m => m.Groups[1].Value).ToList();
        Assert.NotEmpty(tags);
        foreach (var tag in tags)
        {
            Assert.True(pinyin.ContainsKey(tag), tag);
            var file = pinyin[tag] + extension;
            Assert.Contains(file, Items("Content"));
            // Each category file must hold at least two non-blank lines.
            Assert.True(File.ReadAllLines(Path.Combine(Src, file)).Count(l => l.Trim() != "") >= 2, file);
        }
    }
}
