/*
 * Grasshopper documents and the ArchiCAD elements their components carry are kept in step here.
 * The constructor subscribes to the document server, and each document added afterwards gets
 * solution and deletion handlers. Deleting components or persistent geometry params sends delete
 * or unlink commands for the elements they held. At the end of a solution on the active canvas,
 * new or modified elements in each output are numbered, marked up to date and sent as PutElements
 * commands. When the canvas shows a document other than ArchiCADDocumentManager's active one,
 * plugin objects get a no-connection error instead. The remaining methods gather elements from
 * params' volatile data to build previews, mirror selection in both directions and find an element
 * by owner guid and index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class ArchiCADObjectManager
    {
        private static readonly ArchiCADObjectManager mInstance = new ArchiCADObjectManager();
        public static ArchiCADObjectManager Instance => mInstance;

        /// <summary>
        /// Instance guids selected at the last SelectElements call; they let that method skip
        /// sending a command when the selection has not changed.
        /// </summary>
        private List<Guid> mPrevSelection = new List<Guid>();

        private ArchiCADObjectManager()
        {
            Instances.DocumentServer.DocumentAdded += DocumentServerOnDocumentAdded;
            Instances.DocumentServer.DocumentRemoved += DocumentServerOnDocumentRemoved;
        }

        ~ArchiCADObjectManager()
        {
            Instances.DocumentServer.DocumentAdded -= DocumentServerOnDocumentAdded;
            Instances.DocumentServer.DocumentRemoved -= DocumentServerOnDocumentRemoved;
        }

        private void DocumentServerOnDocumentRemoved(GH_DocumentServer sender, GH_Document doc)
        {
            doc.SolutionStart -= DocumentOnSolutionStart;
            doc.SolutionEnd -= DocumentOnSolutionEnd;
        }

        private void DocumentServerOnDocumentAdded(GH_DocumentServer sender, GH_Document doc)
        {
            doc.SolutionStart += DocumentOnSolutionStart;
            doc.SolutionEnd += DocumentOnSolutionEnd;
            doc.ObjectsDeleted += DocOnObjectsDeleted;
        }

        /// <summary>
        /// All deleted AC_Components are gathered into one DeleteElements command. The persistent
        /// data of deleted geometry params goes out in a separate command. An empty list sends
        /// nothing.
        /// </summary>
        private void DocOnObjectsDeleted(object sender, GH_DocObjectEventArgs ghDocObjectEventArgs)
        {
            var elements = new List<IAC_GeometricGoo>();
            var refElements = new List<IAC_GeometricGoo>();
            foreach (var genComp in ghDocObjectEventArgs.Objects.OfType<AC_Component>())
            {
                elements.AddRange(genComp.ManagedElements);
            }

            if (elements.Count > 0)
                PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.DeleteElements, elements));

            foreach (var genPara in ghDocObjectEventArgs.Objects.OfType<IAC_PersistenGeometryParam>())
            {
                refElements.AddRange(genPara.GetPersistentData());
            }
            if (refElements.Count > 0)
                PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.DeleteAssociationFromReferencedACElem, refElements));
        }

        private void DocumentOnSolutionStart(object sender, GH_SolutionEventArgs ghSolutionEventArgs)
        {
        }

        private void DocumentOnSolutionEnd(object sender, GH_SolutionEventArgs ghSolutionEventArgs)
        {
            // The active canvas is read instead of the sender, so the work is skipped when there
            // is no canvas or the canvas has no document.
            if (Instances.ActiveCanvas != null && ((GH_Canvas)Instances.ActiveCanvas).Document != null)
            {
                if (((GH_Canvas)Instances.ActiveCanvas).Document == ArchiCADDocumentManager.Instance.ActiveDocument)
                {
                    foreach (var obj in ((GH_Canvas)Instances.ActiveCanvas).Document.Objects)
                    {
                        if (obj is GH_Component)
                        {
                            var component = obj as GH_Component;
                            //set the guids, indexes of the elements of components 
                            if (!(component is AC_Component) || (component as AC_Component).Trigger)
                            {
                                foreach (IGH_Param param in component.Params.Output)
                                {
                                    var elems = new List<IAC_GeometricGoo>();
                                    // Index counts every goo in the output, skipped ones included,
                                    // so an element's Index is its position in the whole list:
                                    // with states Up2Date, New, Modified the New element gets 1,
                                    // the Modified one gets 2, and the first is neither renumbered
                                    // nor sent.
                                    var index = 0;
                                    foreach (var acType in GetArchiCADDataTypes(param))
                                    {
                                        if (acType.Element.State == GenericElemState.New ||
                                            acType.Element.State == GenericElemState.Modified)
                                        {
                                            acType.Element.Index = index;
                                            // Once marked Up2Date, an element is not sent again at
                                            // a later solution end unless its state is changed
                                            // back to New or Modified.
                                            acType.Element.State = GenericElemState.Up2Date;
                                            // ComponentGuid together with Index is what
                                            // GetArchiCADDataType later matches against.
                                            acType.Element.ComponentGuid = component.InstanceGuid.ToString();
                                            elems.Add(acType);
                                        }
                                        index++;
                                    }
                                    if (elems.Count == 0)
                                        continue;

                                    // Each output param with changed elements sends its own
                                    // PutElements command, stamped with the current time and the
                                    // sending component.
                                    var args = new AC_CommandPutElementsArgs
                                    {
                                        ManagedElems = elems,
                                        Sender = component,
                                        Time = DateTime.Now
                                    };
                                    PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.PutElements, args));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The checks are separate ifs, so an object implementing several of these
                    // interfaces receives the error once for each.
                    foreach (var obj in ((GH_Canvas)Instances.ActiveCanvas).Document.Objects)
                    {
                        if (obj is IAC_Component)
                        {
                            var component = obj as IAC_Component;
                            component.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.No_Connection_Error);
                        }
                        if (obj is IAC_Param)
                        {
                            var persistentParam = obj as IAC_Param;
                            persistentParam.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.No_Connection_Error);
                        }
                        if (obj is IAC_PersistentParam)
                        {
                            var persistentParam = obj as IAC_PersistentParam;
                            persistentParam.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.No_Connection_Error);
                        }
                        if (obj is IAC_PersistenGeometryParam)
                        {
                            var persistentParam = obj as IAC_PersistenGeometryParam;
                            persistentParam.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.No_Connection_Error);
                        }
                    }
                }
            }
        }

        public void ResolveComponents(GH_Component component)
        {
            // Off the UI thread, the call is queued on the canvas with BeginInvoke and returns at
            // once, so the caller continues before the work is done.
            if (((GH_Canvas)Instances.ActiveCanvas).InvokeRequired)
            {
                ((GH_Canvas)Instances.ActiveCanvas).BeginInvoke((MethodInvoker)(() =>
                {
                    ResolveComponents(component);
                }));
                return;
            }
            //first, mark the generated elements as outdated
            var archiCADData = GetArchiCADData(component);
            // The foreach casts each element to GenericElementManaged, and any other
            // IGenericElementManaged implementation throws InvalidCastException here.
            foreach (GenericElementManaged acType in archiCADData)
            {
                acType.State = GenericElemState.Outdated;
            }

            //next, ensure all elements are updated and regenerated
            foreach (var param in component.Params.Output)
            {
                if (HasArchiCADDataType(param))
                {
                    // Only recipients that do not carry ArchiCAD goo themselves are expired; a
                    // top-level param expires itself, while a param inside a component expires its
                    // parent component.
                    IEnumerable<IGH_Param> toUpdate = param.Recipients
                        .Where(recipient => !HasArchiCADDataType(recipient));
                    foreach (var recipient in toUpdate)
                    {
                        if (recipient.Attributes.IsTopLevel)
                            recipient.Attributes.DocObject.ExpireSolution(true);
                        else
                            recipient.Attributes.Parent.DocObject.ExpireSolution(true);
                    }
                }
            }
            // Previews are rebuilt after the outdated marking and the downstream expiry, then the
            // component's own preview is expired so it redraws.
            foreach (var param in component.Params.Output)
            {
                CalculatePreview(param);
            }
            component.ExpirePreview(true);
        }

        public void SelectElements()
        {
            if (Instances.ActiveCanvas == null || ((GH_Canvas)Instances.ActiveCanvas).Document == null)
                return;
            List<IGH_DocumentObject> objs = ((GH_Canvas)Instances.ActiveCanvas).Document.SelectedObjects();
            var ids = objs.Select(t => t.InstanceGuid).ToList();
            // A command is sent when the count differs or a new id was not selected before:
            // previous {A,B} and current {B,C} have equal counts but C is new, so it sends; the
            // same set in another order sends nothing.
            if (ids.Count != mPrevSelection.Count || ids.Except(mPrevSelection).Any())
            {
                List<IGenericElementManaged> elements = new List<IGenericElementManaged>();
                foreach (var t in objs)
                {
                    if (t is IGH_Component)
                    {
                        var component = t as IGH_Component;
                        elements.AddRange(GetArchiCADData(component));
                    }
                    if (t is IGH_Param)
                    {
                        var param = t as IGH_Param;
                        elements.AddRange(GetArchiCADData(param));
                    }
                }
                PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.SelectElements, elements));
            }
            // The selection is stored even when no command was sent, so the next call compares
            // against it.
            mPrevSelection = ids;
        }

        /// <summary>
        /// Selection is cleared first, then every object whose instance guid matches an id,
        /// ignoring case, is selected and redrawn; ids that match no object are ignored.
        /// </summary>
        public void SetSelectedElements(List<string> elementsID)
        {
            ((GH_Canvas)Instances.ActiveCanvas).Document.DeselectAll();
            foreach (var t in ((GH_Canvas)Instances.ActiveCanvas).Document.Objects)
            {
                foreach (var elementId in elementsID)
                {
                    if (elementId.Equals(t.InstanceGuid.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        t.Attributes.Selected = true;
                        t.OnDisplayExpired(true);
                        t.ExpirePreview(true);
                    }
                }
            }
        }

        /// <summary>
        /// Previews are built for each ArchiCAD goo in the param's volatile data; the overloads
        /// below apply this to a component's outputs or to every top-level object on the canvas.
        /// </summary>
        public void CalculatePreview(IGH_Param param)
        {
            foreach (var acType in GetArchiCADDataTypes(param))
                acType.CreatePreview();
        }

        public void CalculatePreview(IGH_Component comp)
        {
            foreach (var param in comp.Params.Output)
            {
                CalculatePreview(param);
            }
        }

        public void CalculatePreview()
        {
            if (Instances.ActiveCanvas != null && ((GH_Canvas)Instances.ActiveCanvas).Document != null)
            {
                foreach (var obj in ((GH_Canvas)Instances.ActiveCanvas).Document.Objects)
                {
                    if (obj is IGH_Component)
                    {
                        var component = obj as IGH_Component;
                        CalculatePreview(component);
                    }
                    if (obj is IGH_Param)
                    {
                        var param = obj as IGH_Param;
                        CalculatePreview(param);
                    }
                }
            }
        }

        public bool HasArchiCADDataType(IGH_Param param)
        {
            // Returns false for a null param or empty volatile data before scanning; AllData(true)
            // skips null items, so only non-null IAC_GeometricGoo count.
            return param != null && param.VolatileData.DataCount != 0 && param.VolatileData.AllData(true).OfType<IAC_GeometricGoo>().Any();
        }

        public List<IGenericElementManaged> GetArchiCADData(IGH_Component component)
        {
            var elements = new List<IGenericElementManaged>();
            foreach (var param in component.Params.Output)
            {
                elements.AddRange(GetArchiCADData(param));
            }
            return elements;
        }

        public List<IGenericElementManaged> GetArchiCADData(IGH_Param param)
        {
            return param.VolatileData.AllData(true).OfType<IAC_GeometricGoo>().Select(acType => acType.Element).ToList();
        }

        public static List<IAC_GeometricGoo> GetArchiCADDataTypes(IGH_Param param)
        {
            return param.VolatileData.AllData(true).OfType<IAC_GeometricGoo>().ToList();
        }

        /// <summary>
        /// Outputs are searched in order and the first goo wins whose element's ACElementGuid or
        /// ComponentGuid equals ownerGuid and whose Index equals ownerIndex. Index is numbered per
        /// output, so with two outputs both holding index 2, the first output's element is
        /// returned; null means no match.
        /// </summary>
        public IAC_GeometricGoo GetArchiCADDataType(string ownerGuid, int ownerIndex, IGH_Component component)
        {
            foreach (var param in component.Params.Output)
            {
                foreach (var acType in param.VolatileData.AllData(true).OfType<IAC_GeometricGoo>())
                {
                    if ((acType.Element.ACElementGuid == ownerGuid ||
                        acType.Element.ComponentGuid == ownerGuid) && acType.Element.Index == ownerIndex)
                    {
                        return acType;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The single-param form applies the same matching rule and returns null when no goo in the
        /// param's volatile data matches.
        /// </summary>
        public IAC_GeometricGoo GetArchiCADDataType(string ownerGuid, int ownerIndex, IGH_Param param)
        {
            foreach (var acType in param.VolatileData.AllData(true).OfType<IAC_GeometricGoo>())
            {
                if ((acType.Element.ACElementGuid == ownerGuid ||
                    acType.Element.ComponentGuid == ownerGuid) && acType.Element.Index == ownerIndex)
                {
                    return acType;
                }
            }

            return null;
        }
    }
}
