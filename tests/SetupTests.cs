/*
 * Tests drive the setup form in the same process through its named controls, with a fresh
 * user-data folder for each test that the STEAM_USERDATA variable points to. Settings records are
 * built byte for byte by Record and compared with setup.dat. The launch tests put a pipe on file
 * descriptor 0 so that the started game keeps running until the test closes the pipe. The last
 * test runs the setup as its own mono process next to a running game.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using setup;
using Xunit;

// Run with an Xvfb display, MONO_IOMAP=all and the stand-ins built beside the tests (README).
public class SetupTests : IDisposable
{
    /// <summary>
    /// The test output directory, where both jetsetradio.exe and jsrsetup.exe are looked up.
    /// </summary>
    static readonly string OutputDir = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string[] KeyBoxes = { "comboBoxBack", "comboBoxJump", "comboBoxSpeedUp", "comboBoxGraffitiAction",
        "comboBoxPause", "comboBoxMoveLeft", "comboBoxMoveRight", "comboBoxMoveUp", "comboBoxMoveDown",
        "comboBoxCameraLeft", "comboBoxCameraRight", "comboBoxCameraUp", "comboBoxCameraDown" };
    /// <summary>
    /// A random name under the temp path, so each test instance gets its own empty folder and
    /// setup.dat from one test never reaches another.
    /// </summary>
    readonly string userdata = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    string ConfigFile { get { return Path.Combine(userdata, "setup.dat"); } }

    public SetupTests()
    {
        Directory.CreateDirectory(userdata);
        // The form finds setup.dat through this variable, so clearing it later makes saving fail.
        Environment.SetEnvironmentVariable("STEAM_USERDATA", userdata);
    }

    public void Dispose()
    {
        Directory.Delete(userdata, true);
    }

    /// <summary>
    /// Controls are read only after Show, which raises the form's Load event the first time it is
    /// shown.
    /// </summary>
    static Form1 ShownForm()
    {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    static T Get<T>(Form form, string name) where T : Control
    {
        // Controls[name] searches direct children only; a name not found gives null and the
        // caller's use of it throws.
        return (T)form.Controls[name];
    }

    /// <summary>
    /// Layout, little-endian: three Int32 values (12 bytes), a true bool (1), the jump byte (1),
    /// eleven fixed bytes, the maximized bool (1), the back byte (1) and an Int32 for fsaa, 31
    /// bytes in all.
    /// </summary>
    static byte[] Record(int width, int height, int refresh, byte jump, bool maximized, byte back, int fsaa)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter bw = new BinaryWriter(stream);
        bw.Write(width); bw.Write(height); bw.Write(refresh); bw.Write(true);
        bw.Write(jump);
        bw.Write(new byte[] { 0x12, 0x10, 0x1c, 0x1e, 0x20, 0x11, 0x1f, 0x24, 0x26, 0x17, 0x25 });
        bw.Write(maximized); bw.Write(back); bw.Write(fsaa);
        return stream.ToArray();
    }

    [Fact]
    public void VideoModesAreTheAdaptersUsableSizesSortedWithTheDesktopModeSelected()
    {
        using (Form1 form = ShownForm()) {
            ComboBox modes = Get<ComboBox>(form, "VideoModeBox");
            // Sizes come out ordered by width and then height, so 1280 x 720 comes before 1280 x
            // 1024.
            Assert.Equal(new[] { "640 x 480", "800 x 600", "1024 x 768", "1280 x 720", "1280 x 1024" },
                modes.Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal("1024 x 768", modes.Text);
            Assert.Equal("Space", Get<ComboBox>(form, "comboBoxJump").Text);
        }
    }

    [Fact]
    public void ApplyIsEnabledByAChangeAndWritesTheDocumentedLayout()
    {
        using (Form1 form = ShownForm()) {
            Button apply = Get<Button>(form, "ApplyButton");
            Assert.False(apply.Enabled);
            // Index 4 of the list above is 1280 x 1024.
            Get<ComboBox>(form, "VideoModeBox").SelectedIndex = 4;
            Get<CheckBox>(form, "WindowedCheck").Checked = true;
            Get<ComboBox>(form, "fsaaBox").SelectedIndex = 2;
            Assert.True(apply.Enabled);
            apply.PerformClick();
            // A successful apply disables the button again until the next change.
            Assert.False(apply.Enabled);
            // The Steam client has quit: nothing can be saved, so the change stays unapplied.
            Environment.SetEnvironmentVariable("STEAM_USERDATA", null);
            Get<CheckBox>(form, "MaximizedCheck").Checked = true;
            apply.PerformClick();
            // The failed save leaves Apply enabled, and setup.dat keeps the earlier values with
            // maximized false.
            Assert.True(apply.Enabled);
        }
        // 1280 x 1024 keeps the first refresh rate the adapter lists for it.
        Assert.Equal(Record(1280, 1024, 75, 0x39, false, 0x01, 2), File.ReadAllBytes(ConfigFile));
    }

    [Fact]
    public void TheNextStartShowsWhatWasApplied()
    {
        using (Form1 form = ShownForm()) {
            Get<ComboBox>(form, "VideoModeBox").SelectedIndex = 1;
            Get<CheckBox>(form, "MaximizedCheck").Checked = true;
            Get<ComboBox>(form, "fsaaBox").SelectedIndex = 3;
            Get<Button>(form, "ApplyButton").PerformClick();
        }
        // A second form on the same folder must load setup.dat and start with nothing to apply.
        using (Form1 form = ShownForm()) {
            Assert.Equal("800 x 600", Get<ComboBox>(form, "VideoModeBox").Text);
            Assert.True(Get<CheckBox>(form, "MaximizedCheck").Checked);
            Assert.Equal(3, Get<ComboBox>(form, "fsaaBox").SelectedIndex);
            Assert.False(Get<Button>(form, "ApplyButton").Enabled);
        }
    }

    [Fact]
    public void AShortFileKeepsTheDefaultsAfterItAndAnUnknownFsaaIndexFallsBack()
    {
        // Take(14) keeps the three sizes, the windowed flag and the jump byte (12 + 1 + 1), so
        // speed up, maximized and back must show their defaults.
        File.WriteAllBytes(ConfigFile, Record(800, 600, 60, 0x0e, true, 0x02, 0).Take(14).ToArray());
        using (Form1 form = ShownForm()) {
            Assert.Equal("800 x 600", Get<ComboBox>(form, "VideoModeBox").Text);
            Assert.True(Get<CheckBox>(form, "WindowedCheck").Checked);
            Assert.Equal("Backspace", Get<ComboBox>(form, "comboBoxJump").Text);
            Assert.Equal("E", Get<ComboBox>(form, "comboBoxSpeedUp").Text);
            Assert.False(Get<CheckBox>(form, "MaximizedCheck").Checked);
            Assert.Equal("Esc", Get<ComboBox>(form, "comboBoxBack").Text);
        }
        File.WriteAllBytes(ConfigFile, Record(800, 600, 60, 0x39, true, 0x02, 4));
        using (Form1 form = ShownForm()) {
            Assert.Equal("1", Get<ComboBox>(form, "comboBoxBack").Text);
            // The record stores fsaa index 4, and the box shows index 0.
            Assert.Equal(0, Get<ComboBox>(form, "fsaaBox").SelectedIndex);
        }
    }

    [Fact]
    public void AKeyChosenInOneBoxLeavesTheOthersAndIsSaved()
    {
        using (Form1 form = ShownForm()) {
            ComboBox jump = Get<ComboBox>(form, "comboBoxJump");
            // Moving Backspace to Jump frees Space, which every other box then offers.
            jump.SelectedIndex = jump.FindStringExact("Backspace");
            foreach (string name in KeyBoxes.Where(x => x != "comboBoxJump")) {
                ComboBox box = Get<ComboBox>(form, name);
                Assert.Equal(-1, box.FindStringExact("Backspace"));
                Assert.NotEqual(-1, box.FindStringExact("Space"));
            }
            // Esc stays with the back box, so Jump cannot offer it.
            Assert.Equal(-1, jump.FindStringExact("Esc"));
            Get<Button>(form, "ApplyButton").PerformClick();
        }
        // Offset 13 is the jump byte: three Int32 values (12 bytes) plus the windowed flag.
        Assert.Equal(0x0e, File.ReadAllBytes(ConfigFile)[13]);
    }

    [DllImport("libc")] static extern int pipe2(int[] fds, int flags);
    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int close(int fd);

    [Fact]
    public void LaunchSavesAndStartsTheGame()
    {
        // The game stand-in runs until its standard input ends, and the test host's is /dev/null:
        // while Launch starts it, standard input is a pipe that the test holds open.
        int[] pipe = new int[2];
        // dup2 onto fd 0 clears close-on-exec for that copy only, so the game inherits the read
        // end but not pipe[1]; otherwise closing pipe[1] would give it no end of input.
        pipe2(pipe, 0x80000); // O_CLOEXEC
        // Keeps the test host's own standard input so it can be put back afterwards.
        int stdin = dup(0);
        dup2(pipe[0], 0);
        try {
            // Launch runs from the output directory, where the game executable lies.
            Environment.CurrentDirectory = OutputDir;
            // With the Steam client gone the settings cannot be saved, and the game is not started.
            using (Form1 form = ShownForm()) {
                Environment.SetEnvironmentVariable("STEAM_USERDATA", null);
                Get<Button>(form, "LaunchButton").PerformClick();
                Environment.SetEnvironmentVariable("STEAM_USERDATA", userdata);
            }
            using (Form1 form = ShownForm())
                Get<Button>(form, "LaunchButton").PerformClick();
        } finally {
            // After the restore only pipe[1] keeps the pipe open, so the game keeps running.
            dup2(stdin, 0);
            close(stdin);
            close(pipe[0]);
        }
        Assert.True(File.Exists(ConfigFile));
        Process[] game = Process.GetProcessesByName("jetsetradio");
        // Polls for up to 50 × 100 ms, five seconds, because the game may not appear at once.
        for (int tries = 0; game.Length == 0 && tries < 50; tries++) {
            Thread.Sleep(100);
            game = Process.GetProcessesByName("jetsetradio");
        }
        // Closing the last write end gives the game end of input, so it exits.
        close(pipe[1]);
        // Exactly one game means the first launch, made without STEAM_USERDATA, started none.
        Assert.Single(game);
        Assert.True(game[0].WaitForExit(5000));
    }

    [Fact]
    public void TheSetupDoesNotStartWhileTheGameRuns()
    {
        ProcessStartInfo gameInfo = new ProcessStartInfo(Path.Combine(OutputDir, "jetsetradio.exe")) {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        using (Process game = Process.Start(gameInfo)) {
            // Reading this line makes sure the game is running before the setup starts.
            Assert.Equal("Game started", game.StandardOutput.ReadLine());
            ProcessStartInfo setupInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(OutputDir, "jsrsetup.exe") + "\"") {
                UseShellExecute = false };
            using (Process setup = Process.Start(setupInfo)) {
                bool ended = setup.WaitForExit(30000);
                if (!ended)
                    setup.Kill();
                Assert.True(ended);
                Assert.Equal(0, setup.ExitCode);
            }
            // Ending the game's input lets it exit before the process is disposed.
            game.StandardInput.Close();
            game.WaitForExit();
        }
    }
}
