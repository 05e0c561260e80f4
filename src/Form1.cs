/*
 * Loads a binary settings file, lets the user pick a display resolution, an FSAA level, windowed
 * and maximized flags and thirteen key bindings, and writes them back. The saved* fields are the
 * shared state: handlers update them, and SaveConfigFile writes them out together with the two
 * checkbox values. Form1_Load sets defaults, overlays the file, fills every list from those
 * fields, and only then attaches the video and checkbox handlers. Key lists are rebuilt after each
 * key choice, so keys bound to other actions are left out of each action's list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;

namespace setup
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Default key code for each action, kept when the config file is missing or ends before
		/// that field; each value is also the ID matched against DirectInputKey entries when the
		/// key lists are built.
		/// </summary>
		private byte	savedKeyBack = 0x01;
		private byte	savedKeyJump = 0x39;
		private byte	savedKeySpeedUp = 0x12;
		private byte	savedKeyGraffitiAction = 0x10;
		private byte	savedKeyPause = 0x1c;
		private byte	savedKeyMoveLeft = 0x1e;
		private byte	savedKeyMoveRight =	0x20;
		private byte	savedKeyMoveUp = 0x11;
		private byte	savedKeyMoveDown =	0x1f;
		private byte	savedKeyCameraLeft = 0x24;
		private byte	savedKeyCameraRight = 0x26;
		private byte	savedKeyCameraUp = 0x17;
		private byte	savedKeyCameraDown = 0x25;

        /// <summary>
        /// Width, height and refresh are stored as Int32 in the file; savedFSAA is an index into
        /// fsaaBox's items (0 to 3), not a sample count.
        /// </summary>
        private int savedWidth, savedHeight, savedRefresh, savedFSAA;

        /// <summary>
        /// Parallel to VideoModeBox.Items: list index i is the mode shown at combo index i, which
        /// ValueChanged relies on.
        /// </summary>
        private List<DisplayMode> availableModes;
        /// <summary>
        /// Built once in InitKeyConfig; each rebuild filters this same list and never changes it.
        /// </summary>
        private List<DirectInputKey> availableKeys;

		/// <summary>
		/// Setting SelectedItem inside RebuildKeyCombos raises comboBox_SelectedIndexChanged, which
		/// checks this flag before calling the rebuild again.
		/// </summary>
		private volatile bool buildingCombos = false; // don't rebuild recursively..

        /// <summary>
        /// The Win32 call takes a keyboard message lParam with the scan code in bits 16 to 23 and
        /// writes that key's name into the buffer.
        /// </summary>
        [DllImport("user32", SetLastError = true)]
        static extern int GetKeyNameText(
          int lParam, StringBuilder lpString, int cchSize);

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the video, FSAA and both checkbox controls. Checkbox states are not copied
        /// into fields here because SaveConfigFile reads the controls directly.
        /// </summary>
        private void ValueChanged(object sender, EventArgs args)
        {
            if (sender == VideoModeBox) {
                // SelectedIndex is -1 when nothing is selected, so the guard keeps the list lookup
                // in range.
                if (availableModes != null && VideoModeBox.SelectedIndex >= 0)
                    SelectVideoMode(availableModes[VideoModeBox.SelectedIndex]);
            } else if (sender == fsaaBox) {
                savedFSAA = fsaaBox.SelectedIndex;
            }
            ApplyButton.Enabled = true;
        }

        /// <summary>
        /// Apply stays enabled when saving returns false, so the user can try again.
        /// </summary>
        private void ApplyChanges(object sender, EventArgs args)
        {
            if (SaveConfigFile())
                ApplyButton.Enabled = false;
        }

        /// <summary>
        /// Keeps one mode per width and height pair, namely the first one the adapter reports; that
        /// mode's refresh rate is what SelectVideoMode later stores. For example, 1024 x 768 at 60
        /// Hz and at 75 Hz gives one entry.
        /// </summary>
        private void EnumerateVideoModes()
        {
            VideoModeBox.Items.Clear();
            availableModes = new List<DisplayMode>();
            foreach (DisplayMode mode in Manager.Adapters.Default.SupportedDisplayModes) {
                if (IsVideoModeOK(mode)
                        && !availableModes.Exists(x => x.Height == mode.Height && x.Width == mode.Width))
                    availableModes.Add(mode);
            }
            // Sorting happens before the items are added, so combo order and list order stay the
            // same.
            availableModes.Sort(new ModeComparer());
            foreach (DisplayMode mode in availableModes) {
                VideoModeBox.Items.Add(mode.Width + " x " + mode.Height);
                // When the saved resolution is not among the filtered modes, no item is selected,
                // but savedWidth and savedHeight keep their values and are still written on save.
                if (mode.Width == savedWidth && mode.Height == savedHeight)
                    VideoModeBox.SelectedIndex = VideoModeBox.Items.Count - 1;
            }
        }

        /// <summary>
        /// Item order maps index to the label shown: savedFSAA 2 displays "4". ReadConfigFile
        /// resets values above 3, so the stored index lands on one of these four items.
        /// </summary>
        private void InitFSAA()
        {
            fsaaBox.Items.Add("0");
            fsaaBox.Items.Add("2");
            fsaaBox.Items.Add("4");
            fsaaBox.Items.Add("8");
            fsaaBox.SelectedIndex = savedFSAA;
        }

        /// <summary>
        /// Only three back-buffer formats are accepted. Each must also pass two checks on the
        /// default adapter's hardware device: it must support a D24S8 depth-stencil surface with
        /// that format, and that depth format must match it.
        /// </summary>
        private bool IsVideoModeOK(DisplayMode mode)
        {
            if (mode.Format == Format.X1R5G5B5 ||
                mode.Format == Format.X8R8G8B8 ||
                mode.Format == Format.R5G6B5) {
                AdapterInformation adapter = Manager.Adapters.Default;
                if (Manager.CheckDeviceFormat(
                        adapter.Adapter, DeviceType.Hardware,
                        mode.Format, Usage.DepthStencil,
                        ResourceType.Surface, DepthFormat.D24S8) &&
                    Manager.CheckDepthStencilMatch(
                        adapter.Adapter, DeviceType.Hardware,
                        mode.Format, mode.Format, DepthFormat.D24S8))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Null when Program.SteamUserDataPath returns null; ReadConfigFile then gets no file and
        /// SaveConfigFile refuses to write.
        /// </summary>
        private String ConfigFilePath {
            get {
                String userdata = Program.SteamUserDataPath();
                if (userdata == null)
                    return null;
                return userdata + "\\setup.dat";
            }
        }

        private void ReadConfigFile()
        {
            // Any failure to open, including a null path or a missing file, leaves stream null and
            // keeps every default.
            FileStream stream = null;
            try {
                stream = File.OpenRead(ConfigFilePath);
            } catch (Exception) {
            }
            if (stream == null)
                return;
            BinaryReader br = new BinaryReader(stream);
            // Fields are read in the order SaveConfigFile writes them. A shorter file ends in
            // EndOfStreamException, which is caught, so fields read before that point are kept and
            // later ones keep their defaults. For example, a file that stops after the maximized
            // flag leaves the back key at its default and savedFSAA at 0.
            try {
                savedWidth = br.ReadInt32();
                savedHeight = br.ReadInt32();
                savedRefresh = br.ReadInt32();
                WindowedCheck.Checked = br.ReadBoolean();
                savedKeyJump = br.ReadByte();
                savedKeySpeedUp = br.ReadByte();
                savedKeyGraffitiAction = br.ReadByte();
                savedKeyPause = br.ReadByte();
                savedKeyMoveLeft = br.ReadByte();
                savedKeyMoveRight = br.ReadByte();
                savedKeyMoveUp = br.ReadByte();
                savedKeyMoveDown = br.ReadByte();
                savedKeyCameraLeft = br.ReadByte();
                savedKeyCameraRight = br.ReadByte();
                savedKeyCameraUp = br.ReadByte();
                savedKeyCameraDown = br.ReadByte();
                MaximizedCheck.Checked = br.ReadBoolean();
                savedKeyBack = br.ReadByte();
                savedFSAA = br.ReadInt32();
                // Limits the index to the four fsaaBox items, so InitFSAA can select it.
                if (savedFSAA > 3)
                    savedFSAA = 0;
            } catch (EndOfStreamException) {
            } finally {
                br.Close();
            }
        }

        /// <summary>
        /// Under code access security, this asserts write permission on C:\ for the duration of the
        /// call.
        /// </summary>
        [FileIOPermission(SecurityAction.Assert, Write = "C:\\")]
        private bool SaveConfigFile()
        {
            // Layout: width, height and refresh as Int32, then the windowed flag, twelve key
            // bytes, the maximized flag, the back key byte and FSAA as Int32. The reader depends
            // on this order. Without a user data path nothing is written and false is returned.
            String path = ConfigFilePath;
            if (path == null)
                return false;
            // File.Create truncates an existing file, so no bytes from a longer earlier file
            // remain after the new data.
            FileStream stream = File.Create(path);
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(savedWidth);
            bw.Write(savedHeight);
            bw.Write(savedRefresh);
            bw.Write(WindowedCheck.Checked);
            bw.Write(savedKeyJump);
            bw.Write(savedKeySpeedUp);
            bw.Write(savedKeyGraffitiAction);
            bw.Write(savedKeyPause);
            bw.Write(savedKeyMoveLeft);
            bw.Write(savedKeyMoveRight);
            bw.Write(savedKeyMoveUp);
            bw.Write(savedKeyMoveDown);
            bw.Write(savedKeyCameraLeft);
            bw.Write(savedKeyCameraRight);
            bw.Write(savedKeyCameraUp);
            bw.Write(savedKeyCameraDown);
            bw.Write(MaximizedCheck.Checked);
            bw.Write(savedKeyBack);
            bw.Write(savedFSAA);
            bw.Close();
            return true;
        }

        /// <summary>
        /// Only records the values for saving; the display itself is not changed.
        /// </summary>
        private void SelectVideoMode(DisplayMode mode)
        {
            savedWidth = mode.Width;
            savedHeight = mode.Height;
            savedRefresh = mode.RefreshRate;
        }

        /// <summary>
        /// Order matters. The current display mode comes first so the fields hold a resolution even
        /// without a file. ReadConfigFile runs before the lists are filled so their selections show
        /// the saved values.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            SelectVideoMode(Manager.Adapters.Default.CurrentDisplayMode);
            ReadConfigFile();
            EnumerateVideoModes();
            InitFSAA();
            InitKeyConfig();
            // Selecting items during InitKeyConfig fires comboBox_SelectedIndexChanged, which
            // enables Apply; this resets it so the form opens unchanged.
            ApplyButton.Enabled = false;
            // Attached only after the lists are filled, so the selections made during setup do not
            // call ValueChanged.
            VideoModeBox.SelectedIndexChanged += new EventHandler(ValueChanged);
            fsaaBox.SelectedIndexChanged += new EventHandler(ValueChanged);
            WindowedCheck.CheckedChanged += new EventHandler(ValueChanged);
            MaximizedCheck.CheckedChanged += new EventHandler(ValueChanged);
            ApplyButton.Click += new EventHandler(ApplyChanges);
        }

        /// <summary>
        /// If the returned length equals capacity minus one, the name may have been cut to fit the
        /// buffer, so the capacity is doubled and the call repeated until the name fits.
        /// </summary>
        public static string GetKeyName(byte key)
        {
          StringBuilder sb = new StringBuilder(20);
          while (GetKeyNameText(key << 16, sb, sb.Capacity) == sb.Capacity - 1) {
            sb.Capacity *= 2;
          }
          return sb.ToString();
        }

        private class ModeComparer : IComparer<DisplayMode>
        {
            public int Compare(DisplayMode x, DisplayMode y)
            {
                // Width goes in the high 16 bits and height in the low bits, so modes sort by
                // width and then by height. For example, 800 x 600 gives 52429400 and 1024 x 768
                // gives 67109632.
                int xKey = (x.Width << 16) | x.Height;
                int yKey = (y.Width << 16) | y.Height;
                return xKey - yKey;
            }
        }

        /// <summary>
        /// Pairs a key code with its display name; ToString returns the name, so the combos show
        /// names while handlers read ID.
        /// </summary>
        private class DirectInputKey
        {
            private byte m_ID;
            private String m_Name;

            public DirectInputKey(byte id, String name)
            {
                m_ID = id;
                m_Name = name;
            }

            public byte ID {
                get {
                    return m_ID;
                }
                set {
                    m_ID = value;
                }
            }

            public String Name {
                get {
                    return m_Name;
                }
                set {
                    m_Name = value;
                }
            }

            public override String ToString() {
                return Name;
            }
        }

        private void InitKeyConfig() 
        {
            availableKeys = new List<DirectInputKey>();
            // Covers codes 0x01 through 0x58, minus the two skipped below, which gives 86 entries.
            for (byte keycode = 0x01; keycode < 0x59; keycode++) {
                if (keycode != 0x54 && keycode != 0x55) { // reserved
                    availableKeys.Add(new DirectInputKey(keycode, GetKeyName(keycode)));
                }
            }

            RebuildKeyCombos();
        }

        private void RebuildKeyCombos()
        {
			buildingCombos = true;

            // All thirteen current bindings, used to hide keys that are taken by other actions.
            List<byte> selectedKeys = new List<byte>();

            selectedKeys.Add(savedKeyBack);
            selectedKeys.Add(savedKeyJump);
            selectedKeys.Add(savedKeySpeedUp);
            selectedKeys.Add(savedKeyGraffitiAction);
            selectedKeys.Add(savedKeyPause);
            selectedKeys.Add(savedKeyMoveLeft);
            selectedKeys.Add(savedKeyMoveRight);
            selectedKeys.Add(savedKeyMoveUp);
            selectedKeys.Add(savedKeyMoveDown);
            selectedKeys.Add(savedKeyCameraLeft);
            selectedKeys.Add(savedKeyCameraRight);
            selectedKeys.Add(savedKeyCameraUp);
            selectedKeys.Add(savedKeyCameraDown);

            // Each list is emptied so that it holds only what the current bindings allow; clearing
            // can raise the change handler with no selected item, which it ignores.
            comboBoxBack.Items.Clear();
            comboBoxJump.Items.Clear();
            comboBoxSpeedUp.Items.Clear();
            comboBoxGraffitiAction.Items.Clear();
            comboBoxPause.Items.Clear();
            comboBoxMoveLeft.Items.Clear();
            comboBoxMoveRight.Items.Clear();
            comboBoxMoveUp.Items.Clear();
            comboBoxMoveDown.Items.Clear();
            comboBoxCameraLeft.Items.Clear();
            comboBoxCameraRight.Items.Clear();
            comboBoxCameraUp.Items.Clear();
            comboBoxCameraDown.Items.Clear();

            // For each action, a key is listed if it is that action's own key or is bound to no
            // action, and it is selected when reached. If a saved code is not in availableKeys,
            // that combo ends with no selection.
            foreach (DirectInputKey key in availableKeys) {
                if (key.ID == savedKeyBack || !selectedKeys.Contains(key.ID)) {
                    comboBoxBack.Items.Add(key);
                }
                if (key.ID == savedKeyBack)
                    comboBoxBack.SelectedItem = key;

                if (key.ID == savedKeyJump || !selectedKeys.Contains(key.ID)) {
                    comboBoxJump.Items.Add(key);
                }
                if (key.ID == savedKeyJump)
                    comboBoxJump.SelectedItem = key;

                if (key.ID == savedKeySpeedUp || !selectedKeys.Contains(key.ID)) {
                    comboBoxSpeedUp.Items.Add(key);
                }
                if (key.ID == savedKeySpeedUp)
                    comboBoxSpeedUp.SelectedItem = key;

                if (key.ID == savedKeyGraffitiAction || !selectedKeys.Contains(key.ID)) {
                    comboBoxGraffitiAction.Items.Add(key);
                }
                if (key.ID == savedKeyGraffitiAction)
                    comboBoxGraffitiAction.SelectedItem = key;

                if (key.ID == savedKeyPause || !selectedKeys.Contains(key.ID)) {
                    comboBoxPause.Items.Add(key);
                }
                if (key.ID == savedKeyPause)
                    comboBoxPause.SelectedItem = key;

                if (key.ID == savedKeyMoveLeft || !selectedKeys.Contains(key.ID)) {
                    comboBoxMoveLeft.Items.Add(key);
                }
                if (key.ID == savedKeyMoveLeft)
                    comboBoxMoveLeft.SelectedItem = key;

                if (key.ID == savedKeyMoveRight || !selectedKeys.Contains(key.ID)) {
                    comboBoxMoveRight.Items.Add(key);
                }
                if (key.ID == savedKeyMoveRight)
                    comboBoxMoveRight.SelectedItem = key;

                if (key.ID == savedKeyMoveUp || !selectedKeys.Contains(key.ID)) {
                    comboBoxMoveUp.Items.Add(key);
                }
                if (key.ID == savedKeyMoveUp)
                    comboBoxMoveUp.SelectedItem = key;

                if (key.ID == savedKeyMoveDown || !selectedKeys.Contains(key.ID)) {
                    comboBoxMoveDown.Items.Add(key);
                }
                if (key.ID == savedKeyMoveDown)
                    comboBoxMoveDown.SelectedItem = key;

                if (key.ID == savedKeyCameraLeft || !selectedKeys.Contains(key.ID)) {
                    comboBoxCameraLeft.Items.Add(key);
                }
                if (key.ID == savedKeyCameraLeft)
                    comboBoxCameraLeft.SelectedItem = key;

                if (key.ID == savedKeyCameraRight || !selectedKeys.Contains(key.ID)) {
                    comboBoxCameraRight.Items.Add(key);
                }
                if (key.ID == savedKeyCameraRight)
                    comboBoxCameraRight.SelectedItem = key;

                if (key.ID == savedKeyCameraUp || !selectedKeys.Contains(key.ID)) {
                    comboBoxCameraUp.Items.Add(key);
                }
                if (key.ID == savedKeyCameraUp)
                    comboBoxCameraUp.SelectedItem = key;

                if (key.ID == savedKeyCameraDown || !selectedKeys.Contains(key.ID)) {
                    comboBoxCameraDown.Items.Add(key);
                }
                if (key.ID == savedKeyCameraDown)
                    comboBoxCameraDown.SelectedItem = key;

            }
			buildingCombos = false;

        }


		/// <summary>
		/// Wired by the designer to all thirteen key combos. The field to update is picked by
		/// combo.Name, so a renamed control would update nothing.
		/// </summary>
		private void comboBox_SelectedIndexChanged(object sender, EventArgs e) 
		{
			ComboBox combo = sender as ComboBox;
			if (combo != null) {
				DirectInputKey key = combo.SelectedItem as DirectInputKey;
				// SelectedItem is null after a clear, so no field changes and Apply is left alone.
				if (key != null) {

					// Enable the Apply button to reflect change
					ApplyButton.Enabled = true;

					// Save the newly selected key config to memory
					switch (combo.Name) {
						case "comboBoxBack":
							savedKeyBack = key.ID;
							break;
						case "comboBoxJump":
							savedKeyJump = key.ID;
							break;
						case "comboBoxSpeedUp":
							savedKeySpeedUp = key.ID;
							break;
						case "comboBoxGraffitiAction":
							savedKeyGraffitiAction = key.ID;
							break;
						case "comboBoxPause":
							savedKeyPause = key.ID;
							break;
						case "comboBoxMoveLeft":
							savedKeyMoveLeft = key.ID;
							break;
						case "comboBoxMoveRight":
							savedKeyMoveRight = key.ID;
							break;
						case "comboBoxMoveUp":
							savedKeyMoveUp = key.ID;
							break;
						case "comboBoxMoveDown":
							savedKeyMoveDown = key.ID;
							break;
						case "comboBoxCameraLeft":
							savedKeyCameraLeft = key.ID;
							break;
						case "comboBoxCameraRight":
							savedKeyCameraRight = key.ID;
							break;
						case "comboBoxCameraUp":
							savedKeyCameraUp = key.ID;
							break;
						case "comboBoxCameraDown":
							savedKeyCameraDown = key.ID;
							break;
					}

				}

				// Rebuild the combo lists
				if (!buildingCombos)
					RebuildKeyCombos();
			}
		}

        private void LaunchClick(object sender, EventArgs e)
        {
            // Settings are written before launch so the game starts with what is on screen; if
            // they cannot be, the game is not started. The tool exits right after starting it.
            if (!SaveConfigFile())
                return;

			// The process is started with only a file name and no arguments; the game reads the
			// settings from the file saved above.
			Process jsr = new Process();
			jsr.StartInfo.FileName = "jetsetradio.exe";
			jsr.Start();
            Application.Exit();
        }
    }
}
