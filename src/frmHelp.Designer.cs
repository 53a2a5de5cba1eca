using System;
using System.Drawing;
using System.Windows.Forms;

namespace OziGoogle
{
    partial class frmHelp
    {
        private TextBox txtHelp;

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.SuspendLayout();
            this.txtHelp.Dock = DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.TabIndex = 0;
            this.txtHelp.Text = "Файл → Открыть: загрузить файл Google Earth (*.kml).\r\n\r\n"
                + "Выберите в дереве \"Путевые точки\" или путь под узлом \"Пути\", чтобы увидеть список его точек.\r\n\r\n"
                + "Кнопки панели инструментов ставят или снимают отметки у выделенных строк, а если ничего не выделено, у всех строк.\r\n\r\n"
                + "\"Сохранить как ...\" (контекстное меню дерева или кнопка панели) сохраняет отмеченные путевые точки в файл .wpt, а путь в файл .plt.";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 240);
            this.Controls.Add(this.txtHelp);
            this.Name = "frmHelp";
            this.Text = "Справка";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
