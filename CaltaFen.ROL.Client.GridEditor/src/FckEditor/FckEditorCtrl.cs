/*
 * Hosts an HTML editor page inside a docked WebBrowser and exchanges its content through script
 * calls. InitalizeEditor must run first: it points the browser at editor.html under the
 * application folder, unpacking FckEditor.dat there if the editor files are absent. HtmlContent
 * then reads or writes the text through the page's GetXHTML and SetHTML script functions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace CaltaFen.ROL.Client.GridEditor.FckEditor
{
    public class FckEditorCtrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser;

        //Content property of control
        public string HtmlContent
        {
            //Get the content from HTML Editor
            get
            {
                string htmlContent = "";
                if (this.webBrowser.Document != null)
                {
                    // A missing document leaves the empty string, but once a document exists the
                    // script result goes through an as cast, so a non-string result becomes null.
                    Object o = this.webBrowser.Document.InvokeScript("GetXHTML");
                    htmlContent =  o as string;
                }
                return htmlContent;
            }
            //Set the content to HTML Editor
            set
            {
                // With no document loaded yet, the assigned value is dropped without error.
                if (this.webBrowser.Document != null)
                    this.webBrowser.Document.InvokeScript("SetHTML", new object[] { value });
            }
        }

        public FckEditorCtrl()
        {
            InitializeComponent();
            // Turns off the browser's own right-click menu; script errors on the editor page are
            // not suppressed.
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.ScriptErrorsSuppressed = false;
        }

        //Method to Initialize the editor
        public bool InitalizeEditor()
        {
            string fck__file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FckEditor\\fckeditor\\fckeditor.js");
            string editor_page_file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FckEditor\\editor.html");
            // Both the editor script and the page must exist; if either one is absent, the archive
            // is extracted.
            if (System.IO.File.Exists(fck__file) && System.IO.File.Exists(editor_page_file))
            {
                // Setting Url starts navigation asynchronously, so Document and its script
                // functions may not be ready when this method returns true.
                this.webBrowser.Url = new System.Uri("file://" + editor_page_file);
            }
            else 
            {
                string dat_file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FckEditor.dat");
                if (System.IO.File.Exists(dat_file))
                {
                    ICSharpCode.SharpZipLib.Zip.FastZip fz = new FastZip(); 
                    // After unpacking the archive into the FckEditor folder, both files are
                    // checked again; false means they are still absent.
                    fz.ExtractZip(dat_file, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FckEditor"), null);

                    if (System.IO.File.Exists(fck__file) && System.IO.File.Exists(editor_page_file))
                    {
                        this.webBrowser.Url = new System.Uri("file://" + editor_page_file);
                    }
                    else
                    {
                        return false;
                    }
                }
                else 
                {
                    return false;
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(472, 334);
            this.webBrowser.TabIndex = 0;
            // 
            // FckEditorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser);
            this.Name = "FckEditorCtrl";
            this.Size = new System.Drawing.Size(472, 334);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
