using System;
using System.Windows.Forms;
namespace NortaLix.GameSetting
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new NortaLixSetting());
        }
    }
    /// <summary>
    /// Keeps Options.xml in the NortaLix folder under local application data, where the game
    /// reads it.
    /// </summary>
    class NortaLixSetting : Setting
    {
        protected override string GetSettingFolder()
        {
            return "NortaLix";
        }
    }
}
