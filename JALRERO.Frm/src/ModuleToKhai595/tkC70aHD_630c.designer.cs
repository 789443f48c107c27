namespace JALRERO.Frm.ModuleToKhai595
{
    partial class tkC70aHD_630c
    {
        private System.ComponentModel.IContainer components = null;
    }
}
