using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;



namespace PriteZo.WELVANIX.Common.Library.Controls
{
    /// <summary>
    ///     Custom control used for displaying the Libary Tree Data
    /// </summary>
    public class ctrlTreeviewUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TreeView trvControl;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.SplitContainer spcAdditionalContentMessage;


        /// <summary>
        ///  Constructor
        /// </summary>
        public ctrlTreeviewUserControl()
        {
            InitializeComponent();
        }


        // Events
        public event EventHandler<TreeViewEventArgs> AfterSelect;

        public event EventHandler<ItemDragEventArgs> TreeItemDragEvent;

        public event EventHandler<EventArgs> TreeNodeDoubleClickEvent;

        private void trvControl_AfterSelect(object sender, TreeViewEventArgs e)
        {
            AfterSelect?.Invoke(sender, e);
        }

        // Properties
        public LibraryTreeNode SelectedNode
        {
            get
            {
                return trvControl.SelectedNode as LibraryTreeNode;
            }
            set
            {
                trvControl.SelectedNode = value;
            }
        }

        public TreeNodeCollection Nodes
        {
            get
            {
                return trvControl.Nodes;
            }
        }

        public bool ShowNodeToolTips
        {
            get
            {
                return trvControl.ShowNodeToolTips;
            }
            set
            {
                trvControl.ShowNodeToolTips = value;
            }
        }

        private void trvLibraryData_DoubleClick(object sender, EventArgs e)
        {
            OnTreeNodeDoubleClick(e);
        }


        private void trvLibraryData_ItemDrag(object sender, ItemDragEventArgs e)
        {
            OnDragEvent(e);
        }

        protected virtual void OnDragEvent(ItemDragEventArgs e)
        {
            TreeItemDragEvent?.Invoke(this, e);
        }

        protected virtual void OnTreeNodeDoubleClick(EventArgs e)
        {
            TreeNodeDoubleClickEvent?.Invoke(this, e);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            spcAdditionalContentMessage.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SpcAdditionalContentMessage_SplitterMoved);
        }

        private void SpcAdditionalContentMessage_SplitterMoved(object sender, SplitterEventArgs e)
        {
            
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trvControl = new System.Windows.Forms.TreeView();
            this.spcAdditionalContentMessage = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.spcAdditionalContentMessage)).BeginInit();
            this.spcAdditionalContentMessage.Panel1.SuspendLayout();
            this.spcAdditionalContentMessage.Panel2.SuspendLayout();
            this.spcAdditionalContentMessage.SuspendLayout();
            this.SuspendLayout();
            this.trvControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trvControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvControl.FullRowSelect = true;
            this.trvControl.HideSelection = false;
            this.trvControl.Location = new System.Drawing.Point(0, 0);
            this.trvControl.Margin = new System.Windows.Forms.Padding(2);
            this.trvControl.Name = "trvControl";
            this.trvControl.Size = new System.Drawing.Size(244, 344);
            this.trvControl.TabIndex = 0;
            this.trvControl.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvLibraryData_ItemDrag);
            this.trvControl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvControl_AfterSelect);
            this.trvControl.DoubleClick += new System.EventHandler(this.trvLibraryData_DoubleClick);

            // 
            // spcAdditionalContentMessage
            // 
            this.spcAdditionalContentMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcAdditionalContentMessage.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcAdditionalContentMessage.Location = new System.Drawing.Point(0, 0);
            this.spcAdditionalContentMessage.Margin = new System.Windows.Forms.Padding(2);
            this.spcAdditionalContentMessage.Name = "spcAdditionalContentMessage";
            this.spcAdditionalContentMessage.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcAdditionalContentMessage.Panel1
            // 
            this.spcAdditionalContentMessage.Panel1.Controls.Add(this.label1);
            this.spcAdditionalContentMessage.Panel1Collapsed = true;
            this.spcAdditionalContentMessage.Panel1MinSize = 18;
            // 
            // spcAdditionalContentMessage.Panel2
            // 
            this.spcAdditionalContentMessage.Panel2.Controls.Add(this.trvControl);
            this.spcAdditionalContentMessage.Size = new System.Drawing.Size(244, 344);
            this.spcAdditionalContentMessage.SplitterDistance = 25;
            this.spcAdditionalContentMessage.SplitterWidth = 1;
            this.spcAdditionalContentMessage.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(249, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Click once to Preview.  Click twice to insert";
            // 
            // ctrlTreeviewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.spcAdditionalContentMessage);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ctrlTreeviewUserControl";
            this.Size = new System.Drawing.Size(244, 344);
            this.spcAdditionalContentMessage.Panel1.ResumeLayout(false);
            this.spcAdditionalContentMessage.Panel1.PerformLayout();
            this.spcAdditionalContentMessage.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcAdditionalContentMessage)).EndInit();
            this.spcAdditionalContentMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        

        #endregion
    }
}
