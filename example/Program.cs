using System;
using System.IO;
using System.Reflection;
using FacePay;
using IWshRuntimeLibrary;

namespace Example
{
    /// <summary>
    /// Example.exe amount-text default-text shortcut-path: one read pass of a till, then a shortcut
    /// to this program saved at shortcut-path.
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            Amount till = new Amount();
            till.title = "Till 1";
            till.amountkey = "1.2";
            till.defaultkey = "1.3";
            till.alipayName = "Alipay";

            // Init comes first because it clears the previous pass; SetDefault then precedes
            // SetAmount, so a zero amount can fall back to the default.
            till.Init();
            till.SetDefault(args[1]);
            till.SetAmount(args[0], new IntPtr(1));
            till.alipayHwnd = new IntPtr(2);
            Console.WriteLine("amount: " + till.amount);
            Console.WriteLine("IsSuccess: " + till.IsSuccess);

            string exe = Assembly.GetExecutingAssembly().Location;
            IWshShortcut shortcut = (IWshShortcut)new WshShell().CreateShortcut(args[2]);
            shortcut.TargetPath = exe;
            shortcut.WorkingDirectory = Path.GetDirectoryName(exe);
            shortcut.Description = till.title;
            // ",0" selects the first icon stored in the executable.
            shortcut.IconLocation = exe + ",0";
            // In Windows Script Host, 1 means a normal window.
            shortcut.WindowStyle = 1;
            shortcut.Save();
            Console.WriteLine("saved: " + args[2]);
        }
    }
}
