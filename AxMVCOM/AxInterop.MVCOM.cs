/*
 * Hosts a COM viewer control in Windows Forms by its class ID and forwards a mail item, a height
 * reading, printing and clearing to it. AxHost creates the control, then calls AttachInterfaces,
 * which stores its IMessageViewerCtl interface in ocx. Every public member checks that field
 * first.
 */
namespace AxMVCOM
{
    using MVCOM;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;


    [DesignTimeVisible(true), AxHost.ClsidAttribute("{77aa5070-7ff3-429a-80ee-526f1606bc58}")]
    public class AxMessageViewerCtl : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds, so members called before the control exists, or
        /// after a failed cast, throw InvalidActiveXStateException.
        /// </summary>
        IMessageViewerCtl ocx;
        
        /// <summary>
        /// The same class ID as the attribute above, without braces; AxHost uses it to create the
        /// control.
        /// </summary>
        public AxMessageViewerCtl() : 
                base("77aa5070-7ff3-429a-80ee-526f1606bc58")
        {
        }
        
        /// <summary>
        /// Hidden from the property grid and designer-generated code, since the value exists only
        /// at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
        public virtual MailItem MailItem
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MailItem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MailItem;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MailItem", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MailItem = value;
            }
        }
        
        /// <summary>
        /// Read-only: the getter passes the control's unsigned value through unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
        public virtual uint AdjustedHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AdjustedHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AdjustedHeight;
            }
        }
        
        public virtual void PrintOut(bool vWithDialog)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PrintOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintOut(vWithDialog);
        }

        public virtual void Clear()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Clear", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Clear();
        }

        /// <summary>
        /// The catch leaves ocx null on a failed cast, so the error surfaces later as an
        /// InvalidActiveXStateException from whichever member is called.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((IMessageViewerCtl)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }
    }
}
