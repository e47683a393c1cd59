using GTA;
using NAudio.Wave;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VstyleAirMusic
{
    public partial class VSAM : Script
    {
        bool NoSound, Pressed;
        Keys KEY;
        float Volume;
        int Delay, CheckTime;

        public VSAM()
        {
            NoSound = false;
            Pressed = false;
            KEY = Settings.GetValueKey("Key", "VSAM", Keys.NumPad3);
            Volume = Settings.GetValueFloat("Volume", "VSAM", 1.0f);
            Delay = Settings.GetValueInteger("Delay", "VSAM", 1);
            if (!File.Exists(Settings.Filename))
            {
                // Add Key to ini
                Settings.SetValue("Key", "VSAM", Keys.NumPad3);
                // Add Volume to ini
                Settings.SetValue("Volume", "VSAM", 1.0f);
                // Add Delay to ini
                Settings.SetValue("Delay", "VSAM", 1);
                // Write to Disk
                Settings.Save();
            }
            else
            {
                // Add Key to ini
                Settings.SetValue("Key", "VSAM", KEY);
                // Add Delay to ini
                Settings.SetValue("Delay", "VSAM", Delay);
                // Write to Disk
                Settings.Save();
            }
            // Tick fires every 30000 ms, i.e. once per 30 seconds.
            Interval = 30000;
            Tick += VSAM_Tick;
            KeyDown += VSAM_KeyDown;
            PerFrameDrawing += VSAM_PerFrameDrawing;
        }

        public void VSAM_Tick(object sender, EventArgs e)
        {
            if (Pressed)
            {
                Pressed = false;
                NoSound = !File.Exists("scripts/VSAM/1.wav");
                CheckTime = Environment.TickCount;
                if (!NoSound)
                {
                    Wait(Delay * 1000);
                    WaveOutEvent wave = new WaveOutEvent();
                    wave.Init(new AudioFileReader("scripts/VSAM/1.wav") { Volume = Volume });
                    wave.Play();
                }
            }
        }

        public void VSAM_PerFrameDrawing(object sender, GraphicsEventArgs e)
        {
            if (NoSound)
            {
                e.Graphics.DrawText("Sound Not Found", 20f, 20f, Color.Red);
                // The second message draws only after this two-second wait inside the per-frame
                // handler.
                if (Environment.TickCount - CheckTime >= 2000)
                {
                    e.Graphics.DrawText("There should be 1.wav in VSAM Folder", 0.5f, 0.5f, Color.Red);
                }
            }
        }

        public void VSAM_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            if (e.Key == KEY)
            {
                // Only sets the flag; repeated presses leave it true.
                Pressed = true;
            }
        }
    }
}
