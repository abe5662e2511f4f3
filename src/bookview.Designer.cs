namespace WindowsFormsApp1
{
    partial class bookview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.boook = new System.Windows.Forms.DataGridView();
            this.chit = new System.Windows.Forms.DataGridView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.nomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Databird = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.familia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.Filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boookb = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.book = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.boook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boookb)).BeginInit();
            this.SuspendLayout();
            // 
            // boook
            // 
            this.boook.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.boook.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Filename});
            this.boook.Location = new System.Drawing.Point(565, 72);
            this.boook.Name = "boook";
            this.boook.RowHeadersWidth = 51;
            this.boook.RowTemplate.Height = 24;
            this.boook.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.boook.Size = new System.Drawing.Size(488, 223);
            this.boook.TabIndex = 0;
            // 
            // chit
            // 
            this.chit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.chit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nomer,
            this.Databird,
            this.familia,
            this.name});
            this.chit.Location = new System.Drawing.Point(12, 72);
            this.chit.Name = "chit";
            this.chit.RowHeadersWidth = 51;
            this.chit.RowTemplate.Height = 24;
            this.chit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.chit.Size = new System.Drawing.Size(517, 532);
            this.chit.TabIndex = 1;
            this.chit.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.chit_CellMouseClick);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(155, 43);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(239, 22);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // nomer
            // 
            this.nomer.HeaderText = "№";
            this.nomer.MinimumWidth = 6;
            this.nomer.Name = "nomer";
            this.nomer.Width = 35;
            // 
            // Databird
            // 
            this.Databird.HeaderText = "Дата рождения";
            this.Databird.MinimumWidth = 6;
            this.Databird.Name = "Databird";
            this.Databird.Width = 125;
            // 
            // familia
            // 
            this.familia.HeaderText = "Фамилия";
            this.familia.MinimumWidth = 6;
            this.familia.Name = "familia";
            this.familia.Width = 125;
            // 
            // name
            // 
            this.name.HeaderText = "Имя";
            this.name.MinimumWidth = 6;
            this.name.Name = "name";
            this.name.Width = 125;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(191, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Поисковая строка";
            // 
            // Filename
            // 
            this.Filename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Filename.HeaderText = "Книга";
            this.Filename.MinimumWidth = 6;
            this.Filename.Name = "Filename";
            // 
            // boookb
            // 
            this.boookb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.boookb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.book});
            this.boookb.Location = new System.Drawing.Point(565, 410);
            this.boookb.Name = "boookb";
            this.boookb.RowHeadersWidth = 51;
            this.boookb.RowTemplate.Height = 24;
            this.boookb.Size = new System.Drawing.Size(488, 193);
            this.boookb.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(612, 323);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(49, 57);
            this.button1.TabIndex = 5;
            this.button1.Text = "☟";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // book
            // 
            this.book.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.book.HeaderText = "Прочитанные книги";
            this.book.MinimumWidth = 6;
            this.book.Name = "book";
            // 
            // bookview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 615);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.boookb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.chit);
            this.Controls.Add(this.boook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "bookview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "bookview";
            this.Load += new System.EventHandler(this.bookview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.boook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boookb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView boook;
        private System.Windows.Forms.DataGridView chit;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Databird;
        private System.Windows.Forms.DataGridViewTextBoxColumn familia;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Filename;
        private System.Windows.Forms.DataGridView boookb;
        private System.Windows.Forms.DataGridViewTextBoxColumn book;
        private System.Windows.Forms.Button button1;
    }
}
