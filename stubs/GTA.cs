// Stand-in for the game's script hook.
using IniParser;
using IniParser.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
    public class KeyEventArgs : EventArgs
    {
        public Keys Key;
    }

    public class GraphicsEventArgs : EventArgs
    {
        public Graphics Graphics = new Graphics();
    }

    public class Graphics
    {
        public void DrawText(string text, float x, float y, Color color)
        {
            Console.WriteLine(text);
        }
    }

    public class ScriptSettings
    {
        const string Ini = "scripts/VSAM.ini";
        public string Filename = Ini;
        IniData data = File.Exists(Ini) ? new FileIniDataParser().ReadFile(Ini) : new IniData();

        public void SetValue(string name, string category, object value)
        {
            data.Sections.AddSection(category);
            data[category][name] = value.ToString();
        }

        public void Save()
        {
            new FileIniDataParser().WriteFile(Filename, data);
        }

        public Keys GetValueKey(string name, string category, Keys value)
        {
            return (Keys)Enum.Parse(typeof(Keys), data.GetKey(category + "." + name) ?? value.ToString());
        }

        public float GetValueFloat(string name, string category, float value)
        {
            return float.Parse(data.GetKey(category + "." + name) ?? value.ToString());
        }

        public int GetValueInteger(string name, string category, int value)
        {
            return int.Parse(data.GetKey(category + "." + name) ?? value.ToString());
        }
    }

    public class Script
    {
        public int Interval;
        public event EventHandler Tick;
        public event EventHandler<KeyEventArgs> KeyDown;
        public event EventHandler<GraphicsEventArgs> PerFrameDrawing;
        public ScriptSettings Settings = new ScriptSettings();

        public void Wait(int ms)
        {
            // Blocks the thread for the whole interval, whereas the game's script hook Wait hands
            // control back to the game while the script pauses.
            System.Threading.Thread.Sleep(ms);
        }

        static void Main()
        {
            Script script = new VstyleAirMusic.VSAM();
            string line;
            // Each console line is parsed as a key name and drives one key press, tick and draw,
            // where the game raises these events itself.
            while ((line = Console.ReadLine()) != null)
            {
                script.KeyDown(script, new KeyEventArgs { Key = (Keys)Enum.Parse(typeof(Keys), line) });
                script.Tick(script, EventArgs.Empty);
                script.PerFrameDrawing(script, new GraphicsEventArgs());
                script.Wait(script.Interval);
            }
        }
    }
}
