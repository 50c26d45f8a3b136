/*
 * Tracks which open Grasshopper document is the active one and steers the user toward choosing it.
 * The constructor subscribes to document-server, canvas and connection events. The first added
 * document becomes active while none is set. Removing the active document clears it and starts a
 * delayed selection dialog. Objects in any other document get a missing-connection warning. A menu
 * handler also exports the canvas document to XML and runs an external converter to produce a .gsm
 * file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.Canvas.Interaction;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using GrassHopperConnection;
using PelbeRen.Resources;

namespace PelbeRen
{
    public sealed class ArchiCADDocumentManager
    {
        /// <summary>
        /// Null means no document is active. It is set by DocumentServerOnDocumentAdded, by the
        /// selection dialog or through ActiveDocument, and cleared when the active document is
        /// removed.
        /// </summary>
        private GH_Document activeDocument = null;

        /// <summary>
        /// Created when the active document is removed, and disposed in its own callback after its
        /// first tick.
        /// </summary>
        private System.Threading.Timer mActiveDocTimer;

        public static ArchiCADDocumentManager Instance
        {
            get
            {
                return mInstance;
            }
        }

        public GH_Document ActiveDocument
        {
            get
            {
                return activeDocument;
            }
            set
            {
                activeDocument = value;
            }
        }

        /// <summary>
        /// Canvas events are only subscribed if a canvas exists when the singleton is built;
        /// otherwise this instance never hears canvas document switches or object additions.
        /// </summary>
        private ArchiCADDocumentManager()
        {
            Grasshopper.Instances.DocumentServer.DocumentAdded += DocumentServerOnDocumentAdded;
            Grasshopper.Instances.DocumentServer.DocumentRemoved += DocumentServerOnDocumentRemoved;
            if (Grasshopper.Instances.ActiveCanvas != null)
            {
                Grasshopper.Instances.ActiveCanvas.DocumentChanged += ActiveCanvas_DocumentChanged;
                Grasshopper.Instances.ActiveCanvas.Document_ObjectsAdded += ActiveCanvas_Document_ObjectsAdded;
            }
            PelbeRenManager.Instance.ConnectionChangedEvent += Instance_ConnectionChangedEvent;
        }

        ~ArchiCADDocumentManager()
        {
            Grasshopper.Instances.DocumentServer.DocumentAdded -= DocumentServerOnDocumentAdded;
            Grasshopper.Instances.DocumentServer.DocumentRemoved -= DocumentServerOnDocumentRemoved;
            Grasshopper.Instances.ActiveCanvas.DocumentChanged -= ActiveCanvas_DocumentChanged;
            Grasshopper.Instances.ActiveCanvas.Document_ObjectsAdded -= ActiveCanvas_Document_ObjectsAdded;
            PelbeRenManager.Instance.ConnectionChangedEvent -= Instance_ConnectionChangedEvent;
        }

        /// <summary>
        /// Runs for objects added to any document other than the active one, including every
        /// document while none is active. Each ArchiCAD-backed object gets a warning runtime
        /// message.
        /// </summary>
        private void ActiveCanvas_Document_ObjectsAdded(GH_Document sender, GH_DocObjectEventArgs e)
        {
            // add missing connection message
            if (e.Document != Instance.ActiveDocument)
            {   //set missing connection to document that does not receive message
                foreach (IGH_DocumentObject obj in e.Objects)
                {
                    // The four checks are independent ifs, so an object implementing more than one
                    // of these interfaces is handled by each matching branch.
                    if (obj is IAC_Component)
                    {
                        var comp = obj as IAC_Component;
                        // add missing connection
                        comp.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                    }
                    if (obj is IAC_Param)
                    {
                        var param = obj as IAC_Param;
                        // add missing connection
                        param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                    }
                    if (obj is IAC_PersistentParam)
                    {
                        var param = obj as IAC_PersistentParam;
                        // add missing connection
                        param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                    }
                    if (obj is IAC_PersistenGeometryParam)
                    {
                        var param = obj as IAC_PersistenGeometryParam;
                        // add missing connection
                        param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Disposing first stops the periodic tick. The dialog is
        /// posted to the canvas UI thread with BeginInvoke, and only if any documents are still
        /// open.
        /// </summary>
        private void ShowDialogDelayed(object state)
        {
            mActiveDocTimer.Dispose();
            if (Grasshopper.Instances.DocumentServer.DocumentCount > 0)
            {
                Grasshopper.Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(ShowDialog));
            }
        }

        /// <summary>
        /// Does nothing until an active document exists. Both the incoming and the outgoing
        /// document are warned unless they are the active one. Switching from active A to B warns
        /// B's objects and leaves A's alone; switching from B back to A warns only B.
        /// </summary>
        private void ActiveCanvas_DocumentChanged(GH_Canvas sender, GH_CanvasDocumentChangedEventArgs e)
        {
            if (activeDocument != null)
            {
                if (e.NewDocument != null)
                {
                    if (e.NewDocument != activeDocument)
                    {
                        foreach (IGH_DocumentObject obj in e.NewDocument.Objects)
                        {
                            if (obj is IAC_Component)
                            {
                                var comp = obj as IAC_Component;
                                // add missing connection
                                comp.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                            if (obj is IAC_Param)
                            {
                                var param = obj as IAC_Param;
                                // add missing connection
                                param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                            if (obj is IAC_PersistentParam)
                            {
                                var param = obj as IAC_PersistentParam;
                                // add missing connection
                                param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                            if (obj is IAC_PersistenGeometryParam)
                            {
                                var param = obj as IAC_PersistenGeometryParam;
                                // add missing connection
                                param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                        }
                    }
                }

                if (e.OldDocument != null)
                {
                    if (e.OldDocument != activeDocument)
                    {
                        foreach (IGH_DocumentObject obj in e.OldDocument.Objects)
                        {
                            if (obj is IAC_Component)
                            {
                                var comp = obj as IAC_Component;
                                // add missing connection
                                comp.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                            if (obj is IAC_Param)
                            {
                                var param = obj as IAC_Param;
                                // add missing connection
                                param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                            if (obj is IAC_PersistentParam)
                            {
                                var param = obj as IAC_PersistentParam;
                                // add missing connection
                                param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                            if (obj is IAC_PersistenGeometryParam)
                            {
                                var param = obj as IAC_PersistenGeometryParam;
                                // add missing connection
                                param.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.No_Connection_Error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The document server is copied into a list for the selector, along with the current
        /// active document, the canvas document and the connection-error flag.
        /// </summary>
        private void ShowDialog()
        {
            List<GH_Document> docs = new List<GH_Document>();
            foreach (GH_Document doc in Grasshopper.Instances.DocumentServer)
            {
                docs.Add(doc);
            }

            {
                var d = new ActiveDocumentSelector(docs, activeDocument, Grasshopper.Instances.ActiveCanvas.Document, PelbeRenManager.Instance.HasConnectionError);
                // Only on OK does the choice take effect. The chosen document is shown on the
                // canvas, and NewSolution(true) expires all of its objects so everything
                // recomputes. Cancel leaves activeDocument unchanged, which may be null.
                if (d.ShowDialog() == DialogResult.OK)
                {
                    activeDocument = d.SelectedDocument;
                    Grasshopper.Instances.ActiveCanvas.Document = activeDocument;
                    Grasshopper.Instances.ActiveCanvas.Document.NewSolution(true);
                }
                docs.Clear();
            }
        }

        /// <summary>
        /// Removing any document other than the active one has no effect here.
        /// </summary>
        private void DocumentServerOnDocumentRemoved(GH_DocumentServer sender, GH_Document doc)
        {
            if (doc == activeDocument)
            {
                activeDocument = null;
                //wait a little before new document detection, in case another document has been immediatly been opened!!
                mActiveDocTimer = new System.Threading.Timer(new TimerCallback(ShowDialogDelayed), null, 1800, 999999);
            }
        }

        /// <summary>
        /// Only fills an empty slot: while a document is active, newly opened documents never
        /// replace it.
        /// </summary>
        private void DocumentServerOnDocumentAdded(GH_DocumentServer sender, GH_Document doc)
        {
            if (activeDocument == null)
            {
                activeDocument = doc;
            }
        }

        /// <summary>
        /// The event may arrive on a non-UI thread, so the handler re-posts itself onto the canvas
        /// thread before touching any UI.
        /// </summary>
        private void Instance_ConnectionChangedEvent(Object sender, ConnectionChangedEventArgs args)
        {
            if (Grasshopper.Instances.ActiveCanvas.InvokeRequired)
            {
                Grasshopper.Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() => { Instance_ConnectionChangedEvent(sender, args); }));
                return;
            }

            // The dialog opens only when the connection came up, at least one document is open and
            // none is active yet.
            if (args.ConnectionState && Grasshopper.Instances.DocumentServer.DocumentCount > 0 && activeDocument == null)
            {
                ShowDialog();
            }
        }

        /// <summary>
        /// Menu entry that opens the same selector on demand, whatever the current state.
        /// </summary>
        public void SelectActiveDocumentMenuItemClicked(object source, EventArgs e)
        { ShowDialog(); }

        /// <summary>
        /// Two steps run in order: first GSMExport writes an XML file, then LP_XMLConverter turns
        /// that XML into the library part at the chosen path. Any exception on the way, including
        /// one from a failed lookup or process start, is shown in a message box instead of
        /// escaping.
        /// </summary>
        public void SaveAsGSMMenuItemClicked(object source, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = @Resources.Resources.ArchiCADDocumentManager_SaveAsGSMMenuItemClicked_Save_ARCHICAD_Object_file;
            saveFileDialog.Filter = @Resources.Resources.ArchiCADDocumentManager_SaveAsGSMMenuItemClicked_ARCHICAD_Object_File____gsm____gsm;
            if (saveFileDialog.ShowDialog(Grasshopper.Instances.ActiveCanvas.FindForm()) == DialogResult.OK)
            {
                try
                {
                    //Create xml from grasshopper document
                    GSMExport xmlConverter = new GSMExport(Grasshopper.Instances.ActiveCanvas.Document);
                    // The XML goes next to the target with only its extension replaced, so
                    // C:\lib\Door.gsm yields C:\lib\Door.XML.
                    String xmlPath = Path.ChangeExtension(saveFileDialog.FileName, "XML");
                    xmlConverter.WriteFile(xmlPath);
                    //create the gsm from the xml
                    var asm = Grasshopper.Instances.ComponentServer.FindAssembly(new Guid("b267c457-1b3b-42eb-94d4-a075bfc97888"));
                    // The converter is expected in an XMLConverter folder beside the assembly
                    // found by that GUID. If FindAssembly returns null, the Location access throws
                    // and lands in the catch below.
                    var xmlConvertExePath = Path.GetDirectoryName(asm.Location) + @"\XMLConverter\LP_XMLConverter.exe";

                    ProcessStartInfo start = new ProcessStartInfo();
                    start.FileName = xmlConvertExePath;
                    start.WindowStyle = ProcessWindowStyle.Hidden;
                    start.CreateNoWindow = true;
                    // Both paths are wrapped in double quotes so that paths containing spaces stay
                    // single arguments to the xml2libpart verb.
                    start.Arguments = "xml2libpart \"" + xmlPath + "\" \"" + saveFileDialog.FileName + "\"";
                    start.UseShellExecute = false;
                    Process process = Process.Start(start);
                    // Blocks the calling thread, here the UI thread, until the converter exits.
                    process.WaitForExit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Grasshopper.Instances.ActiveCanvas.FindForm(), ex.Message);
                }
            }
        }

        private static readonly ArchiCADDocumentManager mInstance = new ArchiCADDocumentManager();
    }
}
