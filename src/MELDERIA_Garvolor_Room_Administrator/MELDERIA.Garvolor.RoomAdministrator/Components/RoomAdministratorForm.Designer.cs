namespace MELDERIA.Garvolor.RoomAdministrator
{
    partial class RoomAdministratorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomAdministratorForm));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.labelReplaceWith = new System.Windows.Forms.Label();
            this.labelExplanation = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.replace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roomnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roomname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roomdescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxRedRooms = new System.Windows.Forms.CheckBox();
            this.buttonMark = new System.Windows.Forms.Button();
            this.buttonUnmark = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(9, 392);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(342, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(8, 416);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(56, 24);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(190, 416);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(56, 24);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(130, 416);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(56, 24);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Avbryt";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(69, 416);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(56, 24);
            this.buttonApply.TabIndex = 5;
            this.buttonApply.Text = "Tillämpa";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // labelReplaceWith
            // 
            this.labelReplaceWith.AutoSize = true;
            this.labelReplaceWith.Location = new System.Drawing.Point(7, 375);
            this.labelReplaceWith.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReplaceWith.Name = "labelReplaceWith";
            this.labelReplaceWith.Size = new System.Drawing.Size(97, 13);
            this.labelReplaceWith.TabIndex = 10;
            this.labelReplaceWith.Text = "Ersätt med följande";
            // 
            // labelExplanation
            // 
            this.labelExplanation.AutoSize = true;
            this.labelExplanation.Location = new System.Drawing.Point(7, 11);
            this.labelExplanation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(193, 13);
            this.labelExplanation.TabIndex = 11;
            this.labelExplanation.Text = "Felaktiga rumstyper visas rödmarkerade";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.replace,
            this.roomnumber,
            this.roomname,
            this.roomdescription,
            this.pts,
            this.index});
            this.dataGridView1.Location = new System.Drawing.Point(9, 43);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(758, 300);
            this.dataGridView1.TabIndex = 14;
            // 
            // replace
            // 
            this.replace.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.replace.FillWeight = 30F;
            this.replace.HeaderText = "Ersätt";
            this.replace.MinimumWidth = 6;
            this.replace.Name = "replace";
            // 
            // roomnumber
            // 
            this.roomnumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.roomnumber.FillWeight = 60F;
            this.roomnumber.HeaderText = "Nummer";
            this.roomnumber.MinimumWidth = 6;
            this.roomnumber.Name = "roomnumber";
            this.roomnumber.ReadOnly = true;
            // 
            // roomname
            // 
            this.roomname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.roomname.FillWeight = 80F;
            this.roomname.HeaderText = "Namn";
            this.roomname.MinimumWidth = 6;
            this.roomname.Name = "roomname";
            this.roomname.ReadOnly = true;
            // 
            // roomdescription
            // 
            this.roomdescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.roomdescription.HeaderText = "Rumsbenämning";
            this.roomdescription.MinimumWidth = 6;
            this.roomdescription.Name = "roomdescription";
            this.roomdescription.ReadOnly = true;
            // 
            // pts
            // 
            this.pts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pts.FillWeight = 35F;
            this.pts.HeaderText = "Typrumskod";
            this.pts.MinimumWidth = 6;
            this.pts.Name = "pts";
            this.pts.ReadOnly = true;
            // 
            // index
            // 
            this.index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.index.HeaderText = "Index";
            this.index.MinimumWidth = 6;
            this.index.Name = "index";
            this.index.ReadOnly = true;
            this.index.Visible = false;
            // 
            // checkBoxRedRooms
            // 
            this.checkBoxRedRooms.AutoSize = true;
            this.checkBoxRedRooms.Location = new System.Drawing.Point(8, 349);
            this.checkBoxRedRooms.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxRedRooms.Name = "checkBoxRedRooms";
            this.checkBoxRedRooms.Size = new System.Drawing.Size(120, 17);
            this.checkBoxRedRooms.TabIndex = 15;
            this.checkBoxRedRooms.Text = "Filtrera felaktiga rum";
            this.checkBoxRedRooms.UseVisualStyleBackColor = true;
            this.checkBoxRedRooms.CheckedChanged += new System.EventHandler(this.checkBoxRedRooms_CheckedChanged);
            // 
            // buttonMark
            // 
            this.buttonMark.Location = new System.Drawing.Point(132, 349);
            this.buttonMark.Margin = new System.Windows.Forms.Padding(2);
            this.buttonMark.Name = "buttonMark";
            this.buttonMark.Size = new System.Drawing.Size(56, 24);
            this.buttonMark.TabIndex = 16;
            this.buttonMark.Text = "Markera";
            this.buttonMark.UseVisualStyleBackColor = true;
            this.buttonMark.Click += new System.EventHandler(this.buttonMark_Click);
            // 
            // buttonUnmark
            // 
            this.buttonUnmark.Location = new System.Drawing.Point(192, 349);
            this.buttonUnmark.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUnmark.Name = "buttonUnmark";
            this.buttonUnmark.Size = new System.Drawing.Size(73, 24);
            this.buttonUnmark.TabIndex = 17;
            this.buttonUnmark.Text = "Avmarkera";
            this.buttonUnmark.UseVisualStyleBackColor = true;
            this.buttonUnmark.Click += new System.EventHandler(this.buttonUnmark_Click);
            // 
            // RoomAdministratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 450);
            this.Controls.Add(this.buttonUnmark);
            this.Controls.Add(this.buttonMark);
            this.Controls.Add(this.checkBoxRedRooms);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.labelReplaceWith);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.comboBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RoomAdministratorForm";
            this.Text = "Administrera rum";
            this.Load += new System.EventHandler(this.RoomAdministratorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label labelReplaceWith;
        private System.Windows.Forms.Label labelExplanation;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.CheckBox checkBoxRedRooms;
        private System.Windows.Forms.DataGridViewTextBoxColumn replace;
        private System.Windows.Forms.DataGridViewTextBoxColumn roomnumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn roomname;
        private System.Windows.Forms.DataGridViewTextBoxColumn roomdescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn pts;
        private System.Windows.Forms.DataGridViewTextBoxColumn index;
        private System.Windows.Forms.Button buttonMark;
        private System.Windows.Forms.Button buttonUnmark;

    }
}
