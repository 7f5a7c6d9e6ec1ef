// Stand-in for the media player control AxWMPLib.AxWindowsMediaPlayer (an ActiveX wrapper),
// outside code that cannot be had here. Written from its callers (FrmSerialScale.Designer.cs,
// FrmSerialScale.cs): a Control that plays nothing; it keeps URL, the loop setting and whether it
// was last told to play or stop.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly PlayerSettings playerSettings = new PlayerSettings();
        private readonly PlayerControls ctlcontrols = new PlayerControls();

        /// <summary>The designer's saved ActiveX state; kept, never read.</summary>
        public AxHost.State OcxState { get; set; }

        public string URL { get; set; }

        public PlayerSettings settings
        {
            get { return playerSettings; }
        }

        public PlayerControls Ctlcontrols
        {
            get { return ctlcontrols; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public class PlayerSettings
        {
            /// <summary>Modes set through setMode, e.g. "loop".</summary>
            public readonly System.Collections.Generic.Dictionary<string, bool> Modes =
                new System.Collections.Generic.Dictionary<string, bool>();

            public void setMode(string bstrMode, bool varfMode)
            {
                Modes[bstrMode] = varfMode;
            }
        }

        public class PlayerControls
        {
            /// <summary>True after play(), false after stop().</summary>
            public bool IsPlaying { get; private set; }

            public void play() { IsPlaying = true; }

            public void stop() { IsPlaying = false; }
        }
    }
}
