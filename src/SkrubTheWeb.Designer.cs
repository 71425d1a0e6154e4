namespace Com.Calsatix
{
	using System.Drawing;
	using System.Windows.Forms;

	public partial class SkrubTheWeb
	{
		private void InitializeComponent()
		{
			this.groupBox3 = new GroupBox();
			this.pictureBox1 = new PictureBox();
			this.label2 = new Label();
			this.Input = new TextBox();
			this.groupBox2 = new GroupBox();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.button1 = new Button();
			this.groupBox4 = new GroupBox();
			this.groupBox1 = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			// groupBox3: the search flyout
			this.groupBox3.Location = new Point(18, 5);
			this.groupBox3.Size = new Size(200, 220);
			this.groupBox3.Text = "Search";
			this.groupBox3.Controls.AddRange(new Control[] {this.pictureBox1, this.label2, this.Input, this.groupBox2, this.button1});
			this.pictureBox1.BackColor = Color.Navy;
			this.pictureBox1.Location = new Point(8, 16);
			this.pictureBox1.Size = new Size(184, 40);
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.label2.Location = new Point(8, 64);
			this.label2.Size = new Size(184, 16);
			this.label2.Text = "Search for:";
			this.Input.Location = new Point(8, 82);
			this.Input.Size = new Size(184, 20);
			this.Input.TabIndex = 1;
			this.groupBox2.Location = new Point(8, 108);
			this.groupBox2.Size = new Size(184, 68);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.Text = "Find";
			this.groupBox2.Controls.AddRange(new Control[] {this.radioButton1, this.radioButton2});
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new Point(8, 18);
			this.radioButton1.Size = new Size(168, 20);
			this.radioButton1.Text = "all the words";
			this.radioButton2.Location = new Point(8, 40);
			this.radioButton2.Size = new Size(168, 20);
			this.radioButton2.Text = "exact phrase";
			this.button1.Location = new Point(8, 184);
			this.button1.Size = new Size(184, 24);
			this.button1.TabIndex = 3;
			this.button1.Text = "Search";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// groupBox4: the results flyout, groupBox1 holds a radio button per page
			this.groupBox4.Location = new Point(18, 5);
			this.groupBox4.Size = new Size(200, 440);
			this.groupBox4.Text = "Results";
			this.groupBox4.Controls.Add(this.groupBox1);
			this.groupBox1.Location = new Point(8, 16);
			this.groupBox1.Size = new Size(184, 416);
			// pictureBox2 and pictureBox3: the flyouts' tabs
			this.pictureBox2.BackColor = Color.SteelBlue;
			this.pictureBox2.Location = new Point(0, 5);
			this.pictureBox2.Size = new Size(16, 100);
			this.pictureBox2.MouseEnter += new System.EventHandler(this.pictureBox2_MouseEnter);
			this.pictureBox3.BackColor = Color.DarkKhaki;
			this.pictureBox3.Location = new Point(0, 110);
			this.pictureBox3.Size = new Size(16, 100);
			this.pictureBox3.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
			// SkrubTheWeb
			this.ClientSize = new Size(800, 560);
			this.Controls.AddRange(new Control[] {this.groupBox3, this.groupBox4, this.pictureBox2, this.pictureBox3});
			this.Text = "SkrubTheWeb";
			this.Load += new System.EventHandler(this.SkrubTheWeb_Load);
		}
	}
}
