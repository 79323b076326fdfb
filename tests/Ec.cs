/*
 * Shared test helpers. The static constructor creates one zero-filled EC image file per run and
 * publishes its path in INPOUT_EC_IMAGE, so any use of Ec before a form is created guarantees the
 * image exists. Poke and Peek address that file directly. Get and Call reach private members by
 * reflection. Messages closes message boxes and records their text, so tests that click buttons do
 * not block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EC调试助手.Tests
{
    /// <summary>
    /// 测试辅助: EC 替身的镜像文件 (INPOUT_EC_IMAGE)，窗体私有成员，自动关闭 MessageBox
    /// </summary>
    static class Ec
    {
        /// <summary>
        /// The Guid gives each run its own file name.
        /// </summary>
        public static readonly string ImagePath = Path.Combine(Path.GetTempPath(), $"ec-test-{Guid.NewGuid():N}.bin");

        static Ec()
        {
            // 0x20000 bytes is the first 0x10000 bytes, which Poke and Peek use as 16-bit EC RAM
            // addresses, plus 0x10000 more for PokeSio's 256 LDNs of 256 registers each.
            File.WriteAllBytes(ImagePath, new byte[0x20000]);
            Environment.SetEnvironmentVariable("INPOUT_EC_IMAGE", ImagePath);
        }

        public static void Poke(int addr, params byte[] values)
        {
            // FileShare.ReadWrite lets this open succeed while another handle to the image is
            // open.
            using (var f = new FileStream(ImagePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                f.Position = addr;
                f.Write(values, 0, values.Length);
            }
        }

        public static byte[] Peek(int addr, int count)
        {
            using (var f = new FileStream(ImagePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] b = new byte[count];
                f.Position = addr;
                // Bytes past the end of the file are not read and stay 0.
                f.Read(b, 0, count);
                return b;
            }
        }

        public static void PokeSio(byte ldn, byte reg, byte value) => Poke(0x10000 + ldn * 256 + reg, value);

        /// <summary>按 Program 的方式创建并显示主窗口; legacy 时 EC 替身不应答双地址命令</summary>
        public static Form1 NewForm1(bool legacy = false)
        {
            // The variable is set before Form1 is constructed so that startup sees it. The finally
            // block clears it even if the constructor throws, so later forms start in the new
            // layout.
            Environment.SetEnvironmentVariable("INPOUT_EC_LEGACY", legacy ? "1" : null);
            try
            {
                var form = new Form1();
                form.Show();
                return form;
            }
            finally
            {
                Environment.SetEnvironmentVariable("INPOUT_EC_LEGACY", null);
            }
        }

        public static T Get<T>(object obj, string name) =>
            (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);

        public static void Call(object obj, string method, params object[] args) =>
            obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);

        public static void Tick(object form) => Call(form, "timer1_Tick", null, EventArgs.Empty);

        public static void Click(object form, string button) => Get<Button>(form, button).PerformClick();

        /// <summary>执行 action，期间弹出的 MessageBox 由定时器关闭，返回它们的文字</summary>
        public static List<string> Messages(Action action)
        {
            var texts = new List<string>();
            // This Windows Forms timer still fires while a modal message box runs its own message
            // loop, which is how the boxes get closed.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches before any Close, because closing a form changes
                // OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>处理消息直到条件成立 (async 处理程序的后续在 UI 线程上执行)</summary>
        public static void PumpUntil(Func<bool> done)
        {
            // The wait stops after 30 seconds without throwing, so the caller must check the
            // condition again.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end) Application.DoEvents();
        }
    }
}
