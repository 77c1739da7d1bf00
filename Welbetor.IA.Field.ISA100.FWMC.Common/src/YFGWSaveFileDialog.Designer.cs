using System;
using System.IO;
using System.Windows.Forms;
namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class YFGWSaveFileDialog
    {
        public String FileName;

        public String Filter = "";

        public String Title = "";

        public String InitialDirectory = "";

        public DialogResult ShowDialog()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = Filter;
            fileDialog.Title = Title;
            fileDialog.InitialDirectory = InitialDirectory;
            fileDialog.FileName = FileName;
            while (true)
            {
                fileDialog.FileName = FileName;
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return DialogResult.Cancel;
                }
                else
                {
                    try
                    {
                        FileName = fileDialog.FileName;
                        AppConst.lastOpenSavePath = Path.GetDirectoryName(fileDialog.FileName);
                        return DialogResult.OK;
                    }
                    catch (PathTooLongException ex)
                    {
                        MessageBox.Show(ex.Message, fileDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
    }
}
