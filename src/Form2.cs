/*
 * Collects the tower-head geometry of each conductor of a line in a grid and converts it into
 * numeric arrays. The constructor stores the conductor count NC, the voltage level Volt and the
 * count NS of leading rows that are ground wires. Form2_Load then builds one row per conductor,
 * fixes each row's line type, and presets coordinates, radii and sags for 220, 110 and 500 only.
 * On submit, button1_Click parses the four numeric cells of each row into Para, derives Para1 from
 * them and disposes the form, leaving both public arrays on the instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace 线路防雷计算_规程法
{
    public partial class Form2 : Form
    {
        int NC, Volt, NS;
        /// <summary>
        /// Para holds X, Y, radius in mm, sag and a type flag per row; Para1 holds X, the
        /// sag-adjusted height, the radius in metres and the same flag.
        /// </summary>
        public double[,] Para, Para1;
        public Form2(int Form1_NC, int Form1_Volt, int Form1_NS)
        {
            InitializeComponent();
            NC = Form1_NC;
            Volt = Form1_Volt;
            NS = Form1_NS;

            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // The first five columns are plain text (number, X, Y, radius, sag), and the sixth is
            // a combo box, so cell indexes 0 to 5 below follow this order.
            for (int i = 0; i < 5; i++)
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
            col.Items.Add("避雷线"); col.Items.Add("相线");
            col.HeaderText = "线路类型";
            dataGridView1.Columns.Add(col);

            dataGridView1.Columns[0].HeaderText = "编号";
            dataGridView1.Columns[1].HeaderText = "塔头位置X(m)";
            dataGridView1.Columns[2].HeaderText = "塔头位置Y(m)";
            dataGridView1.Columns[3].HeaderText = "半径(mm)";
            dataGridView1.Columns[4].HeaderText = "弧垂(m)";

            // Rows.Add with a count is skipped at zero, so an empty line leaves the grid without
            // rows and every later loop does nothing.
            if(NC > 0) dataGridView1.Rows.Add(NC);
            for (int i = 0; i < NC; i++) dataGridView1.Rows[i].Cells[0].Value = Convert.ToInt16(i + 1);
            // Seeding "0" in each numeric cell means a voltage without presets still submits
            // cleanly unless the user clears a cell.
            for (int i = 0; i < NC; i++)
                for (int j = 1; j < 5; j++)
                    dataGridView1.Rows[i].Cells[j].Value = "0";

            dataGridView1.AllowUserToAddRows = false;
            // The first NS rows are ground wires and the remaining NC − NS rows are phase
            // conductors; both are made read-only so the type order cannot change in the grid.
            for (int i = 0; i < NS; i++)
            {
                dataGridView1.Rows[i].Cells[5].Value = "避雷线";
                dataGridView1.Rows[i].Cells[5].ReadOnly = true;
            }
            for(int i = NS; i<NC; i++)
            {
                dataGridView1.Rows[i].Cells[5].Value = "相线";
                dataGridView1.Rows[i].Cells[5].ReadOnly = true;
            }
            // For 220 and 500 the presets assume rows 0 and 1 are two ground wires placed
            // symmetrically and rows 2 to 4 are phases at right, centre and left; each NC guard
            // keeps a shorter grid from indexing a missing row.
            if (Volt == 220)
            {
                if (NC > 0)
                {
                    dataGridView1.Rows[0].Cells[1].Value = "5.8";
                    dataGridView1.Rows[0].Cells[2].Value = "29.1";
                    dataGridView1.Rows[0].Cells[3].Value = "5.5";
                    dataGridView1.Rows[0].Cells[4].Value = "7";
                }
                if (NC > 1)
                {
                    dataGridView1.Rows[1].Cells[1].Value = "-5.8";
                    dataGridView1.Rows[1].Cells[2].Value = "29.1";
                    dataGridView1.Rows[1].Cells[3].Value = "5.5";
                    dataGridView1.Rows[1].Cells[4].Value = "7";
                }
                if (NC > 2) dataGridView1.Rows[2].Cells[1].Value = "7.5";
                if (NC > 3) dataGridView1.Rows[3].Cells[1].Value = "0";
                if (NC > 4) dataGridView1.Rows[4].Cells[1].Value = "-7.5";
                if (NC > 2)
                {
                    for (int i = 2; i < NC; i++)
                    {
                        dataGridView1.Rows[i].Cells[2].Value = "23.4";
                        dataGridView1.Rows[i].Cells[3].Value = "12";
                        dataGridView1.Rows[i].Cells[4].Value = "12";
                    }
                }
            }
            // At 110 the presets assume a single ground wire at X 0 in row 0 and phases in rows 1
            // to 3, all sharing radius 8 and sag 5.3.
            if (Volt == 110)
            {
                if (NC > 0)
                {
                    dataGridView1.Rows[0].Cells[1].Value = "0";
                    dataGridView1.Rows[0].Cells[2].Value = "19.5";
                    dataGridView1.Rows[0].Cells[3].Value = "3.9";
                    dataGridView1.Rows[0].Cells[4].Value = "2.8";
                }
                if (NC > 1)
                {
                    dataGridView1.Rows[1].Cells[1].Value = "2.5";
                    dataGridView1.Rows[1].Cells[2].Value = "12.2";
                }
                if (NC > 2)
                {
                    dataGridView1.Rows[2].Cells[1].Value = "0";
                    dataGridView1.Rows[2].Cells[2].Value = "12.2";
                }
                if (NC > 3)
                {
                    dataGridView1.Rows[3].Cells[1].Value = "-2.5";
                    dataGridView1.Rows[3].Cells[2].Value = "12.2";
                }
                if (NC > 1)
                {
                    for (int i = 1; i < NC; i++)
                    {
                        dataGridView1.Rows[i].Cells[3].Value = "8";
                        dataGridView1.Rows[i].Cells[4].Value = "5.3";
                    }
                }
            }
            if (Volt == 500)
            {
                if (NC > 0)
                {
                    dataGridView1.Rows[0].Cells[1].Value = "9.3";
                    dataGridView1.Rows[0].Cells[2].Value = "33.58";
                    dataGridView1.Rows[0].Cells[3].Value = "5.5";
                    dataGridView1.Rows[0].Cells[4].Value = "9.5";
                }
                if (NC > 1)
                {
                    dataGridView1.Rows[1].Cells[1].Value = "-9.3";
                    dataGridView1.Rows[1].Cells[2].Value = "33.58";
                    dataGridView1.Rows[1].Cells[3].Value = "5.5";
                    dataGridView1.Rows[1].Cells[4].Value = "9.5";
                }
                if (NC > 2) dataGridView1.Rows[2].Cells[1].Value = "11";
                if (NC > 3) dataGridView1.Rows[3].Cells[1].Value = "0";
                if (NC > 4) dataGridView1.Rows[4].Cells[1].Value = "-11";
                if (NC > 2)
                {
                    for (int i = 2; i < NC; i++)
                    {
                        dataGridView1.Rows[i].Cells[2].Value = "25.62";
                        dataGridView1.Rows[i].Cells[3].Value = "16";
                        dataGridView1.Rows[i].Cells[4].Value = "12";
                    }
                }
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            Para = new double[NC, 5];
            // An empty or non-numeric cell is reported and the form stays open for the fix.
            for (int i = 0; i < NC; i++)
                for (int j = 1; j < 5; j++)
                    if (!double.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells[j].Value), out Para[i, j-1]))
                    {
                        MessageBox.Show("第" + (i + 1) + "行的" + dataGridView1.Columns[j].HeaderText + "不是数字，请修改后再提交。");
                        return;
                    }
            for (int i = 0; i < NC; i++)
            {
                // Ground wires are flagged 0 and all other rows 1.
                if (dataGridView1.Rows[i].Cells[5].Value.ToString() == "避雷线") Para[i, 4] = 0;
                else Para[i, 4] = 1;
            }

            Para1 = new double[NC, 4];
            for(int i = 0; i < NC; i++)
            {
                Para1[i, 0] = Para[i, 0];
                // Height minus two-thirds of the sag; for the 220 preset in row 0, 29.1 − (2/3)·7
                // ≈ 24.43 m.
                Para1[i, 1] = Para[i, 1] - (2.0 / 3.0) * Para[i, 3];
                // Converts millimetres to metres, so 5.5 mm becomes 0.0055.
                Para1[i, 2] = Para[i, 2] / 1000;
                Para1[i, 3] = Para[i, 4];
            }

            // Disposing closes the form only after both arrays are complete, so Para1 is set only
            // when every cell parsed.
            this.Dispose();
        }
    }
}
