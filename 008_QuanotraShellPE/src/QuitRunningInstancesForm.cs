using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Quanotra.ShellPE.Resources;
using Quanotra.CresusToolkit;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Lists running instances and brings the chosen one to the front; it has no close box, so its
    /// owner must dismiss it.
    /// </summary>
    public class QuitRunningInstancesForm : Form
    {
        public QuitRunningInstancesForm()
        {
            this.InitializeComponent ();

            //  Au démarrage de Crésus, on passe toujours globalement en revue tous
            //  les contrôles de toutes les fenêtres, pour appliquer la police de caractère
            //  par défaut, celle de Windows, qui domine l'ensemble de l'interface :

            MainForm.SetFontRecursively (this, SystemFonts.MessageBoxFont);

            this.processes = new List<Process> ();
        }

        /// <summary>
        /// Items are added to the list box and to processes in the same order so an index selects
        /// the matching process; both are cleared first, so a second call keeps them aligned.
        /// </summary>
        public void SetRunningInstances(IEnumerable<Quanotra.CresusToolkit.CresusInstance> running)
        {
            this.listBox.Items.Clear();
            this.processes.Clear();

            foreach (Quanotra.CresusToolkit.CresusInstance item in running)
            {
                this.processes.Add(item.Process);
                this.listBox.Items.Add(item.SoftwareInfo.Software.ToString());
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.listBox.SelectedIndex;
            // SelectedIndex is -1 when the selection is cleared, which must not reach the process
            // list.
            if (index < 0 || index >= this.processes.Count)
            {
                return;
            }

            Quanotra.CresusToolkit.CresusContext.ActivateWindow(this.processes[index]);
        }



        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private readonly List<Process> processes;

        #endregion

        #region Designer generated code

        //  Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        //  le contenu de cette méthode avec l'éditeur de code.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuitRunningInstancesForm));
            this.listBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox
            // 
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.FormattingEnabled = true;
            this.listBox.Name = "listBox";
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // QuitRunningInstancesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.listBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuitRunningInstancesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox;
    }
}
