namespace PinSetup2
{
    partial class CollisionDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            collisionCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 70);
            this.label1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 115);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(190, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "Yes, try to auto-resolve";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(212, 115);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 25);
            this.button3.TabIndex = 2;
            this.button3.Text = "No";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // collisionCheckBox
            // 
            collisionCheckBox.Location = new System.Drawing.Point(12, 88);
            collisionCheckBox.Name = "collisionCheckBox";
            collisionCheckBox.Size = new System.Drawing.Size(300, 20);
            collisionCheckBox.TabIndex = 3;
            collisionCheckBox.Text = "Do this for all collisions";
            collisionCheckBox.UseVisualStyleBackColor = true;
            collisionCheckBox.CheckedChanged += new System.EventHandler(this.collisionCheckBox_CheckedChanged);
            // 
            // CollisionDialog
            // 
            this.ClientSize = new System.Drawing.Size(324, 152);
            this.Controls.Add(this.label1);
            this.Controls.Add(collisionCheckBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollisionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Collision";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button3;
        public static System.Windows.Forms.CheckBox collisionCheckBox;
    }
}
