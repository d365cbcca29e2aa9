namespace DtuConfig
{
    partial class Form1
    {
    }
}
