using System.Drawing;
using Xunit;

public class MainTests : IDisposable
{
    readonly string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bg-" + Guid.NewGuid(), "origine")).FullName;
    readonly string destination;

    public MainTests()
    {
        destination = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(source), "destinazione")).FullName;
        Directory.CreateDirectory(Path.Combine(source, "sub", "vuota"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "a");
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
        File.WriteAllText(Path.Combine(destination, "extra.txt"), "x");
    }

    public void Dispose() => Directory.Delete(Path.GetDirectoryName(source), true);

    string Dst(string name) => Path.Combine(destination, name);

    static Color Pixel(Image image) => ((Bitmap)image).GetPixel(0, 0);

    static Color Pixel(string resource) => Pixel((Image)new System.Resources.ResourceManager("BGPowerCopy.Properties.Resources", typeof(BGPowerCopy.Main).Assembly).GetObject(resource));

    [Fact]
    public void Start_OpensTheWindowWithItsImagesAndTheFolderButtonsChangeOnHover()
    {
        using (var app = new RunningMain())
        {
            Assert.NotNull(app.Form.Icon);
            Assert.NotNull(app.Get<NotifyIcon>("notifyIcon").Icon);
            Assert.NotNull(app.Form.BackgroundImage);
            var folder = app.Get<Button>("SelOrigineBTN");
            Assert.Equal(Pixel("folder_normal"), Pixel(folder.BackgroundImage));

            app.Ui(() => typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(folder, new object[] { EventArgs.Empty }));
            Assert.Equal(Pixel("folder_hover"), Pixel(folder.BackgroundImage));
            Assert.NotEqual(Pixel("folder_normal"), Pixel(folder.BackgroundImage));
        }
    }
}
