/*
 * Keeps one shared cache of ArchiCAD attribute lists, keyed by AttributeType, and passes attribute
 * notifications on to subscribers. GetAttributes answers from the cache when it can; otherwise it
 * sends a GetACAttribute command through PelbeRenManager. CacheAttributes is the method that
 * stores a fetched list and hands it to the request's callback. The create and change
 * notifications drop the cached list for their type so that the next request fetches it again. A
 * delete removes only the matching entry. Validation goes the same way: ValidateAttribute sends a
 * command, and OnValidateAttribute passes the result to the caller's callback.
 */
using System;
using System.Collections.Generic;
using GrassHopperConnection;
using Grasshopper.Kernel;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper.Kernel.Parameters;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas.Interaction;
using Grasshopper;
using Grasshopper.Kernel.Undo;
using Grasshopper.Kernel.Special;
using Rhino.Geometry;
using Rhino.Collections;
using Grasshopper.Kernel.Types;

namespace PelbeRen
{
    public sealed class ArchiCADAttributeManager
    {
        public static ArchiCADAttributeManager Instance
        {
            get
            {
                return mInstance;
            }
        }


        public event AttributeCreatedDelegate AttributeCreated;

        public event AttributeChangedDelegate AttributeChanged;

        public event AttributeDeletedDelegate AttributeDeleted;

        public event AttributeValidateDelegate AttributeValidate;

        private ArchiCADAttributeManager()
        {
        }

        /// <summary>
        /// A null args is ignored. On a cache hit the callback runs at once, on the caller's
        /// thread. On a miss only the command is sent, and the callback is not invoked here.
        /// </summary>
        public void GetAttributes(GetAttributesArgs args)
        {
            if (args != null)
            {
                //Always look into the cache first
                if (mAttributesCache.ContainsKey(args.Type))
                {
                    List<ElementAttributeManaged> attrsList;
                    // ContainsKey has already matched, so this lookup is expected to succeed. If
                    // it did not, the method would return without a callback and without sending a
                    // command.
                    if (mAttributesCache.TryGetValue(args.Type, out attrsList))
                    {
                        args.Callback.Invoke(attrsList);
                        return;
                    }
                }
                else
                {
                    PelbeRenManager.Instance.ExecuteCommand(
                        new PelbeRenCommand(PelbeRenCommandStr.GetACAttribute, args));
                }
            }
        }

        public void WipeCaches()
        {
            mAttributesCache.Clear();
        }

        /// <summary>
        /// The first list stored for a type wins, and later lists for that type are not cached. The
        /// callback still receives this call's args.Attributes, even when a different list is
        /// already cached.
        /// </summary>
        public void CacheAttributes(GetAttributesArgs args)
        {
            if (!mAttributesCache.ContainsKey(args.Type))
            {
                mAttributesCache.Add(args.Type, args.Attributes);
            }
            args.Callback.Invoke(args.Attributes);
        }

        /// <summary>
        /// The whole cached list for the type is dropped rather than patched, so the next
        /// GetAttributes call goes back to ArchiCAD. The index is only passed on in the event.
        /// </summary>
        public void OnAttributesCreated(AttributeType type, Int16 index)
        {
            if (mAttributesCache.ContainsKey(type))
            {
                mAttributesCache.Remove(type);
            }

            if (AttributeCreated != null)
            {
                AttributeCreated(this, new AttributesChangedEventArgs(type, index));
            }
        }

        /// <summary>
        /// Same invalidation as a create: the cached list is discarded, because a changed attribute
        /// would leave its cached copy stale.
        /// </summary>
        public void OnAttributesChanged(AttributeType type, Int16 index)
        {
            if (mAttributesCache.ContainsKey(type))
            {
                mAttributesCache.Remove(type);
            }

            if (AttributeChanged != null)
            {
                AttributeChanged(this, new AttributesChangedEventArgs(type, index));
            }
        }

        /// <summary>
        /// Unlike create and change, a delete edits the cached list in place. It removes the first
        /// entry whose Index matches, so a list with indices [1, 4, 7] becomes [1, 7] after
        /// deleting 4.
        /// </summary>
        public void OnAttributesDeleted(AttributeType type, Int16 index)
        {
            if (mAttributesCache.ContainsKey(type))
            {
                foreach (ElementAttributeManaged attr in mAttributesCache[type])
                {
                    if (attr.Index == index)
                    {
                        mAttributesCache[type].Remove(attr);
                        // The break must stay: removing from the list that foreach is walking
                        // would make the next iteration throw InvalidOperationException.
                        break;
                    }
                }
            }

            if (AttributeDeleted != null)
            {
                AttributeDeleted(this, new AttributesChangedEventArgs(type, index));
            }
        }

        public void OnAttributeValidate()
        {
            if (AttributeValidate != null)
            {
                AttributeValidate(this);
            }
        }

        public void ValidateAttribute(ValidateAttributesArgs args)
        {
            PelbeRenManager.Instance.ExecuteCommand(
                new PelbeRenCommand(PelbeRenCommandStr.ValidateAttribute, args));
        }

        public void OnValidateAttribute(ValidateAttributesArgs args)
        {
            // The `as` cast yields null, rather than throwing, when args.Attribute is not an
            // ElementAttributeManaged.
            args.Callback.Invoke(args.Attribute as ElementAttributeManaged);
        }

        /// <summary>
        /// A type is either absent, meaning it must be fetched, or present with the list last
        /// stored by CacheAttributes and possibly shortened by deletions.
        /// </summary>
        private readonly Dictionary<AttributeType, List<ElementAttributeManaged>> mAttributesCache =
            new Dictionary<AttributeType, List<ElementAttributeManaged>>();

        private static readonly ArchiCADAttributeManager mInstance = new ArchiCADAttributeManager();
    }
}
