/*
 * Exercises Form2 through what it shows: each test constructs it with conductor count, voltage and
 * ground-wire count, shows it so the grid fills, then reads cells or presses the private submit
 * button. A valid grid should dispose the form and leave Para1 filled, while a non-numeric cell
 * keeps it open with Para1 null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace 线路防雷计算_规程法.Tests
{
    public class Form2Tests
    {
        // The grid and the button are private fields of the designer file.
        static T Field<T>(Form2 form, string name)
        {
            // GetField returns null for an unknown name, so renaming a designer field makes this
            // throw instead of failing an assertion.
            return (T)typeof(Form2).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Shows Form2 as the start creates it, so that Form2_Load runs.
        static DataGridView Shown(Form2 form)
        {
            form.Show();
            Application.DoEvents();
            return Field<DataGridView>(form, "dataGridView1");
        }

        static string[] Row(DataGridView grid, int i)
        {
            string[] cells = new string[6];
            // All six cells must hold a value, since a null Value makes ToString throw.
            for (int j = 0; j < 6; j++) cells[j] = grid.Rows[i].Cells[j].Value.ToString();
            return cells;
        }

        [Fact]
        public void OpensWithOneRowPerConductorAndThe220kVPreset()
        {
            using (Form2 form = new Form2(5, 220, 2))
            {
                DataGridView grid = Shown(form);
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal(new[] { "1", "5.8", "29.1", "5.5", "7", "避雷线" }, Row(grid, 0));
                Assert.Equal(new[] { "2", "-5.8", "29.1", "5.5", "7", "避雷线" }, Row(grid, 1));
                Assert.Equal(new[] { "3", "7.5", "23.4", "12", "12", "相线" }, Row(grid, 2));
                Assert.Equal(new[] { "5", "-7.5", "23.4", "12", "12", "相线" }, Row(grid, 4));
                Assert.True(grid.Rows[4].Cells[5].ReadOnly);
            }
        }

        [Fact]
        public void OpensWithNoConductorsAndWithFewerThanThePresetFills()
        {
            using (Form2 form = new Form2(0, 220, 0))
                Assert.Equal(0, Shown(form).Rows.Count);
            using (Form2 form = new Form2(3, 220, 1))
            {
                DataGridView grid = Shown(form);
                Assert.Equal(3, grid.Rows.Count);
                // With NS 1 only the first row is a ground wire, so row 1 keeps the preset numbers
                // but is typed 相线.
                Assert.Equal(new[] { "2", "-5.8", "29.1", "5.5", "7", "相线" }, Row(grid, 1));
                Assert.Equal(new[] { "3", "7.5", "23.4", "12", "12", "相线" }, Row(grid, 2));
            }
        }

        [Fact]
        public void SubmitLeavesPara1ForTheCaller()
        {
            // No using block here, because the click is expected to dispose the form.
            Form2 form = new Form2(5, 220, 2);
            DataGridView grid = Shown(form);
            grid.Rows[2].Cells[4].Value = "15";
            Field<Button>(form, "button1").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.Equal(5, form.Para1.GetLength(0));
            // 24.433 is 29.1 minus two thirds of 7, 0.0055 is 5.5 divided by 1000, and a ground
            // wire maps to 0.
            Assert.Equal(new[] { 5.8, 24.433, 0.0055, 0 }, new[] { form.Para1[0, 0], Math.Round(form.Para1[0, 1], 3), form.Para1[0, 2], form.Para1[0, 3] });
            // After column 4 becomes 15, the height is 23.4 minus two thirds of 15, and a phase
            // line maps to 1.
            Assert.Equal(23.4 - 10, form.Para1[2, 1], 9);
            Assert.Equal(1, form.Para1[2, 3]);
        }

        [Fact]
        public void SubmitWithANonNumericCellReportsItAndKeepsTheFormOpen()
        {
            using (Form2 form = new Form2(3, 110, 1))
            {
                DataGridView grid = Shown(form);
                grid.Rows[1].Cells[1].Value = "abc";
                // The message box waits for the user, so a timer closes it.
                bool reported = false;
                // This timer ticks inside the dialog's modal loop, so it can close the dialog
                // while PerformClick still blocks.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                        if (open != form) { reported = true; open.Close(); break; }
                };
                timer.Start();
                Field<Button>(form, "button1").PerformClick();
                timer.Stop();

                Assert.True(reported);
                Assert.False(form.IsDisposed);
                Assert.Null(form.Para1);
            }
        }
    }
}
