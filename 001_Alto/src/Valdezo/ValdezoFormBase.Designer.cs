namespace Valdezo
{
    partial class ValdezoFormBase
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValdezoFormBase
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "ValdezoFormBase";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
