using System;
using System.Windows.Forms;

namespace 线路防雷计算_规程法
{
    static class Program
    {
        /// <summary>
        /// Takes NC, Volt and NS from the command line in Form2's order and shows the line-parameter
        /// window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form2 form = new Form2(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]), Convert.ToInt32(args[2]));
            Application.Run(form);
        }
    }
}
