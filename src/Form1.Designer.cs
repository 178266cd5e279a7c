using System;
namespace INVXML
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label LBLCount;
        internal System.Windows.Forms.Button CBGravar;
        internal System.Windows.Forms.Button CBActualizar;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label LB_Resultado;
        internal System.Windows.Forms.TextBox TB_caminho;
        internal System.Windows.Forms.Label Label1;

        private System.Windows.Forms.ProgressBar progbar;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.LBLCount = new System.Windows.Forms.Label();
            this.CBGravar = new System.Windows.Forms.Button();
            this.CBActualizar = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.LB_Resultado = new System.Windows.Forms.Label();
            this.TB_caminho = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.progbar = new System.Windows.Forms.ProgressBar();

            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();

            this.LBLCount.Location = new System.Drawing.Point(225, 101);
            this.LBLCount.Name = "LBLCount";
            this.LBLCount.Size = new System.Drawing.Size(100, 23);
            this.LBLCount.TabIndex = 19;
            this.LBLCount.Text = "Total:";
            this.LBLCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LBLCount.Visible = false;

            // 
            // CBGravar
            // 
            this.CBGravar.Enabled = false;
            this.CBGravar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBGravar.Image = ((System.Drawing.Image)(resources.GetObject("CBGravar.Image")));
            this.CBGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CBGravar.Location = new System.Drawing.Point(12, 12);
            this.CBGravar.Name = "CBGravar";
            this.CBGravar.Size = new System.Drawing.Size(100, 26);
            this.CBGravar.TabIndex = 18;
            this.CBGravar.Text = "Processar";
            this.CBGravar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CBGravar.UseVisualStyleBackColor = true;
            this.CBGravar.Click += new System.EventHandler(this.CBGravar_Click);
            // 
            // CBActualizar
            // 
            this.CBActualizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBActualizar.Image = ((System.Drawing.Image)(resources.GetObject("CBActualizar.Image")));
            this.CBActualizar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CBActualizar.Location = new System.Drawing.Point(397, 50);
            this.CBActualizar.Name = "CBActualizar";
            this.CBActualizar.Size = new System.Drawing.Size(58, 38);
            this.CBActualizar.TabIndex = 17;
            this.CBActualizar.Text = "Fich.";
            this.CBActualizar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CBActualizar.UseVisualStyleBackColor = true;
            this.CBActualizar.Click += new System.EventHandler(this.CBActualizar_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.LB_Resultado);
            this.GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox1.Location = new System.Drawing.Point(11, 123);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(444, 83);
            this.GroupBox1.TabIndex = 16;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Resultado Processamento";
            // 
            // LB_Resultado
            // 
            this.LB_Resultado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Resultado.Location = new System.Drawing.Point(7, 20);
            this.LB_Resultado.Name = "LB_Resultado";
            this.LB_Resultado.Size = new System.Drawing.Size(431, 60);
            this.LB_Resultado.TabIndex = 0;
            this.LB_Resultado.Text = "Result";
            // 
            // TB_caminho
            // 
            this.TB_caminho.Enabled = false;
            this.TB_caminho.Location = new System.Drawing.Point(67, 50);
            this.TB_caminho.Multiline = true;
            this.TB_caminho.Name = "TB_caminho";
            this.TB_caminho.Size = new System.Drawing.Size(324, 38);
            this.TB_caminho.TabIndex = 15;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(9, 61);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(52, 13);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Ficheiro";
            // 
            // progbar
            // 
            this.progbar.Location = new System.Drawing.Point(334, 98);
            this.progbar.Name = "progbar";
            this.progbar.Size = new System.Drawing.Size(121, 23);
            this.progbar.TabIndex = 20;
            this.progbar.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 217);
            this.Controls.Add(this.LBLCount);
            this.Controls.Add(this.CBGravar);
            this.Controls.Add(this.CBActualizar);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.TB_caminho);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.progbar);
            this.Name = "Form1";
            this.Text = "Form1";
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
