using System;
using System.Windows.Forms;

namespace 线路防雷计算_规程法
{
    static class Program
    {
        /// <summary>
        /// Takes NC, Volt and NS from the command line in Form2's order, shows the line-parameter
        /// window and, once it was submitted, prints Para1: X, average height, radius (m) and the
        /// type flag, one line per conductor. Closing the window without submitting prints nothing.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form2 form = new Form2(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]), Convert.ToInt32(args[2]));
            Application.Run(form);
            if (form.Para1 == null) return;
            for (int i = 0; i < form.Para1.GetLength(0); i++)
                Console.WriteLine("{0:G5} {1:G5} {2:G5} {3:G5}", form.Para1[i, 0], form.Para1[i, 1], form.Para1[i, 2], form.Para1[i, 3]);
        }
    }
}
