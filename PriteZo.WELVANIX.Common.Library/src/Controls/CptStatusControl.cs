#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Types;

#endregion Using Directives

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public class CptStatusControl : UserControl
    {
        #region Private Fields

        /// <summary>
        /// CPT content pane.
        /// </summary>
        private CustomTaskPane _taskPane = null;

        /// <summary>
        /// Designer components.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Label displaying the notification text.
        /// </summary>
        private Label lblNotification;

        #endregion Private Fields

        #region Public Constructors

        public CptStatusControl()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Dependency Injected Logger.
        /// </summary>
        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Dependency Injected Event Aggregator.
        /// </summary>
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Setup actual status once the control is visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Showing the pane at its previous size may raise no Resize, so the label is
                // re-centred here.
                CptStatusControl_Resize(this, EventArgs.Empty);
            }
        }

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
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Hide Task Pane.
        /// </summary>
        private void DeactivateTaskPane(NotificationEventArgs e)
        {
            Logger.Log($"{Name}.DeactivateTaskPane: invoked");
        }

        /// <summary>
        /// Show Task Pane, display notification.
        /// </summary>
        private void ActivateTaskPane(NotificationEventArgs e)
        {
            Logger.Log($"{Name}.ActivateTaskPane: invoked");
            
            // The label auto-sizes to the new text, so its width changes and it has to be
            // re-centred afterwards.
            lblNotification.Text = e.Notification;
        }

        /// <summary>
        /// Builds the control layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNotification = new Label();
            this.SuspendLayout();
            // 
            // lblNotification
            // 
            this.lblNotification.Anchor = AnchorStyles.None;
            this.lblNotification.AutoSize = true;
            this.lblNotification.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNotification.Location = new Point(2, 11);
            this.lblNotification.Margin = new Padding(2, 0, 2, 0);
            this.lblNotification.Name = "lblNotification";
            this.lblNotification.Size = new Size(0, 17);
            this.lblNotification.TabIndex = 0;
            this.lblNotification.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CptStatusControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.Controls.Add(this.lblNotification);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "CptStatusControl";
            this.Size = new Size(112, 41);
            this.Resize += new EventHandler(this.CptStatusControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Initialization of control with the routed events.
        /// </summary>
        public void Initialize()
        {
            // Tag must hold the CustomTaskPane before this is called, or the handler below fails
            // on the first notification. Tag is cleared at the end, so a second call would read
            // null.
            _taskPane = (Tag as CustomTaskPane);

            // EventAggregator must already be injected. Each call adds another subscription.
            EventAggregator.GetEvent<NotificationEvent>().Subscribe((e) =>
            {
                // Show the content pane only for show notifications
                _taskPane.Visible = e.Type == NotificationType.Show;
                // Reads back the value just set, so the branch follows the notification type.
                if (_taskPane.Visible)
                {
                    ActivateTaskPane(e);
                }
                else
                {
                    DeactivateTaskPane(e);
                }

                // Let the control position itself
                CptStatusControl_Resize(this, EventArgs.Empty);
            });

            // The task pane reference is no longer needed in the tag
            Tag = null;
        }

        /// <summary>
        /// Adjust the position and size of the notification as the task pane is resized.
        /// </summary>
        public void CptStatusControl_Resize(object sender, EventArgs e)
        {
            var swidth = ClientSize.Width;
            var sheight = ClientSize.Height;

            // Integer centring, e.g. width 112 with a label 60 wide gives Left 26. A label wider
            // than the pane gets a negative Left and is clipped on both sides.
            lblNotification.Left = (swidth - lblNotification.Width) / 2;
            lblNotification.Top = (sheight - lblNotification.Height) / 2;
        }

        #endregion Public Methods
    }
}
