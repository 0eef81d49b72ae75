namespace PDF_Printer3
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
        }
    }
}
