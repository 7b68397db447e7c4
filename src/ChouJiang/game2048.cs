using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChouJiang
{
    /// <summary>
    /// 2048游戏：方向键移动合并，每次有效移动后出现新数字
    /// </summary>
    public class game2048 : Form
    {
        private int[,] board = new int[4, 4];

        private int score;

        private Random random = new Random();

        private Label[,] cells = new Label[4, 4];

        private Label label_score;

        private Button button_new;

        public game2048()
        {
            this.InitializeComponent();
            base.KeyPreview = true;
            this.NewGame();
        }

        private void NewGame()
        {
            this.board = new int[4, 4];
            this.score = 0;
            this.AddTile();
            this.AddTile();
            this.ShowBoard();
        }

        private void AddTile()
        {
            int empty = 0;
            foreach (int v in this.board)
            {
                if (v == 0)
                {
                    empty++;
                }
            }
            int n = this.random.Next(empty);
            for (int i = 0; i < 16; i++)
            {
                if (this.board[i / 4, i % 4] == 0 && n-- == 0)
                {
                    this.board[i / 4, i % 4] = this.random.Next(10) == 0 ? 4 : 2;
                    return;
                }
            }
        }

        /// <summary>
        /// 向一个方向滑动合并（dr,dc为移动方向），返回棋盘是否变化
        /// </summary>
        private bool Slide(int dr, int dc)
        {
            bool changed = false;
            for (int line = 0; line < 4; line++)
            {
                int[] values = new int[4];
                int count = 0;
                bool merged = false;
                for (int step = 0; step < 4; step++)
                {
                    // 从移动方向的末端开始读取
                    int pos = (dr + dc) > 0 ? 3 - step : step;
                    int r = dr != 0 ? pos : line;
                    int c = dr != 0 ? line : pos;
                    int v = this.board[r, c];
                    if (v == 0)
                    {
                        continue;
                    }
                    if (count > 0 && values[count - 1] == v && !merged)
                    {
                        values[count - 1] = v * 2;
                        this.score += v * 2;
                        merged = true;
                    }
                    else
                    {
                        values[count++] = v;
                        merged = false;
                    }
                }
                for (int step = 0; step < 4; step++)
                {
                    int pos = (dr + dc) > 0 ? 3 - step : step;
                    int r = dr != 0 ? pos : line;
                    int c = dr != 0 ? line : pos;
                    changed |= this.board[r, c] != values[step];
                    this.board[r, c] = values[step];
                }
            }
            return changed;
        }

        private bool CanMove()
        {
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    if (this.board[r, c] == 0 || (c < 3 && this.board[r, c] == this.board[r, c + 1]) || (r < 3 && this.board[r, c] == this.board[r + 1, c]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void ShowBoard()
        {
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    int v = this.board[r, c];
                    this.cells[r, c].Text = v == 0 ? "" : v.ToString();
                    this.cells[r, c].BackColor = v == 0 ? Color.BurlyWood : Color.FromArgb(255, Math.Max(60, 240 - (int)Math.Log(v, 2) * 18), 60);
                }
            }
            this.label_score.Text = "分数：" + this.score.ToString();
        }

        private void game2048_KeyDown(object sender, KeyEventArgs e)
        {
            bool changed;
            switch (e.KeyCode)
            {
                case Keys.Up: changed = this.Slide(-1, 0); break;
                case Keys.Down: changed = this.Slide(1, 0); break;
                case Keys.Left: changed = this.Slide(0, -1); break;
                case Keys.Right: changed = this.Slide(0, 1); break;
                case Keys.Escape: base.Close(); return;
                default: return;
            }
            e.Handled = true;
            if (changed)
            {
                this.AddTile();
            }
            this.ShowBoard();
            if (!this.CanMove())
            {
                MessageBox.Show("游戏结束！分数：" + this.score.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void button_new_Click(object sender, EventArgs e)
        {
            this.NewGame();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // 方向键用于游戏，不切换焦点
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right)
            {
                this.game2048_KeyDown(this, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void InitializeComponent()
        {
            this.label_score = new Label();
            this.button_new = new Button();
            base.SuspendLayout();
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    this.cells[r, c] = new Label();
                    this.cells[r, c].Font = new Font("Arial", 24f, FontStyle.Bold);
                    this.cells[r, c].Location = new Point(20 + c * 90, 60 + r * 90);
                    this.cells[r, c].Size = new Size(84, 84);
                    this.cells[r, c].TextAlign = ContentAlignment.MiddleCenter;
                    base.Controls.Add(this.cells[r, c]);
                }
            }
            this.label_score.AutoSize = true;
            this.label_score.Location = new Point(20, 20);
            this.label_score.Name = "label_score";
            this.label_score.Text = "分数：0";
            this.button_new.Location = new Point(270, 14);
            this.button_new.Name = "button_new";
            this.button_new.Size = new Size(104, 30);
            this.button_new.TabStop = false;
            this.button_new.Text = "新游戏";
            this.button_new.UseVisualStyleBackColor = true;
            this.button_new.Click += new EventHandler(this.button_new_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(394, 430);
            base.Controls.Add(this.button_new);
            base.Controls.Add(this.label_score);
            this.Font = new Font("宋体", 12f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "game2048";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "2048游戏";
            base.KeyDown += new KeyEventHandler(this.game2048_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
