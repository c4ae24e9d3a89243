/*
 * Builds one labelled text box for each settings key and fills the boxes from the saved
 * configuration. On save, it writes the boxes back into that same dictionary, saves the dictionary
 * and reruns the main form's load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinFormsUI.Docking;
using QueuingManager.common;

namespace LEDService
{
    /// <summary>
    /// 参数配置: edits the settings that only config.xml holds. The others come from the queue
    /// server when the main form loads again after a save.
    /// </summary>
    public class parames_Form : DockContent
    {
        /// <summary>
        /// keys and names are paired by index, so both arrays must keep the same length and order;
        /// each key also names its box txt_&lt;key&gt;.
        /// </summary>
        private static readonly string[] keys = { "apiurl", "deviceid", "speechtemplate", "leddefaulttext", "ledsuspendtext", "ledstoptext" };
        private static readonly string[] names = { "接口地址：", "设备编号：", "叫号模板：", "默认文字：", "挂起文字：", "暂停文字：" };

        private Dictionary<string, object> configdic;
        private Dictionary<string, TextBox> textBoxes = new Dictionary<string, TextBox>();
        private Button btn_save;

        public parames_Form()
        {
            InitializeComponent();
            // Filled from the saved settings where there are some.
            configdic = Config.loadFromFile() ?? new Dictionary<string, object>();
            foreach (string key in keys)
            {
                textBoxes[key].Text = configdic.ContainsKey(key) ? Convert.ToString(configdic[key]) : "";
            }
        }

        //保存
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The other saved values are written back as they were.
            foreach (string key in keys)
            {
                configdic[key] = textBoxes[key].Text;
            }
            // Saved before the reload so that frmMain_Load reads the new values; the cast requires
            // this tab to be docked in a frmMain.
            Config.saveToFile(configdic);
            ((frmMain)this.TopLevelControl).frmMain_Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rows are 32 pixels apart, each label sits 3 pixels below its box's top, and the save
        /// button takes the row after the last key.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < keys.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(20, 23 + i * 32);
                label.Size = new Size(90, 20);
                label.Text = names[i];
                label.TextAlign = ContentAlignment.MiddleRight;
                TextBox textBox = new TextBox();
                textBox.Location = new Point(115, 20 + i * 32);
                textBox.Name = "txt_" + keys[i];
                textBox.Size = new Size(400, 21);
                this.Controls.Add(label);
                this.Controls.Add(textBox);
                textBoxes.Add(keys[i], textBox);
            }
            this.btn_save = new Button();
            this.btn_save.Location = new Point(115, 20 + keys.Length * 32);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(75, 25);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.Add(this.btn_save);
            this.Name = "parames_Form";
            this.Text = "参数配置";
            this.ResumeLayout(false);
        }
    }
}
